namespace Garvanex.D2D
{
    /// <summary>One computed frame of a scene, ready for its renderer.</summary>
    public interface IScene
    {
    }
}
