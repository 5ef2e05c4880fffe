using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using UiGlobals = Garvanex.Controls.UiGlobals;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Editors;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	/// <summary>
	/// Class to represent the values displayed by the property grid in the map editor when a <see cref="GarvanexMapLink"/> is selected. Each property is decorated with
	/// attributes that determine the display characteristics and properties of the property grid widget.
	/// </summary>
	public class GarvanexMapLinkUiProperties : UiProperties<GarvanexMapLink>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GarvanexMapLinkUiProperties"/> class.
		/// </summary>
		/// <param name="owner">The owner of the properties.</param>
		public GarvanexMapLinkUiProperties(GarvanexMapLink owner) : base(owner)
		{
		}

		/// <summary>
		/// Gets the title.
		/// </summary>
		[LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Resources))]
		[Category("Appearance"), UsedImplicitly]
		public string Title
		{
			// The title is read through the owner on every access, so the grid always shows the
			// owner's current title and there is no setter to edit it here.
			get { return Owner.GetTitle(); }
		}

		/// <summary>
		/// Gets or sets the identifier of the icon associated with the referenced resource.
		/// </summary>
		[LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Resources))]
		[Category("Appearance"), EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true), UsedImplicitly]
		public string IconId
		{
			// An icon id that is blank or not in the bitmap cache is shown as the default id
			// "_16", so the editor never displays an id it cannot draw.
			get { return (!string.IsNullOrWhiteSpace(Owner.IconId)) && UiGlobals.BitmapCache.ContainsKey(Owner.IconId) ? Owner.IconId : "_" + 16; }
			set
			{
				// The default icon identifier represents null value of the icon
				if (value == "_" + 16)
				{
					// Storing null rather than "_16" keeps the owner's icon unset, so the getter
					// falls back to the default again.
					value = null;
				}

				Owner.IconId = value;
				// Raised after the owner is changed so listeners see the new icon.
				OnUpdated();
			}
		}

		/// <summary>
		/// Gets or sets the color of the icon associated with the referenced resource.
		/// </summary>
		[LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Resources))]
		[Category("Appearance"), EditorControl(typeof(DevExpress.XtraEditors.Repository.RepositoryItemColorEdit), true), UsedImplicitly]
		public Color IconColor
		{
			// A null owner color maps to Color.Empty, and the setter maps Color.Empty back to
			// null, so "no color" survives a round trip through the grid.
			get { return Owner.IconColor != null ? Owner.IconColor.Value.ToColor() : Color.Empty; }
			set { Owner.IconColor = value.IsEmpty ? (SharpDX.Color?)null : value.ToColor(); OnUpdated(); }
		}

		/// <summary>
		/// Gets or sets the identifier of the <see cref="CentralServer.Resource"/> linked to this map link.
		/// </summary>
		[LocalizedDisplayName("GarvanexMapLinkUiProperties_LinkedResource", typeof(Resources))]
		[Category("Appearance"), EditorControl(typeof(CustomRepositoryItem<MapLinkEditor>), true), UsedImplicitly]
		public int LinkedResourceId
		{
			get { return Owner.LinkedResourceId; }
			// Unlike the icon setters, this one does not call OnUpdated.
			set { Owner.LinkedResourceId = value; }
		}
	}
}
