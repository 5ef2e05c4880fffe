/*
 * Turns data pushed for a data source into a .NET event: OnReceivedData wraps the source id and
 * the bytes in DataReceivedEventArgs and raises DataReceived for its subscribers.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;

    using CentralServer;

    public class DataSourceDataReceiverHandler : IDataSourceDataReceiverHandler
    {
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public void OnReceivedData(int dataSourceId, byte[] byteArray)
        {
            var eventArgs = new DataReceivedEventArgs(dataSourceId, byteArray);
            OnDataReceived(eventArgs);
        }

        protected virtual void OnDataReceived(DataReceivedEventArgs e)
        {
            // Copying the delegate to a local before the null test keeps the call from failing if
            // the last subscriber detaches between the check and the invoke.
            var handler = DataReceived;
            if (handler != null) handler(this, e);
        }

        public class DataReceivedEventArgs : EventArgs
        {
            public byte[] Data { get; private set; }

            public int DataSourceId { get; private set; }

            public DataReceivedEventArgs(int dataSourceId, byte[] byteArray)
            {
                DataSourceId = dataSourceId;
                Data = byteArray;
            }
        }
    }
}
