/*
 * Property-grid adapter for the geo map itself. Center reads and writes the map data directly,
 * while ZoomLevel and Locked go through the MapEditorController passed in as context, so the grid
 * shows the editor's zoom and lock state rather than the stored map's.
 */
using Garvanex.D2D;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map.Editors;
using DevExpress.XtraEditors.Repository;


using Garvanex.Infrastructure.Ui;
using Garvanex.Maps.GeoMap;

using System.ComponentModel;
using System.Windows;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using GARVANEX = CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;


namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexGeoMapUiProperties : UiProperties<GarvanexGeoMapData>
    {
        #region Fields
        private MapEditorController _controller;
        #endregion
        #region Constructor
        public GarvanexGeoMapUiProperties(GarvanexGeoMapData geoMapOwner, object controller)
            : base(geoMapOwner)
        {
            // The context is kept only if it is a MapEditorController. Otherwise the field is
            // null, and reading or setting ZoomLevel or Locked throws a NullReferenceException.
            _controller = controller as MapEditorController;
        }

        #endregion
        #region Public Properties

        #region Center
        [LocalizedDisplayName("UiProperties_Center", typeof(Garvanex.Shell.Properties.Resources))]
        [Category("Appearance")]
        [UsedImplicitly]
        public GeoCoordinate Center
        {
            get { return Owner.CenterCoordinate; }
            set
            {
                Owner.CenterCoordinate = value;
            }
        }
        #endregion

        #region ZoomLevel
        [Category("Appearance")]
        [UsedImplicitly]
        [LocalizedDisplayName("UiProperties_Zoom", typeof(Garvanex.Shell.Properties.Resources))]
        public int ZoomLevel
        {
            // The zoom level is held by the controller, not by the map data.
            get { return _controller.ZoomLevel; }
            set
            {
                _controller.ZoomLevel = value;
            }
        }
        #endregion

        #region Locked
        [UsedImplicitly]
        [Category("Appearance")]
        [LocalizedDisplayName("UiProperties_Locked", typeof(Garvanex.Shell.Properties.Resources))]
        [EditorControl(typeof(RepositoryItemCheckEdit))]
        public bool Locked
        {
            // Writes the controller's LockPosition. The map data's own LockPosition, which
            // UpdateCSObjectUiData saves, is not changed here.
            get { return _controller.LockPosition; }
            set
            {
                _controller.LockPosition = value;
            }
        }
        #endregion

        #endregion
    }
}
