using System;
using System.Drawing;
using System.Windows.Forms;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.BetterWfHost
{
    /// <summary>
    /// A WinForms control hosting a Direct2D scene: it makes the scene's controller, renderer and resources with a
    /// factory, passes its input and size to the controller and draws when the controller asks. Where no Direct2D
    /// render target can be made (no Direct2D device), the scene is edited all the same and drawn with GDI+ where its
    /// renderer can (the grid editors' cells), else not at all.
    /// </summary>
    public class WfHost : Control
    {
        private RenderTarget _renderTarget;

        public WfHost()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            TabStop = true;
        }

        public IController Controller { get; private set; }

        public ISceneRenderer Renderer { get; private set; }

        public ISceneResources Resources { get; private set; }

        public RenderTarget RenderTarget
        {
            get { return _renderTarget; }
        }

        public event EventHandler<InitializingResourcesEventArgs> InitializingResources;

        /// <summary>Makes the scene's parts with <paramref name="factory"/>.</summary>
        public void Initiaize(ISceneFactory factory)
        {
            Controller = factory.CreateController(new WfUiEventSource(this));
            Renderer = factory.CreateRenderer();
            Resources = factory.CreateResources();
            Controller.Updated += (s, e) => Invalidate();
            UpdateClientRect();
        }

        /// <summary>(Re)makes the resources for the render target and lets the owner load its bitmaps (with no render target, only releases them).</summary>
        public void InitializeResources()
        {
            if (Resources == null)
            {
                return;
            }
            Resources.Release();
            if (_renderTarget == null)
            {
                // Without a render target nothing is drawn, and there is nothing to load the owner's bitmaps into.
                return;
            }
            Resources.Initialize(_renderTarget, null);
            var handler = InitializingResources;
            if (handler != null)
            {
                handler(this, new InitializingResourcesEventArgs(Resources, _renderTarget));
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateClientRect();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controller == null || Renderer == null)
            {
                return;
            }
            var buffer = Controller.GetBuffer();
            var scene = buffer == null ? null : buffer.Compute(new TimeSpan(DateTime.Now.Ticks));
            if (scene != null && _renderTarget != null)
            {
                Renderer.RenderPart(_renderTarget, Resources, scene, Controller.ClientRect);
            }
            else if (scene != null)
            {
                Renderer.Paint(e.Graphics, scene);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Resources != null)
            {
                Resources.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UpdateClientRect()
        {
            if (Controller != null)
            {
                var size = ClientSize;
                Controller.ClientRect = new System.Windows.Rect(0, 0, Math.Max(0, size.Width), Math.Max(0, size.Height));
            }
        }
    }
}
