/*
 * A map camera bound to a CentralServer.MapItem. Initialize must run first: it stores the item
 * that LinkedResourceId and CSObject read, builds a numbered default title and restores saved UI
 * data. UpdateCSObjectUiData writes the camera's current UI data back into that item.
 * GarvanexCameraUiProperties exposes the camera to a property grid. Icon, icon color, linked
 * resource and sector visibility are editable there, while title, angles and radius are read-only.
 */
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using DevExpress.XtraEditors.Repository;
using MapData = Garvanex.D2D.Maps.ImageMap.MapData;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    public class GarvanexCamera : Camera, IGarvanexMapObject 
    {
        public GarvanexCamera()
        {
        }
        /// <summary>
        /// Used by Clone: copies base camera state plus DefaultTitle, MapItem and Title.
        /// </summary>
        public GarvanexCamera(GarvanexCamera other) : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }
        public string DefaultTitle { get; set; }

        /// <summary>
        /// Throws NullReferenceException until Initialize has set MapItem.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;

                // Keeps Title in step with the link: a non-zero id is formatted as a resource
                // display name, and 0 gives an empty string.
                Title = value != 0 ? value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : "";
            }
        }

        public CentralServer.MapItem MapItem { get; private set; }

        /// <summary>
        /// Returns true when there is no saved UI data or when SetUiData accepts it, and false when
        /// SetUiData rejects it.
        /// </summary>
        public bool Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;

            var cameras = data.GetAllItems().OfType<Camera>();

            // The default number is one more than the Camera items already in the data; with 2
            // cameras present the title is formatted with 3.
            var number = cameras.Count() + 1;
            DefaultTitle = string.Format(Resources.GarvanexMapData_Camera_DefaultTitle_Format, number);

            Title = mapItem.LinkedResourceId != 0
                ? mapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : "";

            if (string.IsNullOrWhiteSpace(mapItem.UIData)) return true;
            if (SetUiData(data, mapItem.UIData)) return true;

            return false;
        } 

        public ICSObject CSObject {
            get { return MapItem; }
        }

        public void UpdateCSObjectUiData(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        } 

        /// <summary>
        /// A linked camera shows the resource's name; an unlinked one falls back to its numbered
        /// default title.
        /// </summary>
        public override string GetTitle()
        {
            if(LinkedResourceId != 0)
                return Title;
            
            return DefaultTitle;
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new GarvanexCameraUiProperties(this);
        }

        public override object Clone()
        {
            return new GarvanexCamera(this);
        }
    }

    /// <summary>
    /// Property grid wrapper around a GarvanexCamera.
    /// </summary>
    public class GarvanexCameraUiProperties : UiProperties<GarvanexCamera>
    {
        public GarvanexCameraUiProperties(GarvanexCamera owner) : base(owner)
        {
        }

        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Resources))]
        [System.ComponentModel.Category("Appearance")]
        public string Title
        {
            get { return Owner.GetTitle(); }
        }

        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Resources))]
        [EditorControl(typeof(Garvanex.Controls.CustomRepositoryItem.Generic.CustomRepositoryItem<DynamicIconEditor>), true)]
        [System.ComponentModel.Category("Appearance")]
        public string IconId

        {
            // "_" followed by the numeric value of ImageType.Unknown is the value for no usable
            // icon. It is returned when IconId is blank or missing from the bitmap cache.
            get
            {
                if (!string.IsNullOrWhiteSpace(Owner.IconId) && UiGlobals.BitmapCache.ContainsKey(Owner.IconId))
                {
                    return Owner.IconId;
                }
                return "_" + ((int)ImageType.Unknown);
            }
            set
            {
                // The unknown-icon value is stored as null, so the camera never keeps it as a real
                // icon id.
                if (value == "_" + ((int)ImageType.Unknown))
                {
                    value = null;
                }
                Owner.IconId = value;
                OnUpdated();
            }
        }

        [EditorControl(typeof(RepositoryItemColorEdit), true)]
        [LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Resources))]
        [UsedImplicitly]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color IconColor
        {
            // Color.Empty stands for no color in both directions: a null IconColor reads as Empty,
            // and setting Empty stores null.
            get { return Owner.IconColor.HasValue ? Owner.IconColor.Value.ToColor() : System.Drawing.Color.Empty; }
            set
            {
                Owner.IconColor = value.IsEmpty ? (SharpDX.Color?)null : value.ToColor();
                OnUpdated();
            }
        }

        [EditorControl(typeof(Garvanex.Controls.CustomRepositoryItem.Generic.CustomRepositoryItem<ChannelEditor>), true)]
        [LocalizedDisplayName("GarvanexCameraUiProperties_LinkedResource", typeof(Resources))]
        [UsedImplicitly]
        [System.ComponentModel.Category("Appearance")]
        public int LinkedResourceId
        {
            get { return Owner.LinkedResourceId; }
            // Goes through the camera's setter, which also updates Title; unlike the icon
            // properties, no OnUpdated call follows.
            set { Owner.LinkedResourceId = value; }
        }

        [LocalizedDisplayName("GarvanexCameraUiProperties_RotationAngle", typeof(Resources))]
        [System.ComponentModel.Category("Appearance")]
        [UsedImplicitly]
        public double Angle
        {
            get { return Owner.Angle; }
        }

        [UsedImplicitly]
        [LocalizedDisplayName("GarvanexCameraUiProperties_ViewAngle", typeof(Resources))]
        [System.ComponentModel.Category("Appearance")]
        public double ViewAngle
        {
            get { return Owner.ViewAngle; }
        }

        [LocalizedDisplayName("GarvanexCameraUiProperties_Radius", typeof(Resources))]
        [System.ComponentModel.Category("Appearance")]
        [UsedImplicitly]
        public double Radius
        {
            // Radius is the length of the camera's RadiusVector.
            get { return Owner.RadiusVector.Length; }
        }
        [EditorControl(typeof(RepositoryItemCheckEdit))]
        [LocalizedDisplayName("GarvanexCameraUiProperties_ShowSector", typeof(Resources))]
        [UsedImplicitly]
        [System.ComponentModel.Category("Appearance")]
        public bool IsSectorVisible
        {
            get { return Owner.IsSectorVisible; }
            // Passes the flag straight to the camera without calling OnUpdated.
            set { Owner.IsSectorVisible = value; }
        }
    }
}
