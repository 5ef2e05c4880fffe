// Stand-in for the central server client library's IRestoreEventHandler: progress callbacks of a
// restore; OnRestoreProgress returning false cancels it.
namespace CentralServer
{
    public interface IRestoreEventHandler
    {
        void OnRestoreStarted();

        bool OnRestoreProgress(int percent);

        void OnRestoreFinished();
    }
}
