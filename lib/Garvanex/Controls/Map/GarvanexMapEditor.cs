/*
 * Builds a map editing control from a docked WfHost, a PropertyGrid on the right and a ToolStrip
 * on top, with one button each for cameras, map links and user buttons. Initialize must run before
 * the buttons or the selection do anything: it passes the editor factory to the host, gives the
 * resulting MapController its data factory and subscribes to its Updated event. After each
 * controller update, the property grid shows the first selected item that can supply UI
 * properties. Edits of those properties raise ResourcesUpdated and then update the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.D2D;
using Garvanex.D2D.BetterWfHost;
using Garvanex.D2D.Maps;

namespace Garvanex.Controls.Map
{
    /// <summary>
    /// A map editor: a tool bar with a button per kind of item (<see cref="Items"/>), the map scene host
    /// (<see cref="MapWfHost"/>) and a property grid for the selected item. A changed item look raises
    /// <see cref="ResourcesUpdated"/> so that the owner reloads the icons.
    /// </summary>
    public class GarvanexMapEditor : UserControl
    {
        private readonly ToolStrip _toolStrip;
        private readonly PropertyGrid _propertyGrid;
        private readonly Dictionary<MapItemType, ToolStripButton> _items = new Dictionary<MapItemType, ToolStripButton>();
        private IUiProperties _uiProperties;

        public GarvanexMapEditor()
        {
            MapWfHost = new WfHost { Dock = DockStyle.Fill };
            _propertyGrid = new PropertyGrid { Dock = DockStyle.Right, Width = 220, ToolbarVisible = false, HelpVisible = false };
            _toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            foreach (var type in new[] { MapItemType.Camera, MapItemType.MapLink, MapItemType.UserButton })
            {
                // The click handler captures a copy of the loop variable, so each button adds its
                // own kind of item.
                var itemType = type;
                var button = new ToolStripButton(type.ToString()) { Tag = type };
                button.Click += (s, e) => AddItem(itemType);
                _items[type] = button;
                _toolStrip.Items.Add(button);
            }
            // Controls added later are docked first, so the tool strip takes the top, the property
            // grid the right side, and the host fills the space that remains.
            Controls.Add(MapWfHost);
            Controls.Add(_propertyGrid);
            Controls.Add(_toolStrip);
        }

        public WfHost MapWfHost { get; private set; }

        /// <summary>The tool buttons by item kind.</summary>
        public IDictionary<MapItemType, ToolStripButton> Items
        {
            get { return _items; }
        }

        public event EventHandler ResourcesUpdated;

        public MapController Controller
        {
            get { return MapWfHost.Controller as MapController; }
        }

        /// <summary>Whether this editor edits geographic maps.</summary>
        protected virtual bool IsGeoMap
        {
            get { return false; }
        }

        public void Initialize(IMapDataFactory dataFactory, MapEditorFactory editorFactory)
        {
            // The map kind has to be on the factory before the host is initialized with it.
            editorFactory.IsGeoMap = IsGeoMap;
            MapWfHost.Initiaize(editorFactory);
            var controller = Controller;
            if (controller != null)
            {
                controller.DataFactory = dataFactory;
                controller.Updated += (s, e) => ShowSelection();
            }
        }

        private void AddItem(MapItemType type)
        {
            if (Controller != null)
            {
                Controller.AddItem(type);
            }
        }

        private void ShowSelection()
        {
            var selected = Controller.SelectedItems.OfType<IUiPropertiesProvider>().FirstOrDefault();
            var properties = selected != null ? selected.GetUiProperties(Controller) : null;
            // When the same properties object, or none at all, stays selected, nothing changes, so
            // the grid keeps its state and no handler is attached twice.
            if (ReferenceEquals(properties, _uiProperties) || (properties == null && _uiProperties == null))
            {
                return;
            }
            if (_uiProperties != null)
            {
                _uiProperties.Updated -= UiProperties_Updated;
            }
            _uiProperties = properties;
            if (_uiProperties != null)
            {
                _uiProperties.Updated += UiProperties_Updated;
            }
            _propertyGrid.SelectedObject = _uiProperties;
        }

        private void UiProperties_Updated(object sender, EventArgs e)
        {
            var handler = ResourcesUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            Controller.Update();
        }
    }
}
