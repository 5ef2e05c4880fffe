using System.Windows;

namespace Garvanex.D2D
{
    /// <summary>The scene of one frame: the controller's data and the rectangle it is drawn in.</summary>
    public class Scene<TData> : IScene
    {
        public Scene(TData data, Rect clientRect)
        {
            Data = data;
            ClientRect = clientRect;
        }

        public TData Data { get; private set; }

        public Rect ClientRect { get; private set; }
    }
}
