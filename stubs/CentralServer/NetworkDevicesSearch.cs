// Stand-in for the central server client library's NetworkDevicesSearch: the server scans address ranges
// for devices answering on the given ports (a TCP connect per address and port). A device that answers an
// HTTP request on its port with a page naming one of the server's device models (its title) is found as
// that model, and a vendor the page names is reported as the device's vendor; other devices carry no model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace CentralServer
{
    public class NetworkDevicesSearch : IDisposable
    {
        const int MaxAddresses = 1024;
        readonly IList<DeviceModel> _models;
        INetworkDevicesSearchHandler _handler;
        CancellationTokenSource _cancel;

        public NetworkDevicesSearch(IList<DeviceModel> models)
        {
            _models = models;
        }

        /// <summary>The server machine's network adapters (their subnets can be scanned).</summary>
        public List<NetworkAdapterInformation> GetNetworkAdapters()
        {
            return InformationHelper.GetNetworkAdapters().ToList();
        }

        public void SetHandler(INetworkDevicesSearchHandler handler)
        {
            _handler = handler;
        }

        public void StartSearch(NetworkDevicesSearchRequest request)
        {
            StopSearch();
            var cancel = _cancel = new CancellationTokenSource();
            Task.Run(() => Search(request, cancel.Token));
        }

        public void StopSearch()
        {
            if (_cancel != null)
                _cancel.Cancel();
            _cancel = null;
        }

        public void Dispose()
        {
            StopSearch();
            _handler = null;
        }

        void Search(NetworkDevicesSearchRequest request, CancellationToken token)
        {
            // Each progress call passes the devices found since the last one; completion passes none left over.
            var found = new List<NetworkDevicesSearchDevice>();
            int error = 0;
            try
            {
                var addresses = request.AllowNetworkDevicesSearch
                    ? request.IpRanges.SelectMany(Expand).Distinct().Take(MaxAddresses).ToList()
                    : new List<IPAddress>();
                var ports = request.Ports.Count > 0 ? request.Ports : new List<int> { 80 };
                for (int i = 0; i < addresses.Count && !token.IsCancellationRequested; i++)
                {
                    var open = ports.Where(port => Answers(addresses[i], port)).ToList();
                    if (open.Count > 0)
                        found.Add(Recognise(new NetworkDevicesSearchDevice
                        {
                            Address = addresses[i].ToString(),
                            HardwareId = addresses[i].ToString(),
                            Description = string.Join(", ", open.Select(x => "port " + x))
                        }, addresses[i], open));
                    var handler = _handler;
                    if (handler != null && !token.IsCancellationRequested)
                    {
                        handler.OnProgress((i + 1) * 100 / addresses.Count, found.ToList());
                        found.Clear();
                    }
                }
            }
            catch (FormatException)
            {
                error = ServerErrors.InvalidArgument;
            }
            var complete = _handler;
            if (complete != null && !token.IsCancellationRequested)
                complete.OnComplete(error, found);
        }

        /// <summary>Adds the models (with the port and channels) and vendors the device's HTTP answers name.</summary>
        NetworkDevicesSearchDevice Recognise(NetworkDevicesSearchDevice device, IPAddress address, List<int> ports)
        {
            foreach (var port in ports)
            {
                var answer = HttpAnswer(address, port);
                foreach (var model in _models.Where(x => answer.IndexOf(x.Title, StringComparison.OrdinalIgnoreCase) >= 0))
                    device.Models.Add(new NetworkDevicesSearchDeviceModel
                    {
                        Model = model.DriverData,
                        Name = model.Title,
                        Ports = { port },
                        Channels = Enumerable.Range(0, model.ChannelCount).Select(x => new NetworkDevicesSearchDeviceChannel { Index = x, IndexData = string.Empty, Title = model.Title }).ToList()
                    });
                device.Vendors.AddRange(_models.Select(x => x.Vendor).Distinct()
                    .Where(x => !device.Vendors.Contains(x) && answer.IndexOf(x, StringComparison.OrdinalIgnoreCase) >= 0));
            }
            return device;
        }

        /// <summary>The first 4 KB of the answer to an HTTP request for "/" (empty when there is none).</summary>
        static string HttpAnswer(IPAddress address, int port)
        {
            try
            {
                using (var client = new TcpClient(address.AddressFamily))
                {
                    if (!client.ConnectAsync(address, port).Wait(300))
                        return string.Empty;
                    var stream = client.GetStream();
                    stream.ReadTimeout = 1000;
                    var request = System.Text.Encoding.ASCII.GetBytes("GET / HTTP/1.0\r\nHost: " + address + "\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    var buffer = new byte[4096];
                    int length = 0, read;
                    while (length < buffer.Length && (read = stream.Read(buffer, length, buffer.Length - length)) > 0)
                        length += read;
                    return System.Text.Encoding.UTF8.GetString(buffer, 0, length);
                }
            }
            catch (Exception ex) when (ex is AggregateException || ex is SocketException || ex is System.IO.IOException)
            {
                return string.Empty;
            }
        }

        static bool Answers(IPAddress address, int port)
        {
            using (var client = new TcpClient(address.AddressFamily))
            {
                try
                {
                    return client.ConnectAsync(address, port).Wait(300) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>The IPv4 addresses of a range; a single address stands for its /24 network.</summary>
        static IEnumerable<IPAddress> Expand(NetworkDevicesSearchIpRange range)
        {
            var from = ToNumber(IPAddress.Parse(range.From));
            uint to;
            if (string.IsNullOrEmpty(range.To))
            {
                var mask = string.IsNullOrEmpty(range.Mask) ? 0xFFFFFF00 : ToNumber(IPAddress.Parse(range.Mask));
                from &= mask;
                to = (from | ~mask) - 1;
                from |= 1;
            }
            else
            {
                to = ToNumber(IPAddress.Parse(range.To));
            }
            for (var n = from; n <= to && n - from < MaxAddresses; n++)
                yield return new IPAddress(new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n });
        }

        static uint ToNumber(IPAddress address)
        {
            var bytes = address.GetAddressBytes();
            if (bytes.Length != 4)
                throw new FormatException("Only IPv4 ranges can be scanned.");
            return ((uint)bytes[0] << 24) | ((uint)bytes[1] << 16) | ((uint)bytes[2] << 8) | bytes[3];
        }
    }
}
