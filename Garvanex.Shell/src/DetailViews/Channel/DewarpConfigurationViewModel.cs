/*
 * Edits a device channel's dewarp settings: dewarp type, lens type, mount type and the fisheye
 * circle position. The bound properties read and write straight through to a DewarpConfig object,
 * which Load replaces with the channel's own config and Save writes back whole. Load also refills
 * the lens lookup list from the session's data manager. The configuration command opens a video
 * dialog on the channel's stream with a single GarvanexFisheye item. Its apply callback copies the
 * circle and mount type into the same DewarpConfig and asks the parent page to apply.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CentralServer;
using CentralServerClient;
using Quanelin;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using SharpDX;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class DewarpConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
    {
        /// <summary>
        /// Lookup entries of fisheye lenses, rebuilt on each Load.
        /// </summary>
        public readonly BindingList<ILookupEntry> PanamorphLensList = new BindingList<ILookupEntry>();

        private DataOverlayViewModel _dataOverlayViewModel;
        private DewarpConfig _dewarpConfig;
        private DeviceChannel _resource;

        [TrackChanges] private string _title;

        public DewarpConfigurationViewModel()
        {
            // A default config lets the forwarding properties work before Load supplies the
            // channel's config.
            _dewarpConfig = new DewarpConfig();

            var configureCommandImpl = new HardCommand(ExecuteShowFisheyeConfigurationCommand,
                CanExecuteShowFisheyeConfigurationCommand);
            ShowFisheyeConfigurationCommand = configureCommandImpl;

            this.RegisterCommand(configureCommandImpl);
        }

        [TrackChanges(TrackChangesDetectionOptions.ExcludeNotNonNull)]
        public DataOverlayViewModel DataOverlayViewModel
        {
            get { return _dataOverlayViewModel; }
            set { this.SetSubmodel(ref _dataOverlayViewModel, value); }
        }

        [TrackChanges]
        public DewarpTypes DewarpType
        {
            get { return _dewarpConfig.Type; }
            // The getter and setter delegates make SetProperty compare and store inside
            // _dewarpConfig, since the value has no backing field here.
            set { SetProperty(() => _dewarpConfig.Type, x => _dewarpConfig.Type = x, value); }
        }

        [TrackChanges]
        public int LensType
        {
            get { return _dewarpConfig.LensType; }
            set { SetProperty(() => _dewarpConfig.LensType, x => _dewarpConfig.LensType = x, value); }
        }

        [TrackChanges]
        public MountTypes MountType
        {
            get { return _dewarpConfig.MountType; }
            set { SetProperty(() => _dewarpConfig.MountType, x => _dewarpConfig.MountType = x, value); }
        }

        public ICommand ShowFisheyeConfigurationCommand { get; private set; }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get { return base.IsValid; }
        }

        #region ICSObjectPageViewModel Members

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (DeviceChannel) resource;

            // Replacing the object retargets all three forwarding properties, so it must happen
            // before ResetChanges takes the baseline.
            _dewarpConfig = _resource.GetDewarpConfig();

            var panamorphLensList = Globals.CurrentSession.DataManager.Do(x => x.GetLensList(DewarpTypes.FishEye));

            // Clear and Add run under suspended list-changed events, and clearing first keeps
            // repeated loads from duplicating entries.
            using (PanamorphLensList.SuspendListChangedEvents())
            {
                PanamorphLensList.Clear();
                foreach (var item in panamorphLensList)
                {
                    PanamorphLensList.Add(new LookupEntry<int>(item.Id, item.Title));
                }
            }

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (DeviceChannel) resource;

            device.SetDewarpConfig(_dewarpConfig);
        }

        #endregion

        private bool ApplyDelegate()
        {
            // update _dewarpConfig config from data overlay view
            UpdateDewarpConfigConfig(DataOverlayViewModel.VideoOverlayData, _dewarpConfig);

            UpdateState();

            return ParentViewModel != null && ParentViewModel.ApplyChanges();
        }

        private bool CanExecuteShowFisheyeConfigurationCommand()
        {
            return true;
        }

        private void ExecuteShowFisheyeConfigurationCommand()
        {
            // Pending page edits must be applied before the dialog opens; declining or a failed
            // apply cancels it.
            if (IsChanged)
            {
                var dialogResult = DialogUtils.ShowApplyChanges();
                if (dialogResult != DialogResult.Yes)
                    return;

                if (!ParentViewModel.ApplyChanges())
                    return;
            }

            if (!VideoHostManager.CheckVideoRendererCreation())
            {
                DialogUtils.ShowError(
                    Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage,
                    Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader,
                    Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
                return;
            }

            using (var district = new VideoSource())
            {
                string host, userName, password;
                Globals.CurrentSession.Connection.GetConnectionInfo(out host, out userName, out password);
                var result = district.Connect(host, userName, password, _resource.Id, SubstreamMode.None);
                if (result != 0)
                {
                    var errorMessage = CSException.GetErrorMessage(result);
                    DialogUtils.ShowWarning(errorMessage);
                }

                var view = new DataOverlayView();
                // The circle comes from the channel's stored config, while the mount type comes
                // from the page's current value. AllowMaintanAspectRatioChange is turned off for
                // this overlay.
                DataOverlayViewModel = new DataOverlayViewModel(district, ApplyDelegate,
                    () => ResetToDefaultsDelegate(view))
                {
                    VideoOverlayData = GetVideoOverlayData(_resource.GetDewarpConfig()),
                    AllowMaintanAspectRatioChange = false
                };
                view.ViewModel = new DataOverlayDialogViewModel(DataOverlayViewModel)
                {
                    Caption = Resources.FisheyeConfigurationDialogViewModel_Caption,
                    IconBitmap = Images.icon_16_dewarp
                };
                try
                {
                    DialogUtils.ShowDialogView(view);
                }
                finally
                {
                    // Cleared before the using block disposes the video source the submodel refers
                    // to.
                    DataOverlayViewModel = null;
                }
            }
        }

        /// <summary>
        /// Builds a scene with one fisheye item. Position X and Y become the relative center and
        /// Width the relative diameter; Height is not read. For example, Position (0.5, 0.5, 0.9,
        /// 0.9) gives center (0.5, 0.5) and diameter 0.9.
        /// </summary>
        private VideoOverlayData GetVideoOverlayData(DewarpConfig config)
        {
            var data = new VideoOverlayData();

            var item = new GarvanexFisheye
            {
                SceneData = data,
                RelativeDiameter = (float) config.Position.Width,
                RelativeCenter = new Vector2((float) config.Position.X, (float) config.Position.Y),
                MountType = MountType
            };
            data.Items.Add(item);

            return data;
        }

        /// <summary>
        /// Moves the first fisheye item back to the center and diameter of a new DewarpConfig and
        /// reselects it; without such an item nothing happens.
        /// </summary>
        private void ResetToDefaultsDelegate(DataOverlayView view)
        {
            var item = DataOverlayViewModel.VideoOverlayData.Items.OfType<GarvanexFisheye>().FirstOrDefault();
            if (item == null)
                return;

            var config = new DewarpConfig();

            item.Initialize(new Vector2((float) config.Position.X, (float) config.Position.Y),
                (float) config.Position.Width);
            view.Controller.EnsureSelection();
        }

        /// <summary>
        /// Inverse of GetVideoOverlayData: the center goes into Position's X and Y and the diameter
        /// into both Width and Height. For example, center (0.4, 0.5) with diameter 0.8 gives Rect
        /// (0.4, 0.5, 0.8, 0.8). Without a fisheye item the config is left unchanged.
        /// </summary>
        private void UpdateDewarpConfigConfig(VideoOverlayData data, DewarpConfig config)
        {
            var item = data.Items.OfType<GarvanexFisheye>().FirstOrDefault();
            if (item == null)
                return;

            config.Position = new Rect(
                new Point(item.RelativeCenter.X, item.RelativeCenter.Y),
                new Size(item.RelativeDiameter, item.RelativeDiameter));
            config.MountType = item.MountType;
        }
    }
}
