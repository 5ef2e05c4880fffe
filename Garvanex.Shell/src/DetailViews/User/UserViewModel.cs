/*
 * View model for editing a user. It registers Details, Membership and UserResources2 pages, hides
 * the last two for system objects, and exposes typed accessors that cast each page's view model.
 * New users get the next ID and the current organization. When the signed-in user edits their own
 * record and sets a password, that password is pushed into the session connection in two places:
 * on an accepted close through Password, and after a database update through SetConnectionInfo.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions2;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;

namespace Garvanex.Shell.Views.DetailViews.User
{
    public class UserViewModel : ResourceViewModel<CentralServer.User>, IMembershipViewModelProvider
    {
        public UserViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
            // The delegate reads CsObject each time it is evaluated, so visibility follows
            // whichever object is currently loaded.
            PageViewModelInfos.Add(PageViewType.Membership, new PageViewModelInfo(PageViewType.Membership)
            {
                IsVisibleDelegate = () => !CsObject.IsSystemObject
            });
            PageViewModelInfos.Add(PageViewType.UserResources2, new PageViewModelInfo(PageViewType.UserResources2)
            {
                IsVisibleDelegate = () => !CsObject.IsSystemObject
            });
        }

        /// <summary>
        /// Explicit interface implementation; the direct cast throws if the Membership page holds a
        /// view model of another type.
        /// </summary>
        MembershipViewModel IMembershipViewModelProvider.MembershipViewModel => (MembershipViewModel)(PageViewModelInfos[PageViewType.Membership].ViewModel);

        public UserResources2ViewModel UserResources2ViewModel => (UserResources2ViewModel)(PageViewModelInfos[PageViewType.UserResources2].ViewModel);

        public UserDetailViewModel UserDetailViewModel => (UserDetailViewModel)(PageViewModelInfos[PageViewType.Details].ViewModel);

        protected override CentralServer.User GetNewItem()
        {
            return new CentralServer.User
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                OrganizationId = Globals.CurrentSession.CurrentOrganizationId
            };
        }

        protected override void OnClosing(ClosingEventArgs e)
        {
            // A cancelled close, or editing any other user, leaves the connection password
            // unchanged.
            if (e.IsAccepted && Globals.CurrentSession.UserId == CsObject.Id)
            {
                //If current user is being edited...
                var vm = (UserDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
                if (vm.IsSetPassword)
                {
                    //Set the password to update the client connection.
                    Globals.CurrentSession.Connection.Password = vm.Password;
                }
            }

            base.OnClosing(e);
        }

        protected override void OnDatabaseUpdated(CentralServer.UpdateRequest request, UpdateResult result)
        {
            if (CsObject.Id == Globals.CurrentSession.UserId)
            {
                //If current user is being edited...
                if (UserDetailViewModel.IsSetPassword)
                {
                    //Set the password to update the client connection.
                    string primaryCenter, hostName, currentPassword;
                    // Primary center and host name are read back first so that rewriting the
                    // connection info changes only the password.
                    Globals.CurrentSession.Connection.GetConnectionInfo(out primaryCenter, out hostName, out currentPassword);

                    Globals.CurrentSession.Connection.SetConnectionInfo(primaryCenter, hostName, UserDetailViewModel.Password);
                }
            }
        }
    }
}
