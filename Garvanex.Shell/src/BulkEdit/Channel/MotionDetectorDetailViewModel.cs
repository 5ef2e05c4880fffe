/*
 * Shows and edits the motion detector settings for a bulk edit of channels. It reads the current
 * values from the parent channel view model's BulkData and writes edits back to its SaveBulkData.
 * The constructor creates four BaseProperty values, registers each as a sub model and tracks each
 * Value. Load rebuilds the update mode choices from the device capabilities, resets every property
 * to its loaded value and then resets change state, so Save writes only the settings whose
 * IsChanged is set. Load and Save both return at once while the page's NavBarItem is hidden.
 */
namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    using System.Collections.Generic;

    using DevExpress.Utils;

    using Garvanex.Data.Localization;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Extensions;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Views;

    [View(typeof(MotionDetector))]
    public class MotionDetectorDetailViewModel : PageViewModel
    {
        #region Fields

        /// <summary>
        /// Backing list for UpdateModes. It is readonly, so Load clears and refills this one
        /// instance, and bindings to UpdateModes keep seeing the same object.
        /// </summary>
        private readonly List<ILookupEntry<MotionDetectorUpdateMode>> _updateModes = new List<ILookupEntry<MotionDetectorUpdateMode>>();

        /// <summary>
        /// Source of the data read in Load (BulkData) and target of the values written in Save
        /// (SaveBulkData).
        /// </summary>
        private readonly ChannelViewModel _parent;

        #endregion

        public MotionDetectorDetailViewModel(ChannelViewModel parent)
        {
            _parent = parent;

            // Each property is built as a generic BaseProperty<T> but exposed as a plain
            // BaseProperty, so Save casts each Value back to the nullable form of the same T.
            UpdateMode = new BaseProperty<MotionDetectorUpdateMode>();
            RegisterSubModel(() => UpdateMode);
            MDMinimalFrameInterval = new BaseProperty<int>();
            RegisterSubModel(() => MDMinimalFrameInterval);
            MDSensitivity = new BaseProperty<int>();
            RegisterSubModel(() => MDSensitivity);
            MDUseLowResolutionStream = new BaseProperty<bool>();
            RegisterSubModel(() => MDUseLowResolutionStream);

            this.TrackChanges(() => UpdateMode.Value);
            this.TrackChanges(() => MDMinimalFrameInterval.Value);
            this.TrackChanges(() => MDSensitivity.Value);
            this.TrackChanges(() => MDUseLowResolutionStream.Value);
        }

        #region Public Properties
        public BaseProperty UpdateMode
        {
            get;
            private set;
        }

        public BaseProperty MDMinimalFrameInterval
        {
            get;
            private set;
        }

        public BaseProperty MDSensitivity
        {
            get;
            private set;
        }

        public BaseProperty MDUseLowResolutionStream
        {
            get;
            private set;
        }

        public IList<ILookupEntry<MotionDetectorUpdateMode>> UpdateModes
        {
            get
            {
                return _updateModes;
            }
        }
        #endregion

        #region Public Methods and Operators

        public override void Load()
        {
            // When the page is hidden, the lookup list and the property values are left as they
            // were.
            if (!NavBarItem.IsVisible)
            {
                return;
            }

            var data = _parent.BulkData;
            // Clearing first keeps repeated Load calls from adding duplicate entries. Disabled is
            // always the first choice.
            _updateModes.Clear();
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.Disabled, Utils.GetDisplayName(MotionDetectorUpdateMode.Disabled)));
            // Hardware choices appear only when Capabilities has the HardwareMotionDetector flag.
            // If SameCapabilities has it too, the single Hardware entry is added; otherwise the
            // two HardwareOrSoftware modes are added. Example: the flag in Capabilities but not in
            // SameCapabilities gives five entries (Disabled, two HardwareOrSoftware, two
            // Software), the flag in both gives four, and no flag gives three.
            if (data.Capabilities.HasAnyFlag(CentralServer.DeviceModelCapabilities.HardwareMotionDetector))
            {
                if (data.SameCapabilities.HasAnyFlag(CentralServer.DeviceModelCapabilities.HardwareMotionDetector))
                {
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.Hardware, Utils.GetDisplayName(MotionDetectorUpdateMode.Hardware)));
                }
                else 
                {
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance, Utils.GetDisplayName(MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance)));
                    _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy, Utils.GetDisplayName(MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy)));
                }
            }

            // Both software modes are added in every case, after any hardware entries.
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.SoftwareHighPerformance, Utils.GetDisplayName(MotionDetectorUpdateMode.SoftwareHighPerformance)));
            _updateModes.Add(new LookupEntry<MotionDetectorUpdateMode>(MotionDetectorUpdateMode.SoftwareHighAccuracy, Utils.GetDisplayName(MotionDetectorUpdateMode.SoftwareHighAccuracy)));

            // A null MDMode, or a mode that matches none of the cases below, resets UpdateMode to
            // null instead of selecting an entry.
            if (data.MDMode != null)
            {
                switch (data.MDMode.Value)
                {
                    case CentralServer.MotionDetectorModes.None:
                        UpdateMode.Reset(MotionDetectorUpdateMode.Disabled);
                        break;

                    case CentralServer.MotionDetectorModes.Hardware:
                        UpdateMode.Reset(MotionDetectorUpdateMode.Hardware);
                        break;

                    case CentralServer.MotionDetectorModes.SoftwareHighAccuracy:
                        UpdateMode.Reset(MotionDetectorUpdateMode.SoftwareHighAccuracy);
                        break;

                    case CentralServer.MotionDetectorModes.SoftwareHighPerformance:
                        UpdateMode.Reset(MotionDetectorUpdateMode.SoftwareHighPerformance);
                        break;

                    default:
                        UpdateMode.Reset(null);
                        break;
                }
            }
            else
            {
                UpdateMode.Reset(null);
            }
            MDMinimalFrameInterval.Reset(data.MDMinimalFrameInterval);
            MDSensitivity.Reset(data.MDSensitivity);
            MDUseLowResolutionStream.Reset(data.MDUseLowResolutionStream);
            // ResetChanges runs only after every Reset call, so change tracking starts from the
            // freshly loaded values. UpdateState runs last.
            ResetChanges();
            UpdateState();
        }

        public override void Save()
        {
            if (!NavBarItem.IsVisible)
            {
                return;
            }

            // Each setting is copied only if it changed, and any other SaveBulkData fields are
            // left untouched. The nullable casts let a null UpdateMode be written as null.
            if (UpdateMode.IsChanged)
            {
                _parent.SaveBulkData.MDModeUpdate = (MotionDetectorUpdateMode?)UpdateMode.Value;
            }
            if (MDMinimalFrameInterval.IsChanged)
            {
                _parent.SaveBulkData.MDMinimalFrameInterval = (int?)MDMinimalFrameInterval.Value;
            }
            if (MDSensitivity.IsChanged)
            {
                _parent.SaveBulkData.MDSensitivity = (int?)MDSensitivity.Value;
            }
            if (MDUseLowResolutionStream.IsChanged)
            {
                _parent.SaveBulkData.MDUseLowResolutionStream = (bool?)MDUseLowResolutionStream.Value;
            }
        }
        #endregion
    }
}
