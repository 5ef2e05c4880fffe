namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
  using CentralServer;

  using Garvanex.Shell.Properties;

  /// <summary>
  /// Viewmodel for shared channel table.
  /// </summary>
  public class SharedChannelsTableItem : VersionableCsObjectTableItem
  {
    /// <summary>
    /// Initialize a new instance of the <see cref="SharedChannelsTableItem"/> class.
    /// </summary>
    /// <param name="sharedChannel">
    /// The shared channel.
    /// </param>
    public SharedChannelsTableItem(SharedChannel sharedChannel)
      : base(sharedChannel, Globals.CurrentSession.GetIdTracker<SharedChannel>())
    {
      this.SharedChannel = sharedChannel;
    }

    /// <summary>
    /// The SharedChannel
    /// </summary>
    public SharedChannel SharedChannel { get; private set; }

    /// <summary>
    /// Gets the StreamType.
    /// </summary>
    public StreamType StreamType
    {
      get
      {
        // UseSubstream maps to Substream; false always means the main stream.
        return this.SharedChannel.UseSubstream ? StreamType.Substream : StreamType.Mainsteam;
      }
    }

    public ImageType ImageType
    {
      get
      {
        // Every shared channel row uses the microphone image, whatever the stream type.
        return ImageType.Microphone;
      }
    }
  }
}
