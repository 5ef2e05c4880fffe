using System;
using System.Windows;

namespace Garvanex.D2D
{
    /// <summary>
    /// The editing side of a Direct2D scene: holds the scene's data, takes the user's input and says when the picture
    /// must be drawn again. The render handler asks it for a buffer and computes the scene to draw from it.
    /// </summary>
    public interface IController
    {
        /// <summary>Raised when the picture changes and must be drawn again.</summary>
        event EventHandler Updated;

        /// <summary>While false, changes of <see cref="ClientRect"/> raise no <see cref="Updated"/>.</summary>
        bool RaiseUpdated { get; set; }

        /// <summary>The rectangle the scene is drawn in, in pixels.</summary>
        Rect ClientRect { get; set; }

        /// <summary>A buffer that computes the scene as it is now; null when there is nothing to draw.</summary>
        ISceneBuffer GetBuffer();

        /// <summary>Asks for the scene to be drawn again.</summary>
        void Update();
    }
}
