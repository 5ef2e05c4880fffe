/*
 * Wraps one server found by the discovery search as a selectable, validated grid row. The row owns
 * a new Server created with a fresh id, the given key and the media server role, and its title,
 * failover cluster id and failover role edits go straight to that Server. Endpoints reported for
 * the same server key collect in FoundNetworkServers, and each change to that list raises property
 * notifications.
 */
using System.ComponentModel;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
	public class FoundServer : ValidatableGridItem
	{
		/// <summary>
		/// One instance is shared by every row; its single rule flags a title that is null, empty
		/// or whitespace.
		/// </summary>
		private static readonly Validator<FoundServer> FoundDevicesGridItemValidator;

		private bool _isSelected;

		public ServerAutoDiscoveryViewModel ParentViewModel { get; private set; }

		public ImageType ImageType { get; private set; }

		public bool IsFailoverNode
		{
			get
			{
				return ServerHelpers.HasRole(Server, ServerRoles.FailoverNode);
			}
			set
			{
				// UpdateState runs only when SetRole returns true.
				if (ServerHelpers.SetRole(Server, ServerRoles.FailoverNode, value))
				{
					UpdateState();
				}
			}
		}

		public int FailoverClusterId
		{
			get
			{
				return Server.FailoverClusterId;
			}
			set
			{
				SetProperty(() => Server.FailoverClusterId, delegate(int x)
				{
					Server.FailoverClusterId = x;
				}, value, "FailoverClusterId");
			}
		}

		public string ServerTitle
		{
			get
			{
				return Server.Title;
			}
			set
			{
				SetProperty(() => Server.Title, delegate(string x)
				{
					Server.Title = x;
				}, value, "ServerTitle");
			}
		}

		public int ConnectionsCount => FoundNetworkServers.Count;

		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				SetProperty(ref _isSelected, value, "IsSelected");
			}
		}

		public Server Server { get; private set; }

		public BindingList<IGarvanexFoundNetworkServer> FoundNetworkServers { get; private set; }

		static FoundServer()
		{
			FoundDevicesGridItemValidator = new Validator<FoundServer>();
			FoundDevicesGridItemValidator.AddRule((FoundServer x) => x.ServerTitle, (FoundServer x) => !string.IsNullOrWhiteSpace(x.ServerTitle), (FoundServer x) => Resources.FoundServer_FoundServer_HostField_Error);
		}

		public FoundServer(string key, string title, ServerAutoDiscoveryViewModel parentViewModel)
			: base(FoundDevicesGridItemValidator)
		{
			ParentViewModel = parentViewModel;
			FoundNetworkServers = new BindingList<IGarvanexFoundNetworkServer>();
			// Server must exist before ServerTitle is assigned below, because that setter writes
			// Server.Title.
			Server = new Server
			{
				Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
				Key = key,
				Roles = ServerRoles.MediaServer
			};
			ImageType = ResourceType.Server.GetImageType();
			ServerTitle = title;
			// Rows start selected, so the OK command saves them unless the user clears the box.
			IsSelected = true;
			// ConnectionsCount has no setter, so it is registered here and re-notified from the
			// ListChanged handler whenever an endpoint is added.
			RegisterProperty((FoundServer x) => x.ConnectionsCount);
			FoundNetworkServers.ListChanged += FoundNetworkServers_ListChanged;
		}

		private void FoundNetworkServers_ListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyProperties();
		}
	}
}
