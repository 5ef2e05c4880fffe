// Stand-in for the central server client library's IBackupEventHandler: progress callbacks of a
// backup; OnBackupProgress returning false cancels it.
namespace CentralServer
{
    public interface IBackupEventHandler
    {
        void OnBackupStarted();

        bool OnBackupProgress(int percent);

        void OnBackupFinished();
    }
}
