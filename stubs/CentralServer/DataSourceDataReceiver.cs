// Stand-in for the central server client library's DataSourceDataReceiver: subscribes a client to the
// data the server receives from data sources. The stand-in server has no feed connected, so only data
// delivered through the server (Deliver) reaches the handler.
using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceDataReceiver : IDisposable
    {
        static readonly List<DataSourceDataReceiver> Receivers = new List<DataSourceDataReceiver>();

        readonly IDataSourceDataReceiverHandler _handler;
        readonly HashSet<int> _dataSources = new HashSet<int>();

        internal DataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
            _handler = handler;
            lock (Receivers)
                Receivers.Add(this);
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
            lock (Receivers)
                Receivers.Remove(this);
        }

        /// <summary>Hands data received from a data source to every receiver subscribed to it.</summary>
        public static void Deliver(int dataSourceId, byte[] data)
        {
            List<DataSourceDataReceiver> receivers;
            lock (Receivers)
                receivers = new List<DataSourceDataReceiver>(Receivers);
            foreach (var receiver in receivers)
            {
                bool subscribed;
                lock (receiver._dataSources)
                    subscribed = receiver._dataSources.Contains(dataSourceId);
                if (subscribed && receiver._handler != null)
                    receiver._handler.OnReceivedData(dataSourceId, data);
            }
        }
    }
}
