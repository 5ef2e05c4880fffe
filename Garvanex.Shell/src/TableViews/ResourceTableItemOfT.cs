using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>A resource row whose resource has a known type (Resource is typed T).</summary>
    public abstract class ResourceTableItem<T> : ResourceTableItem where T : class, IResource
    {
        protected ResourceTableItem(T resource)
            : base(resource)
        {
        }

        public new T Resource
        {
            get { return (T)base.Resource; }
        }
    }
}
