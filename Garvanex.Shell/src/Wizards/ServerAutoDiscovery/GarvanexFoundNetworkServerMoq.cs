/*
 * Settable IGarvanexFoundNetworkServer that the simulated search fills with made-up values.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class GarvanexFoundNetworkServerMoq : IGarvanexFoundNetworkServer
	{
		public string Host { get; set; }
		public int Port { get; set; }
		public string ServerId { get; set; }
	}
}
