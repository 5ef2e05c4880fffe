/*
 * A map camera that pairs the drawable Camera from the D2D map library with a CentralServer
 * MapItem record, plus the property-grid adapter that edits it. Initialize binds the record,
 * derives the default and linked titles and applies any stored UIData through SetUiData, while
 * UpdateCSObjectUiData writes the current UI state back into the same record. MapItem stays null
 * until Initialize runs, so LinkedResourceId, GetTitle and CSObject need Initialize first.
 * GeoCameraUiProperties reads and writes through its owner, converting icon, color, radius and
 * coordinate values between grid form and map form with the owner's SceneData bounds.
 */
using System;
using System.Linq;
using System.Windows;

using Garvanex.Maps.GeoMap;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Utililities;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;
using System.Drawing;
using GARVANEX = CentralServer;
using Garvanex.Infrastructure.Serialization;
using SharpDX;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Color = System.Drawing.Color;
using GeoMapData = Garvanex.D2D.Maps.GeoMap.MapData;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexCamera : Camera, IGarvanexMapObject
    {
        #region Constructors
        public GarvanexCamera()
        {
        }

        #region Clone
        /// <summary>
        /// Copy constructor used by Clone. The copy refers to the same MapItem object as the
        /// original, so changing LinkedResourceId or UIData through either one affects both.
        /// </summary>
        public GarvanexCamera(GarvanexCamera other)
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
        /// Fallback title shown by GetTitle while no resource is linked. Initialize sets it, and
        /// the factory may overwrite it afterwards.
        /// </summary>
        public string DefaultTitle { get; set; }
        #endregion

        #region LinkedResourceId
        /// <summary>
        /// Stored on the MapItem record rather than on the camera. Setting it also refreshes Title:
        /// 0 means no link and gives an empty Title, and any other id is formatted with the
        /// resource display-name formatter.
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
        /// Called by the factory when it creates a camera, and again by GarvanexGeoMapData.Create
        /// with the loaded record, which replaces MapItem. The default title number is the count of
        /// Camera items that GetAllItems already returns, plus one, so with two cameras present it
        /// is 3. Returns true when UIData is blank and nothing needs restoring, otherwise whatever
        /// SetUiData reports for the stored data.
        /// </summary>
        public bool Initialize(GeoMapData data, GARVANEX.MapItem mapItem)
        {
            MapItem = mapItem;
            int count = data.GetAllItems().OfType<Camera>().Count() + 1;
            DefaultTitle = String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapData_Camera_DefaultTitle_Format, count);
            Title = mapItem.LinkedResourceId==0 ? "" : Conversion.FormatWith(mapItem.LinkedResourceId, Globals.Formatters.ResourceDisplayNameFormatter);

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
        /// Inverse of the SetUiData step in Initialize: serializes the camera's current state for
        /// the given scene into MapItem.UIData so that it is saved with the record.
        /// </summary>
        public void UpdateCSObjectUiData(GeoMapData scene)
        {
            MapItem.UIData = GetUiData(scene);             
        }
        #endregion

        #region GetTitle
        /// <summary>
        /// Linked cameras show the formatted resource name, and unlinked ones (id 0) show
        /// DefaultTitle.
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

        #region CheckRadiusVector
        /// <summary>
        /// Caps the length of the radius vector at the map bounds width divided by
        /// 40075.016685578485 and keeps its direction. Example: with Bounds.Width equal to that
        /// constant the cap is 1, so a vector (3, 4) of length 5 becomes (0.6, 0.8). Without
        /// SceneData no cap is applied.
        /// </summary>
        protected override void CheckRadiusVector(ref Vector vector)
        {
            if (SceneData == null)
            {
                return;
            }
            double boundsWidthInKm = SceneData.Bounds.Width / 40075.016685578485;

            if (vector.Length > boundsWidthInKm)
            {
               vector.Normalize();
               vector *= boundsWidthInKm;
            }
        }
        #endregion

        #region CreateUiProperties
        protected override IUiProperties CreateUiProperties()
        {
            return new GeoCameraUiProperties(this);
        }
        #endregion
        #region Clone
        public override object Clone()
        {
            return new GarvanexCamera(this);
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// Property-grid adapter for a GarvanexCamera. Every value is read from or written to the
    /// owner, and the icon and color setters call OnUpdated so the display refreshes.
    /// </summary>
    public class GeoCameraUiProperties : UiProperties<GarvanexCamera>
    {
        public GeoCameraUiProperties(GarvanexCamera owner)
            : base(owner)
        {
        }
        #region Title
        [LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Garvanex.Shell.Properties.Resources))]
        [UsedImplicitly]
        [Category("Appearance")]
        public string Title
        {
            // Read-only, and uses the same title logic as GetTitle.
            get { return Owner.GetTitle(); }
        }
        #endregion
        #region IconId
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Garvanex.Shell.Properties.Resources))]
        [EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true)]
        public string IconId
        {
            // An icon id that is blank, or that is not present in UiGlobals.BitmapCache, is shown
            // as the default entry "_" + 9.
            get
            {
                if (!String.IsNullOrWhiteSpace(Owner.IconId) &&
                    UiGlobals.BitmapCache.ContainsKey(Owner.IconId))
                {
                    return Owner.IconId;
                }
                return "_" + 9;
            }
            set
            {
                // Choosing the default entry stores null on the owner instead of the sentinel
                // string, so the camera keeps no explicit icon.
                if (value == "_" + 9)
                {
                    value = null;
                }
                Owner.IconId = value;

                OnUpdated();
            }
        }
        #endregion

        #region IconColor
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Garvanex.Shell.Properties.Resources))]
        [EditorControl(typeof(RepositoryItemColorEdit), true)]
        public Color IconColor
        {
            // When the owner has no color, the grid shows Color.Empty.
            get
            {
                var color = Owner.IconColor;
                if (!color.HasValue)
                {
                    return Color.Empty;
                }
                return HelpersD2D.ToColor(Owner.IconColor.Value);
            }
            set
            {
                // Empty maps back to null, so clearing the color in the grid removes it instead of
                // storing a transparent color.
                Owner.IconColor = value.IsEmpty ? null : (SharpDX.Color?)HelpersD2D.ToColor(value);
                OnUpdated();
            }
        }
        #endregion

        #region LinkedResourceId
        [UsedImplicitly]
        [Category("Appearance")]
        [LocalizedDisplayName("GarvanexCameraUiProperties_LinkedResource", typeof(Garvanex.Shell.Properties.Resources))]
        [EditorControl(typeof(CustomRepositoryItem<ChannelEditor>), true)]
        public int LinkedResourceId
        {
            get { return Owner.LinkedResourceId; }
            set
            {
                // Goes through GarvanexCamera.LinkedResourceId so Title is refreshed together with
                // the record.
                Owner.LinkedResourceId = value;
            }
        }
        #endregion
        #region Angle
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexCameraUiProperties_RotationAngle", typeof(Garvanex.Shell.Properties.Resources))]
        public double Angle
        {
            // Angle and ViewAngle are shown read-only in the grid.
            get { return Owner.Angle; }
        }
        #endregion
        #region ViewAngle
        [LocalizedDisplayName("GarvanexCameraUiProperties_ViewAngle", typeof(Garvanex.Shell.Properties.Resources))]
        [UsedImplicitly]
        [Category("Appearance")]
        public double ViewAngle
        {
            get { return Owner.ViewAngle; }
            
        }
        #endregion
        #region Radius
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexCameraUiProperties_Radius", typeof(Garvanex.Shell.Properties.Resources))]
        public double Radius
        {
            // Converts the length of the radius vector into grid units by multiplying it by
            // 40075016.68557849 / Bounds.Width and rounding to one decimal. With Bounds.Width
            // equal to 40075.016685578485 the factor is 1000, so a length of 0.5 shows as 500.
            get
            {
                return Math.Round(Owner.RadiusVector.Length *
                    (40075016.68557849 / Owner.SceneData.Bounds.Width), 1);
            }
            set
            {
                // Input is clamped to the range 0 to 1000 before conversion, so 1500 becomes 1000
                // and -3 becomes 0.
                if (value <= 0)
                {
                    value = 0;
                }

                if (value > 1000)
                {
                    value = 1000;
                }

                var rv = Owner.RadiusVector;
                // A zero-length or NaN vector has no direction to keep, so (1, 0) is used before
                // normalizing.
                if (!(rv.Length > 0))
                {
                    rv = new Vector(1, 0);
                }
                rv.Normalize();
                // Scales the unit vector back by the inverse factor. With the factor of 1000 from
                // the getter example, a value of 1000 becomes length 1, the same limit
                // CheckRadiusVector applies at that width.
                rv *= value / (40075016.68557849 / Owner.SceneData.Bounds.Width);
                Owner.RadiusVector = rv;

            }
        }
        #endregion
        #region IsSectorVisible
        [EditorControl(typeof(RepositoryItemCheckEdit))]
        [LocalizedDisplayName("GarvanexCameraUiProperties_ShowSector", typeof(Garvanex.Shell.Properties.Resources))]
        [UsedImplicitly]
        [Category("Appearance")]
        public bool IsSectorVisible
        {
            get { return Owner.IsSectorVisible; }
            set { Owner.IsSectorVisible = value; }
        }
        #endregion
        #region Coordinate
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("UiProperties_Coordinate", typeof(Garvanex.Shell.Properties.Resources))]
        public GeoCoordinate Coordinate
        {
            // Converts between the owner's map Location and a geographic coordinate through the
            // scene bounds, so SceneData must be set.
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
    }
}
