/*
 * Base row for resources: it wraps an IResource and hands the session's IResource id tracker to
 * the base class, which uses it for the created and updated flags. It exposes the resource's type,
 * title, icon and organization for grid columns.
 */
using CentralServer;

using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews
{
    public abstract class ResourceTableItem : VersionableCsObjectTableItem, IResourceTableItem
    {
        protected ResourceTableItem(IResource resource)
            : base(resource, Globals.CurrentSession.GetIdTracker<IResource>())
        {
            // ImageType is computed once here, while Title, ItemType and OrganizationId read the
            // wrapped resource each time they are accessed.
            ImageType = ServerDataExtensions.GetImageType(Resource);
        }

        public ResourceType ItemType
        {
            get { return Resource.Type; }
        }

        public string ResourceDisplayType
        {
            get { return ServerModelHelpers.GetCsObjectInfo(Resource.Type).Name; }
        }

        public ImageType ImageType { get; private set; }

        public string Title
        {
            get { return Resource.Title; }
        }

        public IResource Resource
        {
            get { return (IResource)CsObject; }
        }

        /// <summary>
        /// An OrganizationId of 0 is reported as null.
        /// </summary>
        public int? OrganizationId
        {
            get
            {
                if (Resource.OrganizationId != 0)
                    return Resource.OrganizationId;
                return null;
            }
        }

        public override string ToString()
        {
            return string.Format(Resources.ResourceTableItem_ToString_Format, Resource.Type, Resource.Title, ((ICSObject)Resource).Id);
        }
    }
}
