/*
 * A grid row for one permission that stores no selection or inheritance state itself; each read
 * and write goes to the parent view model, keyed by the permission.
 */
using System.Linq;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    public class PermissionGridItem : ValidatableGridItem
    {
        private readonly Permissions2ViewModel _parent;

        /// <summary>
        /// The base class gets a null validator.
        /// </summary>
        public PermissionGridItem(CentralServer.Permission permission, Permissions2ViewModel parent) : base((IValidator)null)
        {
            _parent = parent;
            Permission = permission;
        }

        public CentralServer.Permission Permission { get; private set; }

        public CentralServer.Verbs Verb
        {
            get { return Permission.Verb; }
        }

        public string InheritedFrom
        {
            // Formats each source the parent reports with the resource display-name formatter and
            // joins them with ", "; an empty list yields an empty string.
            get { return string.Join(", ", _parent.GetInheritedFrom(Permission).Select(x => x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))); }
        }

        public bool IsSelected
        {
            get { return _parent.GetIsSelected(Permission); }
            set { _parent.SetIsSelected(Permission, value); }
        }

        public bool IsInherited
        {
            get { return _parent.GetIsInherited(Permission); }
        }
    }
}
