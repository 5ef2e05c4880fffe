/*
 * Dialog result of server auto-discovery. It holds two server lists, Servers and FoundServers,
 * which start empty; the base constructor receives false.
 */
using Garvanex.Infrastructure.Bindings;

using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class ServerAutoDiscoveryResult : ViewDialogResult
	{
		public ServerAutoDiscoveryResult()
			: base(false)
		{
			Servers = new List<Server>();
			FoundServers = new List<Server>();
		}

		public IList<Server> Servers { get; set; }
		public IList<Server> FoundServers { get; set; }

		/// <summary>
		/// Clears the current lists in place instead of replacing them.
		/// </summary>
		protected override void OnReset()
		{
			Servers.Clear();
			FoundServers.Clear();
		}
	}
}
