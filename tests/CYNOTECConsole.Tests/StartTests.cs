using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The start command: /resetuserconfig saves the default user settings over the user's and ends without any window.</summary>
    public class StartTests
    {
        [Fact]
        public void ResetUserConfigPutsBackTheDefaultSettingsAndExits()
        {
            // Its own home folder, so the user's settings are never touched.
            var home = Path.Combine(Path.GetTempPath(), "cynotec-console-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            try
            {
                Run(home);
                // A setting the user changed ...
                var config = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
                File.WriteAllText(config, File.ReadAllText(config).Replace("</Garvanex.Shell.Properties.Settings>",
                    "<setting name=\"LoginServer\" serializeAs=\"String\"><value>elsewhere.example</value></setting></Garvanex.Shell.Properties.Settings>"));
                Assert.Contains("elsewhere.example", File.ReadAllText(config));

                // ... is back at its default after /resetuserconfig.
                Run(home);
                Assert.DoesNotContain("elsewhere.example", File.ReadAllText(config));
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        private static void Run(string home)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYNOTECConsole.exe") + "\" /resetuserconfig")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
            info.EnvironmentVariables["CENTRALSERVER_DATA"] = Path.Combine(home, "server");
            using (var process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(60000), "the console did not end");
                Assert.True(process.ExitCode == 0, output.Result + error.Result);
            }
        }
    }
}
