/*
 * Exposes a server object's watchdog settings for editing and converts between stored and
 * displayed units: milliseconds become seconds or minutes, ratios become percentages, and OLE
 * Automation date fractions become times of day. Load must run first, because most getters and
 * setters read or write straight through the loaded server object. Load also derives the periodic
 * restart interval and unit, registers change tracking and calls UpdateState. Each setter writes
 * through SetProperty and calls UpdateState only when SetProperty reports a change. Save writes
 * back only the periodic restart period, which is the one setting held in local fields rather than
 * in the server object.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class WatchdogViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
    {
        /// <summary>
        /// Chooses how the periodic restart period is entered. Days is picked when the stored
        /// period has no fractional part, and Hours otherwise.
        /// </summary>
        public enum PeriodicRestartUnitKind
        {
            Days,
            Hours
        }
        
        /// <summary>
        /// Pairs each unit value with its resource display text. PeriodicRestartUnit holds the
        /// value that is currently selected.
        /// </summary>
        public readonly IList<ILookupEntry<PeriodicRestartUnitKind>> PeriodicRestartUnits = new List<ILookupEntry<PeriodicRestartUnitKind>>
                                                                                                {
                                                                                                    new LookupEntry<PeriodicRestartUnitKind>(PeriodicRestartUnitKind.Days, Resources.PeriodicRestartUnitKind_Days),
                                                                                                    new LookupEntry<PeriodicRestartUnitKind>(PeriodicRestartUnitKind.Hours, Resources.PeriodicRestartUnits_Hours)
                                                                                                };

        /// <summary>
        /// Set only by Load and null until then. Reading any property backed by it before Load
        /// throws a NullReferenceException.
        /// </summary>
        private CentralServer.Server _resource;

        /// <summary>
        /// Registers one validation rule per numeric field. The four memory-threshold rules pass
        /// whenever their matching enable flag is off, so an out-of-range threshold is accepted
        /// while that check is disabled.
        /// </summary>
        public WatchdogViewModel()
        {
            AddValidationRule<WatchdogViewModel, Int32>(() => GraceInterval, () => this, x => x.GraceInterval >= 0, x => Resources.WatchdogViewModel_GraceIntervalField_Error);
            AddValidationRule<WatchdogViewModel, Int32>(() => RebootInteval, () => this, x => x.RebootInteval >= 0, x => Resources.WatchdogViewModel_RebootIntervalField_Negative_Error);
            AddValidationRule<WatchdogViewModel, Int32>(() => WatchdogRebootFailureCount, () => this, x => x.WatchdogRebootFailureCount >= 0, x => Resources.WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error);

            // The two ratio fields are shown as percentages and must fall in the 0 to 100 range.
            // The two absolute megabyte fields only have to be non-negative.
            AddValidationRule<WatchdogViewModel, Double>(() => MaximumAllowedSystemCommittedMemoryUsageRatio, () => this, x => !IsWatchdogUsedCommitedBytesRatioThresholdEnabled || x.MaximumAllowedSystemCommittedMemoryUsageRatio.IsInRange(0.0, 100.0), x => Resources.WatchdogViewModel_MaximumAllowedField_Range_Error);
            AddValidationRule<WatchdogViewModel, Double>(() => MaximumAllowedSystemPoolNonPagedMemoryUsage, () => this, x => !IsWatchdogPoolNonpagedBytesThresholdEnabled || x.MaximumAllowedSystemPoolNonPagedMemoryUsage >= 0.0, x => Resources.WatchdogViewModel_MaximumAllowedField_Negative_Error);
            AddValidationRule<WatchdogViewModel, Double>(() => MaximumAllowedServerPrivateMemoryUsageRatio, () => this, x => !IsWatchdogProcessPrivateBytesRatioThresholdEnabled || x.MaximumAllowedServerPrivateMemoryUsageRatio.IsInRange(0.0, 100.0), x => Resources.WatchdogViewModel_MaximumAllowedField_Range_Error);
            AddValidationRule<WatchdogViewModel, Double>(() => MaximumAllowedServerVirtualMemoryUsage, () => this, x => !IsWatchdogProcessVirtualBytesThresholdEnabled || x.MaximumAllowedServerVirtualMemoryUsage >= 0.0, x => Resources.WatchdogViewModel_MaximumAllowedField_Negative_Error);

            AddValidationRule<WatchdogViewModel, Int32>(() => PeriodicRestartInteval, () => this, x => x.PeriodicRestartInteval >= 0, x => Resources.WatchdogViewModel_RestartIntervalField_Negative_Error);
        }

        /// <summary>
        /// The setters below share one pattern: SetProperty is given a getter and a writer on the
        /// server object, and UpdateState runs only when the value actually changed.
        /// </summary>
        public bool IsWatchdogEnabled
        {
            get { return _resource.IsWatchdogEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogEnabled, x => _resource.IsWatchdogEnabled = x, value)) UpdateState(); }
        }

        public Int32 GraceInterval
        {
            // The stored value is in milliseconds and is shown in seconds. Integer division
            // truncates, so 2500 ms is shown as 2, and setting 3 stores 3000.
            get { return _resource.WatchdogGraceInterval/1000; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogGraceInterval, x => _resource.WatchdogGraceInterval = x*1000, value)) UpdateState(); }
        }

        public Int32 RebootInteval
        {
            // The stored value is in milliseconds and is shown in whole minutes. For example,
            // 90000 ms is shown as 1, and setting 5 stores 300000.
            get { return _resource.WatchdogRebootInterval/60000; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogRebootInterval, x => _resource.WatchdogRebootInterval = x*60000, value)) UpdateState(); }
        }

        public Int32 WatchdogRebootFailureCount
        {
            get { return _resource.WatchdogRebootFailureCount; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogRebootFailureCount, x => _resource.WatchdogRebootFailureCount = x, value)) UpdateState(); }
        }
        
        public Boolean IsWatchdogUsedCommitedBytesRatioThresholdEnabled
        {
            get { return _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled, x => _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled = x, value)) UpdateState(); }
        }

        public Double MaximumAllowedSystemCommittedMemoryUsageRatio
        {
            // The stored value is a fraction and is shown as a percentage. For example, a stored
            // 0.85 is shown as 85, and setting 90 stores 0.9.
            get { return _resource.WatchdogUsedCommitedBytesRatioThreshold*100; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogUsedCommitedBytesRatioThreshold*100, x => _resource.WatchdogUsedCommitedBytesRatioThreshold = x/100, value)) UpdateState(); }
        }

        public Boolean IsWatchdogPoolNonpagedBytesThresholdEnabled
        {
            get { return _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled, x => _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled = x, value)) UpdateState(); }
        }
        
        public Double MaximumAllowedSystemPoolNonPagedMemoryUsage
        {
            // Stored and shown in megabytes with no conversion. Unlike its neighbours, this setter
            // also passes the property expression to SetProperty.
            get { return _resource.WatchdogPoolNonpagedMBytesThreshold; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogPoolNonpagedMBytesThreshold, x => _resource.WatchdogPoolNonpagedMBytesThreshold = x, value, () => MaximumAllowedSystemPoolNonPagedMemoryUsage)) UpdateState(); }
        }

        public Boolean IsWatchdogProcessPrivateBytesRatioThresholdEnabled
        {
            get { return _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled, x => _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled = x, value)) UpdateState(); }
        }

        /// <summary>
        /// Uses the same percentage conversion as the committed-memory ratio: the stored fraction
        /// is multiplied by 100 for display and the entered value is divided by 100 when stored.
        /// </summary>
        public Double MaximumAllowedServerPrivateMemoryUsageRatio
        {
            get { return _resource.WatchdogProcessPrivateBytesRatioThreshold * 100; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogProcessPrivateBytesRatioThreshold * 100, x => _resource.WatchdogProcessPrivateBytesRatioThreshold = x/100, value)) UpdateState(); }
        }

        public Boolean IsWatchdogProcessVirtualBytesThresholdEnabled
        {
            get { return _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled, x => _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled = x, value)) UpdateState(); }
        }

        public Double MaximumAllowedServerVirtualMemoryUsage
        {
            // Stored and shown in megabytes with no conversion.
            get { return _resource.WatchdogProcessVirtualMBytesThreshold; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.WatchdogProcessVirtualMBytesThreshold, x => _resource.WatchdogProcessVirtualMBytesThreshold = x, value)) UpdateState(); }
        }
        
        public Boolean IsWatchdogPeriodicRestartEnabled
        {
            get { return _resource.IsWatchdogPeriodicRestartEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogPeriodicRestartEnabled, x => _resource.IsWatchdogPeriodicRestartEnabled = x, value)) UpdateState(); }
        }
        
        /// <summary>
        /// The interval is kept locally and not in the server object, because its meaning depends
        /// on PeriodicRestartUnit. It reaches the server object only through Save.
        /// </summary>
        private Int32 _periodicRestartInteval;

        /// <summary>
        /// The value counts days or hours depending on PeriodicRestartUnit. Validation only
        /// requires it to be non-negative.
        /// </summary>
        public Int32 PeriodicRestartInteval
        {
            get { return _periodicRestartInteval; }
            [UsedImplicitly]
            set { if (SetProperty(ref _periodicRestartInteval, value, () => PeriodicRestartInteval)) UpdateState(); }
        }

        /// <summary>
        /// Held alongside _periodicRestartInteval. Changing only the unit reinterprets the same
        /// number when Save runs.
        /// </summary>
        private PeriodicRestartUnitKind _periodicRestartUnit;

        public PeriodicRestartUnitKind PeriodicRestartUnit
        {
            get { return _periodicRestartUnit; }
            [UsedImplicitly]
            set { if (SetProperty(ref _periodicRestartUnit, value, () => PeriodicRestartUnit)) UpdateState(); }
        }
        
        public Boolean IsWatchdogTimeIntervalEnabled
        {
            get { return _resource.IsWatchdogTimeIntervalEnabled; }
            [UsedImplicitly]
            set { if (SetProperty(() => _resource.IsWatchdogTimeIntervalEnabled, x => _resource.IsWatchdogTimeIntervalEnabled = x, value)) UpdateState(); }
        }
        
        public DateTime WatchdogMaintenanceRestartFromTime
        {
            // The stored value is an OLE Automation date that is converted to the UI time zone.
            // The setter converts back to server time and keeps only the fractional part, so the
            // date is dropped and only the time of day is stored; for example, 0.75 stands for
            // 18:00.
            get { return (_resource.WatchdogMaintenanceRestartFromTime).FromAODate().FromServerToUiTime(); }
            [UsedImplicitly]
            set { if (SetProperty(() => (_resource.WatchdogMaintenanceRestartFromTime).FromAODate().FromServerToUiTime(), x => _resource.WatchdogMaintenanceRestartFromTime = (x.FromUiToServerTime().ToOADate().GetFractionalPart()), value)) UpdateState(); }
        }

        public DateTime WatchdogMaintenanceRestartToTime
        {
            // Follows the same conversion as the start time, so only the time of day of the chosen
            // value is stored.
            get { return (_resource.WatchdogMaintenanceRestartToTime).FromAODate().FromServerToUiTime(); }
            [UsedImplicitly]
            set { if (SetProperty(() => (_resource.WatchdogMaintenanceRestartToTime).FromAODate().FromServerToUiTime(), x => _resource.WatchdogMaintenanceRestartToTime = (x.FromUiToServerTime().ToOADate().GetFractionalPart()), value)) UpdateState(); }
        }

        /// <summary>
        /// Must be called before any other member is used. It stores the resource, fills the two
        /// local periodic restart fields and registers tracking.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource;
            // A period with no fractional part is shown in days and any other period in hours. For
            // example, 2.0 becomes 2 days, and 0.5 becomes 0.5 × 24 = 12 hours. The cast
            // truncates, so 0.3 becomes 7.2, which is shown as 7 hours. A period of 0 counts as 0
            // days.
            _periodicRestartUnit = _resource.WatchdogPeriodicRestartPeriod % 1 == 0 ? PeriodicRestartUnitKind.Days : PeriodicRestartUnitKind.Hours;
            _periodicRestartInteval = (Int32)(_resource.WatchdogPeriodicRestartPeriod % 1 == 0 ? _resource.WatchdogPeriodicRestartPeriod : (_resource.WatchdogPeriodicRestartPeriod*24));

            // Tracks the backing properties on the server object, because the view model
            // properties above only read and write through them.
            TrackChanges(() => _resource.IsWatchdogEnabled);
            TrackChanges(() => _resource.WatchdogGraceInterval);
            TrackChanges(() => _resource.WatchdogRebootInterval);
            TrackChanges(() => _resource.WatchdogRebootFailureCount);
            TrackChanges(() => _resource.IsWatchdogUsedCommitedBytesRatioThresholdEnabled);
            TrackChanges(() => _resource.WatchdogUsedCommitedBytesRatioThreshold);
            TrackChanges(() => _resource.IsWatchdogPoolNonpagedMemoryThresholdEnabled);
            TrackChanges(() => _resource.WatchdogPoolNonpagedMBytesThreshold);
            TrackChanges(() => _resource.IsWatchdogProcessPrivateBytesRatioThresholdEnabled);
            TrackChanges(() => _resource.WatchdogProcessPrivateBytesRatioThreshold);
            TrackChanges(() => _resource.IsWatchdogProcessVirtualMemoryThresholdEnabled);
            TrackChanges(() => _resource.WatchdogProcessVirtualMBytesThreshold);
            
            TrackChanges(() => _resource.IsWatchdogPeriodicRestartEnabled);
            // The periodic restart interval and unit live in this view model, so they are tracked
            // through its own properties and not through the server object.
            TrackChanges(() => PeriodicRestartInteval);
            TrackChanges(() => PeriodicRestartUnit);
            
            TrackChanges(() => _resource.IsWatchdogTimeIntervalEnabled);
            TrackChanges(() => _resource.WatchdogMaintenanceRestartFromTime);
            TrackChanges(() => _resource.WatchdogMaintenanceRestartToTime);

            // Runs only after the local fields and tracking are set up, so the state reflects the
            // loaded values.
            UpdateState();
        }

        /// <summary>
        /// Writes only the periodic restart period. The other settings were already written into
        /// the loaded server object by the setters.
        /// </summary>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var server = (CentralServer.Server) resource;
            // In Days mode the interval is written unchanged. In Hours mode it is divided by 24.0
            // as a floating-point value, so 12 hours is stored as 0.5. A value of 24 hours is
            // stored as 1.0, which the next Load shows as 1 day.
            server.WatchdogPeriodicRestartPeriod = PeriodicRestartUnit == PeriodicRestartUnitKind.Days ? PeriodicRestartInteval : PeriodicRestartInteval/24.0;
        }

        /// <summary>
        /// The explicit interface implementation forwards to the base IsValid, which reflects the
        /// rules registered in the constructor.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; } 
        }
    }
}
