/*
 * Edits an action that highlights a map. The selected map resource lives in _map, and the display
 * title, the image, the generated action title and the validation rule all come from it. Load
 * fills _map from the stored action's resource parameter or falls back to an all-maps placeholder.
 * The change command lets the user pick another map, and Save writes the chosen map's Id back into
 * the action.
 */
namespace Garvanex.Shell.Views.DetailViews.Action {
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Data.Localization;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Helpers;
    using System;
    using System.Drawing;

    public class HighlightOnMapActionDetailViewModel : ActionDetailViewModel {
        #region Properties
        private IResource _map;
        public IResource Map
        {
            get { return _map; }
            set { SetProperty2(ref _map, value, "Map"); }
        }
        public string MapTitle
        {
            get 
            {
                // With no map selected, the title falls back to a fixed resource string instead of
                // calling into a null map.
                return _map == null ? Shell.Properties.Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileTitle_None :
                    _map.GetDisplayTitle();
            }
        }
        public Image MapImage
        {
            get 
            {
                // A missing map gets no image, and so does a resource whose Id is 0.
                return _map == null || _map.Id == 0 ? null :
                    _map.GetImage16(ImageType.Normal);
            }
        }
        #endregion

        #region Commands
        public ICommand ChangeVideoWallCommand { get; private set; } 
        #endregion

        public HighlightOnMapActionDetailViewModel() : base(ActionTypes.HightlightOnMap,
            Infrastructure.Validation.UseOption.Optional) {
            RegisterProperty((HighlightOnMapActionDetailViewModel x) => x.MapTitle);
            RegisterProperty((HighlightOnMapActionDetailViewModel x) => x.MapImage);
            RegisterCommand(ChangeVideoWallCommand = new HardCommand(ExecuteChangeMapCommand));

            // The error is shown against MapTitle, but the rule tests Map; Save depends on this
            // rule, because it reads _map.Id without a null check.
            AddValidationRule(() => MapTitle, () => this, x => x.Map != null,
                x => Shell.Properties.Resources.HighlightOnMapActionDetailViewModel_SendToField_Error);

            _allMapsResource = new DefaultResource(CSObjectTypes.MapComposite, (ResourceType)CSObjectTypes.MapComposite,
                Shell.Properties.Resources.HighlightOnMapActionDetailViewModel_All_maps);
        }

        readonly IResource _allMapsResource;
		private void ExecuteChangeMapCommand() {
            // The helper edits a local copy by reference. If it returns false, _map is left
            // untouched; only an accepted choice goes through the Map setter and its notification.
            var map = _map;
            if (Common.Utils.SelectMapForHighlighOnMapAction(ref map, _allMapsResource))
                Map = map;
        }

        public override void Load(ICSObject resource, ObjectResult response) {
            var action = (CentralServer.Action)resource;
            // An existing action of another type leaves this view model unloaded, while a new
            // action always loads.
            if (!resource.IsNew() && action.ActionType != _actionType) return;
            
            base.Load(resource, response);

            // Only a stored action of this type with a non-zero parameter Id is looked up in the
            // session cache. A new action, or one with Id 0, starts on the all-maps placeholder.
            _map = action.ActionType == _actionType && action.ResourceParameterId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(action.ResourceParameterId) : _allMapsResource;
            // Tracking is registered after the field is assigned directly, so the Map setter is
            // bypassed.
            TrackChanges(() => _map);
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request) {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            // If the all-maps placeholder is still selected, its own Id is what gets stored.
            action.ResourceParameterId = _map.Id;
        }

        protected override string GenerateTitle() {
            var target = Target != null ? Target.Title : string.Empty;
            var type = _actionType.GetDisplayName();
            var map = MapTitle ?? string.Empty;
            return string.Format(Shell.Properties.Resources.HighlightOnMapActionDetailViewModell_GenerateTitle_Format, target, type, map);
        }
    }
}
