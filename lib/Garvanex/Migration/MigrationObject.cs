using CentralServer;

namespace Garvanex.Migration
{
    /// <summary>
    /// One object of the imported configuration and what importing it does: the copy to create (ids of the
    /// target configuration), or the target object it matches.
    /// </summary>
    public class MigrationObject
    {
        public MigrationObject(ICSObject source, MigrationAction action, ICSObject target)
        {
            Source = source;
            Action = action;
            Target = target;
            IsSelected = action == MigrationAction.Create;
            IsVisible = action != MigrationAction.Map;
        }

        public ICSObject Source { get; private set; }

        /// <summary>The object created (Create) or the one already on the target (Skip, Map).</summary>
        public ICSObject Target { get; private set; }

        public MigrationAction Action { get; private set; }

        public CSObjectTypes ObjectType
        {
            get { return Source.ObjectType; }
        }

        public string Title
        {
            get
            {
                var resource = Source as IResource;
                return resource != null && !string.IsNullOrEmpty(resource.Title) ? resource.Title : string.Format("{0} {1}", Source.ObjectType, Source.Id);
            }
        }

        /// <summary>Whether the user sees it in the preview.</summary>
        public bool IsVisible { get; set; }

        /// <summary>Whether it is imported (only objects to create can be).</summary>
        public bool IsSelected { get; set; }
    }
}
