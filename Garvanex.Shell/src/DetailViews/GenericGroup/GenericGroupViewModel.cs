/*
 * Sets up the pages of a group's detail dialog from server metadata about T. Which pages exist is
 * decided once, in the constructor. Members and Membership are added only when ServerModelHelpers
 * reports the matching function for the object type. UserGroup gets UserResources2 where every
 * other type gets ResourceUsers. Membership and UserResources2 hide themselves for system objects,
 * and the explicit IMembershipViewModelProvider member hands out the Membership page's view model.
 */
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;

namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
    /// <summary>
    /// View model for generic group.
    /// </summary>
    /// <typeparam name="T">The type of the group resource.</typeparam>
    public class GenericGroupViewModel<T> : ResourceViewModel<T>, IMembershipViewModelProvider where T : class, IResource, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericGroupViewModel{T}"/> class.
        /// </summary>
        public GenericGroupViewModel()
        {
            // Metadata is looked up by CLR type; its CsObjectType drives both function checks
            // below.
            var csObjectInfo = ServerModelHelpers.GetCsObjectInfo(typeof(T));

            PageViewModelInfos.Add(PageViewType.Details);

            // A null result means no member function exists for this object type, and the Members
            // page is left out.
            if (ServerModelHelpers.GetMemberFunction(csObjectInfo.CsObjectType) != null)
            {
                PageViewModelInfos.Add(PageViewType.Members);
            }

            // Membership follows the same rule, using the membership function.
            if (ServerModelHelpers.GetMembershipFunction(csObjectInfo.CsObjectType) != null)
            {
                PageViewModelInfos.Add(PageViewType.Membership, new PageViewModelInfo(PageViewType.Membership)
                                                                    {
                                                                        IsVisibleDelegate = () =>
                                                                                            {
                                                                                                // CsObject is read when visibility is queried, so
                                                                                                // the check applies to the object loaded at that
                                                                                                // time.
                                                                                                T resource = CsObject;
                                                                                                // System objects hide the Membership page.
                                                                                                return !resource.IsSystemObject;
                                                                                            }
                                                                    });
            }

            // This is an exact Type comparison, so a type derived from UserGroup takes the else
            // branch.
            if (typeof(T) == typeof(UserGroup))
            {
                PageViewModelInfos.Add(PageViewType.UserResources2, new PageViewModelInfo(PageViewType.UserResources2)
                                                                        {
                                                                            IsVisibleDelegate = () =>
                                                                                                {
                                                                                                    T resource = CsObject;
                                                                                                    return !resource.IsSystemObject;
                                                                                                }
                                                                        });
            }
            else
            {
                // Every type other than UserGroup gets ResourceUsers, with no visibility
                // condition.
                PageViewModelInfos.Add(PageViewType.ResourceUsers);
            }

        }

        /// <summary>
        /// Gets the new item.
        /// </summary>
        protected override T GetNewItem()
        {
            // The new() constraint on T allows this parameterless construction. The id comes from
            // the object factory, and OrganizationId ties the group to the session's current
            // organization.
            return new T
                   {
                        Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                        OrganizationId = Globals.CurrentSession.CurrentOrganizationId,
                   };
        }

        /// <summary>
        /// Gets the membership view model.
        /// </summary>
        /// <value>
        /// The membership view model.
        /// </value>
        MembershipViewModel IMembershipViewModelProvider.MembershipViewModel
        {
            get
            {
                // This depends on the Membership entry added in the constructor, which happens
                // only when a membership function exists for T's object type.
                return (MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel;
            }
        }

    }
}
