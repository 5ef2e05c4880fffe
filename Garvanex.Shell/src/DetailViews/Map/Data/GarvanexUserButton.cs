using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using UiGlobals = Garvanex.Controls.UiGlobals;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using CentralServer;
using MapItem = CentralServer.MapItem;
using MapData = Garvanex.D2D.Maps.ImageMap.MapData;
using System.Linq;
using UserButton = Garvanex.D2D.Maps.UserButton;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
	/// <summary>
	/// Type to represent <see cref="Garvanex.D2D.Maps.UserButton"/> objects on an image map. Wraps
	/// <see cref="Garvanex.D2D.Maps.UserButton"/> and implements the IGarvanexMapObject interface so it can be saved to the server.
	/// </summary>
	public class GarvanexUserButton : D2D.Maps.UserButton, IGarvanexMapObject
	{
		/// <summary>
		/// Initializes a new instance of the GarvanexUserButton class.
		/// </summary>
		public GarvanexUserButton()
		{
		}

		/// <summary>
		/// Copy constructor. Initializes a new instance of the <see cref="GarvanexUserButton"/> class.
		/// </summary>
		/// <param name="other">The other.</param>
		public GarvanexUserButton(GarvanexUserButton other)
			: base(other)
		{
			// The base copy constructor does not set these members, so they are copied here;
			// MapItem is assigned by reference, so the copy and the original share one server
			// item.
			DefaultTitle = other.DefaultTitle;
			MapItem = other.MapItem;
			Title = other.Title;
		}

		#region IGarvanexMapObject members

		/// <summary>
		/// Gets or sets the default title.
		/// </summary>
		/// <value>The default title.</value>
		public string DefaultTitle { get; set; }

		/// <summary>
		/// Gets or sets the identifier of the <see cref="CentralServer.Resource"/> linked to this user button.
		/// </summary>
		/// <value>The linked resource id.</value>
		public int LinkedResourceId
		{
			// MapItem is null until Initialize runs, so reading or writing the linked resource
			// before then throws.
			get { return MapItem.LinkedResourceId; }
			set
			{
				MapItem.LinkedResourceId = value;
				// Zero means no linked resource; the title is then cleared so GetTitle falls back
				// to DefaultTitle.
				Title = value != 0 ? value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : "";
			}
		}

		/// <summary>
		/// Gets the Central Server data for this object.
		/// </summary>
		public CentralServer.MapItem MapItem { get; private set; }

		/// <summary>
		/// Initializes the specified map item.
		/// </summary>
		/// <param name="data">The map data.</param>
		/// <param name="mapItem">The map item.</param>
		/// <returns></returns>
		public bool Initialize(MapData data, CentralServer.MapItem mapItem)
		{
			MapItem = mapItem;

			// The count includes this button only if it is already in the map data; with three
			// buttons present and this one not yet added, the number is 4.
			int definedCount = data.GetAllItems().OfType<D2D.Maps.UserButton>().Count() + 1;
			DefaultTitle = string.Format(Resources.GarvanexMapData_UserButton_DefaultTitle_Format, definedCount);
			// Same title rule as the LinkedResourceId setter, applied without going through it so
			// MapItem is not written back.
			Title = mapItem.LinkedResourceId != 0 ? mapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : "";

			// An item with no UI data is valid and keeps its default appearance.
			if( string.IsNullOrWhiteSpace(mapItem.UIData) )
				return true;

			// Failure to apply the stored UI data is reported to the caller rather than thrown.
			if( !SetUiData(data, mapItem.UIData) )
				return false;

			return true;
		}


		/// <summary>
		/// Gets the Central Server data for this object.
		/// </summary>
		public ICSObject CSObject
		{
			get { return MapItem; }
		}

		/// <summary>
		/// Updates the server object (scene or map) with the data in this UI object.
		/// </summary>
		public void UpdateCSObjectUiData(MapData scene)
		{
			// The UI state is written into MapItem only here, so changes made in the editor reach
			// the server item only when this is called.
			MapItem.UIData = GetUiData(scene);
		}

		#endregion

		/// <summary>
		/// Gets the tooltip title of the control.
		/// </summary>
		/// <returns></returns>
		public override string GetTitle()
		{
			// A button with a linked resource shows that resource's display name; otherwise it
			// shows the numbered default title.
			return LinkedResourceId != 0 ? Title : DefaultTitle;
		}

		/// <summary>
		/// Creates the ui properties.
		/// </summary>
		/// <returns></returns>
		protected override IUiProperties CreateUiProperties()
		{
			return new GarvanexUserButtonUiProperties(this);
		}

		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public override object Clone()
		{
			return new GarvanexUserButton(this);
		}
	}

	/// <summary>
	/// Class to represent the values displayed by the property grid in the map editor when a <see cref="GarvanexUserButton"/> is selected. Each property is decorated with
	/// attributes that determine the display characteristics and properties of the property grid widget.
	/// </summary>
	public class GarvanexUserButtonUiProperties : UiProperties<GarvanexUserButton>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GarvanexUserButtonUiProperties"/> class.
		/// </summary>
		/// <param name="owner">The owner of the properties.</param>
		public GarvanexUserButtonUiProperties(GarvanexUserButton owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Gets the title.
		/// </summary>
		[LocalizedDisplayName("GarvanexUiProperties_Title", typeof(Resources))]
		[Category("Appearance"), UsedImplicitly]
		public string Title
		{
			get { return Owner.GetTitle(); }
		}

		/// <summary>
		/// Gets or sets the identifier of the icon associated with the referenced resource.
		/// </summary>
		[Category("Appearance"), UsedImplicitly]
		[LocalizedDisplayName("GarvanexUiProperties_Icon", typeof(Resources))]
		[EditorControl(typeof(CustomRepositoryItem<DynamicIconEditor>), true)]
		public string IconId
		{
			// Same fallback as the map link properties, but the default icon id for buttons is
			// "_61".
			get { return (!string.IsNullOrWhiteSpace(Owner.IconId)) && UiGlobals.BitmapCache.ContainsKey(Owner.IconId) ? Owner.IconId : "_" + 61; }
			set
			{
				// The default icon identifier represents null value of the icon
				if (value == "_" + 61)
				{
					// The sentinel must match the getter's default exactly, or picking the default
					// icon would store "_61" as a real id.
					value = null;
				}

				Owner.IconId = value;
				OnUpdated();
			}
		}

		/// <summary>
		/// Gets or sets the color of the referenced resource's icon.
		/// </summary>
		/// <value>
		/// The color of the icon.
		/// </value>
		[Category("Appearance"), UsedImplicitly]
		[LocalizedDisplayName("GarvanexUiProperties_IconColor", typeof(Resources))]
		[EditorControl(typeof(DevExpress.XtraEditors.Repository.RepositoryItemColorEdit), true)]
		public Color IconColor
		{
			get { return Owner.IconColor != null ? Owner.IconColor.Value.ToColor() : Color.Empty; }
			// Color.Empty means no color and is stored as null; any other color is converted to
			// the SharpDX type.
			set { Owner.IconColor = value.IsEmpty ? (SharpDX.Color?)null : value.ToColor(); OnUpdated(); }
		}

		/// <summary>
		/// Gets or sets the identifier of the <see cref="CentralServer.Resource"/> linked to this user button.
		/// </summary>
		[LocalizedDisplayName("GarvanexUserButtonUiProperties_LinkedResource", typeof(Resources))]
		[Category("Appearance"), EditorControl(typeof(CustomRepositoryItem<UserButtonEditor>), true), UsedImplicitly]
		public int LinkedResourceId
		{
			get { return Owner.LinkedResourceId; }
			// The owner's setter also recomputes the button title from the new id.
			set { Owner.LinkedResourceId = value; }
		}
	}
}
