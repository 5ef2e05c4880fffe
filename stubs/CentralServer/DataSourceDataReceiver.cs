// Stand-in for the central server client library's DataSourceDataReceiver: subscribes a client to the
// data the server receives from data sources. The stand-in server has no data source feed connected, so
// no data reaches the handler.
using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceDataReceiver : IDisposable
    {
        readonly HashSet<int> _dataSources = new HashSet<int>();

        internal DataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
        }

        public void AddDataSource(int dataSourceId)
        {
            lock (_dataSources)
                _dataSources.Add(dataSourceId);
        }

        public void RemoveDataSource(int dataSourceId)
        {
            lock (_dataSources)
                _dataSources.Remove(dataSourceId);
        }

        public void Dispose()
        {
            lock (_dataSources)
                _dataSources.Clear();
        }
    }
}
