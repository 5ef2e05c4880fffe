// Stand-in for the central server client library's HostPing: the server pings a host and reports the
// round-trip time (ICMP echo; a host that does not answer gives an error code).
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace CentralServer
{
    public class HostPing : IDisposable
    {
        IHostPingHandler _handler;
        volatile bool _disposed;

        public void SetHandler(IHostPingHandler handler)
        {
            _handler = handler;
        }

        public void StartPing(string host, int timeoutMs)
        {
            Task.Run(() =>
            {
                var response = new HostPingResponse();
                try
                {
                    using (var ping = new Ping())
                    {
                        var reply = ping.Send(host, timeoutMs);
                        if (reply != null && reply.Status == IPStatus.Success)
                            response.TimeMs = reply.RoundtripTime;
                        else
                            response.ErrorCode = ServerErrors.HostUnreachable;
                    }
                }
                catch (PingException)
                {
                    response.ErrorCode = ServerErrors.HostNotFound;
                }
                catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException || ex is NotSupportedException)
                {
                    response.ErrorCode = ServerErrors.InvalidArgument;
                }
                var handler = _handler;
                if (!_disposed && handler != null)
                    handler.OnHostPingComplete(response);
            });
        }

        public void Dispose()
        {
            _disposed = true;
            _handler = null;
        }
    }
}
