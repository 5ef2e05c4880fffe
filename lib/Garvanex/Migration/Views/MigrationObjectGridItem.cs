using Garvanex.Data;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    /// <summary>A row of the import list: one source object, whether to import it and what happens to it.</summary>
    public class MigrationObjectGridItem : ValidatableGridItem
    {
        private bool _isSelected;

        public MigrationObjectGridItem(MigrationItem migration)
            : base(null)
        {
            Migration = migration;
            _isSelected = migration.IsSelected;
        }

        public MigrationItem Migration { get; private set; }

        /// <summary>Only objects the target does not have can be imported.</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (Migration.Action != MigrationAction.Create) value = false;
                if (SetProperty(ref _isSelected, value, "IsSelected"))
                    Migration.IsSelected = value;
            }
        }

        public ImageType ImageType
        {
            get { return Migration.Source.GetImageType(); }
        }

        public string Title
        {
            get { return Migration.Title; }
        }

        public string Kind
        {
            get { return new CsObjectInfo(Migration.ObjectType).Name; }
        }

        public MigrationAction Action
        {
            get { return Migration.Action; }
        }
    }
}
