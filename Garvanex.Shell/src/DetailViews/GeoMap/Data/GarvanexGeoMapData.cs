/*
 * A geographic map document backed by a CentralServer GeoMap record, together with the factory
 * that builds its items. Create builds the map data from the record, then asks the factory for one
 * drawable item per stored MapItem and initializes each item with its record before adding it to
 * Items. The map's own UIData holds the home and lock positions as XML, which the constructor
 * reads and UpdateCSObjectUiData writes back. Each factory Create method makes a new MapItem with
 * a session id and sets its ResourceId to the owning map's Id, which is why those methods need a
 * GarvanexGeoMapData.
 */
using Garvanex.D2D.Maps.GeoMap;

using Garvanex.Infrastructure.Serialization;
using Garvanex.Infrastructure.Ui;
using Garvanex.Maps.GeoMap;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Shell.Properties;
using GARVANEX = CentralServer;
using SharpDX;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using MapData = Garvanex.D2D.Maps.MapData;
using GeoMapData = Garvanex.D2D.Maps.GeoMap.MapData;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexGeoMapData : GeoMapData, IGarvanexMapObject, IUiPropertiesProvider
    {
        #region Fields
        private GarvanexGeoMapUiProperties _uiProperties;
        #endregion
        #region Constructors
        /// <summary>
        /// A null map, blank UIData or XML that fails to deserialize leaves HomePosition and
        /// LockPosition at their defaults. Attribution is set in every case.
        /// </summary>
        public GarvanexGeoMapData(GARVANEX.GeoMap map)
        {
            Attribution = new Attribution();
            Map = map;
            if (map == null) return;
            if (String.IsNullOrWhiteSpace(map.UIData)) return;
            GeoMapUiData mapParams;

            if (!SerializationHelpers.TryDeserializeXml(map.UIData, out mapParams)) return;
            HomePosition = mapParams.HomePosition;
            LockPosition = mapParams.LockPosition;
        }
        #endregion

        #region Create
        /// <summary>
        /// Record types that the factory does not handle come back as null and are skipped. Each
        /// created item must implement IGarvanexMapObject, or the cast throws. Initialize runs
        /// before the item is added to Items.
        /// </summary>
        public static GarvanexGeoMapData Create(IMapDataFactory factory, GARVANEX.GeoMap map,
            IEnumerable<GARVANEX.MapItem> mapitems)
        {
            var result = new GarvanexGeoMapData(map);

            foreach (var csMapItem in mapitems)
            {
                var type = (MapItemType)csMapItem.Type;

                var mapItem = factory.CreateMapItem(result, type);

                if (mapItem != null)
                {
                    var csmapItem = (IGarvanexMapObject) mapItem;
                    // This second Initialize replaces the MapItem that the factory created with
                    // the stored record, then reapplies the titles and that record's UIData.
                    csmapItem.Initialize(result, csMapItem);
                    result.Items.Add(mapItem);
                }
            }
            return result;
        }
        #endregion

        #region Clone
        /// <summary>
        /// The copy constructor shares Map with the original but does not copy the cached property adapter.
        /// </summary>
        public GarvanexGeoMapData(GarvanexGeoMapData other)
            : base(other)
        {
            Map = other.Map;
        }
        #endregion

        #region Public Properties

        #region Id
        /// <summary>
        /// Reads through Map, so Map must be non-null.
        /// </summary>
        public int Id
        {
            get { return Map.Id; }
        }
        #endregion

        #region Map
        public GARVANEX.GeoMap Map { get; private set; }
        #endregion
        #endregion


        #region IGarvanexMapObject.Csobject

        public GARVANEX.ICSObject CSObject
        {
            get { return Map; }
        }
        #endregion
        #region UpdateCSObjectUiData
        /// <summary>
        /// Serializes HomePosition and LockPosition into Map.UIData as XML, the same form the
        /// constructor reads back.
        /// </summary>
        public void UpdateCSObjectUiData(GeoMapData scene)
        {
            var mapParams = new GeoMapUiData
            {
                HomePosition = HomePosition,
                LockPosition = LockPosition
            };
            string uiData = SerializationHelpers.SerializeXml(mapParams);
            Map.UIData = uiData;
        }
        #endregion

        #region IGarvanexMapObject.Initialize(...)
        /// <summary>
        /// The map itself is not built from a MapItem record, so there is nothing to bind and it
        /// always reports success.
        /// </summary>
        bool IGarvanexMapObject.Initialize(GeoMapData data, GARVANEX.MapItem mapItem)
        {
            return true;
        }
        #endregion

        #region IUiPropertiesProvider Members

        /// <summary>
        /// The adapter is built once and cached. The context passed on the first call becomes its
        /// controller, and contexts passed on later calls are ignored.
        /// </summary>
        IUiProperties IUiPropertiesProvider.GetUiProperties(object context)
        {
            return _uiProperties ?? (_uiProperties = new GarvanexGeoMapUiProperties(this,context));
        }
        #endregion

        #region Clone
        public override object Clone()
        {
            return new GarvanexGeoMapData(this);
        }
        #endregion
    }

    public class GarvanexGeoMapDataFactory : IMapDataFactory
    {
        public MapData CreateMapData()
        {
            var map = new GARVANEX.GeoMap();
            // The id comes from the current session's object factory, so a session must be active.
            map.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
            return new GarvanexGeoMapData(map);
        }

        public Garvanex.D2D.Maps.Camera CreateCamera(GeoMapData mapData)
        {
            var geoMapData = mapData as GarvanexGeoMapData;
            if (geoMapData == null)
            {
                // Item creation needs GarvanexGeoMapData, because its Id becomes the new item's
                // ResourceId.
                throw new Exception("Unexpected type");
            }
            var mapItem = CreateMapItem(MapItemType.Camera, geoMapData.Id);
            // SceneData is assigned first so that it is available while Initialize and the setters
            // below run.
            var garvanexCamera = new GarvanexCamera
            {
                SceneData = mapData
            };
            garvanexCamera.Initialize(mapData, mapItem);
            // Replaces the default title that Initialize set, using the factory's own format
            // resource with the same count-plus-one number.
            garvanexCamera.DefaultTitle =
                String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapFactory_Camera_DefaultTitle_Format,
                              mapData.GetAllItems().OfType<Garvanex.D2D.Maps.Camera>().Count() + 1);

            // Both components are Bounds.Width / 40075.016685578485 / 2. With Bounds.Width equal
            // to that constant this gives (0.5, 0.5), a length of about 0.71, which is inside the
            // cap of 1 that CheckRadiusVector uses.
            garvanexCamera.RadiusVector = new Vector(mapData.Bounds.Width/40075.016685578485/2,
                                                mapData.Bounds.Width/40075.016685578485/2);
            garvanexCamera.IsSectorVisible = true;
            garvanexCamera.ViewAngle = 60;



            return garvanexCamera;
        }


        /// <summary>
        /// Builds a blank record with a new session id, the item type stored as its int value, and
        /// a ResourceId set to the owning map's Id.
        /// </summary>
        protected virtual GARVANEX.MapItem CreateMapItem(MapItemType mapItemType, int resourceId)
        {
            var mapItem = new GARVANEX.MapItem();
            mapItem.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
            mapItem.Type = (int)mapItemType;
            mapItem.ResourceId = resourceId;

            return mapItem;
        }

        public Garvanex.D2D.Maps.MapLink CreateMapLink(GeoMapData mapData)
        {
            var geoMapData = mapData as GarvanexGeoMapData;
            if (geoMapData == null)
            {
                throw new Exception("Unexpected type");
            }
            var mapItem = CreateMapItem(MapItemType.MapLink, geoMapData.Id);

            var mapLink = new GarvanexMapLink
                              {
                                  SceneData = mapData
                              };
            mapLink.Initialize(mapData, mapItem);
            // As for cameras, this overrides the title that Initialize derived, using the
            // factory's format resource.
            mapLink.DefaultTitle = String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapFactory_MapLink_DefaultTitle_Format, mapData.GetAllItems().OfType<Garvanex.D2D.Maps.MapLink>().Count() + 1);
            
            return mapLink;
        }

        public Garvanex.D2D.Maps.UserButton CreateUserButton(GeoMapData mapData)
        {
            var geoMapData = mapData as GarvanexGeoMapData;
            if (geoMapData == null)
            {
                throw new Exception("Unexpected type");
            }
            var mapItem = CreateMapItem(MapItemType.UserButton, geoMapData.Id);
            var mapLink = new GarvanexUserButton
            {
                SceneData = mapData
            };
            mapLink.Initialize(mapData, mapItem);
            mapLink.DefaultTitle = String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapFactory_UserButton_DefaultTitle_Format, mapData.GetAllItems().OfType<Garvanex.D2D.Maps.UserButton>().Count() + 1);

            return mapLink;
        }
        /// <summary>
        /// Entry point used by GarvanexGeoMapData.Create. The data must be a GeoMap MapData or the
        /// cast throws. Types other than Camera, MapLink and UserButton give null.
        /// </summary>
        public Garvanex.D2D.Maps.MapItem CreateMapItem(MapData data, MapItemType type)
        {
            switch (type)
            {
                    case MapItemType.Camera:
                    return CreateCamera((GeoMapData)data);
                    
                    case MapItemType.MapLink:
                    return CreateMapLink((GeoMapData)data);

                    case MapItemType.UserButton:
                    return CreateUserButton((GeoMapData)data);

                    default:return null;
            }
        }
    }
 
}
