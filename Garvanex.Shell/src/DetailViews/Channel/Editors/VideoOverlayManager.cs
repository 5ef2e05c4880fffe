/*
 * Extends the video host manager so that each created renderer draws the controller's overlay. It
 * attaches resources and a render handler that are held in the base's disposable collection.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using System.Windows.Forms;
    using Garvanex.D2D.VideoOverlay;
    using Garvanex.Shell.Helpers.Rendering;

    public class VideoOverlayManager : VideoHostManager
    {
        private readonly VideoOverlayController _controller;

        public VideoOverlayManager(Control control, VideoSource videoSource, VideoOverlayController controller)
            : base(control, videoSource)
        {
            this._controller = controller;
        }

        protected override void OnRendererCreated(ViewPortRendering.ManagedViewPortRender render, Quanelin.Channel channel)
        {
            var resources = new VideoOverlayResources();
            this.DisposableCollection.Add(resources);

            // AutoClear is on only when there is no channel to render.
            var renderer = new VideoOverlayRenderer { AutoClear = channel == null };

            // The handler connects the viewport render, the overlay renderer, its resources and
            // the shared controller, and it is stored for disposal with the manager.
            var renderHandler = new ManagedViewPortRenderHandler(render, renderer, resources, this._controller);
            this.DisposableCollection.Add(renderHandler);
        }
    }
}
