using System.Globalization;
using System.Resources;

namespace Garvanex.Migration.Properties
{
    /// <summary>The strings of the configuration import (Resources.resx).</summary>
    public static class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager ?? (_resourceManager = new ResourceManager("Garvanex.Migration.Properties.Resources", typeof(Resources).Assembly)); }
        }

        public static CultureInfo Culture { get; set; }

        public static string MigrationViewModel_ApplyChanges_Message_Format
        {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Message_Format", Culture); }
        }

        public static string MigrationViewModel_ApplyChanges_Proceed_Caption
        {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Proceed_Caption", Culture); }
        }

        public static string MigrationViewModel_ApplyChanges_Proceed_Question
        {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Proceed_Question", Culture); }
        }

        public static string MigrationObjectsViewModel_Caption
        {
            get { return ResourceManager.GetString("MigrationObjectsViewModel_Caption", Culture); }
        }

        public static string MigrationObjectsView_SelectedColumn_Caption
        {
            get { return ResourceManager.GetString("MigrationObjectsView_SelectedColumn_Caption", Culture); }
        }

        public static string MigrationObjectsView_TypeColumn_Caption
        {
            get { return ResourceManager.GetString("MigrationObjectsView_TypeColumn_Caption", Culture); }
        }

        public static string MigrationObjectsView_TitleColumn_Caption
        {
            get { return ResourceManager.GetString("MigrationObjectsView_TitleColumn_Caption", Culture); }
        }

        public static string MigrationObjectsView_ActionColumn_Caption
        {
            get { return ResourceManager.GetString("MigrationObjectsView_ActionColumn_Caption", Culture); }
        }

        public static string MigrationObjectsView_Ok
        {
            get { return ResourceManager.GetString("MigrationObjectsView_Ok", Culture); }
        }

        public static string MigrationObjectsView_Cancel
        {
            get { return ResourceManager.GetString("MigrationObjectsView_Cancel", Culture); }
        }

        public static string MigrationAction_Create
        {
            get { return ResourceManager.GetString("MigrationAction_Create", Culture); }
        }

        public static string MigrationAction_Skip
        {
            get { return ResourceManager.GetString("MigrationAction_Skip", Culture); }
        }

        public static string MigrationAction_Map
        {
            get { return ResourceManager.GetString("MigrationAction_Map", Culture); }
        }
    }
}
