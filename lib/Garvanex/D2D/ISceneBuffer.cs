using System;

namespace Garvanex.D2D
{
    /// <summary>A copy of a controller's state from which the scene for one frame is computed.</summary>
    public interface ISceneBuffer
    {
        IScene Compute(TimeSpan renderTime);
    }
}
