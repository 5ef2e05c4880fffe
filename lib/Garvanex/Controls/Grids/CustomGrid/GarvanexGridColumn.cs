using DevExpress.XtraGrid.Columns;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>A grid column of the product's grids; best fit never makes it wider than MaxBestFitWidth.</summary>
    public class GarvanexGridColumn : GridColumn
    {
        public GarvanexGridColumn()
        {
            MaxBestFitWidth = DefaultMaxBestFitWidth;
        }

        /// <summary>The widest a column gets from best fit unless it says otherwise (set once at start, from the font).</summary>
        public static int DefaultMaxBestFitWidth { get; set; } = 400;

        public int MaxBestFitWidth { get; set; }
    }
}
