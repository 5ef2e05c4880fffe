using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Ui;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap {
    /// <summary>
    /// The view model for the map object detail view.
    /// </summary>
    public class GeoMapMarkingDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Snapshot of the map items returned by the last Load; Save compares the scene against it
        /// to find items that were removed and must be sent as deletes.
        /// </summary>
        private readonly List<MapItem> _originalItems;
        private bool _isTouched;
        private ICSObject _resource;

        /// <summary>
        /// Gets the map scene data.
        /// </summary>
        public GarvanexGeoMapData GeoMapScene { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoMapMarkingDetailViewModel"/> class.
        /// </summary>
        public GeoMapMarkingDetailViewModel()
        {
            _originalItems = new List<MapItem>();
            // The page reports a change only after SetTouched; nothing else in this class sets the
            // flag back.
            RegisterGetIsChangedDelegate(() => _isTouched, 0);
        }

        /// <summary>
        /// Loads the specified object into the view model.
        /// </summary>
        /// <param name="resource">
        /// The map object.
        /// </param>
        /// <param name="response">
        /// A special object request response that contains the object's children and related (linked) items.
        /// </param>
        public void Load(ICSObject resource, ObjectResult response)
        {            _resource = resource;            var map = (CentralServer.GeoMap)_resource;            _originalItems.Clear();            if (response != null)            {                _originalItems.AddRange(response.GetCsObjects<MapItem>());            }            GeoMapScene = GarvanexGeoMapData.Create(Globals.GeoMapDataFactory, map, _originalItems);            UpdateState();        }

        /// <summary>
        /// Saves the data from the view model to the specified object.
        /// </summary>
        /// <param name="resource">
        /// The map object.
        /// </param>
        /// <param name="request">
        /// The object update request.
        /// </param>
        public void Save(ICSObject resource, UpdateRequest request)
        {            var geoMap = (CentralServer.GeoMap)resource;            GeoMapScene.HomePosition = new GeoPosition { Coordinate = GeoMapScene.CenterCoordinate, Zoom = GeoMapScene.ZoomLevel };            GeoMapScene.UpdateCSObjectUiData(GeoMapScene);            geoMap.UIData = GeoMapScene.Map.UIData;            foreach (var item in GeoMapScene.GetAllItems().OfType<IGarvanexMapObject>())            {                item.UpdateCSObjectUiData(GeoMapScene);                request.UpdateRequestObjects.Add(item.CSObject.IsNew() ? new UpdateRequestObject(RequestOperationType.Insert, item.CSObject) : new UpdateRequestObject(RequestOperationType.Update, item.CSObject));            }            // mark deleted objects
            // Every original item with no matching CSObject left in the scene is sent as a Delete.
            // Matching uses Equals, so an item that is still present but compares unequal would be
            // sent both as an update and as a delete.
            foreach (var originalItem in _originalItems.Where(originalItem => !GeoMapScene.GetAllItems().OfType<IGarvanexMapObject>().Any(x => x.CSObject.Equals(originalItem))))            {                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, originalItem));            }        }

        /// <summary>
        /// Ensures that <see cref="GarvanexPageViewModel.IsChanged" /> returns <c>true</c>.
        /// </summary>
        public void SetTouched()
        {            _isTouched = true;            UpdateState();        }

        /// <summary>
        /// Provides a custom pre-activating logic for view models.
        /// </summary>
        protected override void OnActivating()
        {            UpdateState();        }

        /// <summary>
        /// Explicit implementation that passes the base validity through unchanged.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return base.IsValid; }
        }
    }}
