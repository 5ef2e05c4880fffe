using Garvanex.Controls.Controls;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>A check box with a caption and a description (GarvanexCheckBox): its check editor.</summary>
    public interface DetailedCheckbox
    {
        GarvanexCheckEdit CheckEdit { get; }
    }
}
