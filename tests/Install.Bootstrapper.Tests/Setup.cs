using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Burn;
using Install.Bootstrapper;
using Install.Bootstrapper.SetupWizard;
using Install.CMSPackage;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// One setup run in a scratch folder: the Burn engine stand-in with the bundle shipped beside
    /// the tests, hosting the CMS bootstrapper application as the engine's managed host does
    /// (it creates the application, then gives it the engine and the command). The registry is
    /// a private one for the test process.
    /// </summary>
    internal sealed class Setup : IDisposable
    {
        public const string ProductKey = @"SOFTWARE\CYTETIX\LuxRiot";

        static Setup()
        {
            // Mono keeps the registry in files; this gives the tests their own machine hive.
            var registry = Path.Combine(Path.GetTempPath(), "install-tests-registry-" + Process.GetCurrentProcess().Id);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                try
                {
                    Directory.Delete(registry, true);
                }
                catch (IOException)
                {
                }
            };
        }

        private readonly string[] _args;
        private readonly bool _ownsFolders;
        private BurnEngine _engine;

        /// <summary>
        /// A later run on the same machine: same folders, registration and registry.
        /// </summary>
        public Setup(Setup previous, params string[] args)
        {
            _args = args;
            Root = previous.Root;
            StateFolder = previous.StateFolder;
            ProgramData = previous.ProgramData;
            Programs = previous.Programs;
        }

        public Setup(params string[] args)
        {
            _args = args;
            _ownsFolders = true;
            Root = Path.Combine(Path.GetTempPath(), "cms-setup-" + Guid.NewGuid().ToString("N"));
            StateFolder = Path.Combine(Root, "state");
            // The engine's own defaults for a run of the setup program with XDG_DATA_HOME set to
            // Root/share: [CommonAppDataFolder]Garvanex/CMS and [ProgramFiles64Folder].
            ProgramData = Path.Combine(Root, "share", "Garvanex", "CMS");
            Programs = Path.Combine(Root, "share", "Programs");
            Directory.CreateDirectory(ProgramData);
            Directory.CreateDirectory(Programs);
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true))
            {
                if (key != null && key.OpenSubKey("CYTETIX") != null)
                    key.DeleteSubKeyTree("CYTETIX");
            }
        }

        public string Root { get; private set; }

        public string StateFolder { get; private set; }

        public string ProgramData { get; private set; }

        public string Programs { get; private set; }

        public static string AppFolder
        {
            get { return Path.GetDirectoryName(typeof(Setup).Assembly.Location); }
        }

        /// <summary>
        /// The engine, created on first use so a test can prepare the machine first.
        /// </summary>
        public BurnEngine Engine
        {
            get
            {
                if (_engine == null)
                {
                    _engine = new BurnEngine(BundleManifest.Load(AppFolder), BurnCommandLine.Parse(_args), StateFolder, LogFile) { StepDelay = 1 };
                    _engine.Variables.Set("PROGRAMDATAFOLDER", ProgramData);
                    _engine.Variables.Set("TARGETFOLDER", Programs);
                }
                return _engine;
            }
        }

        public string Log
        {
            get { return File.Exists(LogFile) ? File.ReadAllText(LogFile) : string.Empty; }
        }

        public BundleRegistration Registration
        {
            get { return BundleRegistration.Load(StateFolder); }
        }

        /// <summary>
        /// Creates the application and hands it the engine and the command, as
        /// BootstrapperApplicationFactory does.
        /// </summary>
        public T Host<T>() where T : BootstrapperApplication, new()
        {
            var application = new T();
            var engine = (Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine)Activator.CreateInstance(
                typeof(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Engine }, null);
            typeof(BootstrapperApplication).GetProperty("Engine").SetValue(application, engine);
            typeof(BootstrapperApplication).GetProperty("Command").SetValue(application, Engine.CreateCommand());
            Engine.Application = application;
            return application;
        }

        /// <summary>
        /// A whole run of the setup program as the README starts it (mono Burn.exe ...), on this
        /// setup's machine: its engine state, registry and program-data folder. Returns the exit
        /// code the setup reported (the program prints it: a process exit status on Linux keeps
        /// only its low 8 bits). Each run is its own process, as with the real engine.
        /// </summary>
        public int Exec(params string[] args)
        {
            var arguments = new List<string> { Path.Combine(AppFolder, "Burn.exe"), "/log", LogFile };
            arguments.AddRange(args);

            var start = new ProcessStartInfo("mono", string.Join(" ", arguments.Select(x => "\"" + x + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["BURN_STATE_FOLDER"] = StateFolder;
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(Root, "share");
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Root, "registry");
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException("The setup did not end.");
                }
                var line = output.Split('\n').Select(x => x.Trim()).LastOrDefault(x => x.StartsWith("Exit code: "));
                if (line == null)
                    throw new InvalidOperationException("The setup reported no exit code: " + output + error.Result);
                return int.Parse(line.Substring("Exit code: ".Length));
            }
        }

        /// <summary>
        /// Where the silent runs install.
        /// </summary>
        public string InstallFolder
        {
            get { return Path.Combine(Programs, "Garvanex"); }
        }

        public string LogFile
        {
            get { return Path.Combine(Root, "setup.log"); }
        }

        /// <summary>
        /// The wizard as Work creates it, after the engine's Detect: the view model is driven by
        /// the test instead of the pages.
        /// </summary>
        public SetupWizardViewModel Wizard<T>() where T : DvrBootstrapperApplication, new()
        {
            // No interface thread: the engine's events reach the wizard on the engine thread.
            SynchronizationContext.SetSynchronizationContext(null);
            var application = Host<T>();
            typeof(DvrBootstrapperApplication).GetMethod("Initialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, null);
            application.Variables = new Dictionary<string, object>();
            application.RefreshStrings();
            var viewModel = (SetupWizardViewModel)typeof(DvrBootstrapperApplication).GetMethod("GetViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, null);
            viewModel.Initialize(application);
            new BootstrapperSynchronousManager(application).Detect();
            return viewModel;
        }

        public SetupWizardViewModel Wizard()
        {
            return Wizard<CmsBootstrapperApplication>();
        }

        public static SetupWizardStepViewKind Kind(SetupWizardViewModel wizard)
        {
            return (SetupWizardStepViewKind)wizard.CurrentStep.ViewKind;
        }

        public static IList<SetupWizardStepViewKind> Kinds(SetupWizardViewModel wizard)
        {
            return wizard.Steps.Select(x => (SetupWizardStepViewKind)x.ViewKind).ToList();
        }

        /// <summary>
        /// Presses Next, which must be enabled.
        /// </summary>
        public static void Next(SetupWizardViewModel wizard)
        {
            if (!wizard.NextCommand.CanExecute(null))
                throw new InvalidOperationException("Next is disabled on " + Kind(wizard));
            wizard.NextCommand.Execute(null);
        }

        /// <summary>
        /// Waits until the engine's work has moved the wizard to the given page.
        /// </summary>
        public static void WaitFor(SetupWizardViewModel wizard, SetupWizardStepViewKind kind)
        {
            var watch = Stopwatch.StartNew();
            while (Kind(wizard) != kind)
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(30))
                    throw new TimeoutException("The wizard stayed on " + Kind(wizard));
                Thread.Sleep(20);
            }
        }

        public static void WriteInstalledProduct(string edition, string packageType, string version)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ProductKey))
            {
                key.SetValue("Id", "CMSPackage");
                key.SetValue("Edition", edition);
                key.SetValue("PackageType", packageType);
                key.SetValue("Version", version);
            }
        }

        public void Dispose()
        {
            if (!_ownsFolders)
                return;
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
