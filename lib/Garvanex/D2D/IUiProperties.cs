using System;

namespace Garvanex.D2D
{
    /// <summary>The editable properties of a scene object as a property grid shows them.</summary>
    public interface IUiProperties
    {
        /// <summary>Raised after a property changed its owner.</summary>
        event EventHandler Updated;

        /// <summary>The scene object the properties belong to.</summary>
        IUiPropertiesProvider Owner { get; }

        /// <summary>Raises <see cref="Updated"/> (after the owner was changed from outside the grid).</summary>
        void RaiseUpdated();
    }
}
