/*
 * Lists the user-button record's pages as Details, Membership and ResourceUsers. New records get
 * an id from the session's object factory and the session's current organization id.
 */
namespace Garvanex.Shell.Views.DetailViews.UserButton
{
    public class UserButtonViewModel : ResourceViewModel<CentralServer.UserButton>
    {
        public UserButtonViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.Membership);
            PageViewModelInfos.Add(PageViewType.ResourceUsers);
        }

        protected override CentralServer.UserButton GetNewItem()
        {
            return new CentralServer.UserButton
                   {
                       Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                       OrganizationId = Globals.CurrentSession.CurrentOrganizationId,
                   };
                   
        }
    } 
}
