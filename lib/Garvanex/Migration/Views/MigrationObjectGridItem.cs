using Garvanex.Migration.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    /// <summary>A row of the import preview: one imported object, what importing it does, and whether it is imported.</summary>
    public class MigrationObjectGridItem : ValidatableGridItem
    {
        private readonly MigrationObject _migration;

        public MigrationObjectGridItem(MigrationObject migration)
            : base((object)null)
        {
            _migration = migration;
        }

        public MigrationObject Migration
        {
            get { return _migration; }
        }

        /// <summary>Only objects to create can be left out.</summary>
        public bool IsSelected
        {
            get { return _migration.IsSelected; }
            set
            {
                if (_migration.Action != MigrationAction.Create || _migration.IsSelected == value)
                    return;
                _migration.IsSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public string TypeName
        {
            get { return _migration.ObjectType.ToString(); }
        }

        public string Title
        {
            get { return _migration.Title; }
        }

        public string ActionText
        {
            get
            {
                switch (_migration.Action)
                {
                    case MigrationAction.Create:
                        return Resources.MigrationAction_Create;
                    case MigrationAction.Skip:
                        return Resources.MigrationAction_Skip;
                    default:
                        return Resources.MigrationAction_Map;
                }
            }
        }
    }
}
