/*
 * Wraps a central server MapItem as a user button on a geographic map. Initialize or the copy
 * constructor must run before anything reads LinkedResourceId, GetTitle or CSObject, because those
 * read MapItem directly and only those two set it. Initialize builds the numbered default title,
 * derives Title from the linked resource id, and restores appearance from the item's UIData.
 * UpdateCSObjectUiData later writes the scene state back to the item. GetTitle chooses between the
 * two titles.
 */
using Garvanex.Infrastructure.Serialization;
using System;
using System.Linq;

using Garvanex.Maps.GeoMap;
using Garvanex.Infrastructure.Ui;
using DevExpress.XtraEditors.Repository;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;
using GARVANEX = CentralServer;
using SharpDX;
using Garvanex.Infrastructure.Utililities;
using Garvanex.D2D;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.D2D.Maps;
using GeoMapData = Garvanex.D2D.Maps.GeoMap.MapData;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    /// <summary>
    /// User button map object backed by a central server MapItem. It shares the MapItem instance
    /// when cloned.
    /// </summary>
    public class GarvanexUserButton : D2D.Maps.UserButton, IGarvanexMapObject
    {
        #region  Constructors

        public GarvanexUserButton()
        {

        }


        #region Clone
        public GarvanexUserButton(GarvanexUserButton other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            // Only the reference is copied, so LinkedResourceId or UIData written through a clone
            // also changes what the original reads.
            MapItem = other.MapItem;
            // Title is copied as-is rather than re-derived from the resource id, so the clone
            // shows the same text as the original.
            Title = other.Title;          
        }
        #endregion
        #endregion

        #region Public Properties

        #region DefaultTitle
        public string DefaultTitle { get; set; }
        #endregion

        #region LinkedResourceId
        public int LinkedResourceId
        {
            // This goes straight through MapItem, so reading it before MapItem is assigned fails
            // with a null reference.
            get { return MapItem.LinkedResourceId; }
            set
            {
                // Storing 0 empties Title, so GetTitle falls back to DefaultTitle.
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
        /// MapItem is assigned first. The default number is the count of existing buttons plus one.
        /// Returns false only when non-empty UIData fails to apply.
        /// </summary>
        public bool Initialize(GeoMapData data, GARVANEX.MapItem mapItem)
        {
            MapItem = mapItem;
            // Every UserButton in the data is counted, not only Garvanex ones. For example, two
            // existing buttons give number 3, and numbers can repeat after deletions.
            int count = data.GetAllItems().OfType<D2D.Maps.UserButton>().Count() + 1;
            DefaultTitle = String.Format(Garvanex.Shell.Properties.Resources.GarvanexMapData_UserButton_DefaultTitle_Format, count);
            // This matches the LinkedResourceId setter but assigns Title directly, so nothing is
            // written back to the MapItem.
            Title = mapItem.LinkedResourceId == 0 ? "" : Conversion.FormatWith(mapItem.LinkedResourceId, Globals.Formatters.ResourceDisplayNameFormatter);

            // Whitespace-only UIData counts as empty, so the button keeps its defaults.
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
        /// Writes the current scene state back to the shared MapItem, which is what the central
        /// server stores.
        /// </summary>
        public void UpdateCSObjectUiData(GeoMapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }
        #endregion
        #region GetTitle
        public override string GetTitle()
        {
            // Id 0 means unlinked, so the numbered default wins even if Title holds copied text.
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
            // The adapter receives this button, so property grid edits act on it and, through it,
            // on the shared MapItem.
            return new GarvanexUserButtonUiProperties(this);
        }
        #endregion
        #region Clone
        public override object Clone()
        {
            return new GarvanexUserButton(this);
        }
        #endregion
        #endregion


    }
}
