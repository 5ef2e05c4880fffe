using System.Collections;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// A column that takes the width the other columns leave over (IsAutoFill), sorted by CustomComparer when one is set.
    /// </summary>
    public class GarvanexAutoFillGridColumn : GarvanexGridColumn
    {
        public bool IsAutoFill { get; set; }

        public IComparer CustomComparer { get; set; }
    }
}
