// Stand-in for the central server client library's UserButton: a button users press in the client to run a scene.
namespace CentralServer
{
    public class UserButton : CsResource
    {
        public override ResourceType Type { get { return ResourceType.UserButton; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.UserButton; } }

        public string SceneData { get; set; }
    }
}
