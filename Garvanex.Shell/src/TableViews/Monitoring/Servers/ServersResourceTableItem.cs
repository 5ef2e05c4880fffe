using System;
using CentralServer;
using CentralServer.Data;
using System.Collections.Generic;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{

    /// <summary>
    /// Generic server table item.
    /// </summary>
    public class ServersResourceTableItem : MonitoringResourceTableItem
    {
        #region Constructors

        /// <summary>
        /// Constructs a default serve table item based on the server and its status.
        /// </summary>
        /// <param name="server">Server.</param>
        /// <param name="status">Server status.</param>
        /// <param name="centralServerStatus">Central server status.</param>
        /// <param name="resources">The list of resources from central server.</param>
        public ServersResourceTableItem(Server server, ServerStatus status, ServerStatus centralServerStatus, IDictionary<int, Resource> resources)
            : base(server)
        {
            if (status != null)
            {
                // With a null status these flags stay false and the item reports Unknown instead
                // of Error.
                this.IsConnected = status.ConnectionResult.IsSuccess();
                this.IsSynchronized = status.SynchronizationResult.IsSuccess();
                this.IsConfigurationUpdated = status.ConfigurationUpdateResult.IsSuccess();

                // Any one of the three results failing marks the whole row as Error.
                this.TableItemStatus = IsConnected && IsSynchronized && IsConfigurationUpdated ?
                                      TableItemStatus.Success : TableItemStatus.Critical;

                this.Connection = status.ConnectionResult.IsSuccess() ?
                                  Garvanex.Shell.Properties.Resources.ServersTableItem_Connected :
                                  string.Format(Garvanex.Shell.Properties.Resources.ServersTableItem_Disconnected_Format, status.ConnectionResultText, status.ConnectionResult.FormatWith(Globals.Formatters.HexFormatter));

                this.Configuration = status.ConfigurationUpdateResult.IsSuccess() ?
                                     Garvanex.Shell.Properties.Resources.ServersTableItem_ConfigurationUpdated :
                                     string.Format(Garvanex.Shell.Properties.Resources.ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format, status.ConfigurationUpdateResultText, status.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter));

                // Null when the central status is missing or its version is negative, so no
                // comparison is made. Example: 42 against central 40 gives 2.
                var versionDifference = centralServerStatus != null && centralServerStatus.DatabaseVersion >= 0 ? status.DatabaseVersion - centralServerStatus.DatabaseVersion : default(int?);
                
                if (status.SynchronizationResult.IsSuccess())
                {
                    // Success alone is not enough; the row shows synchronized only when the
                    // versions match, otherwise pending, including when the difference is null.
                    this.Synchronization = versionDifference == 0 ?
                                      Garvanex.Shell.Properties.Resources.ServersTableItem_Synchronized :
                                      Garvanex.Shell.Properties.Resources.ServersTableItem_ServersTableItem_SynchronizationPending;
                }
                else if(status.SynchronizationResult.IsError())
                {
                    // When the result is neither success nor error, Synchronization stays null.
                    this.Synchronization = string.Format(Garvanex.Shell.Properties.Resources.ServersTableItem_ServersTableItem_Not_synchronized_Format, status.SynchronizationResultText, status.SynchronizationResult.FormatWith(Globals.Formatters.HexFormatter));
                }                               

                this.FailoverStatus = status.FailoverStatus;
                // Missing cluster ids resolve to a placeholder title through the shared resource
                // lookup.
                this.FailoverCluster = CsObjectHelpers.GetResourceDisplayTitle(resources, status.FailoverClusterId, string.Empty, Garvanex.Shell.Properties.Resources.ClusterTitle_Missing);

                // FailoverServerId fills FailoverServer only for AssumedActive and
                // ActiveConfiguration only for Passive; other states leave both null.
                if (status.FailoverStatus == FailoverServerStatus.AssumedActive)
                {
                    this.FailoverServer = CsObjectHelpers.GetResourceDisplayTitle(resources, status.FailoverServerId, string.Empty, Garvanex.Shell.Properties.Resources.ServerTitle_Missing);
                }

                if (status.FailoverStatus == FailoverServerStatus.Passive)
                {
                    this.ActiveConfiguration = CsObjectHelpers.GetResourceDisplayTitle(resources, status.FailoverServerId, string.Empty, Garvanex.Shell.Properties.Resources.ServerTitle_Missing);
                }

                // An empty product version is stored as null.
                this.Version = !status.ProductVersion.IsEmpty() ? status.ProductVersion : null;
                // Converted to UI time after a zero or invalid server value becomes null.
                this.StatusTime = ConversionHelpers.FromServerToUiTime(status.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero());

                this.PerformanceData = new PerformanceData(status.PerformanceStatus);
            }
            else
            {
                this.TableItemStatus = TableItemStatus.Unknown;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Indicates if the server has synchronized data with the central server.
        /// </summary>
        public bool IsSynchronized { get; private set; }

        /// <summary>
        /// Indicates if the server is connected with the central server.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Indicates if the server received configuration updates.
        /// </summary>
        public bool IsConfigurationUpdated { get; private set; }

        /// <summary>
        /// Indicates the failover status for the server.
        /// </summary>
        public FailoverServerStatus FailoverStatus { get; private set; }

        /// <summary>
        /// Name of the failover cluster.
        /// </summary>
        public string FailoverCluster { get; private set; }

        /// <summary>
        /// Name of the configuration that the failover belongs to.
        /// </summary>
        public string ActiveConfiguration { get; private set; }

        /// <summary>
        /// Failover server.
        /// </summary>
        public string FailoverServer { get; private set; }

        /// <summary>
        /// Connection information.
        /// </summary>
        public string Connection { get; private set; }

        /// <summary>
        /// Configuration information.
        /// </summary>
        public string Configuration { get; private set; }

        /// <summary>
        /// Synchronization information.
        /// </summary>
        public string Synchronization { get; private set; }

        /// <summary>
        /// Product version.
        /// </summary>
        public Version Version { get; private set; }

        /// <summary>
        /// Status time.
        /// </summary>
        public DateTime? StatusTime { get; private set; }

        /// <summary>
        /// Server performance data.
        /// </summary>
        public PerformanceData PerformanceData { get; private set; }

        #endregion
    }
}
