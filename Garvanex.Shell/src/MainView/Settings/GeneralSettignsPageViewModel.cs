/*
 * Holds the general page's three settings: whether restricted features are shown, whether IDs are
 * shown, and the preferred UI culture as an LCID. The constructor registers change tracking on the
 * three backing fields. It also fills the language list once, sorted by display name. `Load` reads
 * the current values, clears tracking so they become the baseline, and raises `Loaded`. `Save`
 * writes both flags each time but writes the culture only when its tracked field differs from that
 * baseline. `IsRestartRequired` reports that same culture change to callers.
 */
namespace Garvanex.Shell.Views.MainView.Settings
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Views;

    /// <summary>
    /// GeneralSettignsPageViewModel
    /// </summary>
#pragma warning disable 414
    [View(typeof(GeneralSettignsPageView))]
    public class GeneralSettignsPageViewModel : PageViewModel
    {
        /// <summary>
        /// The token returned by `TrackChanges` for `_lcid`; passing it to `GetHasChanges` asks
        /// about the culture field alone, not the whole page.
        /// </summary>
        private readonly object _lcidFunc;
        private bool _showIds;
        private bool _showRestrictedFeatures;
        private int _lcid;
        /// <summary>
        /// This list is readonly and filled only in the constructor; `Locales` returns this same
        /// instance, which the view binds as the lookup's source.
        /// </summary>
        private readonly BindingList<ILookupEntry> _locales = new BindingList<ILookupEntry>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralSettignsPageViewModel"/> class.
        /// </summary>
        public GeneralSettignsPageViewModel(SettingsViewModel parent)
        {
            this.Parent = parent;
            this.TrackChanges(() => _showRestrictedFeatures);
            this.TrackChanges(() => _showIds);
            _lcidFunc = this.TrackChanges(() => _lcid);
            var availableCultureInfos = CultureInfoConfiguration.GetAvailableCultureInfos();
            // Each entry pairs a culture's LCID as its value with its display name as its text.
            // The sort means the list order depends on the display language.
            foreach (var info in availableCultureInfos.OrderBy(x => x.DisplayName))
            {
                var item = new LookupEntry<int>(info.LCID, info.DisplayName);
                _locales.Add(item);
            }

            // The command is assigned inside the call, so `ResetNeverShowAgainCommand` is already
            // set when it is registered.
            this.RegisterCommand(ResetNeverShowAgainCommand = new HardCommand(this.ExecuteResetNeverShowAgainCommand, this.CanExecuteResetNeverShowAgainCommand));
        }

        private bool CanExecuteResetNeverShowAgainCommand()
        {
            // The command has no precondition; it is always enabled.
            return true;
        }

        private void ExecuteResetNeverShowAgainCommand()
        {
            // Two separate settings stores are cleared in sequence.
            Globals.ConsoleApplication.DialogSettings.Reset();
            Globals.ConsoleApplication.UpdateNotificationSettings.Reset();
        }

        /// <summary>
        /// Parent
        /// </summary>
        public SettingsViewModel Parent { get; private set; }

        /// <summary>
        /// ResetNeverShowAgainCommand
        /// </summary>
        public ICommand ResetNeverShowAgainCommand { get; private set; }

        /// <summary>
        /// ShowRestrictedFeatures
        /// </summary>
        public bool ShowRestrictedFeatures
        {
            get { return _showRestrictedFeatures; }
            set { this.SetProperty2(ref _showRestrictedFeatures, value, "ShowRestrictedFeatures"); }
        }

        /// <summary>
        /// ShowIds
        /// </summary>
        public bool ShowIds
        {
            get { return _showIds; }
            set { this.SetProperty2(ref _showIds, value, "ShowIds"); }
        }

        /// <summary>
        /// Lcid
        /// </summary>
        public int Lcid
        {
            get { return _lcid; }
            set { this.SetProperty2(ref _lcid, value, "Lcid"); }
        }

        /// <summary>
        /// Locales
        /// </summary>
        public BindingList<ILookupEntry> Locales
        {
            get
            {
                return _locales;
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        public override void Load()
        {
            ShowRestrictedFeatures = global::Garvanex.Shell.Properties.Settings.Default.ShowRestrictedFeatures;
            ShowIds = global::Garvanex.Shell.Properties.Settings.Default.ShowIds;
            // The language does not come from `Settings.Default` like the flags do; it comes from
            // the culture configuration, which `Save` also writes to.
            Lcid = CultureInfoConfiguration.GetPreferredCultureInfo().LCID;
            // Without this reset, the assignments above would count as user changes, so `Save`
            // would always rewrite the culture and `IsRestartRequired` would always return true.
            this.ResetChanges();
            // `Loaded` is raised only after the baseline is reset, so handlers see a page with no
            // pending changes.
            this.OnLoaded();
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            global::Garvanex.Shell.Properties.Settings.Default.ShowRestrictedFeatures = ShowRestrictedFeatures;
            global::Garvanex.Shell.Properties.Settings.Default.ShowIds = ShowIds;
            // For example, if `Load` read 1033 and the user picked 1031, this is true and 1031 is
            // stored; if `Lcid` was never set after `Load`, the culture configuration is left
            // untouched.
            if (this.GetHasChanges(_lcidFunc))
            {
                CultureInfoConfiguration.SetPreferredCultureInfo(_lcid);
            }
        }

        /// <summary>
        /// IsRestartRequired
        /// </summary>
        public bool IsRestartRequired()
        {
            // This uses the same check as `Save`, so a restart is reported only for a language
            // change, not for the two flags.
            return this.GetHasChanges(_lcidFunc);
        }

        /// <summary>
        /// Loaded
        /// </summary>
        public event EventHandler Loaded;

        /// <summary>
        /// OnLoaded
        /// </summary>
        protected virtual void OnLoaded()
        {
            // When there are no subscribers, nothing is raised.
            if (this.Loaded != null)
            {
                this.Loaded(this, EventArgs.Empty);
            }
        }
    }
}
