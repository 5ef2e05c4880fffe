namespace Garvanex.D2D.ExclusionGrid
{
    /// <summary>The brushes the motion grid is drawn with.</summary>
    public class ExclusionGridResources : SceneResourcesBase
    {
    }
}
