using Garvanex.Controls.Controls;

namespace Garvanex.Controls.Helpers
{
    /// <summary>A control that takes its look from the style sheet.</summary>
    public interface IGarvanexControl
    {
        GarvanexControlProperties GarvanexControlProperties { get; }
    }
}
