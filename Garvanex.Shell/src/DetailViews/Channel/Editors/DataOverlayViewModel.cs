/*
 * Holds the editable state of the overlay dialog: the video source, the overlay data and a changed
 * flag. Applying and resetting are delegated to callbacks given in the constructor. The view calls
 * SetIsChanged as edits happen, and ApplyChanges clears the flag only when the apply callback
 * succeeds.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using System;
    using Garvanex.D2D.VideoOverlay;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Helpers.Rendering;

    public class DataOverlayViewModel : ChangeableViewModel, IApplyChanges
    {
        private readonly Func<bool> _applyDelegate;
        private readonly Action _resetToDefaultsDelagate;

        private bool _isChanged;
        private VideoOverlayData _videoOverlayData;

        public DataOverlayViewModel(VideoSource videoSource, Func<bool> applyDelegate, Action resetToDefaultsDelagate)
        {
            this.AllowMaintanAspectRatioChange = true;

            var commandResetToDefaultCommand = new HardCommand(this.ExecuteResetToDefaultCommand);
            this.ResetToDefaultCommand = commandResetToDefaultCommand;
            this.RegisterCommand(commandResetToDefaultCommand);

            // The base class reads the changed state through this delegate, so _isChanged is its
            // only source.
            this.RegisterGetIsChangedDelegate(() => this._isChanged);


            this.VideoSource = videoSource;
            this._applyDelegate = applyDelegate;
            this._resetToDefaultsDelagate = resetToDefaultsDelagate;
        }

        public bool AllowMaintanAspectRatioChange { get; set; }

        public ICommand ResetToDefaultCommand { get; private set; }

        public VideoOverlayData VideoOverlayData
        {
            get
            {
                return this._videoOverlayData;
            }

            set
            {
                this.SetProperty2(ref this._videoOverlayData, value, "VideoOverlayData");
            }
        }

        public VideoSource VideoSource { get; private set; }

        public bool ApplyChanges()
        {
            // If the callback returns false, the changed flag stays set and nothing is reset.
            if (!this._applyDelegate.Invoke())
            {
                return false;
            }

            this._isChanged = false;

            this.ResetChanges();
            this.UpdateState();

            return true;
        }

        /// <summary>
        /// Once the flag is true, this leaves it true: SetIsChanged(true) followed by
        /// SetIsChanged(false) still reports changed. Only ApplyChanges clears it.
        /// </summary>
        public void SetIsChanged(bool value)
        {
            if (this._isChanged)
            {
                return;
            }

            this._isChanged = value;
            this.UpdateState();
        }

        private void ExecuteResetToDefaultCommand()
        {
             this._resetToDefaultsDelagate.Invoke();
        }
    }
}
