using System;

namespace Garvanex.D2D
{
    /// <summary>A buffer that computes its scene with the controller's function.</summary>
    public class SceneBuffer : ISceneBuffer
    {
        private readonly Func<TimeSpan, IScene> _compute;

        public SceneBuffer(Func<TimeSpan, IScene> compute)
        {
            _compute = compute;
        }

        public IScene Compute(TimeSpan renderTime)
        {
            return _compute(renderTime);
        }
    }
}
