/*
 * Supplies the organization view model, which declares the Details and ResourceUsers pages and
 * creates new Organization objects with an id and an owner taken from the current session.
 */
namespace Garvanex.Shell.Views.DetailViews.Organization
{
    using CentralServer;

    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Views.DetailViews.Organization;

    public class OrganizationViewModel : ResourceViewModel<Organization>
    {
        #region  Constructors and Destructors

        public OrganizationViewModel()
        {
            this.PageViewModelInfos.Add(PageViewType.Details);
            this.PageViewModelInfos.Add(PageViewType.ResourceUsers);
        }
        #endregion

        #region  Methods

        /// <summary>
        /// Each new item takes the next id from the session's object factory and is assigned to the
        /// session's current organization.
        /// </summary>
        protected override Organization GetNewItem()
        {
            return new Organization
                       {
                           Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                           OrganizationId = Globals.CurrentSession.CurrentOrganizationId
                       };
        }

        #endregion
    }
}
