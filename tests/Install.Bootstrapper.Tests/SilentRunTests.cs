/*
 * Runs the setup as separate mono processes through Setup.Exec and checks the results each run
 * leaves behind. Those results are the exit code the run printed, the log written through the /log
 * argument, and the registration saved in the state folder. Every test gets a fresh scratch folder
 * from new Setup(), and Dispose deletes it at the end. The restart case also needs a /bin/sleep
 * executable on the host.
 */
using System;
using System.Diagnostics;
using System.IO;
using Burn;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// Whole runs of the setup program (the engine stand-in hosting the CMS setup) as a user
    /// starts it: /quiet, /passive (the wizard moving on by itself), NAME=value, the embedded
    /// uninstall of an upgrade, and the exit codes the runs end with.
    /// </summary>
    public class SilentRunTests
    {
        [Fact]
        public void QuietInstallInstallsAndExitsWithZero()
        {
            using (var setup = new Setup())
            {
                // Exec returns the number from the last "Exit code: " line the process printed,
                // not the process's own exit status.
                Assert.Equal(0, setup.Exec("/quiet"));

                // Registration reloads from the state folder on every read, so it is read once
                // here and reused.
                var registration = setup.Registration;
                Assert.Equal(setup.InstallFolder, registration.InstallFolder);
                Assert.Contains("core", registration.InstalledFeatures);
                Assert.Contains("Server", registration.InstalledFeatures);
            }
        }

        [Fact]
        public void PassiveInstallShowsTheWizardMovingOnByItselfToTheEnd()
        {
            using (var setup = new Setup())
            {
                Assert.Equal(0, setup.Exec("/passive"));

                Assert.NotNull(setup.Registration);
                // The log holds whatever the run wrote through the /log argument; Status=0 on
                // ApplyComplete shows the wizard reached and finished Apply without a user.
                Assert.Contains("Bootstrapper_ApplyComplete: Status=0", setup.Log);
            }
        }

        [Fact]
        public void NameValueArgumentsSetOnlyOverridableVariables()
        {
            using (var setup = new Setup())
            {
                var folder = Path.Combine(setup.Root, "custom place");

                // The folder name contains a space; Exec wraps each argument in quotes, so it
                // reaches the engine as one argument.
                Assert.Equal(0, setup.Exec("/quiet", "INSTALLFOLDER=" + folder, "PACKAGETYPE=Recording"));

                Assert.Equal(folder, setup.Registration.InstallFolder);
                Assert.Contains("Set overridable variable (String) INSTALLFOLDER=" + folder, setup.Log);
                Assert.Contains("Unable to set non overridable variable PACKAGETYPE", setup.Log);
            }
        }

        [Fact]
        public void AVariableGivenTwiceEndsTheRunWith1627()
        {
            using (var setup = new Setup())
            {
                // Giving LOCALE twice ends the run before anything is applied, so no registration
                // is saved.
                Assert.Equal(1627, setup.Exec("/quiet", "LOCALE=1033", "LOCALE=1031"));
                Assert.Null(setup.Registration);
            }
        }

        [Fact]
        public void QuietInstallOverANewerVersionExitsWithTheVersionError()
        {
            using (var setup = new Setup())
            {
                var newer = new BundleRegistration { BundleId = "{00000000-0000-0000-0000-000000000001}", PackageId = "CMSPackage", ProductCode = "{00000000-0000-0000-0000-000000000002}", PackageVersion = new Version(9, 0, 0, 0) };
                newer.Save(setup.StateFolder);

                Assert.Equal(1638, setup.Exec("/quiet"));
                // The run left the existing registration untouched.
                Assert.Equal(new Version(9, 0, 0, 0), setup.Registration.PackageVersion);
            }
        }

        [Fact]
        public void EmbeddedUninstallOfAnUpgradedBundleKeepsLicenceAndConfiguration()
        {
            using (var setup = new Setup())
            {
                Assert.Equal(0, setup.Exec("/quiet"));

                // This second run reuses the same state folder, and the arguments mimic how an
                // upgrading bundle calls the old one to uninstall it.
                Assert.Equal(0, setup.Exec("/uninstall", "/embedded", "-burn.related.upgrade"));

                Assert.Null(setup.Registration);
                Assert.Contains("Setting numeric variable 'KEEPLICENSE' to value 1", setup.Log);
                Assert.Contains("Setting numeric variable 'KEEPCONFIGURATION' to value 1", setup.Log);
            }
        }

        [Theory]
        [InlineData(new[] { "/quiet" }, 3010)]
        [InlineData(new[] { "/quiet", "/forcerestart" }, 1641)]
        public void FilesInUseMakeTheRunNeedARestart(string[] args, int exitCode)
        {
            using (var setup = new Setup())
            {
                // A copy of /bin/sleep named "server" is started from the install folder and kept
                // alive for 60 seconds, so the file is in use while the setup runs.
                Directory.CreateDirectory(setup.InstallFolder);
                var program = Path.Combine(setup.InstallFolder, "server");
                File.Copy("/bin/sleep", program);
                using (var process = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false }))
                {
                    try
                    {
                        // A plain /quiet run expects 3010; adding /forcerestart changes the
                        // expected code to 1641.
                        Assert.Equal(exitCode, setup.Exec(args));
                        Assert.Contains("PackageId=CMSPackage Files=server (Process Id: " + process.Id + ")", setup.Log);
                    }
                    finally
                    {
                        // Disposing a Process does not stop it, so the sleeper is killed here even
                        // when an assertion fails.
                        process.Kill();
                    }
                }
            }
        }
    }
}
