/*
 * Edits a device channel's external audio source ID as a page in a detail view. Load copies the
 * channel's AudioSourceId into a tracked sub-property and resets change tracking. The select
 * command lets the user pick a new source through a shared selection dialog. Save writes the
 * chosen ID back onto the channel passed in.
 */
using System.Windows.Forms;
using CentralServer;
using CentralServerClient;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class AudioConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
    {
        private DeviceChannel _resource;

        [TrackChanges] private string _title;

        public AudioConfigurationViewModel()
        {
            ExteranlAudioSourceChannelId = new ResourceIdImageTextProperty();
            this.RegisterSubModel(() => ExteranlAudioSourceChannelId);

            var selectAudioSourceCommandImpl = new HardCommand(ExecuteOpenChannelPropertiesCommand,
                CanExecuteOpenChannelPropertiesCommand);
            SelectExternalAudioSourceCommand = selectAudioSourceCommandImpl;

            this.RegisterCommand(selectAudioSourceCommandImpl);

            // Tracks the nested Value rather than the property object, so picking a different
            // source marks the page as changed.
            TrackChanges(() => ExteranlAudioSourceChannelId.Value);
        }

        public ImageTextProperty ExteranlAudioSourceChannelId { get; private set; }

        public ICommand SelectExternalAudioSourceCommand { get; private set; }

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

            ExteranlAudioSourceChannelId.Value = _resource.AudioSourceId;

            // Reset runs after the assignment, so the loaded ID becomes the unchanged baseline
            // instead of counting as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (DeviceChannel) resource;

            // Only a boxed int survives the as-cast; null or any other type stores 0. For example,
            // Value 12 saves 12 and null saves 0.
            device.AudioSourceId = ExteranlAudioSourceChannelId.Value as int? ?? 0;
        }

        #endregion

        public bool CanExecuteOpenChannelPropertiesCommand()
        {
            return true;
        }

        public void ExecuteOpenChannelPropertiesCommand()
        {
            // A null Value starts the picker at Id 0, and the ID is written back only when the
            // selection call returns true.
            IResource audioSourceIdResource = new Resource
            {
                Id = (int) (ExteranlAudioSourceChannelId.Value ?? 0)
            };
            if (Common.Utils.SelectChannelAudioSource(ref audioSourceIdResource, _resource))
                ExteranlAudioSourceChannelId.Value = audioSourceIdResource.Id;
        }
    }
}
