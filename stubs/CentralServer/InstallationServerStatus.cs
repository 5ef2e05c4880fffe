// Stand-in for the central server client library's InstallationServerStatus: the remote installation
// state of one server (connection, state, result, versions, progress).
using System;
namespace CentralServer
{
    public class InstallationServerStatus
    {
        public int ObjectId { get; set; }

        public int ConnectionResult { get; set; }

        public InstallationStates InstalationState { get; set; }

        /// <summary>Result code of the installation state (0 and 1 mean no problem).</summary>
        public int InstalationStateResult { get; set; }

        public int RemoteResultCode { get; set; }

        public string RemoteMessageText { get; set; }

        public int ProductArchitecture { get; set; }

        public Version ProductVersion { get; set; }

        public Version TargetVersion { get; set; }

        public int Progress { get; set; }

        public static string GetErrorMessage(int errorCode)
        {
            return CSException.GetErrorMessage(errorCode);
        }
    }
}
