/*
 * Builds the objects placed on an image map for the current session: a new empty map wrapped in
 * GarvanexMapData, and cameras, map links and user buttons for an existing GarvanexMapData. Each
 * item factory checks the map type, creates a server MapItem whose ResourceId is the map Id,
 * initializes the view item with it and gives it a numbered default title. The CreateMapItem
 * overload keyed by item type picks among those factories, and GarvanexMapData.Create calls it
 * when it rebuilds items read from the server.
 */
using System;
using System.Linq;
using System.Windows;
using CentralServer;
using CentralServer.Common;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Shell.Properties;
using ImageMap = Garvanex.D2D.Maps.ImageMap;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	public class GarvanexImageMapDataFactory : IMapDataFactory
	{
		#region IMapDataFactory Members

		public MapData CreateMapData()
		{
			// The new map gets a fresh session Id and no UIData, so GarvanexMapData keeps its base
			// class defaults for size and background.
			var map = new CentralServer.Map
			{
				Id = Globals.CurrentSession.ObjectFactory.GetNextId()
			};

			var ret = new GarvanexMapData(map);

			return ret;
		}

		public Camera CreateCamera(ImageMap.MapData mapData)
		{
			// Only GarvanexMapData carries the map Id used as the new item's ResourceId, so any
			// other MapData type is rejected.
			if (!(mapData is GarvanexMapData))
			{
				throw new Exception("Unexpected type");
			}

			// The server record is tied to the map through its Id, which is why the cast above
			// must succeed.
			var mapItem = CreateMapItem(MapItemType.Camera, ((GarvanexMapData) mapData).Id);

			var ret = new GarvanexCamera {SceneData = mapData};
			ret.Initialize(mapData, mapItem);

			// The number is one more than the cameras already in the map, so with two present the
			// title is formatted with 3; the new camera itself is not added to the items here.
			ret.DefaultTitle = string.Format(
				Resources.GarvanexMapFactory_Camera_DefaultTitle_Format,
				mapData.GetAllItems().OfType<Camera>().Count() + 1);

			// Both components are half the map's diagonal, capped at 45: a 30×40 map gives 25, and
			// a 60×80 map gives 45.
			ret.RadiusVector = new Vector(
				Math.Min(mapData.Size.ToVector().Length/2, 45),
				Math.Min(mapData.Size.ToVector().Length/2, 45));
			ret.IsSectorVisible = true;
			ret.ViewAngle = 60;


			return ret;
		}

		/// <summary>
		/// Being virtual, this can be overridden to shape the server record; the base gives it a
		/// new session Id, the item type as an int and the owning map Id as ResourceId.
		/// </summary>
		protected virtual CentralServer.MapItem CreateMapItem(MapItemType mapItemType, int resourceId)
		{
			var mapItem = new CentralServer.MapItem
			{
				Id = Globals.CurrentSession.ObjectFactory.GetNextId()
				,
				Type = (int) mapItemType,
				ResourceId = resourceId
			};
			return mapItem;
		}

		public MapLink CreateMapLink(ImageMap.MapData mapData)
		{
			if (!(mapData is GarvanexMapData))
			{
				throw new Exception("Unexpected type");
			}

			var mapItem = CreateMapItem(MapItemType.MapLink, ((GarvanexMapData) mapData).Id);
			var ret = new GarvanexMapLink {SceneData = mapData};

			ret.Initialize(mapData, mapItem);

			ret.DefaultTitle = string.Format(
				Resources.GarvanexMapFactory_MapLink_DefaultTitle_Format,
				mapData.GetAllItems().OfType<MapLink>().Count() + 1);

			return ret;
		}

		public D2D.Maps.UserButton CreateUserButton(ImageMap.MapData mapData)
		{
			if (!(mapData is GarvanexMapData))
			{
				throw new Exception("Unexpected type");
			}

			var mapItem = CreateMapItem(MapItemType.UserButton, ((GarvanexMapData) mapData).Id);


			var ret = new GarvanexUserButton {SceneData = mapData};

			ret.Initialize(mapData, mapItem);

			ret.DefaultTitle = String.Format(
				Resources.GarvanexMapFactory_UserButton_DefaultTitle_Format,
				mapData.GetAllItems().OfType<D2D.Maps.UserButton>().Count() + 1);

			return ret;
		}

		/// <summary>
		/// Types without a case return null, and GarvanexMapData.Create skips those items.
		/// </summary>
		public Garvanex.D2D.Maps.MapItem CreateMapItem(MapData data, MapItemType type)
		{
			// Each case casts data to the image-map MapData, and the called factory then throws
			// unless it is a GarvanexMapData.
			switch (type)
			{
				case MapItemType.Camera:
					return CreateCamera((ImageMap.MapData) data);
				case MapItemType.MapLink:
					return CreateMapLink((ImageMap.MapData) data);
				case MapItemType.UserButton:
					return CreateUserButton((ImageMap.MapData) data);
				default:
					return null;
			}
		}

		#endregion
	}
}
