/*
 * View model behind the map marking page. Load keeps the map items from the response as the
 * original set and builds a scene from the map and those items. Save writes the scene's UI data
 * into the map, adds a Write for each new item and an Update for each existing one, and a Delete
 * for each original item no longer in the scene. Image changes on the parent map view model resize
 * the scene and are passed on through ImageChanged.
 */
using CentralServer;
using Garvanex.D2D;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Map.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Garvanex.Maps;

namespace Garvanex.Shell.Views.DetailViews.Map
{
	public class MapMarkingDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
	{
		private readonly List<MapItem> _originalItems;

		private bool _isTouched;
		private MapViewModel _parent;
		private ICSObject _resource;

		public MapMarkingDetailViewModel()
		{
			_originalItems = new List<MapItem>();
			// The change delegate returns _isTouched, which starts false and is set only by
			// SetTouched.
			RegisterGetIsChangedDelegate(() => _isTouched);
		}

		#region Implementation of ICSObjectViewModel

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;

			var map = (CentralServer.Map) _resource;

			_originalItems.Clear();
			// A null response leaves the original set empty, so a later Save emits no deletes.
			if (response != null)
			_originalItems.AddRange(response.GetCsObjects<MapItem>());

		    MapScene = GarvanexMapData.Create(Globals.ImageMapDataFactory, map, _originalItems);
			UpdateState();
		}

		#endregion

		#region Implementation of ICSObjectPageViewModel

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var map = (CentralServer.Map) resource;

			MapScene.UpdateCSObjectUiData(MapScene);
			map.UIData = MapScene.Map.UIData;

			foreach (var item in MapScene.GetAllItems().OfType<IGarvanexMapObject>())
			{
				item.UpdateCSObjectUiData(MapScene);
                // Example: a scene with one new item and one loaded item yields one Write and one
                // Update.
                request.UpdateRequestObjects.Add(item.CSObject.IsNew() ? new UpdateRequestObject(RequestOperationType.Write, item.CSObject) : new UpdateRequestObject(RequestOperationType.Update, item.CSObject));
            }

			// Originals are matched by Equals against each scene item's CSObject; three originals
			// with one removed in the editor give one Delete. The scene is enumerated again for
			// each original.
			foreach (var originalItem in _originalItems
                .Where(originalItem => !MapScene.GetAllItems().OfType<IGarvanexMapObject>().Any(x => x.CSObject.Equals(originalItem))))
			{
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, originalItem));
			}
		}

		#endregion

		#region Overrides of GarvanexViewModelBase

		protected override void OnParent(IGarvanexObjectViewModel viewModel)
		{
			// The parent must be a MapViewModel; ImageData and the image handler read _parent, so
			// this must run before they are used.
			_parent = (MapViewModel) viewModel;
			_parent.ImageChanged += _parent_ImageChanged;
		}

		private void _parent_ImageChanged(object sender, EventArgs e)
		{
			// The scene takes the new image size before listeners of ImageChanged rebuild from it.
			MapScene.Size = _parent.Image.Size.ToSize();
			OnImageChanged();
			UpdateState();
		}

		#endregion

		public event EventHandler ImageChanged;

		public GarvanexMapData MapScene { get; private set; }

		protected virtual void OnImageChanged()
		{
			var handler = ImageChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		public byte[] ImageData
		{
			get { return _parent.ImageData; }
		}


		public void SetTouched()
		{
			_isTouched = true;
			UpdateState();
		}

		protected override void OnActivating()
		{
            UpdateState();
		}

		#region Implementation of IGarvanexPageViewModel

		bool IGarvanexPageViewModel.IsValid
		{
			get { return IsValid; }
		}

		#endregion
	}
}
