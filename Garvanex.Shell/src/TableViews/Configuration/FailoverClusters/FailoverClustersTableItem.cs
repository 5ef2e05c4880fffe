/*
 * Wraps a failover cluster as a table row, adding no members beyond the resource item base.
 */
using CentralServer;
using Garvanex.Shell.Data;
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters
{
	public class FailoverClustersTableItem : ResourceTableItem
	{
		public FailoverClustersTableItem(FailoverCluster cluster) : base(cluster)
		{}
	}
}
