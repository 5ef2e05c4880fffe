/*
 * Starts a CentralServerHost on a new temp folder from the seed file and makes it the process-wide
 * Default until disposed. Connect opens a client connection and blocks until it first reports a
 * state change. Dispose clears Default and deletes the folder, swallowing an IOException so a
 * folder still in use stays behind.
 */
using System;
using System.IO;
using System.Threading;
using CentralServer.Hosting;
using Garvanex.Data;

namespace CYNOTECConsole.Tests
{
    /// <summary>Gives each test its own central-server stand-in, started from the seed file in a fresh data folder.</summary>
    internal sealed class StandInServer : IDisposable
    {
        private readonly string _folder;

        public StandInServer()
        {
            _folder = Path.Combine(Path.GetTempPath(), "cynotec-console-tests-" + Guid.NewGuid().ToString("N"));
            Host = new CentralServerHost(_folder, CentralServerHost.DefaultSeedFile);
            CentralServerHost.Default = Host;
        }

        public CentralServerHost Host { get; private set; }

        /// <summary>Connects as the console's login does: Connect, then wait for StateChanged.</summary>
        public static GarvanexConnection Connect(string host, string user, string password)
        {
            var connection = GarvanexConnection.CreateConnection(host, user, password, false);
            using (var changed = new ManualResetEventSlim())
            {
                EventHandler handler = (s, e) => changed.Set();
                connection.StateChanged += handler;
                connection.Connect();
                // Waits at most ten seconds for the first StateChanged; which state it reports is
                // not checked here, so callers assert on the connection if they need to.
                if (!changed.Wait(TimeSpan.FromSeconds(10)))
                    throw new TimeoutException("The connection never reported its state.");
                connection.StateChanged -= handler;
            }
            return connection;
        }

        public void Dispose()
        {
            CentralServerHost.Default = null;
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
