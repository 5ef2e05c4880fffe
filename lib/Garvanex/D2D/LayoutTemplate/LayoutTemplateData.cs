using System.Collections.Generic;

namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>A layout template being edited: a grid of <see cref="GridSize"/> cells covered by view ports.</summary>
    public class LayoutTemplateData : IGridData<Viewport>
    {
        public LayoutTemplateData()
        {
            GridSize = new SharpDX.Size2(1, 1);
            Items = new List<Viewport>();
        }

        public SharpDX.Size2 GridSize { get; set; }

        public IList<Viewport> Items { get; private set; }

        public IEnumerable<Viewport> Viewports
        {
            get { return Items; }
        }
    }
}
