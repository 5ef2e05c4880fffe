/*
 * Gives each test its own data folder for CentralServerHost and makes that host
 * CentralServerHost.Default. It creates a unique folder under the temp path and copies the default
 * seed with the LocalConfig fields overwritten: product type, configured flag, database version
 * and vendor. It then builds a host on a "data" subfolder from that seed. Dispose puts back the
 * previous default and deletes the folder. Default is static, so nested instances must be disposed
 * in reverse order.
 */
using System;
using System.IO;
using CentralServer.Hosting;
using Newtonsoft.Json.Linq;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// A scratch data folder for the central server stand-in, seeded from its shipped seed with
    /// the local configuration a test needs, made the server the wizards talk to.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// The host that was the default before this one, put back by Dispose.
        /// </summary>
        private readonly CentralServerHost _previous;

        public LocalServer(string productType = "LocalSiteServer", bool isConfigured = true, int databaseVersion = 68, string vendor = "LREC")
        {
            // A GUID in "N" format keeps parallel or leftover folders apart.
            Folder = Path.Combine(Path.GetTempPath(), "wizards-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);

            // Only the LocalConfig section is changed; the rest of the default seed is kept as it
            // is.
            var seed = JObject.Parse(File.ReadAllText(CentralServerHost.DefaultSeedFile));
            var config = (JObject)seed["LocalConfig"];
            config["ProductType"] = productType;
            config["IsConfigured"] = isConfigured;
            config["DatabaseVersion"] = databaseVersion;
            config["Vendor"] = vendor;
            var seedFile = Path.Combine(Folder, "seed.json");
            File.WriteAllText(seedFile, seed.ToString());

            // The current default is saved before it is replaced, so Dispose can put it back.
            _previous = CentralServerHost.Default;
            Host = new CentralServerHost(Path.Combine(Folder, "data"), seedFile);
            CentralServerHost.Default = Host;
        }

        public string Folder { get; private set; }

        public CentralServerHost Host { get; private set; }

        public void Dispose()
        {
            // The default is put back before deleting, so a failed delete cannot leave Default
            // pointing into the removed folder.
            CentralServerHost.Default = _previous;
            try
            {
                // An IOException, such as from a file still open, leaves the folder behind instead
                // of failing the test.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
