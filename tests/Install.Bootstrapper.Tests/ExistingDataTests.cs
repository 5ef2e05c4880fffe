using System;
using System.Data.SQLite;
using System.IO;
using Garvanex.Infrastructure.Setup;
using Install.Tests;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The existing data the setup finds in the program-data folder (011 CmsExistingData): the
    /// server databases and license.dat.
    /// </summary>
    public class ExistingDataTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cms-existing-" + Guid.NewGuid().ToString("N"));

        public ExistingDataTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        internal static void CreateDb(string folder, string name, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, name)))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        internal static void CreateServerData(string folder, int configVersion, int eventsVersion, int resourceId)
        {
            CreateDb(folder, "CYNOTECConfig.db", "CREATE TABLE DBDetails (DbVersion INTEGER); INSERT INTO DBDetails VALUES (" + configVersion + ");");
            CreateDb(folder, "CYNOTECEvents.db", "CREATE TABLE DBDetails (DbVersion INTEGER); INSERT INTO DBDetails VALUES (" + eventsVersion + ");");
            CreateDb(folder, "CYNOTECLocalConfig.db", "CREATE TABLE ServerConfiguration (ResourceId INTEGER); INSERT INTO ServerConfiguration VALUES (" + resourceId + ");");
        }

        private CmsExistingData Detect(string packageType)
        {
            var data = new CmsExistingData();
            data.Detect(_folder, new PackageInfo { PackageType = packageType });
            return data;
        }

        [Fact]
        public void EmptyFolderHoldsNoExistingData()
        {
            var data = Detect("Central");

            Assert.False(data.Configuration.IsDetected);
            Assert.False(data.License.IsDetected);
        }

        [Fact]
        public void UsedServerDatabasesOfSupportedVersionsAreValidForUpgrade()
        {
            CreateServerData(_folder, 60, 4, 7);

            var data = Detect("Central");

            Assert.True(data.Configuration.IsDetected);
            Assert.True(data.Configuration.IsValid);
            Assert.Equal("Product configuration found", data.Configuration.Caption);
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
            CreateDb(_folder, "CYNOTECLocalConfig.db", "CREATE TABLE ServerConfiguration (ResourceId INTEGER); INSERT INTO ServerConfiguration VALUES (0);");

            var data = Detect("Recording");

            Assert.True(data.Configuration.IsValid);
        }

        [Fact]
        public void ALicenseFileIsDetectedButNeverValidWithoutItsSignatureCheck()
        {
            File.WriteAllText(Path.Combine(_folder, "license.dat"), "licence data");

            var data = Detect("Central");

            Assert.True(data.License.IsDetected);
            Assert.False(data.License.IsValid);
            Assert.Equal("Product license detected", data.License.Caption);
        }
    }
}
