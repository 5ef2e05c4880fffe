/*
 * A map link item that pairs the D2D MapLink drawable with a CentralServer MapItem record,
 * handling title, UIData and cloning the same way as the camera but without a radius. Initialize
 * binds the record, numbers the default title and restores any stored UIData, and
 * UpdateCSObjectUiData writes the state back. GarvanexMapLinkUiProperties exposes the title, icon,
 * color, linked resource and coordinate to the property grid, reading and writing each through the
 * owner. MapItem is null until Initialize runs, so any member that reads it needs Initialize
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows;
using GARVANEX = CentralServer;

using DevExpress.XtraEditors.Repository;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Maps.GeoMap;
using Garvanex.Infrastructure.Ui;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Infrastructure.Utililities;
using SharpDX;
using Garvanex.D2D;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.D2D.Maps;
using Color = System.Drawing.Color;
using GeoMapData = Garvanex.D2D.Maps.GeoMap.MapData;


namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexMapLink : MapLink, IGarvanexMapObject
    {
        #region  Constructors

        public GarvanexMapLink()
        {
        }


        #region Clone
        /// <summary>
        /// The clone shares the original's MapItem object, so a record change made through either
        /// one is seen by both.
        /// </summary>
        public GarvanexMapLink(GarvanexMapLink other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }
        #endregion
        #endregion

        #region Public Properties

        #region DefaultTitle
        /// <summary>
        /// Shown by GetTitle while LinkedResourceId is 0.
        /// </summary>
        public string DefaultTitle { get; set; }
        #endregion

        #region LinkedResourceId
        /// <summary>
        /// Kept on the record. A value of 0 clears Title, and any other id is formatted into a
        /// display name.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;
                Title = value == 0
                            ? ""
                            : Conversion.FormatWith(value, Globals.Formatters.ResourceDisplayNameFormatter);
            }
        }
        #endregion

        #region MapItem
        public GARVANEX.MapItem MapItem { get; private set; }
        #endregion

        #endregion

        #region Public Methods
        #region Initialize

        /// <summary>
        /// The number is the count of MapLink items that GetAllItems returns, plus one, so with one
        /// link present the default title is numbered 2. Returns true when UIData is blank,
        /// otherwise the result of applying it through SetUiData.
        /// </summary>
        public bool Initialize(GeoMapData data, GARVANEX.MapItem mapItem)
        {
            int count = data.GetAllItems().OfType<MapLink>().Count() + 1;
            MapItem = mapItem;
            DefaultTitle = String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapData_MapLink_DefaultTitle_Format, count);
            Title = mapItem.LinkedResourceId == 0 ? "" : Conversion.FormatWith(mapItem.LinkedResourceId, Globals.Formatters.ResourceDisplayNameFormatter);

            if (String.IsNullOrWhiteSpace(mapItem.UIData))
            {
                return true;
            }
            else if (SetUiData(data, mapItem.UIData))
            {
                return true;
            }

            return false;
        }      
        #endregion
        #region UpdateCSObjectUiData
        public GARVANEX.ICSObject CSObject
        {
            get { return MapItem; }
        }
        /// <summary>
        /// Serializes the link's state for the scene into MapItem.UIData, the value that Initialize
        /// later restores.
        /// </summary>
        public void UpdateCSObjectUiData(GeoMapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }
        #endregion
        #region GetTitle
        /// <summary>
        /// Unlinked items (id 0) show DefaultTitle, and linked ones show the formatted resource
        /// name.
        /// </summary>
        public override string GetTitle()
        {
            if (LinkedResourceId == 0)
            {
                return DefaultTitle;
            }
            return Title;
        }
        #endregion

        #region CreateUiProperties
        protected override IUiProperties CreateUiProperties()
        {
            return new GarvanexMapLinkUiProperties(this);
        }
        #endregion

        #region Clone
        public override object Clone()
        {
            return new GarvanexMapLink(this);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Grid adapter for a GarvanexMapLink. The icon and color setters call OnUpdated so the display
    /// refreshes.
    /// </summary>
    public class GarvanexMapLinkUiProperties : UiProperties<GarvanexMapLink>
    {
        public GarvanexMapLinkUiProperties(GarvanexMapLink owner) : base(owner)
        {
        }

        #region Public Properties

        #region Title

        [LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Garvanex.Shell.Properties.Resources))]
        [Category("Appearance")]
        [UsedImplicitly]
        public string Title
        {
            get { return Owner.GetTitle(); }
        }
        #endregion

        #region IconId
        [EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true)]
        [UsedImplicitly]
        [Category("Appearance")]
        [LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Garvanex.Shell.Properties.Resources))]
        public string IconId
        {
            get
            {
                // The default entry "_" + 16 stands in for an icon id that is blank or missing
                // from UiGlobals.BitmapCache.
                if (!String.IsNullOrWhiteSpace(Owner.IconId) &&
                    UiGlobals.BitmapCache.ContainsKey(Owner.IconId))
                {
                    return Owner.IconId;
                }
                return "_" + 16;
            }
            set
            {
                // Picking the default entry clears the owner's icon to null instead of storing the
                // sentinel.
                if (value == "_" + 16)
                {
                    value = null;
                }
                Owner.IconId = value;

                OnUpdated();
            }
        }
        #endregion


        #region IconColor
        [LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Garvanex.Shell.Properties.Resources))]
        [Category("Appearance")]
        [EditorControl(typeof(RepositoryItemColorEdit), true)]
        [UsedImplicitly]
        public Color IconColor
        {
            get
            {
                // No color is shown as Color.Empty, and the setter maps Empty back to null, so
                // clearing the color removes it.
                var color = Owner.IconColor;
                if (!color.HasValue)
                {
                    return Color.Empty;
                }
                return HelpersD2D.ToColor(Owner.IconColor.Value);
            }
            set
            {
                Owner.IconColor = value.IsEmpty ? null : (SharpDX.Color?)HelpersD2D.ToColor(value);
                OnUpdated();
            }
        }
        #endregion

        #region LinkedResourceId
        [LocalizedDisplayName("GarvanexMapLinkUiProperties_LinkedResource", typeof(Garvanex.Shell.Properties.Resources))]
        [Category("Appearance")]
        [EditorControl(typeof(CustomRepositoryItem<MapLinkEditor>), true)]
        [UsedImplicitly]
        public int LinkedResourceId
        {
            get { return Owner.LinkedResourceId; }
            set
            {
                // Goes through the owner's setter so the title is updated together with the
                // record.
                Owner.LinkedResourceId = value;
            }
        }
        #endregion

        #region Coordinate
        [LocalizedDisplayName("UiProperties_Coordinate", typeof(Garvanex.Shell.Properties.Resources))]
        [Category("Appearance")]
        [UsedImplicitly]
        public GeoCoordinate Coordinate
        {
            // Converts between Location and a geographic coordinate through the scene bounds, so
            // SceneData must be set.
            get
            {
                var geoCoord = Garvanex.D2D.Helpers.Transform(Owner.Location, Owner.SceneData.Bounds);
                return geoCoord;
            }
            set
            {
                var p = Garvanex.D2D.Helpers.Transform(value, Owner.SceneData.Bounds);
                Owner.Location = p;
            }
        }
        #endregion
        #endregion
    }
}
