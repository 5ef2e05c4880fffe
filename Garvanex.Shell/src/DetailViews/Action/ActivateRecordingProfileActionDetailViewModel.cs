/*
 * A view model for an action that activates a recording profile on a target. It keeps the chosen
 * profile as a resource and derives a display title and a 16-pixel icon from it. Load reads the
 * profile from the cached entity whose id is in the action's ResourceParameterId, and Save writes
 * that id back. ChangeRecordingProfileCommand lets the user pick a different profile. A validation
 * rule shown on the title field blocks the action until a profile is chosen.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// ViewModel of Activate Recording Profile Action.
	/// </summary>
    public class ActivateRecordingProfileActionDetailViewModel: ActionDetailViewModel
	{
        /// <summary>
        /// Load assigns this field directly, bypassing SetProperty2. Only the RecordingProfile
        /// setter goes through SetProperty2.
        /// </summary>
        private IResource _recordingProfile;
        #region Ctors

        /// <summary>
        /// Constructor.
        /// </summary>
		public ActivateRecordingProfileActionDetailViewModel(ActionTypes actionTypes)
            :base(actionTypes, UseOption.ViewDialog)
		{
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileTitle);
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileImage);

            // The command runs ExecuteChangeRecordingProfileCommand. The view binds it to the
            // profile box's button.
            ChangeRecordingProfileCommand = new HardCommand(
                ExecuteChangeRecordingProfileCommand, null);
            RegisterCommand(ChangeRecordingProfileCommand);

            // The error is reported against RecordingProfileTitle so it appears on the visible
            // field. The rule tests RecordingProfile itself, because the title is never null and
            // falls back to the "none" text.
            AddValidationRule(() => RecordingProfileTitle, () => this,
                x => x.RecordingProfile != null,
                x => Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileField_Error);            
		}

        #endregion

        #region Commands

        /// <summary>
        /// Represents a command
        /// </summary>
        public Infrastructure.Bindings.Commands.ICommand ChangeRecordingProfileCommand { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Represents a recording profile.
        /// </summary>
        public IResource RecordingProfile
        {
            get => _recordingProfile;
            // SetProperty2 receives the name "RecordingProfile" explicitly as a string, so
            // renaming the property requires updating this literal.
            set => SetProperty2(ref _recordingProfile, value, "RecordingProfile");
        }

        /// <summary>
        /// An image of recording profile.
        /// </summary>
	    public Image RecordingProfileImage => _recordingProfile == null ? 
            null : _recordingProfile.GetImage16(ImageType.Color);

        /// <summary>
        /// A title of recording profile.
        /// </summary>
        public string RecordingProfileTitle => _recordingProfile == null ?
            Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileTitle_None :
            _recordingProfile.GetDisplayTitle();

        #endregion

        #region Methods

        /// <summary>
        /// profile starts as null and is passed by ref. RecordingProfile changes only when
        /// SelectRecordingProfile returns true, so a cancelled selection keeps the current profile.
        /// </summary>
        private void ExecuteChangeRecordingProfileCommand()
        {
            IResource profile = null;
            if (Views.Common.Utils.SelectRecordingProfile(ref profile))
            {
                RecordingProfile = profile;
            }
        }

		/// <summary>
		/// Loads the viewmodel.
		/// </summary>
        /// <param name="resource">The action.</param>
        /// <param name="response">The response.</param>
		public override void Load(ICSObject resource, ObjectResult response)
		{
            // A resource that is not a CentralServer.Action throws InvalidCastException here.
            var action = (CentralServer.Action) resource;

            // If another entity is loaded then the loaded action type is different
            // and it is skip to avoid exceptions
            if (!resource.IsNew() && action.ActionType != _actionType)
            {
                return;
            }

            base.Load(resource, response);
            // The type is checked again because new actions of another type reach this line. An id
            // of 0 means no profile. For example, with ResourceParameterId 0 the field is null and
            // the title becomes the "none" text.
            _recordingProfile = action.ActionType == _actionType && 
                action.ResourceParameterId != 0 ?
                Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(
                    action.ResourceParameterId) : null;

            // This is called after the field is assigned, so tracking starts from the loaded
            // profile.
            TrackChanges(() => _recordingProfile);

            UpdateState();
		}

		/// <summary>
		/// Saves the viewmodel
		/// </summary>
        /// <param name="resource">The action.</param>
        /// <param name="request">The request.</param>
		public override void Save(ICSObject resource, UpdateRequest request)
		{
            // Base fields are saved first. _recordingProfile must be non-null here, which is the
            // same condition the validation rule enforces.
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            action.ResourceParameterId = _recordingProfile.Id;
		}

        /// <summary>
        /// This method generates an action title
        /// </summary>
		protected override string GenerateTitle()
		{
			string targetTitle = Target == null ? string.Empty : Target.Title;
			string actionName = _actionType.GetDisplayName();
			string recordingProfileTitle = RecordingProfileTitle ?? string.Empty;

			// Arguments go in the order target title, action display name, profile title. A
			// missing target contributes an empty string.
			return string.Format(
                Resources.ActivateRecordingProfileActionDetailViewModel_GenerateTitle_Format,
				targetTitle, 
                actionName,
                recordingProfileTitle);
		}

		#endregion


	}
}
