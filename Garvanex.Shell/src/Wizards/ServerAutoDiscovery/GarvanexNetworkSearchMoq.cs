/*
 * Simulates network discovery without a real search. StartSearch creates a timer that first fires
 * after 5 seconds and then every 5 seconds. Each tick makes up one server and reports it to the
 * handler, if one is set. StopSearch disposes the timer, and Dispose calls StopSearch.
 */
using System;
using System.Globalization;
using System.Threading;
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class GarvanexNetworkSearchMoq : IGarvanexNetworkSearch
	{
		private IGarvanexNetworkServerSearchHandler _handler;
		private Timer _timer;
		#region IGarvanexNetworkSearch Members

		public void Dispose()
		{
			StopSearch();
		}

		public void SetHandler(IGarvanexNetworkServerSearchHandler handler)
		{
			_handler = handler;
		}

		/// <summary>
		/// This is a System.Threading.Timer callback, so it runs on a thread-pool thread. The
		/// handler is called from that thread, not from the caller's.
		/// </summary>
		private void OnTimer(object state)
		{
			if (_handler != null)
			{
				Random rand = new Random();
				// rand.Next(255) yields 0 to 254 for each octet. Port is the current minute, from
				// 0 to 59. ServerId is a digit from 0 to 9, formatted with the invariant culture.
				GarvanexFoundNetworkServerMoq server = new GarvanexFoundNetworkServerMoq
				                                  	{
				                                  		Host =
				                                  			rand.Next(255) + "." + rand.Next(255) + "." + rand.Next(255) + "." +
				                                  			rand.Next(255),
				                                  		Port = DateTime.Now.Minute, 
                                                        ServerId = rand.Next(10).ToString(CultureInfo.InvariantCulture)
				                                  	};
				_handler.OnServerSearchProgress(server);
			}
		}

		public void StartSearch()
		{
			_timer = new Timer(OnTimer, null, TimeSpan.FromMilliseconds(5000), TimeSpan.FromMilliseconds(5000));
		}

		public void StopSearch()
		{
			// The null check lets StopSearch and Dispose be called before StartSearch or more than
			// once.
			if (_timer != null)
			{
				_timer.Dispose();
				_timer = null;
			}
		}

		#endregion

	}
}
