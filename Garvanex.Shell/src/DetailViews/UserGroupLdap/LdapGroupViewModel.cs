/*
 * Configures the page set for an LDAP user group resource and creates new groups with the next
 * object id in the current organization. The details and read-only members pages are always
 * present. The membership page is added only when a membership function exists for the type, and
 * both it and the user resources page are hidden for system objects.
 */
using CentralServer;

using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    using Shared.Groups;

    public class LdapGroupViewModel : ResourceViewModel<CentralServer.UserGroupLdap>, IMembershipViewModelProvider
    {
        public LdapGroupViewModel()
        {
            var objectUiInfo = ServerModelHelpers.GetCsObjectInfo(typeof(CentralServer.UserGroupLdap));

            // Sidor som alltid ska finnas/visas
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.ReadonlyMembers);

            if (ServerModelHelpers.GetMembershipFunction(objectUiInfo.CsObjectType) != null)
            {
                PageViewModelInfos.Add(PageViewType.Membership, new PageViewModelInfo(PageViewType.Membership)
                {
                    IsVisibleDelegate = () => !CsObject.IsSystemObject
                });
            }

            PageViewModelInfos.Add(PageViewType.UserResources2, new PageViewModelInfo(PageViewType.UserResources2)
            {
                IsVisibleDelegate = () => !CsObject.IsSystemObject
            });

            var applyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            ApplyCommand = applyCommand;
            RegisterCommand(applyCommand);
        }

        protected override CentralServer.UserGroupLdap GetNewItem()
        {
            return new CentralServer.UserGroupLdap()
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                OrganizationId = Globals.CurrentSession.CurrentOrganizationId
            };
        }


        MembershipViewModel IMembershipViewModelProvider.MembershipViewModel
        {
            // The cast assumes the membership page's view model is a MembershipViewModel, and the
            // page exists only when a membership function was found in the constructor.
            get { return (MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel; }
        }
    }
}
