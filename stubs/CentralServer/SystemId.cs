// Stand-in for the central server client library's SystemId: ids of the server's built-in objects (as
// the stand-in's seed data gives them).
namespace CentralServer
{
    public static class SystemId
    {
        public const int BuiltInCentralServerId = 1;
        public const int BuiltInAdministratorAccount = 10;
        public const int BuiltInAnonymousAccount = 12;
        public const int BuiltInAdministratorsGroup = 20;
        public const int DisabledStorage = -1;
        public const int RecordingConfigContinuousRecording = 40;
    }
}
