/*
 * Edits the title of an external user group, which must not be blank, and lets the user pick that
 * title from a grid of external groups fetched from the server. Load reads the title from the
 * resource and resets change tracking, and Save writes the current title back onto the resource
 * stored by Load, so Load must run first. The select command fetches the groups asynchronously,
 * preselects the one whose FullName equals the current title and shows a modal selector. On
 * confirmation it assigns the chosen FullName through Title, so validation and change notification
 * run.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CentralServer;

using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private ICSObject _resource;

        private string _title;
        
        public LdapGroupDetailViewModel()
        {
            // Validation fails for null, empty or whitespace titles and reports the shared
            // title-field error text.
            AddValidationRule(() => Title, () => this,
                x => !string.IsNullOrWhiteSpace(x.Title), x => Shell.Properties.Resources.DefaultDetailPageViewModel_TitleField_Error);

            var selectLdapGroupCommand = new HardCommand(ExecuteSelectLdapGroupCommand, CanExecuteSelectLdapGroupCommand);
            SelectLdapGroupCommand = selectLdapGroupCommand;
            RegisterCommand(selectLdapGroupCommand);

            // Tracking the backing field lets the base class compare the title against the value
            // captured at the last ResetChanges.
            TrackChanges(this, x => x._title);
        }

        private bool CanExecuteSelectLdapGroupCommand()
        {
            return true;
        }

        private async void ExecuteSelectLdapGroupCommand()
        {
            // Extern grupperna
            var externalUserGroups = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetExternalUserGroups());

            // With no current title nothing is preselected; a title that matches no group also
            // leaves the selection null through FirstOrDefault.
            var sorta = String.IsNullOrEmpty(_title)
                ? null
                : externalUserGroups.FirstOrDefault(x => x.FullName == _title);
 
            var ldapGroupSelectorViewModel = new ExternalUserGroupGridSelectorViewModel(externalUserGroups)
                {
                    Current = sorta,
                };

            var ldapGroupSelectorView = new ExternalUserGroupGridSelectorView
                {
                    ViewModel = ldapGroupSelectorViewModel,
                    TableCaption = Shell.Properties.Resources.LdapGroupDetailViewModel_ExecuteSelectLdapGroupCommand_TableCation

                };

            var wrapper = new ViewWrapper
                {
                    View = ldapGroupSelectorView,
                    ViewHeaderControlMode =
                        GarvanexViewHeaderControl.ViewHeaderControlMode.UpdateCancelMode
                };

            var dialogResult = DialogUtils.ShowDialogView(wrapper);
            // If the dialog is cancelled or no row is selected, nothing is assigned and the
            // previous title is kept.
            if ((bool)dialogResult && ldapGroupSelectorViewModel.Current != null)
            {
                Title = ldapGroupSelectorViewModel.Current.FullName;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            [UsedImplicitly]
            set
            {
                SetProperty2(ref _title, value, "Title");
            }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            // The cast throws if the resource is not a UserGroupLdap.
            var userGroupLdap = (CentralServer.UserGroupLdap)_resource;
            // Writing the field instead of the property bypasses SetProperty2, and ResetChanges
            // then takes the loaded title as the unchanged baseline.
            _title = userGroupLdap.Title;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var userGroupLdap = (CentralServer.UserGroupLdap)_resource;
            userGroupLdap.Title = _title;
        }

        public ICommand SelectLdapGroupCommand { get; private set; }

        bool IGarvanexPageViewModel.IsValid
        {
            get
            {
                return IsValid;
            }
        }
    }
}
