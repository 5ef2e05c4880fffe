/*
 * Edits an action that sends an event to a user or user group. It holds a recipient, a message, an
 * audio id and a set of display flags. All values except the recipient live in one data object
 * that is decoded on Load and encoded on Save. The four display options are bool views over a
 * single private Flags value, so every toggle goes through one tracked setter. Load also refills
 * the audio choices and gives new actions a default audio id.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System;

namespace Garvanex.Shell.Views.DetailViews.Action {
	public class SendEventToClientActionDetailViewModel : ActionDetailViewModel {

		private SendEventToClientData _data;
		private readonly List<ILookupEntry<int>> _audioIds; 

		public SendEventToClientActionDetailViewModel() :
			base(ActionTypes.CodeSendEventToClient, UseOption.Enabled) {

			_data = new SendEventToClientData();
			_audioIds = new List<ILookupEntry<int>>();

			 SelectSendToCommand = new HardCommand(ExecuteSelectSendToCommand, CanExecuteSelectSendToCommand);
			RegisterCommand(SelectSendToCommand);

			SendToProperty = new ImageTextProperty(0);
			// Whenever the recipient property updates, its text and its 16-pixel image are rebuilt
			// from the resource id it holds.
			SendToProperty.Updating += SendToProperty_Updating; 

			RegisterSubModel(() => SendToProperty);
		}

		public ICommand SelectSendToCommand { get; private set; }

		void ExecuteSelectSendToCommand() {
			IResource resource = new Resource {Id = (int)SendToProperty.Value};
			// The chosen id is stored only if the dialog is confirmed.
			if (Common.Utils.SelectUserOrUserGroup(ref resource, true)) {
				SendToProperty.Value = resource.Id;
			}
		}

		bool CanExecuteSelectSendToCommand() {
			return true;
		}

		[TrackChanges]
		public ImageTextProperty SendToProperty { get; private set; }

		void SendToProperty_Updating(object sender, EventArgs e) {
			// get friendly text
			SendToProperty.Text = SendToProperty.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
			// set appropriate image
			SendToProperty.Image = ImageHelper.GetImage16(Globals.CurrentSession.DataReader.GetCachedEntity<Resource>((int)SendToProperty.Value), ImageType.Default);
		}

		/// <summary>
		/// Private and tracked, so each bool option below changes tracked state through
		/// SetProperty2.
		/// </summary>
		[TrackChanges]
		SendEventToClientFlags Flags {
			get { return _data.Flags; }
			[UsedImplicitly]
			set { SetProperty2(() => _data.Flags, x => _data.Flags = x, value, "Flags"); }
		}

		public bool IsAlertPane {
 			get { return Flags.HasFlag(SendEventToClientFlags.AlertPane); }
			set {
				// Each setter touches one bit only. For example, with only AlertPane set, setting
				// IsMessageBox to true gives AlertPane|MessageBox, and setting it back to false
				// clears just MessageBox.
				if(value) Flags |= SendEventToClientFlags.AlertPane;
				else Flags &= ~SendEventToClientFlags.AlertPane;
			}
		}

		public bool IsMessageBox {
			get { return Flags.HasFlag(SendEventToClientFlags.MessageBox); }
			set {
				if(value) Flags |= SendEventToClientFlags.MessageBox;
				else Flags &= ~SendEventToClientFlags.MessageBox;
			}
		}

		public bool IsNotificationPane {
			get { return Flags.HasFlag(SendEventToClientFlags.NotificationPane); }
			set {
				if(value) Flags |= SendEventToClientFlags.NotificationPane;
				else Flags &= ~SendEventToClientFlags.NotificationPane;
			}
		}

		public bool IsPlayAudio {
			get { return Flags.HasFlag(SendEventToClientFlags.PlayAudio); }
			set {
				if(value) Flags |= SendEventToClientFlags.PlayAudio;
				else Flags &= ~SendEventToClientFlags.PlayAudio;
			}
		}

		[TrackChanges]
		public string Message {
			get { return _data.Message; }
			[UsedImplicitly]
			set { SetProperty2(() => _data.Message, x => _data.Message = x, value, "Message"); }
		}

		[TrackChanges]
		public int AudioId {
			get { return _data.AudioId; }
			[UsedImplicitly]
			set { SetProperty2(() => _data.AudioId, x => _data.AudioId = x, value, "AudioId"); }
		}

		public override void Load(ICSObject resource, ObjectResult response) {
			_audioIds.Clear();
			// This runs before the type check, so even an ignored load refills the list with ids 1
			// to 10, labelled "1" to "10".
			for(var i = 1; i < 11; i++) _audioIds.Add(new LookupEntry<int>(i, i.ToString()));

			var action = (CentralServer.Action)resource;
			// Stored actions of another type are not loaded.
			if(!resource.IsNew() && action.ActionType != _actionType) return;

			base.Load(resource, response);

			_data = action.ActionType == _actionType 
				? ParameterHelper.DecodeAsSendEventToClientData(action) 
				: new SendEventToClientData();

			SendToProperty.Reset(action.ResourceParameterId);

			// This is set before ResetChanges, so a new action's default of 1 is not reported as
			// an edit.
			if(resource.IsNew()) AudioId = 1; //Note this will initialize the combo for audio ids

			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request) {
			base.Save(resource, request);

			var action = (CentralServer.Action)resource;
			// Only the recipient id goes into ResourceParameterId. Message, audio id and flags
			// travel in the encoded data.
			action.ResourceParameterId = (int)SendToProperty.Value;
			ParameterHelper.Encode(_data, action); 
		}

		protected override string GenerateTitle() {
			// With no target, the title starts with an empty name.
			var targetName = Target == null ? string.Empty : Target.Title;
			var typeText = _actionType.GetDisplayName();

			return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, typeText);
		}

		public IList<ILookupEntry<int>> AudioIds { get { return _audioIds; } }

	}
}
