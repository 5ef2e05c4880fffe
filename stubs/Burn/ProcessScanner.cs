// Stand-in for the Windows Installer files-in-use check the WiX v3 Burn engine reports through
// OnExecuteFilesInUse: it lists the running processes whose program file lies inside the install
// folder (read from /proc on Linux), as pairs of process id and process name.
using System;
using System.Collections.Generic;
using System.IO;

namespace Burn
{
	public static class ProcessScanner
	{
		public static IList<string> FindProcessesUsing(string folder)
		{
			var result = new List<string>();
			if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder) || !Directory.Exists("/proc"))
				return result;

			var root = Path.GetFullPath(folder).TrimEnd('/') + "/";
			foreach (var dir in Directory.GetDirectories("/proc"))
			{
				var pid = Path.GetFileName(dir);
				if (!int.TryParse(pid, out _))
					continue;
				try
				{
					// A program run by an interpreter (mono, a shell) shows its file among the
					// arguments, so the command line is checked as well as the executable.
					var args = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
					foreach (var arg in args)
					{
						if (arg.StartsWith(root, StringComparison.Ordinal))
						{
							result.Add(pid);
							result.Add(Path.GetFileName(arg));
							break;
						}
					}
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
			return result;
		}
	}
}
