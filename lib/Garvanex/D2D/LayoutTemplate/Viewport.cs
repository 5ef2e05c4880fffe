namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>One view port of a layout template: a rectangle of whole grid cells.</summary>
    public class Viewport : IGridCell
    {
        public Viewport(SharpDX.Rectangle cell, LayoutTemplateData owner)
        {
            Cell = cell;
            Owner = owner;
        }

        public SharpDX.Rectangle Cell { get; set; }

        public LayoutTemplateData Owner { get; private set; }
    }
}
