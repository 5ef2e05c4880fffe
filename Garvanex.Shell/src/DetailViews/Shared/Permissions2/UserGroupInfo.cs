namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    using System.Collections.Generic;
    using System.Linq;
    using CentralServer;

    /// <summary>
    /// What a user group passes on to its members: its own permissions, and the relations to the groups it is itself
    /// a member of (whose permissions it passes on in turn).
    /// </summary>
    public class UserGroupInfo
    {
        public UserGroupInfo(UserGroup group, IEnumerable<Relation> relations, IEnumerable<Permission> permissions)
        {
            Group = group;
            Parents = relations.Where(x => x.ChildId == group.Id).ToList();
            Permissions = permissions.Where(x => x.RecipientId == group.Id).ToList();
        }

        public UserGroup Group { get; private set; }

        /// <summary>The relations to the groups this group is a member of.</summary>
        public IList<Relation> Parents { get; private set; }

        public IList<Permission> Permissions { get; private set; }
    }
}
