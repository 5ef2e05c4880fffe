/*
 * Holds the editable state of a geo map: its title and its organization id. Load copies these
 * values from a CentralServer.GeoMap, sets IsNew when the id is negative, then resets change
 * tracking and refreshes state. Save writes title and organization back onto the object it is
 * given. A validation rule requires a non-blank title. The change-organization command opens an
 * organization picker and is available only for new maps when the session has no current
 * organization.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class MapDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Private fields
        /// <summary>
        /// Kept from Load; Save works on the object passed to it instead.
        /// </summary>
        private CentralServer.ICSObject _resource;

        [TrackChanges]
        private string _title;
        #endregion
        public MapDetailViewModel()
        {
            OrganizationId = new ResourceIdImageTextProperty();
            RegisterSubModel(() => OrganizationId);

            this.AddValidationRule(() => Title, () => this, 
                x => string.IsNullOrWhiteSpace(x.Title) == false, x => Resources.MapDetailViewModel_TitleField_Error);

            ChangeOrganizationCommand = new HardCommand(ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand);
            this.RegisterCommand(ChangeOrganizationCommand);
        }

        public ICommand ChangeOrganizationCommand { get; private set; }

        public bool IsNew { get; private set; }

        private bool CanExecuteChangeOrganizationCommand()
        {
            // A current organization id of 0 with a new map enables the command; for example, a
            // saved map with a negative id turned positive, or a session with id 5, disables it.
            return Globals.CurrentSession.CurrentOrganizationId == 0 && this.IsNew;
            
        }

        private void ExecuteChangeOrganizationCommand()
        {
            var resource  = (IResource)new CentralServer.Resource 
            { 
            // A null Value starts the picker at id 0.
            Id = (int)(OrganizationId.Value ?? 0), 
            }; 

            // The id changes only when SelectOrganization returns true, so a cancelled selection
            // leaves it as it was.
            if (Utils.SelectOrganization(ref resource))
            {
                OrganizationId.Value = resource.Id;
                
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.Exclude, null)]
        public ImageTextProperty OrganizationId { get; private set; }
        
        #region Public properties
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            this._resource = resource;
            var geoMap = (CentralServer.GeoMap) _resource;

            this.Title = geoMap.Title;

            this.OrganizationId.Value =  geoMap.OrganizationId;

            // A negative id marks a map that has not been saved yet.
            this.IsNew = geoMap.Id < 0;

            // Resetting after assigning the loaded values keeps them from counting as user
            // changes.
            base.ResetChanges();
            base.UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            var geoMap = (CentralServer.GeoMap)resource;

            geoMap.Title = this.Title;
            geoMap.OrganizationId = (int) OrganizationId.Value;
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, "Title"); }
        }

        bool IGarvanexPageViewModel.IsValid
        {
            // Explicit interface implementation that forwards to the base class's IsValid.
            get { return base.IsValid; }
        }
        #endregion
    }
}
