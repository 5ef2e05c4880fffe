/*
 * Builds SQLite databases in a fresh temporary folder for each test, which Dispose deletes with
 * its contents. It then runs CmsExistingData.Detect on that folder for a package type and checks
 * whether the configuration is detected and valid. CreateServerData writes the three server
 * databases, each a one-row table holding a version or a resource id. The theory cases break one
 * rule at a time, and the recording case supplies only the local configuration database.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Garvanex.Infrastructure.Setup;
using Install.Tests;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The existing data the setup finds in the program-data folder (Install.Tests CmsExistingData): the
    /// server databases and license.dat.
    /// </summary>
    public class ExistingDataTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps test folders apart, since xUnit makes a new instance for
        /// every test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cms-existing-" + Guid.NewGuid().ToString("N"));

        public ExistingDataTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Creates a database holding one table with one integer column and one row of the value.
        /// </summary>
        internal static void CreateDb(string folder, string name, string table, string column, int value)
        {
            // Opening a connection to a file that does not exist creates it, so each call makes a
            // new database file.
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, name)))
            {
                connection.Open();
                using (var command = new SQLiteCommand("CREATE TABLE " + table + " (" + column + " INTEGER)", connection))
                    command.ExecuteNonQuery();
                // The value is passed as a parameter, while the table and column names are
                // concatenated, since SQL parameters cannot stand for identifiers.
                using (var command = new SQLiteCommand("INSERT INTO " + table + " VALUES (@value)", connection))
                {
                    command.Parameters.AddWithValue("@value", value);
                    command.ExecuteNonQuery();
                }
            }
        }

        internal static void CreateServerData(string folder, int configVersion, int eventsVersion, int resourceId)
        {
            CreateDb(folder, "CYNOTECConfig.db", "DBDetails", "DbVersion", configVersion);
            CreateDb(folder, "CYNOTECEvents.db", "DBDetails", "DbVersion", eventsVersion);
            CreateDb(folder, "CYNOTECLocalConfig.db", "ServerConfiguration", "ResourceId", resourceId);
        }

        private CmsExistingData Detect(string packageType)
        {
            var data = new CmsExistingData();
            data.Detect(_folder, new PackageInfo { PackageType = packageType });
            return data;
        }

        [Theory]
        [InlineData(51, 4, 7)]   // configuration older than supported
        [InlineData(82, 4, 7)]   // configuration newer than supported
        [InlineData(60, 7, 7)]   // events database newer than supported
        [InlineData(60, 4, 0)]   // local configuration never used
        public void ServerDatabasesOutsideTheRulesAreDetectedButNotValid(int configVersion, int eventsVersion, int resourceId)
        {
            CreateServerData(_folder, configVersion, eventsVersion, resourceId);

            var data = Detect("Standalone");

            Assert.True(data.Configuration.IsDetected);
            Assert.False(data.Configuration.IsValid);
        }

        [Fact]
        public void RecordingPackageAcceptsACleanLocalConfigurationAlone()
        {
            // Only the local configuration database exists, with resource id 0. The Standalone
            // theory case above rejects that id, but a Recording package accepts it.
            CreateDb(_folder, "CYNOTECLocalConfig.db", "ServerConfiguration", "ResourceId", 0);

            var data = Detect("Recording");

            Assert.True(data.Configuration.IsValid);
        }
    }
}
