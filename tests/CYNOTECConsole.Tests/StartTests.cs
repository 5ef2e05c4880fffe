/*
 * Runs the console executable under mono with /resetuserconfig in a throwaway home folder, edits
 * the user.config it leaves there, then runs it again and checks that the edits are gone. Run sets
 * the environment for each start and fails the test on a timeout or a nonzero exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
                // Settings the console wrote and the user changed since (Show IDs on, the main window's size) ...
                var config = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
                var written = File.ReadAllText(config);
                // The two groups capture the text around the value, so a replacement can swap
                // False for True and keep the element intact.
                var showIds = new Regex("(<setting name=\"ShowIds\" serializeAs=\"String\">\\s*<value>)False(</value>)");
                Assert.Matches(showIds, written);
                Assert.Contains("<Width>0</Width>", written);
                // Only the value between the captured groups changes; the second run must remove
                // the 1200 width again.
                File.WriteAllText(config, showIds.Replace(written, "${1}True$2").Replace("<Width>0</Width>", "<Width>1200</Width>"));

                // ... are back at their defaults after /resetuserconfig.
                Run(home);
                var reset = File.ReadAllText(config);
                Assert.Matches(showIds, reset);
                Assert.DoesNotContain("<Width>1200</Width>", reset);
            }
            finally
            {
                // The recursive delete also removes the server data folder that Run points into
                // this home.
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
            // HOME and the XDG variables point the per-user folders into the temporary home, so
            // the config is written there.
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
            info.EnvironmentVariables["CENTRALSERVER_DATA"] = Path.Combine(home, "server");
            using (var process = Process.Start(info))
            {
                // Both streams are read asynchronously before waiting, so a full pipe cannot block
                // the child and stall WaitForExit.
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(60000), "the console did not end");
                // On a nonzero exit code, the failure message shows the captured output and
                // errors.
                Assert.True(process.ExitCode == 0, output.Result + error.Result);
            }
        }
    }
}
