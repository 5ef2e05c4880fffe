/*
 * Edits an action that calls an external service: the user picks a service and then one of that
 * service's target actions. The constructor wires the picker command and the validation rules.
 * Load accepts only new actions or actions of this type, decodes the stored parameters, and
 * rebuilds the action list from the cached service. Save writes the service id back and stores the
 * chosen action's title next to its id. Choosing a service through the command rebuilds the list
 * and preselects its first action.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using CentralServerClient;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.Data;
using Garvanex.Data.Localization;

namespace Garvanex.Shell.Views.DetailViews.Action {
	public class ExternalServiceActionDetailViewModel : ActionDetailViewModel {
		public ExternalServiceActionDetailViewModel() :
			base(ActionTypes.CodeExternalService, UseOption.Enabled) {
			_data = new ExternalServiceActionData();

			SelectExternalServiceCommand = new HardCommand(ExecuteSelectExternalServiceCommand, CanExecuteSelectExternalServiceCommand);
			RegisterCommand(SelectExternalServiceCommand);

			ExternalServiceProperty = new ResourceIdImageTextProperty();
			RegisterSubModel(() => ExternalServiceProperty);
			// A service value of 0 means no service has been chosen, so validation fails until one
			// is picked.
			ExternalServiceProperty.AddValidationRule(
				() => ExternalServiceProperty.Text,
				() => this,
				x => !Equals(x.ExternalServiceProperty.Value, 0),
				x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

			AddValidationRule(
				() => ActionId,
				() => this,
				x => !string.IsNullOrEmpty(x.ActionId),
				x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

			// An empty ActionId passes here because the rule above already reports it, so only a
			// stale id is flagged, such as one left over after the service changed.
			AddValidationRule(
				() => ActionId,
				() => this,
				x => string.IsNullOrEmpty(x.ActionId) || Actions.Any(a => a.Key == x.ActionId),
				x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
		}

		[TrackChanges]
		public string ActionId {
			get { return _data.Id; }
			[UsedImplicitly]
			set { SetProperty2(() => _data.Id, x => _data.Id = x, value, "ActionId"); }
		}

		[TrackChanges]
		public string ActionTitle {
			get { return _data.Title; }
		}

		public ICommand SelectExternalServiceCommand { get; private set; }

		[TrackChanges]
		public ImageTextProperty ExternalServiceProperty { get; private set; }

		public BindingList<LookupEntry<string>> Actions {
			get { return _actions; }
		}

		void ExecuteSelectExternalServiceCommand() {
			IResource resource = new Resource { Id = (int)ExternalServiceProperty.Value };
			// Only a confirmed dialog changes anything. The new service's actions replace the list
			// and the first one is selected. If the service has no actions, FirstOrDefault gives
			// null and the not-selected rule fires.
			if(Common.Utils.SelectExternalService(ref resource)) {
				ExternalServiceProperty.Value = resource.Id;
				UpdateActions();
				ActionId = Actions.Select(x => x.Key).FirstOrDefault();

				UpdateState();
			}
		}

		bool CanExecuteSelectExternalServiceCommand() {
			return true;
		}

		public override void Load(ICSObject resource, ObjectResult response) {
			var action = (CentralServer.Action)resource;
			// A stored action of another type is left untouched and nothing is loaded. A new
			// action of any type is accepted.
			if(!resource.IsNew() && action.ActionType != _actionType) return;

			// The target is forced to the built-in central server id before base.Load runs.
			action.TargetId = SystemId.BuiltInCentralServerId;

			base.Load(resource, response);

			// A new action of a different type has no parameters to decode, so it starts with
			// empty data.
			_data = action.ActionType == _actionType 
				? ParameterHelper.DecodeAsExternalServiceActionData(action) 
				: new ExternalServiceActionData();

			ExternalServiceProperty.Reset(action.ResourceParameterId);

			UpdateActions();
			// Change tracking is reset only after all loaded values are in place, so loading does
			// not count as an edit.
			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request) {
			base.Save(resource, request);

			var action = (CentralServer.Action)resource;
			action.ResourceParameterId = (int)ExternalServiceProperty.Value;
			var item = _actions.FirstOrDefault(x => x.Key == ActionId);
			// The title comes from the current list. An id with no matching entry saves an empty
			// title.
			_data.Title = item == null ? string.Empty : item.Text;
			ParameterHelper.Encode(_data, action); 
		}

		protected override string GenerateTitle() {
			var typeText = ActionTypes.GetDisplayName() ?? string.Empty;
			// With no service chosen, the service part of the title stays blank.
			var externalServiceText = Equals(ExternalServiceProperty.Value, 0) ? string.Empty : ExternalServiceProperty.Text;
			var item = _actions.FirstOrDefault(x => x.Key == ActionId);
			var actionText = item == null ? string.Empty : item.Text;

			return string.Format(Resources.ExternalServiceActionDetailViewModel_GenerateTitle_Format, typeText, externalServiceText, actionText);
		}

		void UpdateActions() {
			// Events are suspended with a reset on dispose, so bound controls refresh once.
			// Clearing first means a service missing from the cache leaves an empty list, and the
			// early return still disposes the scope.
			using(Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(_actions, andReset: true)) {
				_actions.Clear();
				var item = Globals.CurrentSession.DataReader.GetCachedEntity<global::CentralServer.ExternalService>((int)ExternalServiceProperty.Value);
				if(item == null) return;

				foreach(var action in item.GetTargetActionList()) {
					_actions.Add(new LookupEntry<string>(action.Id, action.Title));
				}
			}
		}

		readonly BindingList<LookupEntry<string>> _actions = new BindingList<LookupEntry<string>>();

		ExternalServiceActionData _data;

	}
}
