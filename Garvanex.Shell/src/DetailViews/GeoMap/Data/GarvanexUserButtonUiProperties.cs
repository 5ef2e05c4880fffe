/*
 * Presents a GarvanexUserButton's appearance settings to a property grid. Each property reads from
 * and writes straight through to the owner passed to the constructor. Attributes supply a
 * localized display name, the "Appearance" category and, for the icon, color and linked resource,
 * a custom editor. The icon and color setters call OnUpdated after changing the owner, while the
 * linked resource and coordinate setters only assign. Coordinate converts between the owner's
 * Location and a GeoCoordinate, using the scene bounds in both directions.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Ui;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexUserButtonUiProperties : UiProperties<GarvanexUserButton>
    {
        public GarvanexUserButtonUiProperties(GarvanexUserButton owner) : base(owner)
        {
        }

        /// <summary>
        /// Has only a getter, so the title cannot be changed through this object.
        /// </summary>
        [LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Resources))]
        [UsedImplicitly]
        [Category("Appearance")]
        public string Title { get { return this.Owner.GetTitle(); } }

        [EditorControl(typeof (CustomRepositoryItem<DynamicIconEditor>), true)]
        [UsedImplicitly]
        [Category("Appearance")]
        [LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Resources))]
        public string IconId
        {
            get
            {
                // Falls back to a fixed placeholder id when the owner's id is null, whitespace or
                // not a key in the shared bitmap cache, so the editor is only ever given an id it
                // can draw.
                return !string.IsNullOrWhiteSpace(Owner.IconId) &&
                       UiGlobals.BitmapCache.ContainsKey(Owner.IconId)
                           ? Owner.IconId
                           : "_" + 61;
            }
            set
            {
                // The placeholder the getter returns is turned back into null, so picking it
                // clears the owner's icon instead of storing the placeholder as a real id.
                if (value == "_" + 61) value = null;
                Owner.IconId = value;
                this.OnUpdated();
            }
        }

        [UsedImplicitly]
        [Category("Appearance")]
        [LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Resources))]
        [EditorControl(typeof (RepositoryItemColorEdit), true)]
        public System.Drawing.Color IconColor
        {
            get
            {
                // A null owner color shows as Color.Empty, and the setter maps Empty back to null,
                // so "no color" survives a read and write.
                return Owner.IconColor == null ? System.Drawing.Color.Empty : HelpersD2D.ToColor(Owner.IconColor.Value);
            }
            set
            {
                // The cast to SharpDX.Color? gives both branches of the conditional the same
                // nullable type.
                Owner.IconColor = value.IsEmpty ? (SharpDX.Color?)null : HelpersD2D.ToColor(value);
                this.OnUpdated();
            }
        }


        [EditorControl(typeof(CustomRepositoryItem<UserButtonEditor>), true)]
        [LocalizedDisplayName("GarvanexUserButtonUiProperties_LinkedResource", typeof(Resources))]
        [UsedImplicitly]
        [Category("Appearance")]
        public int LinkedResourceId
        {
            get
            {
                return this.Owner.LinkedResourceId;
            }
            set
            {
                this.Owner.LinkedResourceId = value;
            }
        }

        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("UiProperties_Coordinate", typeof(Resources))]
        public GeoCoordinate Coordinate
        {
            get
            {
                // Converts the owner's Location into a GeoCoordinate relative to the scene's
                // Bounds.
                var c = D2D.Helpers.Transform(Owner.Location, Owner.SceneData.Bounds);
                return c;
            }
            set
            {
                // Runs the opposite conversion against the same scene Bounds before assigning
                // Location.
                var p = D2D.Helpers.Transform(value, Owner.SceneData.Bounds);
                Owner.Location = p;
            }
        }
    }
}
