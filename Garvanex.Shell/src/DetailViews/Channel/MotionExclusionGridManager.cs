/*
 * Adds an exclusion-grid overlay to the hosted video. Each time the base class creates a renderer,
 * this class builds grid resources, a grid renderer and a handler that joins them to the
 * controller.
 */
using System.Windows.Forms;
using Garvanex.D2D.ExclusionGrid;
using Garvanex.Shell.Helpers.Rendering;
using ViewPortRendering;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class MotionExclusionGridManager : VideoHostManager
    {
        private readonly ExclusionGridController _controller;

        public MotionExclusionGridManager( Control control, VideoSource videoSource, ExclusionGridController controller  ) :
            base( control, videoSource )
        {
            this._controller = controller;
        }

        protected override void OnRendererCreated( ManagedViewPortRender render, Quanelin.Channel channel )
        {
            var resources = new ExclusionGridResources();
            // Items in DisposableCollection are disposed by the base SetChannel before it builds
            // the next renderer, so these resources last only as long as the current renderer.
            DisposableCollection.Add( resources );

            var renderer = new ExclusionGridRenderer()
            {
                //Clear the buffer if we are using a custom render
                AutoClear = channel == null
            };

            // The handler connects the viewport render, grid renderer, resources and shared
            // controller. It goes into the same collection, so it is released with them.
            var renderHandler = new ManagedViewPortRenderHandler( render, renderer, resources, _controller );
            DisposableCollection.Add( renderHandler );
        }
    }
}
