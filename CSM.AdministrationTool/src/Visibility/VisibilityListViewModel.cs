/*
 * Builds a fixed list of overlay items in four groups, gives each the default mode from its type
 * attribute, then applies any modes found in the persisted admin data. Each item's mode change
 * goes through OnVisibilityModeChanged, which sets IsChanged and raises SettingsChanged for the
 * owner. AcceptChanges writes the current modes back to persistent storage, ExportSettings writes
 * them to a chosen file, and ImportSettings reads one in. Loading and importing share one rule:
 * entries whose type resolves to None are dropped, and items absent from the data keep their
 * current mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quanelin.Serialization;
using CSM.AdministrationTool.Interfaces;
using CSM.Controls.MVVM;
using CSM.Shared.DataContracts;
using CSM.Shared.Helpers;
using CSM.Shared.Visibility;
using CSM.Common.Extensions;

namespace CSM.AdministrationTool.Visibility
{
    /// <summary>
    /// Visibility list view model.
    /// </summary>
    public class VisibilityListViewModel : ViewModel, INotifyChangeTracking, IImportExportSettings
    {
        /// <summary>
        /// Backing field for IsChanged; set by any item mode change or by an import, cleared at the
        /// end of loading and by AcceptChanges.
        /// </summary>
        bool _isChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisibilityListViewModel"/> class.
        /// </summary>
        public VisibilityListViewModel()
        {
            Title = Properties.Resources.STR_VisibilityListViewModel_Title;

            // Each group instance is shared by reference among all the items it is passed to
            // below, and its title comes from resources.
            var panesGroup = new VisibilityGroupViewModel(Properties.Resources.STR_VisibilityListViewModel_OverlayType_Panes_Description);
            var tabsGroup = new VisibilityGroupViewModel(Properties.Resources.STR_VisibilityListViewModel_OverlayType_Tabs_Description);
            var menusGroup = new VisibilityGroupViewModel(Properties.Resources.STR_VisibilityListViewModel_OverlayType_MenuButtons_Description);
            var liveToolbar = new VisibilityGroupViewModel(Properties.Resources.STR_VisibilityListViewModel_OverlayType_LiveToolbar);

            // Each OverlayType must appear only once here, because AcceptChanges and
            // ExportSettings build a dictionary keyed by type and ToDictionary throws on a
            // duplicate key; all titles are empty strings and several items have no icon name.
            Overlays = new List<VisibilityItemViewModel>
            {
                new VisibilityItemViewModel(OverlayType.LayoutsPane, panesGroup, "LayoutIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_LayoutsPane_Description),
                new VisibilityItemViewModel(OverlayType.ChannelsPane, panesGroup, "ChannelIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_ChannelsPane_Description),
                new VisibilityItemViewModel(OverlayType.PlaybackChannelsPane, panesGroup, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_PlaybackChannelsPane_Description),

                new VisibilityItemViewModel(OverlayType.LiveTab, tabsGroup, "LiveIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_LiveTab_Description),
                new VisibilityItemViewModel(OverlayType.PlaybackTab, tabsGroup, "PlaybackIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_PlaybackTab_Description),
                new VisibilityItemViewModel(OverlayType.SequenceExplorerTab, tabsGroup, "SequenceExplorerIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_SequenceExplorerTab_Description),
                new VisibilityItemViewModel(OverlayType.MotionExplorerTab, tabsGroup, "MotionExplorerIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_MotionExplorerTab_Description),
                new VisibilityItemViewModel(OverlayType.NotificationsTab, tabsGroup, "AlertsIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_NotificationsTab_Description),
                new VisibilityItemViewModel(OverlayType.LibraryTab, tabsGroup, "LibraryIcon", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_LibraryTab_Description),

                new VisibilityItemViewModel(OverlayType.FileMenuButton, menusGroup, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_FileButton_Description),
                new VisibilityItemViewModel(OverlayType.EditMenuButton, menusGroup, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_EditButton_Description),
                new VisibilityItemViewModel(OverlayType.ViewMenuButton, menusGroup, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_ViewButton_Description),
                new VisibilityItemViewModel(OverlayType.HelpMenuButton, menusGroup, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_HelpButton_Description),
                new VisibilityItemViewModel(OverlayType.Connections, menusGroup, "", "",  Properties.Resources.STR_VisibilityListViewModel_OverlayType_Connections_Description),
              
                new VisibilityItemViewModel(OverlayType.MultiWindowLiveToolbarButton, liveToolbar, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_LiveToolbar_MultiWindowButton),
                new VisibilityItemViewModel(OverlayType.LayoutsLiveToolbarButton, liveToolbar, "", "", Properties.Resources.STR_VisibilityListViewModel_OverlayType_LiveToolbar_LayoutsButton)
            };

            // Initialize defaults
            Overlays.ForEach(x => { x.VisibilityMode = OverlayTypeAttribute.Get(x.Type).DefaultVisibilityMode; });

            // Listen on changes
            Overlays.ForEach(x => { x.VisibilityModeChanged += OnVisibilityModeChanged; });

            // Load clid add data
            var data = SerializationHelper.LoadPersistentAdminData();

            // The defaults were assigned before the handlers were attached, so they raised
            // nothing; the stored modes applied below do pass through OnVisibilityModeChanged,
            // which is why IsChanged is reset to false at the end.
            var overlayVisibilityModes = new Dictionary<OverlayType, OverlayVisibilityMode>();

            // Get overlay visibility modes
            var type = data.Get<VisibilityDataContract>();
            // Without a stored visibility contract every item keeps its default and IsChanged
            // stays false, since no change has fired yet.
            if (type == null)
                return;

            // Keys and values are stored as ints; TryCast gets a fallback for each,
            // OverlayType.None for the key, which causes the entry to be skipped, and the type's
            // default mode for the value.
            foreach (var item in type.OverlayVisibilityModes)
            {
                // Get overlay type
                var overlayType = item.Key.TryCast(OverlayType.None);
                if (overlayType == OverlayType.None)
                    continue;

                // Get visibility type
                var visibilityMode = item.Value.TryCast(OverlayTypeAttribute.Get(overlayType).DefaultVisibilityMode);
                // Indexer assignment lets a later entry for the same overlay type overwrite an
                // earlier one instead of throwing.
                overlayVisibilityModes[overlayType] = visibilityMode;
            }

            // Initialize from clid
            Overlays.ForEach(x =>
            {
                OverlayVisibilityMode mode;
                // Items with no stored entry keep the default set above, and stored types that no
                // item in Overlays has are ignored.
                if (overlayVisibilityModes.TryGetValue(x.Type, out mode))
                    x.VisibilityMode = mode;
            });

            // Changed has not been made
            IsChanged = false;
        } 

        /// <summary>
        /// Gets or sets the overlays.
        /// </summary>
        /// <value>
        /// The overlays.
        /// </value>
        public List<VisibilityItemViewModel> Overlays { get; private set; }

        /// <summary>
        /// Accepts the changes.
        /// </summary>
        public void AcceptChanges()
        {
            // Create visibility data contract from the Overlays
            var contract = new VisibilityDataContract
            {
                OverlayVisibilityModes = Overlays.ToDictionary(item => (int)item.Type, item => (int)item.VisibilityMode)
            };

            // Create clid data
            var clidData = new DataContractsStorage();

            // Add contract 
            clidData.Add(contract);

            // Write data to shared file
            SerializationHelper.SavePersistentAdminData(clidData);

            // Cleared after writing so the page no longer reports unsaved changes; SettingsChanged
            // is not raised here, so the owner clears its own flag.
            IsChanged = false;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is changed.
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
            // Private setter, so only item changes, loading, importing and AcceptChanges can
            // change this flag.
            private set { SetProperty(ref _isChanged, value); }
        }

        /// <summary>
        /// Occurs when [settings changed].
        /// </summary>
        public event EventHandler SettingsChanged;

        /// <summary>
        /// Exports the settings.
        /// </summary>
        public void ExportSettings(string path)
        {
            // Create visibility data contract from the Overlays
            var contract = new VisibilityDataContract
            {
                OverlayVisibilityModes = Overlays.ToDictionary(item => (int)item.Type, item => (int)item.VisibilityMode)
            };

            // Create persistent data
            var data = new DataContractsStorage();

            // Add contract 
            data.Add(contract);

            // Write data to the given file
            SerializationHelper.ExportPersistentData(path, data);
        }

        /// <summary>
        /// Imports the settings.
        /// </summary>
        public void ImportSettings(string path)
        {
            // Imports persistent data
            var data = SerializationHelper.ImportPersistentData(path);

            // Load overlay visibility attributes
            var overlayVisibilityModes = new Dictionary<OverlayType, OverlayVisibilityMode>();

            // Get visibility contract
            var type = data.Get<VisibilityDataContract>();
            // A file without a visibility contract leaves every mode and IsChanged as they were.
            if (type == null)
                return;

            foreach (var item in type.OverlayVisibilityModes)
            {
                // Get overlay type
                var overlayType = item.Key.TryCast(OverlayType.None);
                if (overlayType == OverlayType.None)
                    continue;

                // Get visibility type
                var visibilityMode = item.Value.TryCast(OverlayTypeAttribute.Get(overlayType).DefaultVisibilityMode);
                overlayVisibilityModes[overlayType] = visibilityMode;
            }

            // Initialize from clid
            Overlays.ForEach(x =>
            {
                OverlayVisibilityMode mode;
                // Unlike the load in the constructor, items missing from the file keep their
                // current mode rather than their default; each real change still raises
                // SettingsChanged through the item's handler.
                if (overlayVisibilityModes.TryGetValue(x.Type, out mode))
                    x.VisibilityMode = mode;
            });

            // Set even when no mode differed from before, so the page counts as changed after any
            // import that found a contract.
            IsChanged = true;
        }

        /// <summary>
        /// Called when [visibility mode changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        void OnVisibilityModeChanged(object sender, EventArgs eventArgs)
        {
            // Any single item change marks the whole page changed, even if a later change restores
            // the earlier mode.
            IsChanged = true;

            // The null check skips raising while no handler is attached, as during construction,
            // before the owner subscribes.
            if (SettingsChanged != null)
                SettingsChanged(this, EventArgs.Empty);
        }
    }
}
