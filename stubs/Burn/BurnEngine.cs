// Stand-in for the WiX v3 Burn engine (burn.exe): it hosts the managed bootstrapper application
// through the real BootstrapperCore (BootstrapperApplicationFactory, Engine, Command), keeps the
// bundle variables, and runs Detect, Plan and Apply on its own engine thread, raising the
// application's callbacks in the order Burn does and honouring its answers (cancel, requested
// package and feature states, files-in-use choices, restart). It installs nothing: Apply reports
// progress and records the result as the bundle registration.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
	public class BurnEngine : IBootstrapperEngine
	{
		public const int S_OK = 0;
		public const int E_NOTFOUND = unchecked((int)0x80070490);
		public const int E_MOREDATA = unchecked((int)0x800700EA);
		public const int E_INVALIDARG = unchecked((int)0x80070057);
		/// <summary>HRESULT of ERROR_INSTALL_USEREXIT (1602): the user cancelled.</summary>
		public const int E_USEREXIT = unchecked((int)0x80070642);

		private readonly BundleManifest _manifest;
		private readonly BurnCommandLine _commandLine;
		private readonly string _stateFolder;
		private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
		private readonly ManualResetEvent _quit = new ManualResetEvent(false);
		private readonly object _logSync = new object();
		private readonly Dictionary<string, FeatureState> _detectedFeatures = new Dictionary<string, FeatureState>();
		private readonly Dictionary<string, FeatureState> _plannedFeatures = new Dictionary<string, FeatureState>();
		private readonly Dictionary<string, PackageState> _detectedPackages = new Dictionary<string, PackageState>();
		private readonly Dictionary<string, ActionState> _plannedActions = new Dictionary<string, ActionState>();
		private BundleRegistration _registration;
		private LaunchAction _plannedAction;
		private IBootstrapperApplication _application;
		private int _exitCode;

		public BurnEngine(BundleManifest manifest, BurnCommandLine commandLine, string stateFolder, string logPath)
		{
			_manifest = manifest;
			_commandLine = commandLine;
			_stateFolder = stateFolder;
			Variables = new VariableStore();
			StepDelay = 20;
			LogPath = logPath;

			SetBuiltInFolders();
			foreach (var variable in manifest.Variables)
				Variables.Declare(variable.Item1, variable.Item2, variable.Item3);

			_registration = BundleRegistration.Load(stateFolder);
			Variables.Set("WixBundleInstalled", IsBundleInstalled ? 1L : 0L);
			Variables.Set("WixBundleAction", (long)commandLine.Action);
			Variables.Set("WixBundleLog", logPath ?? string.Empty);
			if (_registration != null && IsBundleInstalled && !string.IsNullOrEmpty(_registration.InstallFolder))
				Variables.Set("INSTALLFOLDER", _registration.InstallFolder);

			new Thread(EngineLoop) { Name = "Burn engine", IsBackground = true }.Start();
		}

		public VariableStore Variables { get; private set; }

		/// <summary>
		/// Burn's built-in folder variables, each ending with a separator. The machine-wide folders
		/// are not writable for a user here, so the common application data and program files
		/// folders are the user's own.
		/// </summary>
		private void SetBuiltInFolders()
		{
			var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			var programs = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			if (string.IsNullOrEmpty(programs))
				programs = Path.Combine(local, "Programs");
			Variables.Set("LocalAppDataFolder", local + Path.DirectorySeparatorChar);
			Variables.Set("CommonAppDataFolder", local + Path.DirectorySeparatorChar);
			Variables.Set("ProgramFilesFolder", programs + Path.DirectorySeparatorChar);
			// ProgramFiles64Folder gets the same folder as ProgramFilesFolder in this stub, while
			// Burn on 64-bit Windows gives the 64-bit Program Files folder.
			Variables.Set("ProgramFiles64Folder", programs + Path.DirectorySeparatorChar);
			Variables.Set("TempFolder", Path.GetTempPath());
		}

		/// <summary>
		/// Milliseconds between progress steps of Apply.
		/// </summary>
		public int StepDelay { get; set; }

		public string LogPath { get; private set; }

		/// <summary>
		/// This bundle's product version is the one registered.
		/// </summary>
		private bool IsBundleInstalled
		{
			get
			{
				var package = _manifest.Packages.FirstOrDefault();
				return _registration != null && package != null && _registration.PackageVersion == package.Version;
			}
		}

		/// <summary>
		/// Creates the application through BootstrapperCore's factory (the assembly named by the
		/// wix.bootstrapper/host section of this program's configuration), starts it and waits until
		/// it calls Quit. Returns the exit code it passed.
		/// </summary>
		public int Run()
		{
			var command = CreateCommand();
			return Run(new BootstrapperApplicationFactory().Create(this, ref command));
		}

		/// <summary>
		/// Starts an application already given this engine and the command (as the factory does)
		/// and waits until it calls Quit. Returns the exit code it passed.
		/// </summary>
		public int Run(IBootstrapperApplication application)
		{
			_application = application;
			Log(LogLevel.Standard, string.Format("Burn stand-in: loaded {0}, action {1}, display {2}", _application.GetType().FullName, _commandLine.Action, _commandLine.Display));

			_application.OnStartup();
			_quit.WaitOne();
			var shutdown = _application.OnShutdown();
			if (shutdown == Result.Restart)
				Log(LogLevel.Standard, "The application asked for a restart; this engine does not restart the machine.");

			_queue.CompleteAdding();
			return _exitCode;
		}

		/// <summary>
		/// The application whose callbacks the engine raises; Run sets it.
		/// </summary>
		public IBootstrapperApplication Application
		{
			get { return _application; }
			set { _application = value; }
		}

		/// <summary>
		/// The command the application receives: action, display, restart mode, relation and the
		/// arguments the engine did not consume.
		/// </summary>
		public Command CreateCommand()
		{
			object command = new Command();
			var type = typeof(Command);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
			type.GetField("action", flags).SetValue(command, _commandLine.Action);
			type.GetField("display", flags).SetValue(command, _commandLine.Display);
			type.GetField("restart", flags).SetValue(command, _commandLine.Restart);
			type.GetField("relation", flags).SetValue(command, _commandLine.Relation);
			type.GetField("wzCommandLine", flags).SetValue(command, _commandLine.ApplicationCommandLine);
			type.GetField("nCmdShow", flags).SetValue(command, 1);
			return (Command)command;
		}

		private void EngineLoop()
		{
			foreach (var work in _queue.GetConsumingEnumerable())
			{
				try
				{
					work();
				}
				catch (Exception e)
				{
					Log(LogLevel.Error, "Engine error: " + e);
				}
			}
		}

		/// <summary>
		/// Calls the application; an exception from its handler is logged and read as an error
		/// answer, as the native engine sees a failed COM call.
		/// </summary>
		private Result Call(Func<Result> callback)
		{
			try
			{
				return callback();
			}
			catch (Exception e)
			{
				Log(LogLevel.Error, "Application callback failed: " + e.GetBaseException().Message);
				return Result.Error;
			}
		}

		private void Call(Action callback)
		{
			Call(() =>
			{
				callback();
				return Result.None;
			});
		}

		private static bool IsCancel(Result result)
		{
			return result == Result.Cancel || result == Result.Abort;
		}

		#region Detect

		private void DoDetect()
		{
			_detectedFeatures.Clear();
			_detectedPackages.Clear();
			_registration = BundleRegistration.Load(_stateFolder);
			Variables.Set("WixBundleInstalled", IsBundleInstalled ? 1L : 0L);
			PublishInstalledProduct();

			if (IsCancel(Call(() => _application.OnDetectBegin(IsBundleInstalled, _manifest.Packages.Count))))
			{
				Call(() => _application.OnDetectComplete(E_USEREXIT));
				return;
			}

			foreach (var package in _manifest.Packages)
			{
				Call(() => _application.OnDetectPackageBegin(package.Id));

				var registered = _registration != null && _registration.PackageId == package.Id;
				var state = PackageState.Absent;
				if (registered && _registration.PackageVersion == package.Version)
				{
					state = PackageState.Present;
				}
				else if (registered)
				{
					// Another version of the product is installed: an older one is major-upgraded,
					// a newer one is a downgrade this package must not make.
					var operation = _registration.PackageVersion < package.Version ? RelatedOperation.MajorUpgrade : RelatedOperation.Downgrade;
					if (operation == RelatedOperation.Downgrade)
						state = PackageState.Obsolete;
					var version = VariableStore.VersionToLong(_registration.PackageVersion);
					Call(() => _application.OnDetectRelatedBundle(_registration.BundleId, RelationType.Upgrade, string.Empty, _registration.PerMachine, version, operation));
					Call(() => _application.OnDetectRelatedMsiPackage(package.Id, _registration.ProductCode, _registration.PerMachine, version, operation));
				}

				foreach (var feature in package.Features)
				{
					var featureState = state == PackageState.Present && _registration.InstalledFeatures.Contains(feature.Id) ? FeatureState.Local : FeatureState.Absent;
					_detectedFeatures[package.Id + "/" + feature.Id] = featureState;
					Call(() => _application.OnDetectMsiFeature(package.Id, feature.Id, featureState));
				}

				_detectedPackages[package.Id] = state;
				Call(() => _application.OnDetectPackageComplete(package.Id, S_OK, state));
			}

			Call(() => _application.OnDetectComplete(S_OK));
		}

		[DllImport("libburnshim.so", CharSet = CharSet.Unicode)]
		private static extern void BurnShimSetInstalledProduct(string product, int count, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] features, int[] states);

		/// <summary>
		/// Hands the install record to the native shim, which answers Windows Installer's queries
		/// about the installed product from it (native/burnshim.c): the recorded features are
		/// installed, the package's other features absent.
		/// </summary>
		private void PublishInstalledProduct()
		{
			var package = _registration == null ? null : _manifest.Packages.FirstOrDefault(x => x.Id == _registration.PackageId);
			var features = package == null ? new string[0] : package.Features.Select(x => x.Id).ToArray();
			var states = features.Select(x => (int)(_registration.InstalledFeatures.Contains(x) ? Microsoft.Deployment.WindowsInstaller.InstallState.Local : Microsoft.Deployment.WindowsInstaller.InstallState.Absent)).ToArray();
			try
			{
				BurnShimSetInstalledProduct(package == null ? null : _registration.ProductCode, features.Length, features, states);
			}
			catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
			{
				Log(LogLevel.Error, "Windows Installer's record cannot be published: " + e.Message);
			}
		}

		#endregion

		#region Plan

		private void DoPlan(LaunchAction action)
		{
			_plannedAction = action;
			_plannedFeatures.Clear();
			_plannedActions.Clear();

			if (IsCancel(Call(() => _application.OnPlanBegin(_manifest.Packages.Count))))
			{
				Call(() => _application.OnPlanComplete(E_USEREXIT));
				return;
			}

			if (_registration != null && !IsBundleInstalled && action != LaunchAction.Uninstall)
			{
				var bundleState = RequestState.Absent;
				Call(() => _application.OnPlanRelatedBundle(_registration.BundleId, ref bundleState));
			}

			foreach (var package in _manifest.Packages)
			{
				var detected = _detectedPackages.TryGetValue(package.Id, out var d) ? d : PackageState.Absent;
				var requested = action == LaunchAction.Uninstall ? RequestState.Absent : RequestState.Present;
				if (detected == PackageState.Obsolete)
					requested = RequestState.None;

				if (IsCancel(Call(() => _application.OnPlanPackageBegin(package.Id, ref requested))))
				{
					Call(() => _application.OnPlanComplete(E_USEREXIT));
					return;
				}

				var changed = false;
				foreach (var feature in package.Features)
				{
					var key = package.Id + "/" + feature.Id;
					var current = _detectedFeatures.TryGetValue(key, out var s) ? s : FeatureState.Absent;
					var state = requested == RequestState.Absent ? FeatureState.Absent
						: current == FeatureState.Local ? FeatureState.Local
						: feature.Level == 1 ? FeatureState.Local : FeatureState.Absent;
					if (requested != RequestState.Absent && requested != RequestState.None)
					{
						if (IsCancel(Call(() => _application.OnPlanMsiFeature(package.Id, feature.Id, ref state))))
						{
							Call(() => _application.OnPlanComplete(E_USEREXIT));
							return;
						}
					}
					_plannedFeatures[key] = state;
					changed |= state != current;
				}

				var execute = ActionState.None;
				if (requested == RequestState.Absent && detected == PackageState.Present)
					execute = ActionState.Uninstall;
				else if (requested == RequestState.Present && detected == PackageState.Present && changed)
					execute = ActionState.Modify;
				else if (requested == RequestState.Present && detected != PackageState.Present)
					execute = _registration != null && _registration.PackageVersion < package.Version ? ActionState.MajorUpgrade : ActionState.Install;
				var rollback = execute == ActionState.Install || execute == ActionState.MajorUpgrade ? ActionState.Uninstall
					: execute == ActionState.Uninstall ? ActionState.Install
					: execute == ActionState.None ? ActionState.None : ActionState.Modify;
				_plannedActions[package.Id] = execute;
				Call(() => _application.OnPlanPackageComplete(package.Id, S_OK, detected, requested, execute, rollback));
			}

			Call(() => _application.OnPlanComplete(S_OK));
		}

		#endregion

		#region Apply

		private void DoApply()
		{
			if (IsCancel(Call(() => _application.OnApplyBegin())))
			{
				Call(() => _application.OnApplyComplete(E_USEREXIT, ApplyRestart.None));
				return;
			}

			var executing = _manifest.Packages.Where(x => _plannedActions.TryGetValue(x.Id, out var a) && a != ActionState.None).ToList();
			var status = S_OK;
			var restart = ApplyRestart.None;

			Call(() => _application.OnApplyPhaseCount(2));
			if (IsCancel(Call(() => _application.OnRegisterBegin())))
				status = E_USEREXIT;
			Call(() => _application.OnRegisterComplete(status));

			if (status == S_OK)
				status = Cache(executing);

			if (status == S_OK)
			{
				if (IsCancel(Call(() => _application.OnExecuteBegin(executing.Count))))
					status = E_USEREXIT;

				for (var i = 0; i < executing.Count && status == S_OK; i++)
				{
					var package = executing[i];
					var packageRestart = ApplyRestart.None;
					status = Execute(package, i, executing.Count, ref packageRestart);
					if (packageRestart > restart)
						restart = packageRestart;
					var s = status;
					var r = packageRestart;
					Call(() => _application.OnExecutePackageComplete(package.Id, s, r, 0));
				}
				var executeStatus = status;
				Call(() => _application.OnExecuteComplete(executeStatus));
			}

			if (status == S_OK)
				Register();
			else
				restart = ApplyRestart.None;

			if (_plannedAction == LaunchAction.Uninstall && status == S_OK)
			{
				Call(() => _application.OnUnregisterBegin());
				Call(() => _application.OnUnregisterComplete(S_OK));
			}

			// A restart the packages need is offered to the user (the application's restart
			// prompt); accepting it makes this a restart the setup initiated.
			if (restart == ApplyRestart.RestartRequired && _commandLine.Display != Display.None && _commandLine.Display != Display.Embedded && _commandLine.Restart != Restart.Never)
			{
				var args = new RestartRequiredEventArgs();
				var method = typeof(BootstrapperApplication).GetMethod("OnRestartRequired", BindingFlags.Instance | BindingFlags.NonPublic);
				Call(() => method.Invoke(_application, new object[] { args }));
				if (args.Restart)
					restart = ApplyRestart.RestartInitiated;
			}
			else if (restart == ApplyRestart.RestartRequired && _commandLine.Restart == Restart.Always)
			{
				restart = ApplyRestart.RestartInitiated;
			}

			var finalStatus = status;
			var finalRestart = restart;
			var answer = Call(() => _application.OnApplyComplete(finalStatus, finalRestart));
			if (answer == Result.Restart)
				Log(LogLevel.Standard, "The application asked for a restart; this engine does not restart the machine.");
		}

		private int Cache(IList<BundlePackage> packages)
		{
			if (IsCancel(Call(() => _application.OnCacheBegin())))
			{
				Call(() => _application.OnCacheComplete(E_USEREXIT));
				return E_USEREXIT;
			}

			var status = S_OK;
			foreach (var package in packages.Where(x => _plannedActions[x.Id] != ActionState.Uninstall))
			{
				// The payload name is made from the package id in this stub, while Burn reports
				// the payload ids the bundle declares.
				var payload = package.Id + ".msi";
				if (IsCancel(Call(() => _application.OnCachePackageBegin(package.Id, 1, package.Size)))
					|| IsCancel(Call(() => _application.OnCacheAcquireBegin(package.Id, payload, CacheOperation.Copy, payload))))
				{
					status = E_USEREXIT;
				}
				for (var step = 1; step <= 4 && status == S_OK; step++)
				{
					var progress = package.Size * step / 4;
					if (IsCancel(Call(() => _application.OnCacheAcquireProgress(package.Id, payload, progress, package.Size, step * 25))))
						status = E_USEREXIT;
				}
				var s = status;
				Call(() => _application.OnCacheAcquireComplete(package.Id, payload, s, 0));
				if (status == S_OK)
				{
					Call(() => _application.OnCacheVerifyBegin(package.Id, payload));
					Call(() => _application.OnCacheVerifyComplete(package.Id, payload, S_OK, 0));
				}
				Call(() => _application.OnCachePackageComplete(package.Id, s, 0));
				if (status != S_OK)
					break;
			}
			var cacheStatus = status;
			Call(() => _application.OnCacheComplete(cacheStatus));
			return status;
		}

		/// <summary>
		/// Runs one package: files-in-use check, then progress in steps. A cancel answer to any
		/// progress callback stops it with the user-exit status.
		/// </summary>
		private int Execute(BundlePackage package, int index, int count, ref ApplyRestart restart)
		{
			if (IsCancel(Call(() => _application.OnExecutePackageBegin(package.Id, true))))
				return E_USEREXIT;

			var folder = Variables.Format(Variables.GetString("INSTALLFOLDER"));
			while (true)
			{
				var files = ProcessScanner.FindProcessesUsing(folder);
				if (files.Count == 0)
					break;

				var answer = Call(() => _application.OnExecuteFilesInUse(package.Id, files.Count, files.ToArray()));
				if (answer == Result.Retry)
					continue;
				if (answer == Result.Ignore)
				{
					// The files stay in use, so they are replaced at the next start.
					restart = ApplyRestart.RestartRequired;
					break;
				}
				if (answer == Result.Abort || answer == Result.Cancel)
					return E_USEREXIT;
				// No answer (no one asked the user): like a silent Windows Installer, the files
				// are replaced at the next start.
				restart = ApplyRestart.RestartRequired;
				break;
			}

			for (var percent = 0; percent <= 100; percent += 5)
			{
				var overall = (index * 100 + percent) / Math.Max(count, 1);
				var p = percent;
				if (IsCancel(Call(() => _application.OnExecuteProgress(package.Id, p, overall)))
					|| IsCancel(Call(() => _application.OnProgress(p, overall))))
				{
					return E_USEREXIT;
				}
				Thread.Sleep(StepDelay);
			}
			return S_OK;
		}

		/// <summary>
		/// Records what the plan installed, or removes the registration after an uninstall.
		/// </summary>
		private void Register()
		{
			var package = _manifest.Packages.FirstOrDefault();
			if (package == null)
				return;

			if (_plannedAction == LaunchAction.Uninstall)
			{
				BundleRegistration.Delete(_stateFolder);
				_registration = null;
				UpdateRegistry(package, false);
				return;
			}

			var action = _plannedActions.TryGetValue(package.Id, out var a) ? a : ActionState.None;
			if (action == ActionState.None && IsBundleInstalled)
				return;

			var registration = new BundleRegistration
			{
				BundleId = _manifest.BundleId,
				PackageId = package.Id,
				ProductCode = package.ProductCode,
				PackageVersion = package.Version,
				PerMachine = package.PerMachine,
				InstallFolder = Variables.Format(Variables.GetString("INSTALLFOLDER"))
			};
			foreach (var feature in package.Features.Where(x => _plannedFeatures.TryGetValue(package.Id + "/" + x.Id, out var s) && s == FeatureState.Local))
				registration.InstalledFeatures.Add(feature.Id);
			registration.Save(_stateFolder);
			_registration = registration;
			UpdateRegistry(package, true);
		}

		/// <summary>
		/// Writes the package's registry values after it is installed, or removes them after it is
		/// uninstalled (all views of the registry are one store here).
		/// </summary>
		private void UpdateRegistry(BundlePackage package, bool install)
		{
			foreach (var value in _manifest.RegistryValues.Where(x => x.Item1 == package.Id))
			{
				try
				{
					if (install)
					{
						using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(value.Item2))
							key.SetValue(value.Item3, Variables.Format(value.Item4));
					}
					else
					{
						using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(value.Item2, true))
						{
							if (key != null)
								key.DeleteValue(value.Item3, false);
						}
					}
				}
				catch (Exception e)
				{
					Log(LogLevel.Error, string.Format("Registry value {0}\\{1}: {2}", value.Item2, value.Item3, e.Message));
				}
			}
		}

		#endregion

		#region IBootstrapperEngine

		public void GetPackageCount(out int pcPackages)
		{
			pcPackages = _manifest.Packages.Count;
		}

		public int GetVariableNumeric(string wzVariable, out long pllValue)
		{
			if (!Variables.Contains(wzVariable))
			{
				pllValue = 0;
				return E_NOTFOUND;
			}
			return Variables.TryGetNumeric(wzVariable, out pllValue) ? S_OK : E_INVALIDARG;
		}

		public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
		{
			var value = Variables.GetString(wzVariable);
			if (value == null)
				return E_NOTFOUND;

			if (wzValue == IntPtr.Zero || pcchValue < value.Length + 1)
			{
				pcchValue = value.Length + 1;
				return E_MOREDATA;
			}

			var chars = (value + "\0").ToCharArray();
			Marshal.Copy(chars, 0, wzValue, chars.Length);
			pcchValue = value.Length;
			return S_OK;
		}

		public int GetVariableVersion(string wzVariable, out long pqwValue)
		{
			pqwValue = 0;
			if (!Variables.Contains(wzVariable))
				return E_NOTFOUND;
			if (!Variables.TryGetVersion(wzVariable, out var version))
				return E_INVALIDARG;
			pqwValue = VariableStore.VersionToLong(version);
			return S_OK;
		}

		public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut)
		{
			var value = Variables.Format(wzIn) ?? string.Empty;
			if (wzOut.Capacity < value.Length + 1)
			{
				pcchOut = value.Length;
				return E_MOREDATA;
			}
			wzOut.Clear();
			wzOut.Append(value);
			pcchOut = value.Length;
			return S_OK;
		}

		public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut)
		{
			// Always throws in this stub, unlike Burn, which returns the string escaped so that
			// formatting leaves it as written.
			throw new NotSupportedException("Strings are not escaped by this engine.");
		}

		public void EvaluateCondition(string wzCondition, out bool pf)
		{
			// Always throws in this stub, unlike Burn, which evaluates the condition against the
			// bundle variables and sets pf to the result.
			throw new NotSupportedException("Conditions are not evaluated by this engine.");
		}

		public void Log(LogLevel level, string wzMessage)
		{
			var line = string.Format(CultureInfo.InvariantCulture, "[{0:HH:mm:ss.fff}] {1}: {2}", DateTime.Now, level, wzMessage);
			lock (_logSync)
			{
				if (!string.IsNullOrEmpty(LogPath))
					File.AppendAllText(LogPath, line + Environment.NewLine);
			}
		}

		public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult)
		{
			// Answers 0 without sending anything, while Burn passes the error to the parent engine
			// when the bundle runs embedded.
			pnResult = 0;
		}

		public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult)
		{
			// Answers 0 without sending anything, while Burn passes the progress to the parent
			// engine when the bundle runs embedded.
			pnResult = 0;
		}

		/// <summary>
		/// Ignored in this stub, while Burn records the update bundle's sources, size and hash.
		/// </summary>
		public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwSize, UpdateHashType hashType, byte[] rgbHash, int cbHash)
		{
		}

		/// <summary>
		/// Ignored in this stub, while Burn takes this path as the local source of the package or
		/// container payload.
		/// </summary>
		public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath)
		{
		}

		/// <summary>
		/// Ignored in this stub, while Burn downloads the payload from this location, with these
		/// credentials, when it caches.
		/// </summary>
		public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword)
		{
		}

		public void SetVariableNumeric(string wzVariable, long llValue)
		{
			Variables.Set(wzVariable, llValue);
			Log(LogLevel.Verbose, string.Format(CultureInfo.InvariantCulture, "Setting numeric variable '{0}' to value {1}", wzVariable, llValue));
		}

		public void SetVariableString(string wzVariable, IntPtr wzValue)
		{
			var value = wzValue == IntPtr.Zero ? null : Marshal.PtrToStringUni(wzValue);
			Variables.Set(wzVariable, value);
			Log(LogLevel.Verbose, string.Format("Setting string variable '{0}' to value '{1}'", wzVariable, value));
		}

		public void SetVariableVersion(string wzVariable, long qwValue)
		{
			Variables.Set(wzVariable, VariableStore.LongToVersion(qwValue));
			Log(LogLevel.Verbose, string.Format("Setting version variable '{0}' to value '{1}'", wzVariable, VariableStore.LongToVersion(qwValue)));
		}

		/// <summary>
		/// Does nothing in this stub, while Burn closes the splash screen it showed at start.
		/// </summary>
		public void CloseSplashScreen()
		{
		}

		public void Detect(IntPtr hwndParent)
		{
			_queue.Add(DoDetect);
		}

		public void Plan(LaunchAction action)
		{
			_queue.Add(() => DoPlan(action));
		}

		/// <summary>
		/// Returns success without starting anything, while Burn starts its elevated engine
		/// process, asking through UAC when needed.
		/// </summary>
		public int Elevate(IntPtr hwndParent)
		{
			return S_OK;
		}

		public void Apply(IntPtr hwndParent)
		{
			_queue.Add(DoApply);
		}

		public void Quit(int dwExitCode)
		{
			_exitCode = dwExitCode;
			Log(LogLevel.Standard, "Quit: exit code " + dwExitCode);
			_quit.Set();
		}

		public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout)
		{
			// Always throws in this stub, while Burn starts the approved executable that the
			// bundle declares under this id.
			throw new NotSupportedException("Approved executables are not declared in this bundle.");
		}

		#endregion
	}
}
