// Stand-in for burn.exe, the WiX v3 Burn engine's program: reads the command line and the bundle
// manifest beside it, hosts the bootstrapper application and exits with the code it reports.
using System;
using System.IO;
using System.Reflection;

namespace Burn
{
	public static class Program
	{
		/// <summary>
		/// Usage: Burn.exe [/install | /modify | /uninstall] [/quiet | /passive]
		/// [/norestart | /forcerestart] [/log file] [NAME=value ...]. The engine state (the bundle registration)
		/// is kept in BURN_STATE_FOLDER, by default the bundle's folder under the local application
		/// data "Package Cache".
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			BurnCommandLine commandLine;
			try
			{
				commandLine = BurnCommandLine.Parse(args);
			}
			catch (ArgumentException e)
			{
				Console.Error.WriteLine(e.Message);
				return 87; // ERROR_INVALID_PARAMETER
			}

			var folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			var manifest = BundleManifest.Load(folder);
			var stateFolder = Environment.GetEnvironmentVariable("BURN_STATE_FOLDER");
			if (string.IsNullOrEmpty(stateFolder))
				stateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Package Cache", manifest.BundleId);
			var log = commandLine.LogFile ?? Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmss}.log", manifest.DisplayName.Replace(' ', '_'), DateTime.Now));

			var engine = new BurnEngine(manifest, commandLine, stateFolder, log);
			Console.WriteLine("Log: " + log);
			var exitCode = engine.Run();
			Console.WriteLine("Exit code: " + exitCode);
			return exitCode;
		}
	}
}
