/*
 * Wraps one Organization as a grid row for display and editing. The organization is fixed at
 * construction and exposed directly and through both ICsObjectRow interfaces. Title reads and
 * writes the organization's own Title. IsNew is a plain flag set by callers, which the editor
 * model reads to choose its wording.
 */
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views.Grids;

using CentralServer;
using Garvanex.Shell.Views.Bases.ResourcesForms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public class OrganizationTableItem : ValidatableGridItem, ICsObjectRow<Organization>, IResourceTableItem
    {
        private readonly Organization _organization;

        public OrganizationTableItem(Organization organization)
            : base(null)
        {
            _organization = organization;
        }

        public bool IsNew
        {
            get;
            set;
        }

        public Organization Organization
        {
            get { return _organization; }
        }

        #region ICsObjectRow

        Organization ICsObjectRow<Organization>.CsObject
        {
            get { return _organization; }
        }

        ICSObject ICsObjectRow.CsObject
        {
            get { return _organization; }
        }
        #endregion

        public ImageType ImageType
        {
            get { return ImageType.Organization; }
        }

        /// <summary>
        /// The setter goes through SetProperty with a getter and a setter lambda, so the base grid
        /// item handles the write to the organization.
        /// </summary>
        public string Title
        {
            get { return _organization.Title; }
            [UsedImplicitly]
            set { SetProperty(() => _organization.Title, x => _organization.Title = x, value); }
        }
    }
}
