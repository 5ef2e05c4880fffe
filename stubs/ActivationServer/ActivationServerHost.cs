// Stand-in for the product's licence activation web server (POST /Activation/Activate, protobuf
// ActivationRequest in, ActivationReply out). It answers on this machine only and refuses every
// request: it never issues a licence.
using System;
using System.IO;
using System.Net;
using System.Threading;
using activation;
using ProtoBuf;

namespace ActivationServer
{
    /// <summary>
    /// Listens on an http://localhost prefix and answers each activation request with a refusal:
    /// a request that does not parse gets InvalidRequest, every other one ActivationRefused. Other
    /// paths get 404. Each request is counted and the last one kept, so a caller can see what was
    /// asked.
    /// </summary>
    public class ActivationServerHost : IDisposable
    {
        public const string DefaultPrefix = "http://localhost:18950/";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;
        private int _requestCount;

        public ActivationServerHost(string prefix = DefaultPrefix)
        {
            if (!prefix.EndsWith("/", StringComparison.Ordinal)) prefix += "/";
            var host = new Uri(prefix).Host;
            if (host != "localhost" && host != "127.0.0.1")
                throw new ArgumentException("The activation stand-in answers on this machine only: " + prefix, "prefix");
            Prefix = prefix;
            _listener.Prefixes.Add(prefix);
        }

        public string Prefix { get; private set; }

        public int RequestCount
        {
            get { return _requestCount; }
        }

        public ActivationRequest LastRequest { get; private set; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Run) { IsBackground = true, Name = "ActivationServer" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Run()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            if (request.HttpMethod != "POST" || !string.Equals(request.Url.AbsolutePath, "/Activation/Activate", StringComparison.OrdinalIgnoreCase))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }

            Interlocked.Increment(ref _requestCount);
            // This reply is fixed: every request that parses is answered with ActivationRefused,
            // so no licence is ever issued here, unlike the activation server this class imitates.
            var reply = new ActivationReply { Error = RequestError.ActivationRefused };
            try
            {
                using (var body = new MemoryStream())
                {
                    request.InputStream.CopyTo(body);
                    body.Position = 0;
                    LastRequest = Serializer.Deserialize<ActivationRequest>(body);
                }
                Console.WriteLine("{0:u} {1} {2}: refused", DateTime.UtcNow, LastRequest.RequestType, LastRequest.PuId);
            }
            catch (Exception)
            {
                reply.Error = RequestError.InvalidRequest;
                Console.WriteLine("{0:u} unreadable request: refused", DateTime.UtcNow);
            }

            using (var buffer = new MemoryStream())
            {
                Serializer.Serialize(buffer, reply);
                var bytes = buffer.ToArray();
                response.StatusCode = 200;
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }
    }
}
