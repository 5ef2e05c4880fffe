/*
 * A row item for a device's channel grid that wraps one DeviceChannel and exposes its index,
 * title, image type and id. Setting the channel or the title calls OnPropertyChanged with an empty
 * name.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class DeviceChannelsListItem : PropertyChangedNotifier
    {
        private DeviceChannel _channel;
        private string _title;

        public ImageType ImageType
        {
            get { return _channel.GetImageType(); }
        }

        public int Index { get; set; }

        public string Title
        {
            get
            {
                if (_channel == null)
                {
                    return Resources.DeviceChannelsListItem_DefaultTitle;
                }

                // A new channel shows the separately set _title, and a saved one shows its own
                // Title. Without any channel a default text appears.
                return _channel.IsNew() ? _title : _channel.Title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("");
            }
        }

        public int Id
        {
            // Without a channel the id reads as 0.
            get { return _channel == null ? 0 : _channel.Id; }
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public DeviceChannel DeviceChannel
        {
            get { return _channel; }
            set
            {
                _channel = value;
                OnPropertyChanged("");
            }
        }
    }
}
