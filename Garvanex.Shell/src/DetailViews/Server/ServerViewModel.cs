/*
 * Describes the pages a server editor offers, how a new server is created and which object types
 * its load request asks for. The Failover and SecurityPolicy pages carry visibility delegates that
 * read the Details page view model, so their visibility follows the server roles as they are
 * edited there.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerViewModel : ResourceViewModel<CentralServer.Server>
    {
        #region Constructors

        public ServerViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
            PageViewModelInfos.Add(PageViewType.ServerConnection);

            // Example: a server with the Central or Mirror role makes HasFailover return false, so
            // the Failover page is hidden.
            PageViewModelInfos.Add(
                PageViewType.Failover,
                new PageViewModelInfo(PageViewType.Failover) { IsVisibleDelegate = () => HasFailover() });

            PageViewModelInfos.Add(PageViewType.Membership);
            PageViewModelInfos.Add(PageViewType.ResourceUsers);
            PageViewModelInfos.Add(PageViewType.Watchdog);
            PageViewModelInfos.Add(PageViewType.Storage, new PageViewModelInfo(PageViewType.Storage));

            PageViewModelInfos.Add(
                PageViewType.SecurityPolicy,
                new PageViewModelInfo(PageViewType.SecurityPolicy)
                    {
                        IsVisibleDelegate = () => IsSecurityPolicyApplicable()
                    });
        }

        #endregion

        #region Properties

        public ServerDetailViewModel ServerDetailViewModel
        {
            get { return (ServerDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel; }
        }

        #endregion

        /// <summary>
        /// The base request is filled first, and server and camera object types are then added to
        /// it.
        /// </summary>
        protected override void FillObjectRequestEx(CentralServer.ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);

            request.ObjectTypes.Add(CentralServer.CSObjectTypes.Server);
            request.ObjectTypes.Add(CentralServer.CSObjectTypes.Camera);
        }

        /// <summary>
        /// A new server gets the session's next object id, a fresh GUID string as its key and the
        /// Local role as its whole Roles value, so it starts without Central, Mirror or Failover.
        /// </summary>
        protected override CentralServer.Server GetNewItem()
        {
            var result = new CentralServer.Server
                             {
                                 Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                 Key = Guid.NewGuid().ToString(),
                                 Roles = CentralServer.ServerRoles.Local
                             };

            return result;
        }

        private bool HasFailover()
        {
            var details = (ServerDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
            return !details.IsCentralServer && !details.IsMirroring;
        }

        /// <summary>
        /// Both conditions must hold: the server must be central, and the security page's view
        /// model must report policies; the casts assume both pages hold exactly these view model
        /// types.
        /// </summary>
        private bool IsSecurityPolicyApplicable()
        {
            var details = (ServerDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
            var security = (SecurityPolicyViewModel)PageViewModelInfos[PageViewType.SecurityPolicy].ViewModel;

            return details.IsCentralServer && security.HasPolicies;
        }
    }
}
