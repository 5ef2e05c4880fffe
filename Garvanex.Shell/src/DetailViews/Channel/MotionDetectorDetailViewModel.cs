/*
 * Edits a device channel's motion-detection settings (mode, frame interval, sensitivity,
 * low-resolution stream choice and the detection grid) and writes them back to the channel object
 * on save. Load fills the fields straight from the channel and builds the list of selectable
 * modes, then resets change tracking so those values become the baseline. The grid dialog first
 * makes the user apply pending edits, opens a live video source and hands the grid to a
 * sub-view-model that reports edits through ApplyDelegate. The parent channel view model raises a
 * recording-configuration event, and when the new recording setup alerts on motion the handler can
 * switch motion detection on.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.D2D;
using Garvanex.D2D.ExclusionGrid;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using SharpDX;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class MotionDetectorDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Filled only inside Load; the same instance is exposed through ApplicableModes, so bound
        /// controls keep the reference across reloads.
        /// </summary>
        private readonly BindingList<ILookupEntry> _applicableModes = new BindingList<ILookupEntry>();

        private int _interval;

        private bool _isUseLowResolutionStrem;

        private MotionDetectorModes _mode;

        private ICSObject _resource;

        private int _sensitivity;

        private MotionGrid _motionGrid;

        public MotionDetectorDetailViewModel()
        {
            var showMotionExclusionGridCommand = new HardCommand(ExecuteShowMotionExclusionGridCommand,
                                                                 CanExecuteShowMotionExclusionGridCommand);
            ShowMotionExclusionGridCommand = showMotionExclusionGridCommand;
            RegisterCommand(showMotionExclusionGridCommand);
            // These backing fields feed IsChanged, so the dialog command and Save both react to
            // edits in any of them.
            TrackChanges(() => _mode);
            TrackChanges(() => _interval);
            TrackChanges(() => _sensitivity);
            TrackChanges(() => _isUseLowResolutionStrem);
            TrackChanges(() => _motionGrid);
        }

        private bool CanExecuteShowMotionExclusionGridCommand()
        {
            return true;
        }

        private void ExecuteShowMotionExclusionGridCommand()
        {            
            // The grid dialog works on the saved channel state, so unsaved edits must be applied
            // first; declining, or a failed apply, aborts without opening the dialog.
            if (IsChanged)
            {
                if (DialogUtils.ShowApplyChanges() != DialogResult.Yes) return;

                // Save changes
                if (!ParentViewModel.ApplyChanges()) return;
            }

            // Check renderer
            if(!VideoHostManager.CheckVideoRendererCreation())
            {
                DialogUtils.ShowError(Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage,
                                      Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader,
                                      Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
                return;
            }

            // The source stays open for the whole modal dialog and is disposed only after it
            // closes and the sub-model is unregistered.
            using (var source = new VideoSource())
            {
                string host;
                string port;
                string password;
                Globals.CurrentSession.Connection.GetConnectionInfo(out host, out port, out password);
                // The substream follows the stored flag, so a low-resolution channel previews the
                // same stream it uses for detection.
                var mode = _isUseLowResolutionStrem ? Quanelin.SubstreamMode.Low : Quanelin.SubstreamMode.High;
                var result = source.Connect(host, port, password, _resource.Id, mode);
                // A failed connection only warns; the grid dialog still opens, just without a
                // working video picture.
                if (result != Quanelin.WellKnownErrors.Success)
                {
                    var message = CSException.GetErrorMessage(result);
                    DialogUtils.ShowWarning(message);
                }
                // The grid cells come from the current _motionGrid, while ColumnCount and RowCount
                // are fixed at 32 each.
                RegisterSubModel("MotionExclusionGridViewModel",
                                 new MotionExclusionGridViewModel(source, ApplyDelegate)
                                 {
                                     ColumnCount = 32,
                                     RowCount = 32,
                                     ExclusionGridData = MotionGridHelper.GetData(_motionGrid)
                                 });
                try
                {
                    DialogUtils.ShowDialogView(new MotionExclusionGridView
                    {
                        ViewModel = new MotionExclusionGridDialogViewModel
                            ((MotionExclusionGridViewModel)Submodels["MotionExclusionGridViewModel"])
                    });
                }
                finally
                {
                    // Runs even when the dialog throws, so no stale sub-model stays registered for
                    // the next opening.
                    UnregisterSubModel("MotionExclusionGridViewModel");
                }
            }
        }

        /// <summary>
        /// Called by the grid view model when the user applies: converts the cells back into a
        /// MotionGrid, refreshes state and saves through the parent, returning whether that save
        /// succeeded.
        /// </summary>
        private bool ApplyDelegate(ExclusionGridData data)
        {
            _motionGrid = MotionGridHelper.GetMotionGrid(data);
            UpdateState();

            return ParentViewModel.ApplyChanges();
        }

        public ICommand ShowMotionExclusionGridCommand { get; private set; }

        #region Properties

        /// <summary>
        ///     Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public MotionDetectorModes Mode
        {
            get { return _mode; }
            [UsedImplicitly]
            set
            {
                // Only when SetProperty2 reports an actual change is Interval replaced by the new
                // mode's default minimal frame interval; setting the same mode keeps a user-edited
                // interval.
                if (SetProperty2(ref _mode, value, x => Mode))
                    Interval = _mode.GetDefaultMDMinimalFrameInterval();
            }
        }

        /// <summary>
        ///     Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        public int Interval
        {
            get { return _interval; }
            [UsedImplicitly]
            set { SetProperty2(ref _interval, value, x => Interval); }
        }

        /// <summary>
        ///     Gets or sets the sensitivity.
        /// </summary>
        /// <value>The sensitivity.</value>
        public int Sensitivity
        {
            get { return _sensitivity; }
            [UsedImplicitly]
            set { SetProperty2(ref _sensitivity, value, x => Sensitivity); }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [use low resolution stream].
        /// </summary>
        /// <value><c>true</c> if [use low resolution stream]; otherwise, <c>false</c>.</value>
        public bool IsUseLowResolutionStream
        {
            get { return _isUseLowResolutionStrem; }
            [UsedImplicitly]
            set { SetProperty2(ref _isUseLowResolutionStrem, value, x => IsUseLowResolutionStream); }
        }

        /// <summary>
        ///     Gets the applicable modes.
        /// </summary>
        /// <value>The applicable modes.</value>
        public BindingList<ILookupEntry> ApplicableModes
        {
            get { return _applicableModes; }
        }

        #endregion

        #region IGarvanexObjectViewModel Members

        /// <summary>
        /// Writes the backing fields directly rather than through the setters, so Load raises no
        /// change notifications and the Mode setter's interval reset does not fire.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var motionDetectorChannel = (DeviceChannel)_resource;
            _mode = motionDetectorChannel.MDMode;
            // With the mode Off the stored interval is not read, so _interval keeps whatever value
            // the field already held.
            if (_mode != MotionDetectorModes.Off)
                _interval = motionDetectorChannel.MDMinimalFrameInterval;
            _sensitivity = motionDetectorChannel.MDSensitivity;
            _isUseLowResolutionStrem = motionDetectorChannel.MDUseLowResolutionStream;

            // List-change notifications are held back while the list is rebuilt and resume when
            // the using block ends.
            using (_applicableModes.SuspendListChangedEvents(true))
            {
                _applicableModes.Clear();
                if (Globals.CurrentSession.IsOrganizationMode)
                {
                    foreach (var item in Globals.Lookups.MotionDetectionModeLookup)
                        _applicableModes.Add(item);
                }
                else
                {
                    // A channel with ParentId 0 has no parent device, so a newly constructed
                    // Device is checked instead of a cached one.
                    var parentDevice = (motionDetectorChannel.ParentId != 0) ?
                        Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Device>(motionDetectorChannel.ParentId) : new CentralServer.Device();

                    // OnAndOff is offered only under a parent whose flags include Is8000Encoder;
                    // every other parent gets the lookup without that entry.
                    var modes = (parentDevice.ConfigFlags.HasFlag(DeviceModelCapabilities.Is8000Encoder))
                                    ? Globals.Lookups.MotionDetectionModeLookup
                                    : Globals.Lookups.MotionDetectionModeLookup.Where(x =>
                                                                                      x.Key !=
                                                                                      MotionDetectorModes.OnAndOff);
                    foreach (var item in modes)
                        _applicableModes.Add(item);
                }
            }

            _motionGrid = motionDetectorChannel.GetMotionGrid();
            // Makes the just-loaded values the unchanged baseline before the UI state is
            // refreshed.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // With nothing tracked changed the channel object is left untouched.
            if (!IsChanged) return;

            var motionDetectorChannel = (DeviceChannel)resource;
            motionDetectorChannel.MDMode = _mode;
            motionDetectorChannel.MDMinimalFrameInterval = _interval;
            motionDetectorChannel.MDSensitivity = _sensitivity;
            motionDetectorChannel.MDUseLowResolutionStream = _isUseLowResolutionStrem;
            motionDetectorChannel.SetMotionGrid(_motionGrid);
        }

        #endregion

        /// <summary>
        /// Casts to ChannelViewModel, so this page only works under a channel parent.
        /// </summary>
        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            ((ChannelViewModel)viewModel).RecordingConfigurationChanging += MotionDetectorDetailViewModel_RecordingConfigurationChanging;
        }

        void MotionDetectorDetailViewModel_RecordingConfigurationChanging(object sender, ResourceChangingEventArgs e)
        {
            // Acts only while motion detection is Off on a channel that has a parent device;
            // otherwise the configuration change goes through unasked.
            if ((Mode != MotionDetectorModes.Off) ||
                (((DeviceChannel)this._resource).ParentId == 0)) return;

            // Pass MD to NVR if alert is on
            var alert = false;

            var newConfig = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.RecordingConfig>(e.Resource.Id);

            // A direct profile wins; the schedule branch is used only when no profile is set.
            if (newConfig.RecordingProfileId != 0)
            {
                var profile = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.RecordingProfile>(newConfig.RecordingProfileId);
                alert = profile.AlertOnMotion;
            }
            else
            if (newConfig.ScheduleId != 0)
            {
                var schedule = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.RecordingSchedule>(newConfig.ScheduleId);
                var request = new ObjectRequestEx { Resources = { schedule }, ObjectTypes = { CSObjectTypes.RecordingScheduleItem } };
                var response = Globals.CurrentSession.DataManager.GetObjects(request);

                // Requested for outdated data so first need to refresh it
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.RecordingProfile, CSObjectTypes.Server });

                var items = response.GetCsObjects<RecordingScheduleItem>();
                // Check Recording Profile for every item in the Schedule
                foreach (var item in items)
                {
                    var profile = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.RecordingProfile>(item.RecordingProfileResourceId);
                    alert = profile.AlertOnMotion;
                    // Stops at the first schedule item whose profile alerts on motion; one is
                    // enough to ask the user.
                    if (alert) break;
                }
            }

            if (!alert) return;

            var result = DialogUtils.ShowMessageBox(
                caption: Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Caption,
                header: Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Header,
                text: Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Text);

            // Cancel vetoes the recording-configuration change through the event args; any answer
            // other than Yes or Cancel keeps the change and leaves motion detection off.
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (result != DialogResult.Yes) return;

            // Setting flag does not guarantee applying new value (it needs to be changed)
            var nvr = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Device>(((DeviceChannel)this._resource).ParentId);
            // Going through the Mode setter marks the page changed and resets Interval to the new
            // mode's default, so the new mode is saved with everything else.
            if (nvr != null)
                Mode = nvr.ConfigFlags.HasFlag(DeviceModelCapabilities.Is8000Encoder)
                           ? MotionDetectorModes.OnAndOff
                           : MotionDetectorModes.LostMotion;
        }

        #region properties

        public ChannelViewModel ChannelViewModel
        {
            get { return (ChannelViewModel)ParentViewModel; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reports the base validation result for the page interface.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid => base.IsValid;

        #endregion

        #region Nested type: MotionGridHelper

        /// <summary>
        /// Converts between the stored MotionGrid (a row-major bool array where true marks an
        /// active cell) and the editor's cell list, where the flag is inverted as IsExcluded.
        /// </summary>
        static class MotionGridHelper
        {
            public static ExclusionGridData GetData(MotionGrid motionGrid)
            {
                var result = new ExclusionGridData { GridSize = new Size2(motionGrid.Width, motionGrid.Height) };
                for (var y = 0; y < motionGrid.Height; y++)
                    for (var x = 0; x < motionGrid.Width; x++)
                        result.Items.Add(new GridCell(new Rectangle(x, y, 1, 1), result) { IsExcluded = !motionGrid.DataArray[y*motionGrid.Width + x] });
                return result;
            }

            public static MotionGrid GetMotionGrid(ExclusionGridData data)
            {
                // Cells that are absent from Items keep the array's default false, so they come
                // back as excluded.
                var array = new bool[data.Height * data.Width];
                foreach (var item in data.Items.OfType<GridCell>())
                {
                    array[item.Cell.Y * data.Width + item.Cell.X] = !item.IsExcluded;
                }
                return new MotionGrid {Height = data.Height, Width = data.Width, DataArray = array};
            }
        }

        #endregion
    }
}
