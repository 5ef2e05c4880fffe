using CentralServer;

namespace Garvanex.Migration
{
    /// <summary>One object of the source configuration and what the migration does with it.</summary>
    public class MigrationItem
    {
        public MigrationItem(ICSObject source, MigrationAction action)
        {
            Source = source;
            Action = action;
            IsSelected = action == MigrationAction.Create;
            IsVisible = true;
        }

        public ICSObject Source { get; private set; }

        public CSObjectTypes ObjectType
        {
            get { return Source.ObjectType; }
        }

        public string Title
        {
            get
            {
                var resource = Source as IResource;
                return resource != null ? resource.Title : Source.ToString();
            }
        }

        public MigrationAction Action { get; set; }

        /// <summary>Whether the user wants the object migrated (only objects to create can be).</summary>
        public bool IsSelected { get; set; }

        /// <summary>False for objects the user need not see (built-in objects, the source server itself).</summary>
        public bool IsVisible { get; set; }
    }
}
