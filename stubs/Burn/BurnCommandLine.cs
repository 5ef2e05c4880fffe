// Stand-in for the command-line handling of the WiX v3 Burn engine (burn.exe): the switches the
// engine consumes itself, and the NAME=value arguments it hands on to the bootstrapper application.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
	public class BurnCommandLine
	{
		public BurnCommandLine()
		{
			Action = LaunchAction.Install;
			Display = Display.Full;
			Restart = Restart.Prompt;
			Relation = RelationType.None;
			Variables = new List<string>();
		}

		public LaunchAction Action { get; set; }

		public Display Display { get; set; }

		public Restart Restart { get; set; }

		public RelationType Relation { get; set; }

		/// <summary>
		/// The NAME=value arguments, in the order given; the engine passes them to the application.
		/// </summary>
		public IList<string> Variables { get; private set; }

		/// <summary>
		/// The log file given with /log, or null.
		/// </summary>
		public string LogFile { get; set; }

		/// <summary>
		/// The command line the application receives (the arguments the engine did not consume),
		/// or null when there are none.
		/// </summary>
		public string ApplicationCommandLine
		{
			get { return Variables.Count == 0 ? null : string.Join(" ", Variables.Select(Quote)); }
		}

		/// <summary>
		/// Switches start with / or -: install, modify, uninstall, quiet (q),
		/// passive, norestart, forcerestart, embedded, burn.related.upgrade, log (followed by
		/// the file). Anything holding '=' is a variable; any other
		/// argument is rejected.
		/// </summary>
		public static BurnCommandLine Parse(IEnumerable<string> args)
		{
			var result = new BurnCommandLine();
			var list = args.ToList();
			for (var i = 0; i < list.Count; i++)
			{
				var arg = list[i];
				if (arg.StartsWith("/") || arg.StartsWith("-"))
				{
					switch (arg.Substring(1).ToLowerInvariant())
					{
						case "log":
							if (i + 1 >= list.Count)
								throw new ArgumentException("The log switch needs a file name.");
							result.LogFile = list[++i];
							break;
						case "install":
							result.Action = LaunchAction.Install;
							break;
						case "modify":
							result.Action = LaunchAction.Modify;
							break;
						case "uninstall":
							result.Action = LaunchAction.Uninstall;
							break;
						case "quiet":
						case "q":
							result.Display = Display.None;
							break;
						case "passive":
							result.Display = Display.Passive;
							break;
						case "embedded":
							result.Display = Display.Embedded;
							break;
						case "burn.related.upgrade":
							// A newer bundle runs this one to remove it during its upgrade.
							result.Relation = RelationType.Upgrade;
							break;
						case "norestart":
							result.Restart = Restart.Never;
							break;
						case "forcerestart":
							result.Restart = Restart.Always;
							break;
						default:
							throw new ArgumentException("Unknown switch: " + arg);
					}
				}
				else if (arg.Contains("="))
				{
					result.Variables.Add(arg);
				}
				else
				{
					throw new ArgumentException("Unknown argument: " + arg);
				}
			}
			return result;
		}

		private static string Quote(string arg)
		{
			return arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0 ? arg : "\"" + arg.Replace("\"", "\\\"") + "\"";
		}
	}
}
