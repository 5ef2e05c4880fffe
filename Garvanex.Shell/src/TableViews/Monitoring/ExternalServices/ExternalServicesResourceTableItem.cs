/*
 * Wraps an external service as a monitoring table row and adds two values from a user session
 * status, so a grid can show where the session connects from and which user it belongs to.
 */
#region

using System.Collections.Generic;
using CentralServer;
using Garvanex.Shell.Views.TableViews.Monitoring;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    public class ExternalServicesResourceTableItem : MonitoringResourceTableItem
    {
        #region Implementation of the ExternalServicesResourceTableItem.

        #region Constructors of the ExternalServicesResourceTableItem.

        /// <summary>
        ///     Constructs ExternalServicesResourceTableItem.
        /// </summary>
        /// <param name="externalService">External service</param>
        /// <param name="userSessionStatus">UserSessionStatus</param>
        /// <param name="resources">Resources</param>
        public ExternalServicesResourceTableItem(ExternalService externalService,
            UserSessionStatus userSessionStatus, IDictionary<int, Resource> resources)
            : base(externalService)
        {
            // The session status is kept by reference, and the properties below read through it on
            // each access instead of copying its values here.
            _userSessionStatus = userSessionStatus;
        }

        #endregion

        #region Fields of the ExternalServicesResourceTableItem.

        private readonly UserSessionStatus _userSessionStatus;

        #endregion

        #region Properties of the ExternalServicesResourceTableItem.

        /// <summary>
        ///     Shows remote address
        /// </summary>
        public string RemoteAddress
        {
            get { return _userSessionStatus.RemoteAddress; }
        }

        /// <summary>
        ///     Shows user id
        /// </summary>
        public int UserId
        {
            // Returns the session's UserId as is; the external service itself goes to the base
            // class through the constructor's base call.
            get { return _userSessionStatus.UserId; }
        }

        #endregion

        #endregion
    }
}
