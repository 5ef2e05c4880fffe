/*
 * Carries a detail dialog's outcome: the object id, whether a new object of a given type was
 * requested, and whether changes were applied.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    public class CsObjectViewDialogResult : ViewDialogResult
    {
        public int Id { get; set; }
        public bool IsNewRequested { get; set; }

        public CSObjectTypes NewObjectType { get; set; }

        public bool IsApplied { get; set; }

        public CsObjectViewDialogResult()
            : base(false)
        {
        }
    }
}
