/*
 * Turns domain status callbacks into signals on two externally owned ManualResetEvents: one for
 * connecting or disconnecting, and one for resource changes. A waiting thread can read IsConnected
 * and Result after its event fires. The other callbacks are ignored.
 */
using System.Threading;
using Quanelin;
using Quanelin.DomainResources;


namespace Garvanex.Shell.Helpers.Rendering
{
	public class DomainStatusReceiver: IManagedDomainStatusHandler
	{
	    private readonly ManualResetEvent _domainResourcesChanged;
	    private readonly ManualResetEvent _connectionStateChanged;
	    /// <summary>
	    /// Both fields are written before the matching event is set, so a waiter that wakes up sees
	    /// the new values.
	    /// </summary>
	    private volatile bool _isConnected;
	    private volatile int _result;
		public int Result
		{
			get{return _result;}
		}

		public bool IsConnected
		{
			get { return _isConnected; }
		}

		public DomainStatusReceiver(ManualResetEvent connectionStateChanged, ManualResetEvent domainResourcesChanged)
		{
			_connectionStateChanged = connectionStateChanged;
			_domainResourcesChanged = domainResourcesChanged;
		}

		public void OnConnected(DomainStatusConnectingEventArgs args)
		{
			_isConnected = true;
			_connectionStateChanged.Set();
		}

		public void OnDisconnected(DomainStatusDisconnectingEventArgs args)
		{
			_isConnected = false;
			// Result keeps the error code of the last disconnect, and connecting does not reset
			// it.
			_result = args.ErrorCode;
			_connectionStateChanged.Set();
		}

		public void OnUpgradeOffered(ClientUpgradeOfferingEventArgs args)
		{
		}

		public void OnDomainResourcesChanged(DomainResourceUpdatingEventArgs args)
		{
			_domainResourcesChanged.Set(); 
		}

		public void OnVideoWallCommand(VideoWallCommand command)
		{
		}

		public void OnExternalServiceEvent(ExternalServiceEvent command)
		{
		}

		public void OnExternalServiceSearchResult(ExternalServiceSearchResult command)
		{
		}

		public void OnShowMessageCommand(ShowMessageCommand command)
		{
		}
	}
}
