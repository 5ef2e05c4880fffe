// Stand-in for the support site's problem-report upload server (not available here): listens on this machine
// (an http://localhost prefix) and stores the body of every POST as a file in its storage folder, named after
// the request's "name" query value. It answers 200 with the stored file name, 405 to anything but POST.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UploadServer
{
    public class ProblemReportUploadServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _storageFolder;
        private Thread _thread;
        private int _count;

        public ProblemReportUploadServer(string prefix, string storageFolder)
        {
            _listener.Prefixes.Add(prefix);
            _storageFolder = storageFolder;
        }

        public void Start()
        {
            Directory.CreateDirectory(_storageFolder);
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "Upload server" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }

            _thread?.Join(5000);
        }

        public void Dispose()
        {
            Stop();
            _listener.Close();
        }

        private void Listen()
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
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Upload failed: " + ex.Message);
                    context.Response.Abort();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (context.Request.HttpMethod != "POST")
            {
                response.StatusCode = (int)HttpStatusCode.MethodNotAllowed;
                response.Close();
                return;
            }

            string name = Path.GetFileName(context.Request.QueryString["name"] ?? string.Empty);
            if (name.Length == 0)
            {
                name = "upload.bin";
            }

            string fileName = string.Format("{0:D4}_{1}", Interlocked.Increment(ref _count), name);
            string path = Path.Combine(_storageFolder, fileName);
            string partial = path + ".part";
            using (var file = File.Create(partial))
            {
                context.Request.InputStream.CopyTo(file);
            }

            File.Move(partial, path);
            Console.WriteLine("Stored {0}", path);

            byte[] answer = System.Text.Encoding.UTF8.GetBytes(fileName);
            response.StatusCode = (int)HttpStatusCode.OK;
            response.ContentType = "text/plain";
            response.ContentLength64 = answer.Length;
            response.OutputStream.Write(answer, 0, answer.Length);
            response.Close();
        }
    }
}
