using CentralServer;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.TableViews.Configuration.Organizations
{
    /// <summary>
    /// Organization table item.
    /// </summary>
    public class OrganizationsTableItem : ResourceTableItem
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationsTableItem"/> class.
        /// </summary>
        /// <param name="organization">The organization.</param>
        public OrganizationsTableItem(Organization organization)
            : base(organization)
        {
        }
    }
}
