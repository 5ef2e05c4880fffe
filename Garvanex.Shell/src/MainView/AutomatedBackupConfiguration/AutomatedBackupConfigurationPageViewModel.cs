/*
 * Edits the automatic backup schedule. Load reads the parent's AutoBackupConfigurationData, splits
 * its interval in seconds into a count and a unit, converts the preferred time for display, and
 * then resets change tracking. Save joins count and unit back into seconds and sends a new
 * configuration through the session's data manager. BackupState acts as the on/off switch: when it
 * changes, its setter overwrites Interval and DateInterval, and also HistryDepth when enabling,
 * with preset values. Validation rules guard Interval and HistryDepth, and the folder command
 * fills Directory from a folder dialog.
 */
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    #region Using Directives

    using System;

    using Garvanex.Controls.NavBar;
    using Garvanex.Data.Localization;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.DetailViews.Storage;
    using Garvanex.Views;

    using CentralServer;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infrastructure.Extensions;

    using System.Linq;

    #endregion

    [Infrastructure.Bindings.View(typeof(AutomatedBackupConfigurationPageView))]
    public class AutomatedBackupConfigurationPageViewModel : PageViewModel
    {
        public AutomatedBackupConfigurationPageViewModel(AutomatedBackupConfigurationViewModel parent)
        {
            Parent = parent;

            // These properties are registered with TrackChanges. Load calls ResetChanges only
            // after setting all of them, so values that come from the server are not counted as
            // user edits.
            TrackChanges(() => PreferredDateTime);
            TrackChanges(() => HistryDepth);
            TrackChanges(() => Interval);
            TrackChanges(() => Directory);
            TrackChanges(() => DateInterval);
            TrackChanges(() => BackupState);

            SelectFolderCommand = new HardCommand(ExecuteSelectFolderCommand, CanExecuteSelectFolderCommand);
            RegisterCommand(SelectFolderCommand);

            // The unit picker lists every DateInterval enum value. GetIntervalSeconds handles only
            // Days, Hours and Minutes, so adding any other value to the enum makes it throw.
            DateIntervals = new BindingList<LookupEntry<DateInterval>>(EnumHelpers.GetEnumValues<DateInterval>().ToLookupEntries().ToList());

            BackupStates = new BindingList<LookupEntry<bool>>()
                           {
                               new LookupEntry<bool>(true, Garvanex.Shell.Properties.Resources.Bool_Enabled),
                               new LookupEntry<bool>(false, Garvanex.Shell.Properties.Resources.Bool_Disabled)
                           };

            AddValidationRule(() => Interval, () => this,
                              x => x.Interval >= 0,
                              x => string.Format(Resources.AutomatedBackupConfigurationPageViewModel_IntervalValidationRule_NonNegative));

            // The combined interval must be zero or at least 600 seconds. Zero is how Load and the
            // BackupState setter represent "disabled". For example, 5 Minutes gives 300 seconds
            // and fails, while 1 Hours gives 3600 seconds and passes.
            AddValidationRule(() => Interval, () => this,
                              x => x.GetIntervalSeconds() == 0 || x.GetIntervalSeconds() >= 60 * 10 /*minutes in seconds*/,
                              x => string.Format(Resources.AutomatedBackupConfigurationPageViewModel_IntervalValidationRule_GreaterThanMinutes_Format, 10));

            // The history depth is checked with ValidationHelpers.IsInRange against the bounds 0
            // and 1024; the same two numbers are shown in the message.
            AddValidationRule(() => HistryDepth, () => this,
                              x => ValidationHelpers.IsInRange(x.HistryDepth, 0, 1024),
                              x => String.Format(Resources.AutomatedBackupConfigurationPageViewModel_HistoryDepthValidationRule_Range_Format, 0, 1024));
        }

        /// <summary>
        /// Can execute the browse for existing network folder.
        /// </summary>
        /// <returns>True if user is allowed to perform the navigation.</returns>
        private bool CanExecuteSelectFolderCommand()
        {
            return true;
        }

        /// <summary>
        /// Open the browse for existing network folder.
        /// </summary>
        private void ExecuteSelectFolderCommand()
        {
            //select network folder
            FolderBrowserDialog dialog = new FolderBrowserDialog() { SelectedPath = Directory };

            // Only a confirmed dialog replaces Directory; cancelling keeps the current path.
            // UpdateState runs in both cases.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Directory = dialog.SelectedPath;
            }

            UpdateState();
        }

        /// <summary>
        /// Gets or sets the backup directory.
        /// </summary>
        public string Directory
        {
            get
            {
                return _directory;
            }
            set
            {
                SetProperty2(ref _directory, value, "Directory");
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        public AutomatedBackupConfigurationViewModel Parent
        {
            get;
            private set;
        }

        /// <summary>
        /// Select network folder.
        /// </summary>
        public ICommand SelectFolderCommand
        {
            get;
            private set;
        }

        /// <see cref="PageViewModel.Load"/>
        public override void Load()
        {
            var data = Parent.AutoBackupConfigurationData;

            // A server interval of zero means backups are off. In that branch Interval and
            // DateInterval are left to the BackupState setter, and HistryDepth keeps its current
            // value.
            if (data.Interval == 0)
            {
                BackupState = false;
            }
            else
            {
                // BackupState must be set before the fields below. If the state flips to true, the
                // setter writes its presets (2 Days, depth 15), and the next lines then replace
                // them with the server values; in the other order the presets would overwrite the
                // loaded values.
                BackupState = true;

                DateInterval dateInterval;
                Int32 intervals;
                // The decomposition turns 172800 seconds into 2 Days, and 5400 seconds into 90
                // Minutes.
                GetDateInterval(data.Interval, out dateInterval, out intervals);

                Interval = intervals;
                DateInterval = dateInterval;

                HistryDepth = data.HistoryDepth;

            }

            // PreferredTime goes through FromServerToUiSeconds with a one-day period and is then
            // turned into a DateTime. Save applies the reverse pair of conversions.
            PreferredDateTime = ConversionHelpers.ConvertSecondsToDateTime(ConversionHelpers.FromServerToUiSeconds(data.PreferredTime, 60 * 60 * 24 /*day in seconds*/));

            Directory = data.Directory;

            UpdateState();

            // This runs last so that everything assigned above, including values written by the
            // BackupState setter, becomes the unchanged baseline.
            ResetChanges();
        }

        /// <see cref="PageViewModel.Save"/>
        public override void Save()
        {
            // Interval is the double from GetIntervalSeconds cast to int. PreferredTime combines
            // the DateTime with a fixed Sunday weekday before it is converted back to server
            // seconds.
            AutoBackupConfigurationData config = new AutoBackupConfigurationData()
                                                 {
                                                     HistoryDepth = HistryDepth,
                                                     Interval = (int) GetIntervalSeconds(),
                                                     PreferredTime = ConversionHelpers.FromUiToServerSeconds(
                                                                                  ConversionHelpers.ConvertWeekDayTimeToSeconds(DayOfWeek.Sunday, PreferredDateTime),
                                                                                  60*60*24/*day in seconds*/), // server expect time starting from day start
                                                     Directory = Directory
                                                 };

            // The configuration is sent through the session DataManager's Do wrapper, and nothing
            // is returned to the page.
            Globals.CurrentSession.DataManager.Do(x => x.SetAutoBackupConfiguration(config));
        }

        /// <summary>
        /// Gets or sets value indicating history depth.
        /// </summary>
        public int HistryDepth
        {
            get
            {
                return _histryDepth;
            }
            set
            {
                SetProperty2(ref _histryDepth, value, "HistryDepth");
            }
        }

        /// <summary>
        /// Gets or sets value indicating interval.
        /// </summary>
        public int Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                SetProperty2(ref _interval, value, "Interval");
            }
        }

        /// <summary>
        /// Decomposes seconds into interval part.
        /// </summary>
        /// <param name="seconds">Input seconds.</param>
        private void GetDateInterval(int seconds, out DateInterval dateInterval, out Int32 intervals)
        {
            // The largest unit that divides the value exactly is chosen. For example, 90000
            // seconds is not a whole day, but it is 25 Hours. Any value that is not a multiple of
            // an hour falls back to minutes through integer division, so 150 seconds becomes 2
            // Minutes.
            if (seconds % (60 * 60 * 24 /*day in seconds*/) == 0)
            {
                dateInterval = DateInterval.Days;
                intervals = seconds / (60 * 60 * 24 /*day in seconds*/);
            }
            else if (seconds % (60 * 60 /*hour in seconds*/) == 0)
            {
                dateInterval = DateInterval.Hours;
                intervals = seconds / (60 * 60 /*hour in seconds*/);
            }
            else
            {
                dateInterval = DateInterval.Minutes;
                intervals = seconds / 60 /*minute in seconds*/;
            }
        }

        /// <summary>
        /// Gets total seconds for configured interval parts.
        /// </summary>
        /// <returns>Returns total interval seconds.</returns>
        private double GetIntervalSeconds()
        {
            // Interval is multiplied by the selected unit; for example, 2 with Days gives 172800.0
            // seconds. Both the 600-second validation rule and Save depend on this result.
            switch (DateInterval)
            {
                case DateInterval.Days:
                    return TimeSpan.FromDays(Interval)
                                   .TotalSeconds;
                case DateInterval.Hours:
                    return TimeSpan.FromHours(Interval)
                                   .TotalSeconds;
                case DateInterval.Minutes:
                    return TimeSpan.FromMinutes(Interval)
                                   .TotalSeconds;
            }
            // Any DateInterval other than the three handled cases reaches this throw.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Gets or sets value indicating the date and time at which backup should be automatically made.
        /// </summary>
        public DateTime PreferredDateTime
        {
            get
            {
                return _preferredDateTime;
            }
            set
            {
                SetProperty2(ref _preferredDateTime, value, "PreferredDateTime");
            }
        }

        /// <summary>
        /// Gets or sets value indicating date interval form UI.
        /// </summary>
        public DateInterval DateInterval
        {
            get
            {
                return _dateInterval;
            }
            set
            {
                SetProperty2(ref _dateInterval, value, "DateInterval");
            }
        }

        /// <summary>
        /// Gets or sets backup state.
        /// </summary>
        public Boolean BackupState
        {
            get
            {
                return _backupState;
            }
            set
            {
                // When SetProperty2 returns false, the setter ends before the presets are applied,
                // and the current Interval, DateInterval and HistryDepth are kept.
                if (!SetProperty2(ref _backupState, value, "BackupState"))
                {
                    return;
                }

                // Enabling resets the schedule to every 2 days with a history depth of 15.
                // Disabling sets Interval to 0 so that Save sends zero, which Load reads back as
                // off; HistryDepth is left unchanged.
                if (_backupState)
                {
                    Interval = 2;
                    DateInterval = DateInterval.Days;
                    HistryDepth = 15;
                }
                else
                {
                    Interval = 0;
                    DateInterval = DateInterval.Days;
                }
            }
        }

        /// <summary>
        /// Gets a list of date intervals.
        /// </summary>
        public BindingList<LookupEntry<DateInterval>> DateIntervals
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a list of possible backups state
        /// </summary>
        public BindingList<LookupEntry<Boolean>> BackupStates
        {
            get;
            private set;
        }

        private DateTime _preferredDateTime;
        private DateInterval _dateInterval;
        private Int32 _histryDepth;
        private Int32 _interval;
        private Boolean _backupState;
        private string _directory;
    }
}
