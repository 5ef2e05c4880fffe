/*
 * Wraps a server-side map item as a link object on a drawn map. It keeps the item's linked
 * resource id, a display title derived from that id and a numbered default title. Initialize must
 * run before LinkedResourceId or CSObject are used, because both read MapItem, which is set only
 * there or by the copy constructor. GetTitle shows the resource-derived title when a resource is
 * linked and the default title otherwise. Layout data passes between the map item and the scene as
 * a string through SetUiData and GetUiData.
 */
using System.Linq;

using static Garvanex.Shell.Data.ServerModelHelpers;
using Garvanex.Shell.Helpers;

using CentralServer;


using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{

    /// <summary>
    /// Defines a means of navigating between two locations on the same map or different maps.
    /// </summary>
    public class GarvanexMapLink : MapLink, IGarvanexMapObject
    {
        public GarvanexMapLink()
        {
        }

        public GarvanexMapLink(GarvanexMapLink other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        public string DefaultTitle
        {
            get;
            set;
        }

        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }

            set
            {
                MapItem.LinkedResourceId = value;

                // A zero id means no linked resource and yields an empty title.
                Title = value != 0
                    ? value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    : "";
            }
        }


        public CentralServer.MapItem MapItem
        {
            get; 
            private set;
        }

        public bool Initialize(Garvanex.D2D.Maps.ImageMap.MapData data, CentralServer.MapItem mapItem)
        {

            // The number counts the links already in the scene plus one, so with three existing
            // links the default title is formatted with 4.
            int ccount = data.GetAllItems().OfType<MapLink>().Count() + 1;

            MapItem = mapItem;

            DefaultTitle = string.Format(Shell.Properties.Resources.GarvanexMapData_MapLink_DefaultTitle_Format, ccount);

            Title = mapItem.LinkedResourceId != 0
                ? mapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : "";

            // An item with no stored UI data is accepted as is; otherwise the result depends on
            // whether the stored data could be applied to the scene.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return true;
            }

            return SetUiData(data, mapItem.UIData);
        }

        #region Implementation of IGarvanexMapObject

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        public void UpdateCSObjectUiData(Garvanex.D2D.Maps.ImageMap.MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override string GetTitle()
        {
            if (LinkedResourceId != 0)
            {
                return Title;
            }

            return DefaultTitle;
        }

        #endregion

        protected override IUiProperties CreateUiProperties()
        {
            return new GarvanexMapLinkUiProperties(this);
        }

        public override object Clone()
        {
            return new GarvanexMapLink(this);
        }
    }
}
