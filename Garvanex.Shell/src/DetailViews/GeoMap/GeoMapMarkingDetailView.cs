/*
 * Hosts a map editor for marking up a geo map scene and connects it to a
 * GeoMapMarkingDetailViewModel. The constructor prepares the editor and points the controller's
 * OSM tile data at a base URL fetched from the session. It also subscribes to controller and host
 * events and shows the map and user-button item types only when the session has those features. On
 * load the view model's scene is handed to the controller and the map resources are rebuilt. Item
 * collection changes and ResourcesUpdated rebuild them again, and the InitializingResources
 * handler fills in bitmaps, slippy map data and the attribution size. Clicking an attribution
 * opens its link, and the first touch marks the view model as touched.
 */
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Map;
using Garvanex.D2D;
using Garvanex.D2D.BetterWfHost;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Maps;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    using System;

    public partial class GeoMapMarkingDetailView : DetailPageView
    {
        #region Private fields

        /// <summary>
        /// Taken from the editor's host; the cast assumes that host's controller is a
        /// MapEditorController.
        /// </summary>
        private readonly MapEditorController _controller;

        /// <summary>
        /// Assigned through the ViewModel setter and dereferenced in BindViewModel, so it must be
        /// set before OnLoad runs.
        /// </summary>
        private GeoMapMarkingDetailViewModel _viewModel;
        #endregion

        #region Constructor

        public GeoMapMarkingDetailView()
        {
            InitializeComponent();

            _mapEditor.Initialize(Globals.GeoMapDataFactory, new MapEditorFactory());

            // Asks the session's data manager for the geo map server URL, which becomes the base
            // URL for the controller's OSM tile data.
            var baseServerUrl = Globals.CurrentSession.DataManager.Do<string>(x => x.GetGeoMapUrl());
            _controller = (MapEditorController)_mapEditor.MapWfHost.Controller;
            _controller.OsmData.BaseUrl = baseServerUrl;

            
            // This handler removes itself on its first call.
            _controller.Touched += Controller_Touched;
            _controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;
            _controller.ItemClicked += ControllerItemClicked;
            _controller.ItemMouseOver += _controller_ItemMouseOver;

            _mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;
            _mapEditor.ResourcesUpdated += ResourcesUpdated;

            //Visibility
            _mapEditor.Items[MapItemType.Map].Visible = Globals.CurrentSession.Features.Contains(Feature.Maps);
            _mapEditor.Items[MapItemType.UserButton].Visible = Globals.CurrentSession.Features.Contains(Feature.UserButtons);
            
        }

        #endregion Constructor

        #region Event Handlers
        private void _controller_ItemMouseOver(object sender, MapEditorController.ItemEventArgs e)
        {
            // Shows a hand cursor only over attributions, the one item type that reacts to clicks
            // here.
            if (e.MapItem is Attribution)
            {
                Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Only an attribution with a non-blank link is acted on. Any exception from Process.Start,
        /// such as an unopenable link, is swallowed so it does not escape the map's click event.
        /// </summary>
        private void ControllerItemClicked(object sender, MapEditorController.ItemEventArgs e)
        {
            try
            {
                var attr = e.MapItem as Attribution;
                if (attr == null)
                    return;

                if (string.IsNullOrWhiteSpace(attr.Link))
                    return;

                System.Diagnostics.Process.Start(attr.Link);
            }
            catch (Exception)
            {
                //do nothing;
            }
        }
        
        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }
        #endregion
        #region Public methods
        public override object ViewModel
        {
            get { return _viewModel; }
            // A value of any other type throws InvalidCastException; null is stored as is.
            set { _viewModel = (GeoMapMarkingDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer this returns before base.OnLoad, so neither the base load logic nor
            // binding runs.
            if (DesignMode)
            {
                return;
            }


            base.OnLoad(e);

            this.BindViewModel();
        }

        #endregion Public methods

        #region Private methods

        private void BindViewModel()
        {
            _viewModel.StateChanged += ViewModel_StateChanged;

            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = this._viewModel,
            });

            // The order matters: the controller gets the scene and is reset before resources are
            // rebuilt, so the rebuild sees the new scene data.
            _controller.SetData(_viewModel.GeoMapScene);
            _controller.Reset();
            UpdateResources();
        }

        private void UpdateResources()
        {
            // Loading, item collection changes and ResourcesUpdated all come through here to
            // rebuild the host's resources.
            _mapEditor.MapWfHost.InitializeResources();
        }
        void ResourcesUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }
        private void Controller_Touched(object sender, EventArgs e)
        {
            // Unsubscribing first means SetTouched is called at most once for each view instance.
            _controller.Touched -= Controller_Touched;
            _viewModel.SetTouched();
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            // Asks the controller to refresh whenever the view model's state changes.
            _mapEditor.MapWfHost.Controller.Update();
        }

        private void MapWfHost_InitializingResources(object sender, InitializingResourcesEventArgs e)
        {
            var resources = _controller.Data;
            // Collects bitmap sources for these resources from the controller's data, drawing on
            // the shared bitmap cache.
            var bitmaps = resources.GetBitmapSources((MapResources)e.Resources, null,
                Garvanex.Controls.UiGlobals.BitmapCache);

            var r = (MapResources)e.Resources;
            r.UpdateBitmaps(e.RenderTarget, bitmaps);
            r.SlippyMapData = _controller.OsmData;

            // Stores the measured width and height of the attribution text layout as the
            // attribution's RealSize. This is skipped when the scene has no attribution.
            if (resources.Attribution != null)
            {
                resources.Attribution.RealSize =
                    new SharpDX.Size2F(r.AttributionTextLayout.Metrics.Width,
                        r.AttributionTextLayout.Metrics.Height);
            }
        }
        #endregion
    }
}
