/*
 * Hosts one video viewport in a WinForms control. SetChannel runs from Initialize and on every
 * Created event of the video source. It frees everything built before, then binds a window render
 * to the control handle and creates a channel or custom viewport source. It registers each
 * disposable, lets subclasses attach through OnRendererCreated, and sizes the render to the
 * control. Resize events are batched through a timer, and Dispose unhooks resizing and frees the
 * collection.
 */
#region Using Directives

using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.D2D;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using DevExpress.XtraEditors;

#endregion

namespace Garvanex.Shell.Helpers.Rendering
{
    public class VideoHostManager : IDisposable
    {
        private readonly Control _control;
        private readonly Timer _resizeTimer;
        protected readonly DisposableCollection DisposableCollection = new DisposableCollection();
        private readonly VideoSource _videoSource;
        /// <summary>
        /// Read only once, when the constructor creates the timer, so changing it later leaves the
        /// timer's 50 ms interval as it was.
        /// </summary>
        public int ResizeInterval = 50;

        private ViewPortRendering.ManagedViewPortRender _renderer;
        private Quanelin.ResourceManager _resourceManager;
        private ViewPortRendering.ViewPortSourceFactory _viewPortSourceFactory;
        private VideoClient.ViewPortSources _viewPortSources;
        private VideoClient.ViewPortWindowRender _viewPortWindowRender;
        private ViewPortRendering.ViewPortSource _viewPortSource;

        private readonly Quanelin.IManagedViewPortNotificationHandler _managedViewPortNotificationHandler;

        /// <summary>
        /// Kept apart from the viewport source so the setting can be reapplied to each new source
        /// at 545.
        /// </summary>
        private bool _maintainAspectRatio = false;

        public VideoHostManager( Control control, VideoSource source )
        {
            _control = control;
            _managedViewPortNotificationHandler = new ManagedViewPortNotificationHandler();

            _resizeTimer = new Timer { Interval = ResizeInterval };
            _resizeTimer.Tick += ResizeTimer_Tick;
            _control.Resize += VideoTest_Resize;

            this._videoSource = source;
            // A new Created event rebuilds the whole render chain for the source's current
            // channel.
            _videoSource.Created += (s, e) => SetChannel(_videoSource.Channel);
        }

        public ViewPortRendering.ViewPortSource ViewPortSource
        {
            get { return _viewPortSource; }
        }

        public void Initialize()
        {
            SetChannel( _videoSource.Channel );
        }

        #region IDisposable Members

        public bool IsDisposed
        {
            get;
            private set;
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;

            _control.Resize -= VideoTest_Resize;

            DisposableCollection.Dispose();
        }

        #endregion

        /// <summary>
        /// Returns false if creating or disposing a ViewPortWindowRender throws, and true
        /// otherwise. This lets callers check whether rendering can be set up before they build a
        /// host.
        /// </summary>
        public static bool CheckVideoRendererCreation()
        {
            try
            {
                using (new VideoClient.ViewPortWindowRender())
                {
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        protected void SetChannel(Quanelin.Channel channel)
        {
            // Frees the previous channel's render, resources and subclass objects before new ones
            // are created for this channel.
            DisposableCollection.DisposeAndClear();

            // Defines one viewport under key 1 with Rect(0, 0, 1, 1). Key 1 matches the key the
            // source is registered under at 547.
            var viewPorts = new VideoClient.ViewPorts
                {
                    { 1, new VideoClient.ViewPort( new Rect( 0, 0, 1, 1 ) ) }
                };

            _viewPortWindowRender = new VideoClient.ViewPortWindowRender();
            DisposableCollection.Add( _viewPortWindowRender );

            // Reading Handle creates the control's window handle if it does not exist yet.
            _viewPortWindowRender.Initialize( _control.Handle );
            _viewPortWindowRender.UpdateViewPorts( viewPorts );

            _resourceManager = new Quanelin.ResourceManager();
            DisposableCollection.Add(_resourceManager);

            _viewPortSourceFactory = new ViewPortRendering.ViewPortSourceFactory( _resourceManager );

            // Without a channel, a custom viewport is created. Either branch fills _renderer
            // through its out parameter.
            _viewPortSource = channel != null
                                 ? _viewPortSourceFactory.CreateChannelViewPort( channel, _managedViewPortNotificationHandler, out _renderer )
                                 : ViewPortRendering.ViewPortSourceFactory.CreateCustomViewPort(out _renderer);
            DisposableCollection.Add(_viewPortSource);
            DisposableCollection.Add(_renderer);

            _viewPortSource.SetMaintainAspectRatio( _maintainAspectRatio );

            _viewPortSources = new VideoClient.ViewPortSources { { 1, _viewPortSource } };

            _viewPortWindowRender.UpdateViewPortSources(_viewPortSources);

            // Called after the source is registered, so subclasses get a ready renderer and can
            // add their own disposables to the collection.
            OnRendererCreated( _renderer, channel );

            // Sizes the new render to the control right away instead of waiting for the next
            // resize.
            ProcessResize();
        }

        public bool MaintainAspectRatio
        {
            get { return _maintainAspectRatio; }
            set
            {
                _maintainAspectRatio = value;

                // Before the first SetChannel there is no source, so the value is only stored and
                // applied at 545.
                if ( _viewPortSource != null )
                {
                    _viewPortSource.SetMaintainAspectRatio( _maintainAspectRatio );
                }
            }
        }

        protected virtual void OnRendererCreated( ViewPortRendering.ManagedViewPortRender render, Quanelin.Channel channel )
        {
            
        }

        private void VideoTest_Resize(object sender, EventArgs e)
        {
            // Starting a timer that is already running leaves it running. A burst of resizes
            // therefore leads to one ProcessResize about ResizeInterval ms after the first, using
            // the size at that moment.
            _resizeTimer.Start();
        }

        private void ResizeTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here limits each batch of resizes to a single tick.
            _resizeTimer.Stop();

            ProcessResize();
        }

        private void ProcessResize()
        {
            // The null check skips resizes that arrive before SetChannel has created the render.
            _viewPortWindowRender?.Resize( _control.ClientSize.Width, _control.ClientSize.Height );
        }
    }
}
