/*
 * Edits a device channel's data source, data ID and POS overlay placement. Load and Save move
 * DataSourceId and DataId between the channel and this page, while the overlay command opens a
 * video dialog on a live stream of the channel. The dialog edits a single GarvanexPosOutput item
 * converted from the channel's PosOverlayConfig. Its apply callback converts the item back, stores
 * it on the loaded channel and asks the parent page to apply, and Save later copies that stored
 * config onto the channel being saved. The overlay view model exists only while the dialog is
 * open.
 */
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
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using SharpDX;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class DataSourceConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
    {
        private DataOverlayViewModel _dataOverlayViewModel;
        private DeviceChannel _resource;

        [TrackChanges] private string _title;

        [TrackChanges] private string _dataId;

        public DataSourceConfigurationViewModel()
        {
            DataSourceId = new ResourceIdImageTextProperty();
            this.RegisterSubModel(() => DataSourceId);

            var selectDataSourceCommandImpl = new HardCommand(ExecuteSelectDataSourceCommand,
                CanExecuteSelectDataSourceCommand);
            SelectDataSourceCommand = selectDataSourceCommandImpl;

            this.RegisterCommand(selectDataSourceCommandImpl);

            var configureCommandImpl = new HardCommand(ExecuteShowMotionExclusionGridCommand,
                CanExecuteShowMotionExclusionGridCommand);
            ShowMotionExclusionGridCommand = configureCommandImpl;

            this.RegisterCommand(configureCommandImpl);
        }

        [TrackChanges(TrackChangesDetectionOptions.ExcludeNotNonNull)]
        public DataOverlayViewModel DataOverlayViewModel
        {
            get { return _dataOverlayViewModel; }
            set { this.SetSubmodel(ref _dataOverlayViewModel, value); }
        }

        public ICommand ShowMotionExclusionGridCommand { get; private set; }

        public ICommand SelectDataSourceCommand { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.ExcludeNotNonNull)]
        public ImageTextProperty DataSourceId { get; private set; }

        public string DataId
        {
            get { return _dataId; }
            set { SetProperty(ref _dataId, value); }
        }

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

            DataSourceId.Value = _resource.DataSourceId;
            // The field is written directly, bypassing SetProperty, so the loaded value raises no
            // property change before ResetChanges takes the baseline.
            _dataId = _resource.DataId;

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel) resource;

            channel.DataSourceId = DataSourceId.Value as int? ?? 0;
            channel.DataId = _dataId;
            // Copies the overlay config held on the loaded channel, which ApplyDelegate updates,
            // so edits made in the overlay dialog reach the saved object.
            channel.SetPosOverlayConfig(_resource.GetPosOverlayConfig());
        }

        #endregion

        private bool CanExecuteShowMotionExclusionGridCommand()
        {
            return true;
        }

        private void ExecuteShowMotionExclusionGridCommand()
        {
            // Unsaved page edits must be applied first, so the dialog works from the stored
            // channel state; declining or a failed apply leaves the dialog closed.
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

            // Connects to this channel's stream with the current session's host and credentials
            // and no substream; a nonzero result is shown as a warning.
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
                // The overlay starts from the config already stored on the loaded channel. The
                // reset lambda captures the view so a reset can restore the selection in it.
                DataOverlayViewModel = new DataOverlayViewModel(district, ApplyDelegate,
                    () => ResetToDefaultsDelegate(view))
                {
                    VideoOverlayData = GetVideoOverlayData(_resource.GetPosOverlayConfig())
                };
                view.ViewModel = new DataOverlayDialogViewModel(DataOverlayViewModel)
                {
                    Caption = Resources.DataOverlayDialogViewModel_Caption,
                    IconBitmap = Images.icon_16_data_source
                };
                try
                {
                    DialogUtils.ShowDialogView(view);
                }
                finally
                {
                    // Cleared inside the using block, so the submodel is dropped before the video
                    // source it holds is disposed.
                    DataOverlayViewModel = null;
                }
            }
        }

        /// <summary>
        /// Puts the first POS output item back to the position, size, line count and timeout of a
        /// new PosOverlayConfig, then reselects it in the view; without such an item nothing
        /// changes.
        /// </summary>
        private void ResetToDefaultsDelegate(DataOverlayView view)
        {
            var item = DataOverlayViewModel.VideoOverlayData.Items.OfType<GarvanexPosOutput>().FirstOrDefault();
            if (item == null)
                return;

            var config = new PosOverlayConfig();

            item.Rectangle = new Rect(0, 0, 0, 0);
            item.RelativeLocation = new Vector2((float) config.Rect.X, (float) config.Rect.Y);
            item.RelativeSize = new Size2F((float) config.Rect.Width, (float) config.Rect.Height);
            item.LineCount = config.LineCount;
            item.LineTimeout = config.LineTimeout;
            view.Controller.EnsureSelection();
        }

        /// <summary>
        /// Called from the dialog to apply. The item's placement is written to the loaded channel
        /// and state is refreshed. The result is the parent's apply result, or false when there is
        /// no parent page.
        /// </summary>
        private bool ApplyDelegate()
        {
            // update the channel's POS overlay config from data overlay view
            var config = GetPosOverlayConfig(DataOverlayViewModel.VideoOverlayData);

            _resource.SetPosOverlayConfig(config);

            UpdateState();

            return ParentViewModel != null && ParentViewModel.ApplyChanges();
        }

        private bool CanExecuteSelectDataSourceCommand()
        {
            return true;
        }

        private void ExecuteSelectDataSourceCommand()
        {
            // A null Value starts the picker at Id 0, and only a confirmed selection replaces the
            // ID.
            IResource id = new Resource {Id = (int) (DataSourceId.Value ?? 0)};
            if (Common.Utils.SelectDataSource(ref id, true))
                DataSourceId.Value = id.Id;
        }

        /// <summary>
        /// Wraps the config in a scene holding one POS output item. Rect X and Y become the
        /// relative location, and Width and Height the relative size, narrowed from double to
        /// float. For example, Rect (0.1, 0.8, 0.5, 0.2) gives location (0.1, 0.8) and size (0.5,
        /// 0.2).
        /// </summary>
        private VideoOverlayData GetVideoOverlayData(PosOverlayConfig config)
        {
            var data = new VideoOverlayData();

            var item = new GarvanexPosOutput
            {
                SceneData = data,
                RelativeLocation = new Vector2((float) config.Rect.X, (float) config.Rect.Y),
                RelativeSize = new Size2F((float) config.Rect.Width, (float) config.Rect.Height),
                LineCount = config.LineCount,
                LineTimeout = config.LineTimeout
            };
            data.Items.Add(item);

            return data;
        }

        /// <summary>
        /// Inverse of GetVideoOverlayData, reading the first POS output item; returns null when the
        /// scene holds none.
        /// </summary>
        private PosOverlayConfig GetPosOverlayConfig(VideoOverlayData data)
        {
            var item = data.Items.OfType<GarvanexPosOutput>().FirstOrDefault();
            if (item == null)
                return null;

            var config = new PosOverlayConfig
            {
                Rect = new Rect(
                    new Point(item.RelativeLocation.X, item.RelativeLocation.Y),
                    new Size(item.RelativeSize.Width, item.RelativeSize.Height)),
                LineCount = item.LineCount,
                LineTimeout = item.LineTimeout
            };

            return config;
        }
    }
}
