using System.ServiceModel;

namespace Garvanex.Infrastructure.Services
{
	/// <summary>
	/// Receives the setup's overall progress (0 to 100) when the setup runs under a host that
	/// listens for it (INSTALLMODE=1).
	/// </summary>
	[ServiceContract]
	public interface IProgressNotificationService
	{
		[OperationContract(IsOneWay = true)]
		void NotifyProgress(int progress, string message);
	}
}
