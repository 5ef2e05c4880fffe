/*
 * Detail page hosting a map editor for placing items on a map image. The constructor sets up the
 * editor and controller and subscribes to their events. On load the view model's scene goes to the
 * controller, the background image is wrapped, resources are rebuilt and the view is fitted. When
 * the image, the item collection or editor resources change, InitializeResources runs again and
 * raises InitializingResources, where bitmaps are gathered from a clone of the controller data
 * plus the background. The first touch on the controller marks the view model as changed.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	public partial class MapMarkingDetailView : DetailPageView
	{
		private readonly MapEditorController _controller;
		private MapMarkingDetailViewModel _viewModel;
		private BinaryData _backgroundBinaryData;

		public MapMarkingDetailView()
		{
			InitializeComponent();
			_mapEditor.Initialize(Globals.ImageMapDataFactory, new MapEditorFactory());
			_controller = (MapEditorController)_mapEditor.MapWfHost.Controller;
			_controller.Touched += Controller_Touched;
			_controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;
			_mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;
			_mapEditor.ResourcesUpdated += ResourcesUpdated;

			// Button and user-button items are shown only when the session has the matching
			// feature.
			_mapEditor.Items[MapItemType.BUTTONS].Visible = Globals.CurrentSession.Features.Contains(Feature.Maps);
			_mapEditor.Items[MapItemType.USERBUTTONS].Visible = Globals.CurrentSession.Features.Contains(Feature.UserButtons);
		}

		private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
		{
			UpdateResources(false);
		}

		#region Overrides of DetailPageView

		public override object ViewModel
		{
			get { return _viewModel; }
			set { _viewModel = (MapMarkingDetailViewModel) value; }
		}

		#endregion

		#region Overrides of DynamicPageView

		protected override void OnLoad(EventArgs e)
		{
			// In design mode it returns before base.OnLoad, so neither base loading nor binding
			// runs there.
			if (DesignMode) return;
			base.OnLoad(e);
			BindViewModel();
		}

		#endregion

		private void BindViewModel()
		{
			_viewModel.ImageChanged += ViewModel_ImageChanged;
			_viewModel.StateChanged += ViewModel_StateChanged;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _viewModel });
			// The controller gets the scene before resources are built, because the resource
			// handler clones _controller.Data; Fit runs after the bitmaps are in place.
			_controller.SetData(_viewModel.MapScene);
			UpdateResources(true);
			_controller.Fit();
		}

		private void UpdateResources(bool updatebackground)
		{
			// The background wrapper is rebuilt only when asked; item and resource updates reuse
			// the last one.
			if (updatebackground)
			{
				// An empty image array gives null, so no background list is passed on to
				// GetBitmapSources.
				_backgroundBinaryData = _viewModel.ImageData.LongLength > 0 ? new BinaryData{
                    Data = _viewModel.ImageData,
                    Name = "BackgroundImage"
                } : null;
            }
			_mapEditor.MapWfHost.InitializeResources();
		}

		private void ViewModel_ImageChanged(object sender, EventArgs e)
		{
			UpdateResources(true);
			_controller.Fit();
		}

		#region Controller events

		private void ResourcesUpdated(object sender, EventArgs e)
		{
			UpdateResources(false);
		}

		private void Controller_Touched(object sender, EventArgs e)
		{
			// The handler removes itself on its first call, so SetTouched runs once per view
			// instance.
			_controller.Touched -= Controller_Touched;
			_viewModel.SetTouched();
		}

		#endregion

		#region ViewModel event

		private void ViewModel_StateChanged(object sender, EventArgs e)
		{
            _mapEditor.MapWfHost.Controller.Update();
		}

		#endregion

		#region MapWfHost event

		private void MapWfHost_InitializingResources(object sender, Garvanex.D2D.BetterWfHost.InitializingResourcesEventArgs e)
		{
            // A clone of the controller's data is passed on, not the live object.
            var sense = (Garvanex.D2D.Maps.ImageMap.MapData)_controller.Data.Clone();
            var bitmapSources = Garvanex.Maps.Utils.GetBitmapSources(sense, (MapResources)e.Resources, _backgroundBinaryData != null ? new List<BinaryData>(){_backgroundBinaryData} : null, Garvanex.Controls.UiGlobals.BitmapCache);
			((MapResources)e.Resources).UpdateBitmaps(e.RenderTarget, bitmapSources);
        }

		#endregion
	}
}
