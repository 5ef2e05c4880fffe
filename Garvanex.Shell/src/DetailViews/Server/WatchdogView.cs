/*
 * Provides the watchdog settings page: the designer builds the controls, the constructor hooks the
 * four memory info buttons to help dialogs, and the host hands in a WatchdogViewModel through the
 * ViewModel property. On load, and only when a view model is present outside design mode,
 * BindViewModel fills the restart unit lookup and registers check box actions that enable or
 * disable the editors under each check box. It then adds two-way bindings between every editor and
 * a view model property, and OnLoad finally attaches a shared error manager so view model errors
 * appear beside the numeric editors. The view model must be set before the control loads, or
 * nothing is bound.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class WatchdogView : DetailPageView
    {
        #region Fields
        /// <summary>
        /// Set only through the ViewModel property; it stays null until the host assigns one, and
        /// OnLoad checks it before binding.
        /// </summary>
        private WatchdogViewModel _viewModel;
        #endregion

        #region Constructors
        public WatchdogView()
        {
            InitializeComponent();

            // These handlers are hooked here rather than in OnLoad, so the info buttons open their
            // dialogs even when no view model is set. None of them reads the view model.
            _systemCommittedMemoryInfo.Click += _systemCommittedMemoryInfo_Click;
            _poolNonpagedMemoryInfo.Click += _poolNonpagedMemoryInfo_Click;
            _privateMemoryInfo.Click += _privateMemoryInfo_Click;
            _virtualMemoryInfo.Click += _virtualMemoryInfo_Click;
        }
        #endregion

        #region DetailPageView Abstraction
        
        public override object ViewModel
        {
            get { return _viewModel; }
            
            // The cast throws InvalidCastException for any non-null object that is not a
            // WatchdogViewModel. A null value is accepted and makes OnLoad skip all binding.
            set { _viewModel = (WatchdogViewModel)value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each click builds a fresh info view whose caption, heading and text come from the
        /// resource strings for this memory kind, with an empty string as the last argument. The
        /// three handlers below differ only in which resource strings they pass.
        /// </summary>
        private void _virtualMemoryInfo_Click(object sender, EventArgs e)
        {
            DialogUtils.ShowDialogView(
                new GarvanexSimpleInfoView()
                {
                    ViewModel = new GarvanexSimpleInfoViewModel(Resources.WatchdogView_virtualMemoryInfo_Caption,
                                                           ImageType.FormInfo,
                                                           Resources.WatchdogView_virtualMemoryInfo_Heading,
                                                           Resources.WatchdogView_virtualMemoryInfo_Text,
                                                           "")
                },
                parentOwned: true);
        }

        private void _privateMemoryInfo_Click(object sender, EventArgs e)
        {
            DialogUtils.ShowDialogView(
                new GarvanexSimpleInfoView()
                {
                    ViewModel = new GarvanexSimpleInfoViewModel(Resources.WatchdogView_privateMemoryInfo_Caption,
                                                           ImageType.FormInfo,
                                                           Resources.WatchdogView_privateMemoryInfo_Heading,
                                                           Resources.WatchdogView_privateMemoryInfo_Text,
                                                           "")
                },
                parentOwned: true);
        }

        private void _poolNonpagedMemoryInfo_Click(object sender, EventArgs e)
        {
            DialogUtils.ShowDialogView(
                new GarvanexSimpleInfoView()
                {
                    ViewModel = new GarvanexSimpleInfoViewModel(Resources.WatchdogView_poolNonpagedMemoryInfo_Caption,
                                                           ImageType.FormInfo,
                                                           Resources.WatchdogView_poolNonpagedMemoryInfo_Heading,
                                                           Resources.WatchdogView_poolNonpagedMemoryInfo_Text,
                                                           "")
                },
                parentOwned: true);
        }

        /// <summary>
        /// Same pattern as the other info handlers, using the system committed memory resource
        /// strings.
        /// </summary>
        private void _systemCommittedMemoryInfo_Click(object sender, EventArgs e)
        {
            DialogUtils.ShowDialogView(
                new GarvanexSimpleInfoView()
                {
                    ViewModel = new GarvanexSimpleInfoViewModel(Resources.WatchdogView_systemCommittedMemoryInfo_Caption,
                                                           ImageType.FormInfo,
                                                           Resources.WatchdogView_systemCommittedMemoryInfo_Heading,
                                                           Resources.WatchdogView_systemCommittedMemoryInfo_Text,
                                                           "")
                },
                parentOwned: true);
        }

        #endregion

        #region Overridables / Event Triggers
        protected override void OnLoad(EventArgs e)
        {
            // The early return comes before base.OnLoad, so in the designer or without a view
            // model the base load logic is skipped as well as the bindings.
            if (DesignMode || ViewModel == null)
            {
                return;
            }

            base.OnLoad(e);

            // Binding runs before the error manager is created, so the editors already carry their
            // view model bindings when the error providers are attached.
            BindViewModel();

            // One error manager reads its errors from _viewModel and is shared by every editor
            // listed below. Only these editors get an error provider.
            var ep = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            DxBiningUtils.SetupErrorProvider(_graceInterval, ep);
            DxBiningUtils.SetupErrorProvider(_rebootInterval, ep);
            DxBiningUtils.SetupErrorProvider(_nuberOfFailuresToReboot, ep);
            DxBiningUtils.SetupErrorProvider(_monitorCommittedMemoryUsageMaximumAllowed, ep);
            DxBiningUtils.SetupErrorProvider(_monitorPrivateMemoryUsageRatioMaximumAllowed, ep);
            DxBiningUtils.SetupErrorProvider(_monitorVirtualMemoryUsageRatioMaximumAllowed, ep);
            DxBiningUtils.SetupErrorProvider(_periodicRestartInterval, ep);
        }
        #endregion

        private void BindViewModel()
        {
            // The unit list is loaded before the EditValue binding further down, so that binding
            // has items to match when it pushes PeriodicRestartUnit into the lookup.
            LookupHelpers.BindLookupEditSource(_periodicRestartUnit.Properties, _viewModel.PeriodicRestartUnits);

            // Each action binding below follows one rule: while a check box is unchecked, the
            // label and editor for its threshold are disabled. These bindings are added before the
            // property bindings, so if a bound value changes a check box state, its
            // CheckStateChanged event updates the dependent controls.
            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_monitorCommittedMemoryUsageRatio, "CheckStateChanged")), (c, vm) =>
            {
                _monitorCommittedMemoryUsageMaximumAllowedLabel.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
                _monitorCommittedMemoryUsageMaximumAllowed.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
            });

            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_monitorPoolNonpagedMemoryUsage, "CheckStateChanged")), (c, vm) =>
            {
                _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
                _monitorPoolNonpagedMemoryUsageMaximumAllowed.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
            });

            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_monitorPrivateMemoryUsageRatio, "CheckStateChanged")), (c, vm) =>
            {
                _monitorPrivateMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
                _monitorPrivateMemoryUsageRatioMaximumAllowed.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
            });

            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_monitorVirtualMemoryUsageRatio, "CheckStateChanged")), (c, vm) =>
            {
                _monitorVirtualMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
                _monitorVirtualMemoryUsageRatioMaximumAllowed.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
            });

            // Turning periodic restart off disables the interval, unit and restart hours controls
            // together. That keeps the restart hours section unusable unless periodic restart is
            // on.
            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_enablePeriodicRestart, "CheckStateChanged")), (c, vm) =>
            {
                _periodicRestartIntervalLabel.Enabled = _enablePeriodicRestart.Checked;
                _periodicRestartInterval.Enabled = _enablePeriodicRestart.Checked;
                _periodicRestartUnit.Enabled = _enablePeriodicRestart.Checked;
                _enablePeriodicRestartHours.Enabled = _enablePeriodicRestart.Checked;
                // This runs on every state change, checked or unchecked, so toggling periodic
                // restart always clears the restart hours box. Once the binding to
                // IsWatchdogTimeIntervalEnabled exists, that clear also writes false into the view
                // model through it.
                _enablePeriodicRestartHours.Checked = false;
            });
            
            // The from and to time editors, and their labels, follow the restart hours box.
            // Because the box above can be disabled and cleared, these editors are reachable only
            // when both check boxes are checked.
            ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_enablePeriodicRestartHours, "CheckStateChanged")), (c, vm) =>
            {
                _periodicRestartHoursFromLabel.Enabled = _enablePeriodicRestartHours.Checked;
                _periodicRestartHoursFrom.Enabled = _enablePeriodicRestartHours.Checked;
                _periodicRestartHoursToLabel.Enabled = _enablePeriodicRestartHours.Checked;
                _periodicRestartHoursTo.Enabled = _enablePeriodicRestartHours.Checked;
            });
            
            // Every binding uses OnPropertyChanged, so the view model is updated on each change
            // rather than when the control loses focus or validates. The error manager therefore
            // sees edits as they are typed.
            ControlBindings.AddBinding(_enableWatchdog, x => x.Checked, _viewModel, x => x.IsWatchdogEnabled, DataSourceUpdateMode.OnPropertyChanged);
            
            // The three timing editors bind EditValue, which holds the value produced by the
            // resource-defined numeric mask on each editor.
            ControlBindings.AddBinding(_graceInterval, x => x.EditValue, _viewModel, x => x.GraceInterval, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_rebootInterval, x => x.EditValue, _viewModel, x => x.RebootInteval, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_nuberOfFailuresToReboot, x => x.EditValue, _viewModel, x => x.WatchdogRebootFailureCount, DataSourceUpdateMode.OnPropertyChanged);
            
            // Each memory threshold is bound as a pair: the check box to its enabled flag and the
            // editor to its maximum value.
            ControlBindings.AddBinding(_monitorCommittedMemoryUsageRatio, x => x.Checked, _viewModel, x => x.IsWatchdogUsedCommitedBytesRatioThresholdEnabled,DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_monitorCommittedMemoryUsageMaximumAllowed, x => x.EditValue, _viewModel, x => x.MaximumAllowedSystemCommittedMemoryUsageRatio, DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(_monitorPoolNonpagedMemoryUsage, x => x.Checked, _viewModel, x => x.IsWatchdogPoolNonpagedBytesThresholdEnabled, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_monitorPoolNonpagedMemoryUsageMaximumAllowed, x => x.EditValue, _viewModel, x => x.MaximumAllowedSystemPoolNonPagedMemoryUsage,  DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(_monitorPrivateMemoryUsageRatio, x => x.Checked, _viewModel, x => x.IsWatchdogProcessPrivateBytesRatioThresholdEnabled,  DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_monitorPrivateMemoryUsageRatioMaximumAllowed, x => x.EditValue, _viewModel, x => x.MaximumAllowedServerPrivateMemoryUsageRatio,DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(_monitorVirtualMemoryUsageRatio, x => x.Checked, _viewModel, x => x.IsWatchdogProcessVirtualBytesThresholdEnabled, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_monitorVirtualMemoryUsageRatioMaximumAllowed, x => x.EditValue, _viewModel, x => x.MaximumAllowedServerVirtualMemoryUsage, DataSourceUpdateMode.OnPropertyChanged);
            
            // This binding is added before the restart hours binding below. A value pushed here
            // can fire the clearing action above, which the hours binding then overwrites with
            // IsWatchdogTimeIntervalEnabled from the view model when it is added.
            ControlBindings.AddBinding(_enablePeriodicRestart, x => x.Checked, _viewModel, x => x.IsWatchdogPeriodicRestartEnabled, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_periodicRestartInterval, x => x.EditValue, _viewModel, x => x.PeriodicRestartInteval, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_periodicRestartUnit, x => x.EditValue, _viewModel, x => x.PeriodicRestartUnit, DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(_enablePeriodicRestartHours, x => x.Checked, _viewModel, x => x.IsWatchdogTimeIntervalEnabled, DataSourceUpdateMode.OnPropertyChanged);
            // The from and to times are bound as two separate view model properties through the
            // time editors' EditValue.
            ControlBindings.AddBinding(_periodicRestartHoursFrom, x => x.EditValue, _viewModel, x => x.WatchdogMaintenanceRestartFromTime, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_periodicRestartHoursTo, x => x.EditValue, _viewModel, x => x.WatchdogMaintenanceRestartToTime, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
