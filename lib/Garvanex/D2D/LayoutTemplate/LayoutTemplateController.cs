/*
 * Edits a layout template's grid through the inherited merge and split of the selected cells, and
 * reports a data change only when one of them changed something.
 */
using SharpDX;

namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>Edits a layout template: selecting view ports, merging them and splitting them again.</summary>
    public class LayoutTemplateController : GridControllerBase<LayoutTemplateData, Viewport>
    {
        public LayoutTemplateController(IUiEventSource eventSource) : base(eventSource)
        {
        }

        /// <summary>
        /// Each new view port is tied to the current Data as its owner.
        /// </summary>
        protected override Viewport CreateItem(Rectangle cell)
        {
            return new Viewport(cell, Data);
        }

        public void Merge()
        {
            if (MergeSelected() != null)
            {
                OnDataUpdated();
            }
        }

        public void Unmerge()
        {
            if (UnmergeSelected().Count > 0)
            {
                OnDataUpdated();
            }
        }
    }
}
