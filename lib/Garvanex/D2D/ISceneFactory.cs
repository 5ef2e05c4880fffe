namespace Garvanex.D2D
{
    /// <summary>Makes the controller, renderer and resources of one kind of scene for a host control.</summary>
    public interface ISceneFactory
    {
        IController CreateController(IUiEventSource eventSource);

        ISceneRenderer CreateRenderer();

        ISceneResources CreateResources();
    }
}
