/*
 * Builds the rows of the servers configuration table, with one row per server carrying its local
 * and internet addresses and ports, and one row per server group. GetResourceData reads servers,
 * groups and networks, fetches each server's connection separately, pairs them into
 * ServersTableItem rows and then flags rows whose addresses collide with another row. The view
 * model's constructor registers type filters and the create, group and delete actions only when
 * the Servers feature is present; otherwise only the edit action is offered.
 */
using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Grids;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
	
	public class ServersTableItem : ResourceTableItem
	{
		public ServersTableItem (ServerGroup serverGroup)
			: base (serverGroup)
		{
		}

		/// <summary>
		/// With a network, the internet address is the network's public IP paired with the
		/// connection's public ports, and the connection's own address and ports form the local
		/// side. Without a network, the connection's address and ports are taken as the internet
		/// side and the local fields stay null. Without a connection, only InternetIp may be set,
		/// from the network.
		/// </summary>
		public ServersTableItem (Server server, Connection connection, Network network)
			: base (server)
		{
			if (network != null)
			{
				this.InternetIp = network.PublicIp;
				if (connection != null)
				{
					this.InternetCynotecPort = connection.CynotecPortPublic;
					this.InternetHttpPort = connection.HttpPortPublic;
					this.LocalIp = connection.Address;
					this.LocalCynotecPort = connection.CynotecPort;
					this.LocalHttpPort = connection.HttpPort;
				}
			}
			else
			{
				if (connection != null)
				{
					this.InternetIp = connection.Address;
					this.InternetCynotecPort = connection.CynotecPort;
					this.InternetHttpPort = connection.HttpPort;
				}
			}
			// A cluster id of 0 means no failover cluster and is stored as null.
			this.FailoverCluserId = server == null || server.FailoverClusterId == 0 ? (int?) null : server.FailoverClusterId;
			this.IsCentral = server != null && server.IsCentral ();
			this.IsMirror = server != null && server.HasRole (ServerRoles.MirroringServer);
            this.NetworkId = connection.Get(x => x.NetworkId, 0);
		}

		public int? FailoverCluserId { get; private set; }

		public bool IsCentral { get; private set; }

		public bool IsMirror { get; private set; }

		public string LocalIp { get; private set; }

		public int? LocalCynotecPort { get; private set; }

		public string InternetIp { get; private set; }

		public int? InternetCynotecPort { get; private set; }

		public int? LocalHttpPort { get; private set; }

		public int? InternetHttpPort { get; private set; }

		public int? NetworkId { get; private set; }

		/// <summary>
		/// GetResourceData only ever sets these two flags to true; they stay null when no duplicate
		/// is found.
		/// </summary>
		public bool? HasLocalAddressWarning { get; set; }

		public bool? HasInternetAddressWarning { get; set; }
	}

	[Id ("{A6874D5C-7AF3-47EC-9CB9-4030808332BC}")]
	public class ServersTableViewModel : ConfigurationResourceTableViewModel<ServersTableItem>
	{
		public ServersTableViewModel ()
		{
			if (Globals.Features.Contains (Feature.Servers))
			{
				this.Filters.Add (new TableFilter<ServersTableItem>
				{
					GetIsVisible = x => x.ItemType == ResourceType.ServerGroup,
					ComposeText = count => string.Format (Resources.ServersTableViewModel_Filters_ServerGroup_Format, count)
				});
				this.Filters.Add (new TableFilter<ServersTableItem>
				{
					GetIsVisible = x => x.ItemType == ResourceType.Server,
					ComposeText = count => string.Format (Resources.ServersTableViewModel_Filters_Server_Format, count)
				});
				this.UpdateFilters ();

				// Creating a server is the table's default action.
				this.Actions.Add (
					new UserAction (this.ExecuteCreateServerCommand, null, ServerModelHelpers.GetCsObjectInfo (CSObjectTypes.Server).NewItemCommandTitle)
						{ ActionType = UserActionType.Create, IsDefault = true });
				this.Actions.Add (
					new UserAction (this.ExecuteCreateServerGroupCommand, null, ServerModelHelpers.GetCsObjectInfo (CSObjectTypes.ServerGroup).NewItemCommandTitle)
						{ ActionType = UserActionType.Create });
				if (Globals.Features.Contains (Feature.Global))
				{
					// Offered only with the Global feature; CanExecuteCreateMirroringServerCommand
					// decides when it is enabled.
					this.Actions.Add (new UserAction (this.ExecuteCreateMirroringServerCommand, this.CanExecuteCreateMirroringServerCommand, Resources.ServersTableViewModel_NewMirrorServer)
						{ ActionType = UserActionType.Create });
				}
				this.Actions.Add (new UserAction (this.ExecutePerformServerSearchCommand, null, Resources.ServersTableViewModel_Actions_PerformServerSearch)
						{ ActionType = UserActionType.Create });
			}
			else
			{
				this.Filters.Clear ();
				this.UpdateFilters ();
			}
			this.AddDefaultEditAction ();
			if (Globals.Features.Contains (Feature.Servers))
			{
				this.AddAssignGroupAction (ResourceType.Server);
				this.AddRemoveFromGroupAction ();
				this.AddDefaultDeleteAction ();
			}
		}

		protected override bool CanExecuteDeleteSelectedCommand ()
		{
			// Deletion is disabled when nothing is selected or when any selected row is the
			// central server, so a central server cannot be deleted through this action.
			return this.SelectedCount != 0 && this.Items.Where(x => x.IsSelected).All(x => !x.IsCentral);
		}

		private void ExecuteCreateServerGroupCommand ()
		{
			CsObjectViewDialogResult result = Utils.CreateResource<ServerGroup> (new Views.DetailViews.ResourceContext() { ParentGroup = this.Context.ParentGroup });
			this.ProcessResult (result);
		}

		private void ExecuteCreateServerCommand()
		{
			CsObjectViewDialogResult result = Utils.CreateResource<Server> (new Views.DetailViews.ResourceContext() { ParentGroup = this.Context.ParentGroup });
			this.ProcessResult (result);
		}

		private void ExecuteCreateMirroringServerCommand ()
		{
			// The server is prefilled with a fresh id, a new GUID key and the mirroring role, then
			// passed to the dialog as its Resource so the user edits this server rather than a
			// blank one.
			Server createMirroringServer = new Server() { Id = Globals.CurrentSession.ObjectFactory.GetNextId (), Key = Guid.NewGuid ().ToString(), Roles = ServerRoles.MirroringServer, };
			CsObjectViewDialogResult result = Utils.CreateResource<Server> (new Views.DetailViews.ResourceContext() { ParentGroup = this.Context.ParentGroup, Resource = createMirroringServer });
			this.ProcessResult (result);
		}

		private bool CanExecuteCreateMirroringServerCommand ()
		{
			// Enabled only while no loaded row is a mirroring server.
			return this.Items.All (x => !x.IsMirror);
		}

		private async void ExecutePerformServerSearchCommand ()
		{
			Wizards.ServerAutoDiscovery.ServerAutoDiscoveryResult result = Utils.PerformServerSearch ();
			// The table is reloaded only when the search result converts to true.
			if ((bool) (ViewDialogResult) result)
			{
				await this.RefreshDataAsync ();
			}
		}

		public override System.Collections.Generic.IList<ServersTableItem> GetResourceData ()
		{
			var reader = Globals.CurrentSession.DataReader.GetData (new System.Collections.Generic.List<CSObjectTypes>()
				{
					CSObjectTypes.Server,
					CSObjectTypes.ServerGroup,
					(CSObjectTypes) 9998,
					CSObjectTypes.Network
				});

			// Returns null, not an empty list, when either data request fails.
			if (reader == null)
			{
				return null;
			}

			EntityMap<Server> servers = reader.GetEntityMap<Server> ();
			EntityMap<ServerGroup> serverGroups = reader.GetEntityMap<ServerGroup> ();
			EntityMap<Network> networks = reader.GetEntityMap<Network> ();

			// Connections are not part of the first read; they are requested for all servers in a
			// single call.
			ObjectRequestEx request = new ObjectRequestEx();
			request.ObjectTypes.Add (CSObjectTypes.Connection);
			request.Resources.AddRange (servers.Values);

			var data = Globals.CurrentSession.DataManager.GetObjects (request);
			if (data == null)
			{
				return null;
			}

			var result = new System.Collections.Generic.List<ServersTableItem> ();

			foreach (var server in servers)
			{
				// A server's connection is the first one whose ResourceId equals the server's map
				// key; a server without a connection still gets a row with empty address fields.
				// The network is looked up by the connection's NetworkId and left null if it is
				// absent, which selects the constructor's no-network branch.
				var connection = data.GetCsObjects<Connection> ().FirstOrDefault (x => x.ResourceId == server.Key);
				Network network;
				if (connection == null || !networks.TryGetValue (connection.NetworkId, out network))
				{
					network = null;
				}
				result.Add (new ServersTableItem (server.Value, connection, network));
			}

			// Group rows come after all server rows and have no addresses, so the duplicate check
			// below skips them.
			result.AddRange (serverGroups.Select (x => new ServersTableItem (x.Value)));

			// we check for duplicate ips
			for (int index0 = 0; index0 < result.Count; ++index0)
			{
				var item0 = result[index0];
				// Every pair is compared in both orders and only item0 is flagged, so both rows of
				// a duplicate pair end up flagged. Local addresses collide only within the same
				// NetworkId: the same local IP on networks 3 and 4 raises no warning, while the
				// same IP twice on network 3 does.
				if (item0.LocalIp != null || item0.InternetIp != null)
				{
					for (int index1 = 0; index1 < result.Count; ++index1)
					{
						if (index1 != index0)
						{
							var item1 = result[index1];
							if (!String.IsNullOrWhiteSpace (item0.LocalIp) && item0.LocalIp == item1.LocalIp
								&& item0.NetworkId == item1.NetworkId)
							{
								item0.HasLocalAddressWarning = true;
							}
							// An internet address counts as a duplicate when either the CYNOTEC port
							// or the HTTP port also matches, for example the same public IP with
							// the same CYNOTEC port but different HTTP ports.
							if (!String.IsNullOrWhiteSpace (item0.InternetIp) && item0.InternetIp == item1.InternetIp
								&& (item0.InternetCynotecPort == item1.InternetCynotecPort
								|| item0.InternetHttpPort == item1.InternetHttpPort))
							{
								// Ports are nullable and two null ports compare equal, so rows
								// with the same internet IP and both ports missing are also
								// flagged.
								item0.HasInternetAddressWarning = true;
							}
						}
					}
				}
			}

			return result;
		}

		public override System.Collections.Generic.IList<ServersTableItem> GetResourceData (IResource resource)
		{
			// For a network, the full list is rebuilt and narrowed to server rows whose NetworkId
			// equals the network's id, which drops group rows. Any other resource falls through to
			// the base implementation.
			if (resource.Type == ResourceType.Network)
			{
				var allItems = this.GetResourceData ();
				if (allItems == null)
				{
					return null;
				}
				return allItems.Where (x => x.ItemType == ResourceType.Server && x.NetworkId == resource.Id).ToList ();
			}

			return base.GetResourceData (resource);
		}
	}
}
