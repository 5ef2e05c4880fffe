/*
 * Holds the editable state of a user button. Load copies the title and organization id from a
 * UserButton, and Save writes them back to the object being saved. The title must not be blank,
 * and the organization can be changed only on a new object while the session has no current
 * organization. _organization holds the resolved resource for display, while _organizationId is
 * what gets saved, with 0 meaning no organization.
 */
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
    public class UserButtonDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, ITitleProvider
    {
        private ICSObject _resource;
        private string _title;
        private IResource _organization;
        private int _organizationId;

        /// <summary>
        ///     Default constructor
        /// </summary>
        public UserButtonDetailViewModel()
        {
            // Validation fails while Title is null, empty or whitespace.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Garvanex.Shell.Properties.Resources.UserButtonDetailViewModel_TitleField_Error);

            ICommand result;
            result = (ChangeOrganizationCommand = new HardCommand(ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand));
            RegisterCommand(result);
            RegisterProperty((UserButtonDetailViewModel x) => x.IsNew);
            RegisterProperty((UserButtonDetailViewModel x) => x.OrganizationName);
            RegisterProperty((UserButtonDetailViewModel x) => x.OrganizationImage);
        }

        public ICommand ChangeOrganizationCommand { get; private set; }

        public bool IsNew
        {
            get
            {
                // Depends on _resource, which only Load sets.
                return _resource.IsNew();
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }

            [Infrastructure.Annotations.UsedImplicitly]
            set
            {
                SetProperty2(ref _title, value, "Title");
            }
        }

        private bool CanExecuteChangeOrganizationCommand()
        {
            // Allowed only when the session's current organization id is 0 and the user button has
            // not been saved yet.
            return Globals.CurrentSession.CurrentOrganizationId == 0 && IsNew;
        }

        private void ExecuteChangeOrganizationCommand()
        {
            IResource result = null;
            if (Utils.SelectOrganization(ref result))
            {
                // Choosing id 0 stores a placeholder resource with the default organization title;
                // any other id is taken from the data reader's cache.
                _organization = (result.Id == 0 ? new DefaultResource(CSObjectTypes.Organization, ResourceType.Organization, Resources.Organization_Title_Default, 0) : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(result.Id));
                _organizationId = result.Id;
                UpdateState();
            }
        }

        public string OrganizationName
        {
            get
            {
                // Null means no organization was loaded or chosen, so the default title is shown.
                if (_organization == null)
                {
                    return Resources.Organization_Title_Default;
                }
                return _organization.GetDisplayTitle();
            }
        }

        public Image OrganizationImage
        {
            get
            {
                // No icon is shown when there is no organization or for the id 0 placeholder.
                if (_organization == null || _organization.Id == 0)
                {
                    return null;
                }
                return _organization.GetImage16();
            }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var user = (CentralServer.UserButton)_resource;
            _title = user.Title;
            _organizationId = user.OrganizationId;

            // Only the title is passed to TrackChanges; _organizationId is saved but not tracked.
            TrackChanges(() => _title);
            // An organization id of 0 leaves _organization null, which the display properties show
            // as the default organization.
            _organization = (_organizationId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(_organizationId) : null);

            UpdateState();
        }

        /// <summary>
        /// Copies the edited values onto the object being saved; the request argument is not used.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.UserButton user = (CentralServer.UserButton)resource;
            user.Title = _title;
            user.OrganizationId = _organizationId;
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get
            {
                return IsValid;
            }
        }
    }
}
