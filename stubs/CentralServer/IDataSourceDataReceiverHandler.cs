// Stand-in for the central server client library's IDataSourceDataReceiverHandler: receives the text a
// data source delivers.
namespace CentralServer
{
    public interface IDataSourceDataReceiverHandler
    {
        void OnReceivedData(int dataSourceId, byte[] data);
    }
}
