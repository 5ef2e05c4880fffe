/*
 * Adapts a FoundNetworkServer to IGarvanexFoundNetworkServer. Host, Port and ServerId are read
 * from the wrapped object on every access, not copied.
 */
using System;

using Garvanex.Views.Grids;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class GarvanexFoundNetworkServer : IGarvanexFoundNetworkServer
	{
		private FoundNetworkServer _foundNetworkServer;
		/// <summary>
		/// There is no null check, so a null argument shows up as a NullReferenceException on the
		/// first property read.
		/// </summary>
		public GarvanexFoundNetworkServer(FoundNetworkServer foundNetworkServer)
		{
			_foundNetworkServer = foundNetworkServer;
		}

		#region IGarvanexFoundNetworkServer Members

		public string Host
		{
			get { return _foundNetworkServer.Host; }
		}

		public Int32 Port
		{
			get { return _foundNetworkServer.Port; }
		}

		public string ServerId
		{
			get { return _foundNetworkServer.ServerId; }
		}

		#endregion
	}
}
