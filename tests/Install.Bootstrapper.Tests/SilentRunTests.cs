using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;
using static Install.Bootstrapper.Tests.Setup;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// Whole runs as the engine makes them (the application's Run: command line, Work, exit code)
    /// without the wizard: /quiet, NAME=value, and the exit codes the runs end with.
    /// </summary>
    public class SilentRunTests
    {
        [Fact]
        public void QuietInstallInstallsAndExitsWithZero()
        {
            using (var setup = new Setup("/quiet"))
            {
                Assert.Equal(0, setup.Run());

                Assert.NotNull(setup.Registration);
                using (var key = Registry.LocalMachine.OpenSubKey(ProductKey))
                    Assert.Equal("Garvanex CMS", key.GetValue("Edition"));
            }
        }

        [Fact]
        public void NameValueArgumentsSetOnlyOverridableVariables()
        {
            using (var setup = new Setup())
            {
                var folder = Path.Combine(setup.Root, "custom place");
                using (var run = new Setup(setup, "/quiet", "INSTALLFOLDER=" + folder, "PACKAGETYPE=Recording"))
                {
                    Assert.Equal(0, run.Run());

                    Assert.Equal(folder, run.Registration.InstallFolder);
                    Assert.Equal("Central", run.Engine.Variables.Get("PACKAGETYPE"));
                }
            }
        }

        [Fact]
        public void AVariableGivenTwiceEndsTheRunWith1627()
        {
            using (var setup = new Setup("/quiet", "LOCALE=1033", "LOCALE=1031"))
            {
                Assert.Equal(1627, setup.Run());
                Assert.Null(setup.Registration);
            }
        }

        [Fact]
        public void QuietInstallOverANewerVersionExitsWithTheVersionError()
        {
            using (var setup = new Setup("/quiet"))
            {
                WriteInstalledProduct("Garvanex CMS", "Central", "9.0.0.0");

                Assert.Equal(1638, setup.Run());
                Assert.Null(setup.Registration);
            }
        }

        [Fact]
        public void QuietUninstallOfAnUpgradedBundleKeepsLicenceAndConfiguration()
        {
            using (var setup = new Setup("/quiet"))
            {
                Assert.Equal(0, setup.Run());
                using (var run = new Setup(setup, "/uninstall", "/embedded", "-burn.related.upgrade"))
                {
                    Assert.Equal(0, run.Run());

                    Assert.Null(run.Registration);
                    Assert.Equal(1L, run.Engine.Variables.Get("KEEPLICENSE"));
                    Assert.Equal(1L, run.Engine.Variables.Get("KEEPCONFIGURATION"));
                }
            }
        }

        [Theory]
        [InlineData(new[] { "/quiet" }, 3010)]
        [InlineData(new[] { "/quiet", "/forcerestart" }, 1641)]
        public void FilesInUseMakeTheRunNeedARestart(string[] args, int exitCode)
        {
            using (var setup = new Setup())
            {
                var folder = Path.Combine(setup.Programs, "Garvanex");
                Directory.CreateDirectory(folder);
                var program = Path.Combine(folder, "server");
                File.Copy("/bin/sleep", program);
                using (var process = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false }))
                {
                    try
                    {
                        using (var run = new Setup(setup, args))
                        {
                            Assert.Equal(exitCode, run.Run());
                            Assert.Contains("PackageId=CMSPackage Files=server (Process Id: " + process.Id + ")", run.Log);
                        }
                    }
                    finally
                    {
                        process.Kill();
                    }
                }
            }
        }
    }
}
