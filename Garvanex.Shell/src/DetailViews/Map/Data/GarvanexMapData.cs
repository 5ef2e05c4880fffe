/*
 * Links an image-map scene to its server Map record. The constructor reads the XML in Map.UIData
 * into the scene size and background rectangle, and UpdateCSObjectUiData writes them back, storing
 * the background position and size relative to the map size. Create builds the scene and asks a
 * factory for one view item per stored MapItem, then initializes each item with its record.
 * GarvanexMapUiProperties exposes the size, location and background geometry to a property editor,
 * converting between float-based UI types and double-based WPF ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using CentralServer;
using CentralServer.Xml;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Infrastructure.Ui;
using Garvanex.Maps.ImageMap;
using MapData = Garvanex.D2D.Maps.ImageMap.MapData;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	public class GarvanexMapData : MapData, IGarvanexMapObject, IUiPropertiesProvider
	{
		public GarvanexMapData(CentralServer.Map map)
		{
			Map = map;

			// With no map, blank UIData or XML that fails to deserialize, the base class defaults
			// for size and background are kept.
			if (map == null || string.IsNullOrWhiteSpace(map.UIData))
			{
				return;
			}

			CsMapUiData uiData;
			if (Garvanex.Infrastructure.Serialization.SerializationHelpers.TryDeserializeXml(map.UIData, out uiData))
			{
				// Size is set first because the relative background values below are turned into
				// absolute ones against it.
				Size = uiData.Size.ToWindowsSize();

				Background.Location = uiData.RelativeImageLocation.ToPoint().ToAbsolute(Size);
				Background.Size = uiData.RelativeImageSize.ToWindowsSize().ToAbsolute(Size);
			}
		}

		public static GarvanexMapData Create(IMapDataFactory factory, CentralServer.Map map, IEnumerable<MapItem> mapitems)
		{
			var ret = new GarvanexMapData(map);

			foreach (var mapItem in mapitems)
			{
				var itemType = (MapItemType) mapItem.Type;

				// Types the factory has no case for come back null and are left out of the scene.
				// With GarvanexImageMapDataFactory, a returned item was already initialized with a
				// freshly created record and is initialized again here with the stored one.
				var item = factory.CreateMapItem(ret, itemType);

				if (item != null)
				{
					((IGarvanexMapObject)item).Initialize(ret, mapItem);
					ret.Items.Add(item);
				}
			}

			return ret;
		}

		/// <summary>
		/// Clone uses this constructor; the copy takes over the original's Map, so Id and CSObject
		/// match.
		/// </summary>
		public GarvanexMapData(GarvanexMapData other) : base(other)
		{
			Map = other.Map;
		}

		#region IGarvanexMapObject Members

		public int Id
		{
			get { return Map.Id; }
		}

		public CentralServer.Map Map
		{
			get; private set;
		}

		public ICSObject CSObject
		{
			get
			{
				return Map;
			}
		}

		public void UpdateCSObjectUiData(MapData scene)
		{
			// Inverse of the constructor: the background geometry is made relative to Size,
			// serialized to XML and then replaces Map.UIData.
			var uiData = new CsMapUiData
			{
				Size = scene.Size.ToSizeF(),
				RelativeImageLocation = Background.Location.ToRelative(Size).ToPointF(),
				RelativeImageSize = Background.Size.ToRelative(Size).ToSizeF()
			};
			var data = Garvanex.Infrastructure.Serialization.SerializationHelpers.SerializeXml(uiData);

			Map.UIData = data;
		}

		bool IGarvanexMapObject.Initialize(MapData data, MapItem mapItem)
		{
			// The scene is set up from the Map in the constructor, so this ignores its arguments
			// and reports success.
			return true;
		}

		#endregion

		#region IUiPropertiesProvider Members

		IUiProperties IUiPropertiesProvider.GetUiProperties(object context)
		{
			// A new wrapper is made on each call, and it reads and writes this object directly.
			return new GarvanexMapUiProperties(this);
		}

		#endregion

		public override object Clone()
		{
			return new GarvanexMapData(this);
		}
	}

	public class GarvanexMapUiProperties : UiProperties<GarvanexMapData>
	{
		public GarvanexMapUiProperties(GarvanexMapData mapOwner)
			: base(mapOwner)
		{
		}

		[Garvanex.Infrastructure.Annotations.UsedImplicitly]
		[Category("Appearance")]
		[Garvanex.Infrastructure.Annotations.LocalizedDisplayName("GarvanexMapUiProperties_MapSize", typeof(Garvanex.Shell.Properties.Resources))]
		public UiSizeF Size
		{
			get
			{
				// Converts the owner's double size to the float UI type; the setter converts back
				// and replaces the owner's Size.
				return new UiSizeF((float) Owner.Size.Width, (float) Owner.Size.Height);
			}
			set
			{
				Owner.Size = new System.Windows.Size((double) value.Width, (double) value.Height);
			}
		}
		[Garvanex.Infrastructure.Annotations.UsedImplicitly]
		[Category("Appearance")]
		public UiPointF Location
		{
			get { return new UiPointF((float)Owner.Location.X, (float)Owner.Location.Y); }
			set { Owner.Location = new Point((double)value.X, (double) value.Y); }
		}
		[Garvanex.Infrastructure.Annotations.UsedImplicitly]
		[Category("Appearance")]
		[Garvanex.Infrastructure.Annotations.LocalizedDisplayName("GarvanexMapUiProperties_ImageLocation", typeof(Garvanex.Shell.Properties.Resources))]
		public UiPointF ImageLocation
		{
			get { return new UiPointF((float)Owner.Background.Location.X, (float)Owner.Background.Location.Y); }
			set { Owner.Background.Location = new Point((double)value.X, (double)value.Y);}
		}
		[Category("Appearance")]
		[Garvanex.Infrastructure.Annotations.UsedImplicitly]
		[Garvanex.Infrastructure.Annotations.LocalizedDisplayName("GarvanexMapUiProperties_ImageSize", typeof(Garvanex.Shell.Properties.Resources))]
		public UiSizeF ImageSize
		{
			get
			{
				// The getter reads width and height from Background, while the setter replaces
				// Background.Size as a whole.
				return new UiSizeF((float) Owner.Background.Width, (float) Owner.Background.Height);
			}
			set
			{
				Owner.Background.Size = new System.Windows.Size((double) value.Width, (double) value.Height);
			}
		}
	}
}
