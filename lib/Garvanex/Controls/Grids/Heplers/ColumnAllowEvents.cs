using System;

namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>The user actions a grid column takes (a filler column takes none).</summary>
    [Flags]
    public enum ColumnAllowEvents
    {
        None = 0
    }
}
