/*
 * Edits a data source's serial-port settings: baud rate, data bits, stop bits, parity and port
 * name. Each setting is picked from a lookup list and checked by validation rules. Load copies a
 * Comport data source's config into the tracked properties, and Save writes them back as a new
 * config object. The port list comes from the server chosen in the parent detail view model. When
 * that server changes, the selected port and the list are cleared and a background task fetches
 * the server's ports. The result is applied on the UI synchronization context only if it belongs
 * to the most recent fetch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [View(typeof (ComPortConfigView))]
    public class ComPortConfigViewModel : DataSourceConfigViewModel
    {
    
        public ComPortConfigViewModel(DataSourceDetailViewModel detailViewModel)
        {
            _detailViewModel = detailViewModel;
            // The port list is reloaded each time the parent's server selection raises a change
            // notification.
            _detailViewModel.ServerId.PropertyChanged += ServerId_PropertyChanged;

            BaudRateList = new BindingList<ILookupEntry>
            {
                new LookupEntry<int>(110, 110.ToString()), 
                new LookupEntry<int>(300, 300.ToString()), 
                new LookupEntry<int>(600, 600.ToString()), 
                new LookupEntry<int>(1200, 1200.ToString()), 
                new LookupEntry<int>(2400, 2400.ToString()), 
                new LookupEntry<int>(4800, 4800.ToString()), 
                new LookupEntry<int>(9600, 9600.ToString()), 
                new LookupEntry<int>(14400, 14400.ToString()), 
                new LookupEntry<int>(19200, 19200.ToString()), 
                new LookupEntry<int>(38400, 38400.ToString()), 
                new LookupEntry<int>(57600, 57600.ToString()), 
                new LookupEntry<int>(115200, 115200.ToString()),
                new LookupEntry<int>(128000, 128000.ToString()), 
                new LookupEntry<int>(256000, 256000.ToString()),
            };

            // Keys are the numeric codes stored in the config, listed in label order. The default
            // taken by First() below is therefore code 2, not the "No parity" code 0.
            ParityList = new BindingList<ILookupEntry>
            {
                new LookupEntry<int>(2, "Event parity"),
                new LookupEntry<int>(3, "Mark parity"),
                new LookupEntry<int>(0, "No parity"),
                new LookupEntry<int>(1, "Odd parity"),
                new LookupEntry<int>(4, "Space parity"),
            };

            // Keys are codes, not counts: 0 means one stop bit, 1 means 1.5 and 2 means two.
            StopBitsList = new BindingList<ILookupEntry>
            {
                new LookupEntry<int>(0, "1 stop bit"),
                new LookupEntry<int>(1, "1.5 stop bits"),
                new LookupEntry<int>(2, "2 stop bits"),
            };

            DataBitsList = new BindingList<ILookupEntry>
            {
                new LookupEntry<int>(5, "5"),
                new LookupEntry<int>(6, "6"),
                new LookupEntry<int>(7, "7"),
                new LookupEntry<int>(8, "8"),
            };

            ComPortList = new BindingList<ILookupEntry>();

            // ComPort has two rules: it must be non-empty, and it must appear in ComPortList. The
            // list is empty until server data arrives, so a port set by Load fails the second rule
            // until the fetched list contains it.
            AddValidationRule(() => ComPort, () => this, x => !String.IsNullOrEmpty(x.ComPort),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            AddValidationRule(() => ComPort, () => this, x => ComPortList.Select(r => r.Key).Contains(x.ComPort),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            AddValidationRule(() => BaudRate, () => this, x => BaudRateList.Select(r => r.Key).Contains(x.BaudRate),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            AddValidationRule(() => DataBits, () => this, x => DataBitsList.Select(r => r.Key).Contains(x.DataBits),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            AddValidationRule(() => StopBits, () => this, x => StopBitsList.Select(r => r.Key).Contains(x.StopBits),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            AddValidationRule(() => Parity, () => this, x => ParityList.Select(r => r.Key).Contains(x.Parity),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // Defaults take each list's first entry: 110 baud, 5 data bits, stop-bit code 0 and
            // parity code 2.
            BaudRate = (int)BaudRateList.First().Key;
            DataBits = (int)DataBitsList.First().Key;
            StopBits = (int)StopBitsList.First().Key;
            Parity = (int)ParityList.First().Key;
        }

        private void ServerId_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null server id becomes 0, which GetObjectData treats as no server and answers with
            // null.
            var newServerId = (int)(_detailViewModel.ServerId.Value ?? 0);
            // SetField reports whether the value changed, so repeated notifications for the same
            // server do not start another fetch.
            if (PropertyChangedNotifier.SetField(ref _serverId, newServerId))
            {
                _serverId = newServerId;
                ExecuteLoadServerDataCommand();
            }
        }

        [TrackChanges]
        public int Parity
        {
            get { return _parity; }
            set { SetProperty2(ref _parity, value, "Parity"); }
        }

        [TrackChanges]
        public int StopBits
        {
            get { return _stopBits; }
            set { SetProperty2(ref _stopBits, value, "StopBits"); }
        }

        [TrackChanges]
        public int DataBits
        {
            get { return _dataBits; }
            set { SetProperty2(ref _dataBits, value, "DataBits"); }
        }

        [TrackChanges]
        public string ComPort
        {
            get { return _comPort; }
            set { SetProperty2(ref _comPort, value, "ComPort"); }
        }

        public BindingList<ILookupEntry> BaudRateList { get; private set; }

        public BindingList<ILookupEntry> ParityList { get; private set; }

        public BindingList<ILookupEntry> StopBitsList { get; private set; }

        public BindingList<ILookupEntry> DataBitsList { get; private set; }

        public BindingList<ILookupEntry> ComPortList { get; private set; }

        [TrackChanges]
        public int BaudRate
        {
            get { return _baudRate; }
            set { SetProperty2(ref _baudRate, value, "BaudRate"); }
        }

        /// <summary>
        /// Any data source whose type is not Comport is rejected with an exception.
        /// </summary>
        public override void Load(object @object)
        {
            var ds = (CentralServer.DataSource)@object;
            if (ds.DataSourceType != DataSourceTypes.Comport)
                throw new InvalidOperationException();

            var config = ds.GetConfigAsComport();

            BaudRate = config.BaudRate;
            ComPort = config.ComPort;
            DataBits = config.DataBits;
            Parity = config.Parity;
            StopBits = config.StopBits;

            // The loaded values become the unchanged baseline, so only later edits count as
            // changes.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Save builds a fresh config from the current property values and runs no validation
        /// itself.
        /// </summary>
        public override void Save(object @object)
        {
            var ds = (CentralServer.DataSource)@object;
            var config = new DataSourceComPortConfig
            {
                BaudRate = BaudRate,
                ComPort = ComPort,
                DataBits = DataBits,
                Parity = Parity,
                StopBits = StopBits,
            };
            ds.SetComPortConfig(config);
        }

        /// <summary>
        /// List change notifications are suspended while the list is rebuilt. A null list leaves it
        /// empty and returns early, so UpdateState is skipped on that path.
        /// </summary>
        public void UpdateComports(IList<string> ports)
        {
            using (ComPortList.SuspendListChangedEvents(true))
            {
                ComPortList.Clear();
                if (ports == null) return;

                foreach (var port in ports)
                {
                    ComPortList.Add(new LookupEntry<string>(port, port));
                }
            }
            UpdateState();
        }

        /// <summary>
        /// The old server's port and list are cleared first, so a stale selection cannot survive
        /// while the new server's data loads.
        /// </summary>
        void ExecuteLoadServerDataCommand()
        {
            ComPort = null;
            UpdateComports(null);
            IsDataReceived = false;

            // The id is copied to a local, so the task queries the server that was current when it
            // started.
            var serverId = _serverId;
            var task = Task.Factory.StartNew(() => GetObjectData(serverId));
            // FromCurrentSynchronizationContext needs a current context, so this must run on the
            // UI thread. The continuation then updates bound lists on that thread.
            task.ContinueWith(NotifyUiTask, TaskScheduler.FromCurrentSynchronizationContext());
            _task = task;
            UpdateState();
        }

        [NotifyPropertyChanged(false)]
        public bool IsDataReceived { get; private set; }

        /// <summary>
        /// Returns null for server 0 or when TryExecute reports failure. In both cases the caller
        /// just sees an empty port list, and the out exception is discarded.
        /// </summary>
        private List<string> GetObjectData(int serverId)
        {
            List<string> ports;
            Exception ex;
            return serverId == 0
                ? null
                : ServerHelpers.TryExecute(serverId, x => x.GetComPortList(), out ports, out ex)
                    ? ports
                    : null;
        }

        /// <summary>
        /// If a newer fetch has replaced _task, this result is dropped. Reading Result rethrows if
        /// the fetch faulted.
        /// </summary>
        private void NotifyUiTask(Task<List<string>> parent)
        {
            if (_task != parent) return;

            _task = null;
            UpdateComports(parent.Result);
            IsDataReceived = true;
            UpdateState();
        }

        private readonly DataSourceDetailViewModel _detailViewModel;
        private int _serverId;
        /// <summary>
        /// Holds only the latest fetch, and NotifyUiTask compares against it to discard stale
        /// results.
        /// </summary>
        private Task _task;
        private int _baudRate;
        private string _comPort;
        private int _dataBits;
        private int _parity;
        private int _stopBits;
    }
}
