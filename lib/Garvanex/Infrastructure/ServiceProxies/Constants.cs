namespace Garvanex.Infrastructure.ServiceProxies
{
	/// <summary>
	/// Addresses of the local services. The named-pipe root ends with a slash so relative service
	/// names resolve below it.
	/// </summary>
	public static class Constants
	{
		public const string NetPipeRootUri = "net.pipe://localhost/Garvanex/";

		public const string ProgressNotificationService = "ProgressNotificationService";
	}
}
