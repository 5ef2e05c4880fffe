using DevExpress.XtraVerticalGrid;

namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>A property grid (the properties of the selected objects, editable), with the product's style.</summary>
    public class GarvanexPropertyGridControl : PropertyGridControl
    {
    }
}
