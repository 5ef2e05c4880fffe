using System.Linq;
using CentralServer;
using Garvanex.Data.Local;

namespace Garvanex.Shell.Views.DetailViews
{
    public class ResourceContext
    {
        public IResource ParentGroup { get; set; }

        public IResource Server { get; set; }

        // Resource to which item application should be applied to
        public IResource ApplyTo { get; set; }

        public IResource CopyFrom { get; set; }

        public IResource Resource { get; set; }

        /// <summary>
        /// Dataset the edited resource belongs to.
        /// </summary>
        public CsObjectDataSet DataSet { get; set; }

        /// <summary>
        /// True for context calls made from detail dropdown menue item created after dragging object if object is compatible with target just for one action.
        /// </summary>
        public bool  IsActionTypeFixed { get; set; }
    }
}
