/*
 * Starts the console. Main installs exception logging and UI-thread error handlers, parses the two
 * command-line switches into flags, then Start prepares user settings, localizes the UI and hands
 * control to a ConsoleApplication stored in Globals. The nested SettingsManager groups the default
 * settings with the dialog and update-notification sets so they are saved, reset or upgraded
 * together. /resetuserconfig only resets and saves settings, while /firstrun resets them before
 * the UI starts. Settings are saved again after the console application's Start returns, and if
 * argument parsing throws, the message is traced and nothing starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.ExceptionServices;

using Garvanex.Controls;
using Garvanex.Infrastructure.CommandLine;
using Garvanex.Infrastructure.Localization;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell
{
    [Localizable(false)]
    public class BootStrapper
    {
        /// <summary>
        /// Both flags are set only by ParseArguments and read only by Start, so parsing must run
        /// first.
        /// </summary>
        private bool _isFirstRun = false;
        private bool _resetUserConfig = false;

        /// <summary>
        /// Any exception from parsing is traced and turned into false, so Main skips Start instead
        /// of crashing.
        /// </summary>
        private bool TryParseArguments(string[] args)
        {
            try
            {
                this.ParseArguments(args);
                return true;
            }
            catch (Exception ex)
            {
                Ralsavel.Diagnostics.Trace.Write(ex.Message);
                return false;
            }
        }

        [STAThread]
        private static void Main(string[] args)
        {
            // The handlers are attached before anything else runs so that failures during startup
            // are traced too; the first-chance handler logs every thrown exception, including ones
            // that are caught later.
            AppDomain.CurrentDomain.FirstChanceException += FirstChanceHandler;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
            // CatchException sends UI-thread exceptions to Application_ThreadException instead of
            // ending the process; WinForms only accepts this call before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Ralsavel.Diagnostics.Trace.Write("Application is about to start");

            var starter = new BootStrapper();

            if (starter.TryParseArguments(args))
            {
                starter.Start();
            }
            else
            {
                Ralsavel.Diagnostics.Trace.Write("Application was unable to parse command line arguments");
            }

            Ralsavel.Diagnostics.Trace.Write("Application has been stopped");
        }

        private static void FirstChanceHandler(object sender, FirstChanceExceptionEventArgs e)
        {
            Ralsavel.Diagnostics.Trace.Write(e.Exception);
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Ralsavel.Diagnostics.Trace.Write("CurrentDomain_UnhandledException");
            Ralsavel.Diagnostics.Trace.Write((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Traces the exception, then asks the user what to do; only an Abort answer ends the
        /// application, while any other answer lets the message loop continue.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Ralsavel.Diagnostics.Trace.Write(e.Exception);

            // Starts as Cancel so that, if the dialog itself fails, the later Abort check does not
            // call Exit a second time.
            var retryResult = DialogResult.Cancel;

            try
            {
                retryResult = e.Exception.ShowExceptionDialog("Error");
            }
            catch
            {
                // Fallback when the exception dialog throws; the finally makes Exit run even if
                // the message box fails too.
                try
                {
                    MessageBox.Show(@"Fatal Windows Forms Error",
                        "Fatal Windows Forms Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
                }
                finally { Application.Exit(); }
            }

            if (retryResult == DialogResult.Abort)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// The order matters: settings are prepared before ConfigureUi and before
        /// ConsoleApplication receives the dialog and update-notification sets.
        /// </summary>
        public void Start()
        {
            var settingsManager = new SettingsManager();

            // /resetuserconfig wins over /firstrun: defaults are written and the method returns
            // without showing any UI.
            if (_resetUserConfig) {
                settingsManager.Reset(false);
                settingsManager.Save();
                return;
            }

            if (_isFirstRun) {
                // Reset(false) clears UpgradeRequired, which defaults to true, so the next normal
                // start reloads these values instead of upgrading from an earlier version.
                settingsManager.Reset(false);
                settingsManager.Save();
            } else {
                // Normal start: upgrades from earlier settings when flagged, otherwise reloads,
                // falling back to defaults on failure.
                settingsManager.Initialize();
            }

            ConfigureUi();

            Globals.ConsoleApplication = new ConsoleApplication
            {
                IsFirstRun = _isFirstRun,
                DialogSettings = settingsManager.DialogSettings,
                UpdateNotificationSettings = settingsManager.UpdateNotificationSettings
            };

            Globals.ConsoleApplication.Start();
            // Saves whatever the console changed, after its Start returns.
            settingsManager.Save();
        }

        /// <summary>
        /// Sets visual styles, culture and the UI string table before any form exists; both
        /// Application calls here are only allowed before the first window is created.
        /// </summary>
        private static void ConfigureUi()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var ci = CultureInfoConfiguration.GetPreferredCultureInfo();

            Ralsavel.Diagnostics.Trace.Write("Setting locale {0} ({1})", ci.LCID, ci.Name);

            // UI culture and formatting culture get the same value, so resource lookups and date
            // or number formatting agree.
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;

            Quanelin.Localization.NativeLocaleHelper.UpdateLocale();

            // Builds one case-insensitive table keyed by UiGlobals.Tag of each key: first the
            // culture strings, then the OEM resource strings are added to it.
            var cultureStrings = Quanelin.Localization.Helpers.GetTable();
            var strings = cultureStrings.
                ToDictionary(x => UiGlobals.Tag(x.Key), x => x.Value, StringComparer.OrdinalIgnoreCase);

            // Keys come from the invariant resource set with non-string entries dropped, but each
            // value is read through GetString, which uses the current UI culture set above.
            var resourceSet = Oem.ResourceManager
                .GetResourceSet(CultureInfo.InvariantCulture, true, true)
                .ToDictionary()
                .Where(x => x.Value is string)
                .ToDictionary(x => UiGlobals.Tag(x.Key), x => Oem.ResourceManager.GetString(x.Key), StringComparer.OrdinalIgnoreCase);

            strings.AddFrom(resourceSet);

            UiGlobals.ExpandStrings(strings);
            UiGlobals.Strings = strings;
            UiGlobals.DefaultDialogIcon = Properties.Resources.console_256x256;

            // Caps best-fit column width at the measured width of sixty 'W' characters in the
            // default font, rounded up; for example, a measured 512.3 gives 513.
            GarvanexGridColumn.DefaultMaxBestFitWidth = (int)Math.Ceiling(Utils.MeasureString(new string('W', 60), Garvanex.Controls.Helpers.ControlStyles.DefaultFont, 860).Width);
            Ralsavel.Diagnostics.Trace.Write("Application has configured ui");
        }

        /// <summary>
        /// Each argument is matched to an ArgumentType; the flags are only ever set to true, so
        /// order and repeats make no difference.
        /// </summary>
        private void ParseArguments(string[] args)
        {
            var parser = new ArgumentParser<ArgumentType>();

            for (int i = 0; i < args.Length; i++)
            {
                ArgumentType arg = parser.GetArgument(args[i]);

                switch (arg)
                {
                    case ArgumentType.FirstRun:
                        _isFirstRun = true;
                        break;
                    case ArgumentType.ResetUserConfig:
                        _resetUserConfig = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The CommandArgument attribute gives the literal switch text that the parser matches for
        /// each value.
        /// </summary>
        private enum ArgumentType
        {
            [CommandArgument(Argument = "/firstrun")]
            FirstRun,
            [CommandArgument(Argument = "/resetuserconfig")]
            ResetUserConfig
        }

        /// <summary>
        /// Keeps the designer-generated Default settings apart from the other sets in _settings, so
        /// Save, Reload, Reset and Initialize handle Default first and then each remaining set.
        /// </summary>
        private class SettingsManager
        {
            private readonly List<ApplicationSettingsBase> _settings = new List<ApplicationSettingsBase>();

            public SettingsManager()
            {
                this.Default = Settings.Default;

                // Both sets are wrapped with Synchronized, so access to them goes through a
                // thread-safe wrapper.
                _settings.Add((this.DialogSettings = (DialogSettings)SettingsBase.Synchronized(new DialogSettings())));
                _settings.Add((this.UpdateNotificationSettings = (UpdateNotificationSettings)SettingsBase.Synchronized(new UpdateNotificationSettings())));

                // Default is included here so that ReadAndSet runs before every save of any of the
                // three sets.
                foreach (var settings in _settings.Concat(new ApplicationSettingsBase[] { this.Default }))
                {
                    settings.SettingsSaving += (sender, e) => ReadAndSet((ApplicationSettingsBase)sender);
                }
            }

            /// <summary>
            /// Mono's settings provider writes a value it has not read, or one still at its default, as empty (the
            /// login server would be empty at the next start), and resets only the values it has read: each value
            /// is read and set again before its set is saved or reset.
            /// </summary>
            private static void ReadAndSet(ApplicationSettingsBase settings)
            {
                foreach (SettingsProperty property in settings.Properties)
                {
                    settings[property.Name] = settings[property.Name];
                }
            }

            private Settings Default
            {
                get;
                set;
            }

            public DialogSettings DialogSettings
            {
                get;
                private set;
            }

            public UpdateNotificationSettings UpdateNotificationSettings
            {
                get;
                private set;
            }

            public void Save()
            {
                this.Default.Save();

                foreach (var settings in _settings)
                {
                    settings.Save();
                }

                Ralsavel.Diagnostics.Trace.Write("Application has saved settings");
            }

            public void Reload()
            {
                this.Default.Reload();

                foreach
                    (var settings in _settings)
                {
                    settings.Reload();
                }
            }

            /// <summary>
            /// ReadAndSet runs on every set before any of them is reset, for the reason given on
            /// ReadAndSet.
            /// </summary>
            public void Reset(bool upgradeRequired)
            {
                foreach (var settings in _settings.Concat(new ApplicationSettingsBase[] { this.Default }))
                {
                    ReadAndSet(settings);
                }

                this.Default.Reset();
                // The flag is assigned after Reset because Reset would restore its default of
                // true.
                this.Default.UpgradeRequired = upgradeRequired;

                foreach (var settings in _settings)
                {
                    settings.Reset();
                }

                Ralsavel.Diagnostics.Trace.Write("Application has reset settings");
            }

            /// <summary>
            /// The upgrade decision comes from Default's UpgradeRequired and is then applied to
            /// every other set too.
            /// </summary>
            public void Initialize()
            {
                bool upgradeRequired = false;

                try
                {
                    // Read before Upgrade runs, so if Upgrade throws after a true read, the other
                    // sets are still upgraded; if this read throws, the value stays false.
                    upgradeRequired = this.Default.UpgradeRequired;

                    if (upgradeRequired)
                    {
                        this.Default.Upgrade();
                        this.Default.UpgradeRequired = false;
                        this.Default.Save();
                        Ralsavel.Diagnostics.Trace.Write("Application has upgraded default settings");
                    }
                    else
                    {
                        this.Default.Reload();
                    }
                }
                catch
                {
                    // Any failure while reading, upgrading or reloading Default replaces it with
                    // defaults, clears the flag and saves, so the next start takes the reload
                    // path.
                    this.Default.Reset();
                    this.Default.UpgradeRequired = false;
                    this.Default.Save();

                    Ralsavel.Diagnostics.Trace.Write("Application has reset default settings");
                }

                foreach (var settings in _settings)
                {
                    // Each set is guarded on its own: a failure resets and saves only that set and
                    // leaves the rest untouched.
                    try
                    {
                        if (upgradeRequired)
                        {
                            settings.Upgrade();
                            settings.Save();

                            Ralsavel.Diagnostics.Trace.Write(string.Format("Application has upgraded {0}", settings));
                        }
                        else
                        {
                            settings.Reload();
                        }
                    }
                    catch
                    {
                        settings.Reset();
                        settings.Save();

                        Ralsavel.Diagnostics.Trace.Write(string.Format("Application has reset {0}", settings));
                    }
                }
            }
        }
    }
}
