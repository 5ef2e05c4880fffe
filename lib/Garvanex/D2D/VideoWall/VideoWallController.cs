using System.Linq;
using SharpDX;

namespace Garvanex.D2D.VideoWall
{
    /// <summary>Edits a video wall: adding the selected cells as screens, removing screens and merging cells.</summary>
    public class VideoWallController : GridControllerBase<VideoWallData, Screen>
    {
        public VideoWallController(IUiEventSource eventSource) : base(eventSource)
        {
        }

        protected override Screen CreateItem(Rectangle cell)
        {
            return new Screen(cell, Data);
        }

        /// <summary>Sets the grid size; <paramref name="isDataUpdated"/> says whether that is a change of the user.</summary>
        public void Resize(int columns, int rows, bool isDataUpdated = true)
        {
            SetGridSize(columns, rows);
            if (isDataUpdated)
            {
                OnDataUpdated();
            }
        }

        /// <summary>The selected cells that are no screen yet become screens, numbered after the last one.</summary>
        public void Add()
        {
            var added = false;
            foreach (var screen in SelectedItems.Where(x => !x.IsUsed))
            {
                screen.IsUsed = true;
                screen.Index = Data.Items.Where(x => x.IsUsed).Select(x => x.Index).DefaultIfEmpty(0).Max() + 1;
                added = true;
            }
            if (added)
            {
                OnDataUpdated();
            }
        }

        /// <summary>The selected screens become unused cells; the others keep their numbers.</summary>
        public void Remove()
        {
            var removed = false;
            foreach (var screen in SelectedItems.Where(x => x.IsUsed))
            {
                screen.IsUsed = false;
                screen.Index = 0;
                screen.Title = null;
                removed = true;
            }
            if (removed)
            {
                OnDataUpdated();
            }
        }

        /// <summary>The selected cells become one; it is a screen when one of them was.</summary>
        public void Merge()
        {
            var selected = SelectedItems;
            var used = selected.Where(x => x.IsUsed).OrderBy(x => x.Index).FirstOrDefault();
            var merged = MergeSelected();
            if (merged == null)
            {
                return;
            }
            if (used != null && used != merged)
            {
                merged.IsUsed = true;
                merged.Index = used.Index;
                merged.Title = used.Title;
            }
            OnDataUpdated();
        }
    }
}
