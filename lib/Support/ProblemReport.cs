using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Support
{
    /// <summary>
    /// One problem report: contact, description fields, a description text and attached files. Submit packs them
    /// into a zip (GetData) and uploads it on a worker thread, raising Compress, Upload, WaitingForCompletion and
    /// Done (or Cancelled) to the handler. The upload address is the "ProblemReportUploadAddress" application
    /// setting. The native collection of system data (hardware, drivers, performance logs) is Windows-only and is
    /// not part of this library.
    /// </summary>
    public class ProblemReport : IDisposable
    {
        private const string UploadAddressSetting = "ProblemReportUploadAddress";
        public const string DefaultUploadAddress = "http://localhost:18765/problemreport/";

        private const int UploadChunkSize = 64 * 1024;

        private readonly object _sync = new object();
        private readonly List<(string Name, string Value, bool Detail)> _fields = new List<(string Name, string Value, bool Detail)>();
        private readonly List<(AttachmentFileType Type, string Path, string Name)> _attachments = new List<(AttachmentFileType Type, string Path, string Name)>();
        private readonly ManualResetEvent _finished = new ManualResetEvent(true);

        private string _contact;
        private string _description;
        private IProblemReportHandler _handler;
        private byte[] _data;
        private Thread _worker;
        private volatile bool _cancelRequested;
        private HttpWebRequest _request;

        public void SetContact(string contact)
        {
            lock (_sync)
            {
                _contact = contact;
            }
        }

        /// <summary>
        /// There is no licence source on this machine, so the answer is always Invalid.
        /// </summary>
        public LicenseType GetLicenseType()
        {
            return LicenseType.Invalid;
        }

        /// <summary>
        /// Sets a named field; a name set before is overwritten. Detail fields belong to one problem entry
        /// (Problem_1, Message_1, ...), the others describe the whole report (Subject).
        /// </summary>
        public void SetDescriptionField(string name, string value, bool detail)
        {
            lock (_sync)
            {
                _fields.RemoveAll(f => f.Name == name);
                _fields.Add((name, value ?? string.Empty, detail));
            }
        }

        public void SetDescription(string description)
        {
            lock (_sync)
            {
                _description = description;
            }
        }

        /// <summary>
        /// Adds a file under the given name; a name added before is replaced. The file is read when the report
        /// is compressed.
        /// </summary>
        public void AddAttachmentFile(AttachmentFileType type, string path, string name)
        {
            lock (_sync)
            {
                _attachments.RemoveAll(a => a.Name == name);
                _attachments.Add((type, path, name));
            }
        }

        public void SetSubmissionHandler(IProblemReportHandler handler)
        {
            lock (_sync)
            {
                _handler = handler;
            }
        }

        /// <summary>
        /// Starts compressing and uploading on a worker thread and returns at once. A submission already
        /// running is left to finish.
        /// </summary>
        public void Submit()
        {
            lock (_sync)
            {
                if (_worker != null && _worker.IsAlive)
                {
                    return;
                }

                _cancelRequested = false;
                _finished.Reset();
                _worker = new Thread(RunSubmission) { IsBackground = true, Name = "ProblemReport submission" };
                _worker.Start();
            }
        }

        /// <summary>
        /// True once no submission is running; 0xffffffff waits without a time limit.
        /// </summary>
        public bool WaitSubmission(uint milliseconds)
        {
            return milliseconds == uint.MaxValue
                ? _finished.WaitOne()
                : _finished.WaitOne((int)Math.Min(milliseconds, int.MaxValue));
        }

        /// <summary>
        /// Stops a running submission; the worker then reports Cancelled.
        /// </summary>
        public void CancelSubmission()
        {
            HttpWebRequest request;
            lock (_sync)
            {
                _cancelRequested = true;
                request = _request;
            }

            request?.Abort();
        }

        /// <summary>
        /// The report zip of the last submission, or a newly packed one when none was submitted.
        /// </summary>
        public byte[] GetData()
        {
            lock (_sync)
            {
                if (_data == null)
                {
                    _data = Pack(null);
                }

                return _data;
            }
        }

        public void Dispose()
        {
            CancelSubmission();
            _finished.WaitOne();
            _finished.Close();
        }

        private void RunSubmission()
        {
            try
            {
                byte[] data = Pack((percent, entry) => Raise(ReportStage.Compress, percent, entry));
                lock (_sync)
                {
                    _data = data;
                }

                ThrowIfCancelled();
                Upload(data);
            }
            catch (OperationCanceledException)
            {
                Raise(ReportStage.Cancelled, 0, string.Empty);
            }
            catch (WebException ex) when (_cancelRequested)
            {
                Raise(ReportStage.Cancelled, 0, ex.Message);
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                int status = response != null ? -(int)response.StatusCode : -1;
                Raise(ReportStage.Done, status, ex.Message);
            }
            catch (Exception ex)
            {
                Raise(ReportStage.Done, -1, ex.Message);
            }
            finally
            {
                lock (_sync)
                {
                    _request = null;
                }

                _finished.Set();
            }
        }

        private void Upload(byte[] data)
        {
            string address = ConfigurationManager.AppSettings[UploadAddressSetting];
            if (string.IsNullOrEmpty(address))
            {
                address = DefaultUploadAddress;
            }

            string reportName = string.Format("ProblemReport_{0:yyyyMMdd_HHmmss}.zip", DateTime.Now);
            var request = (HttpWebRequest)WebRequest.Create(address + "?name=" + Uri.EscapeDataString(reportName));
            request.Method = "POST";
            request.ContentType = "application/zip";
            request.ContentLength = data.Length;
            request.AllowWriteStreamBuffering = false;
            lock (_sync)
            {
                ThrowIfCancelled();
                _request = request;
            }

            Raise(ReportStage.Upload, 0, address);
            using (Stream body = request.GetRequestStream())
            {
                for (int offset = 0; offset < data.Length; offset += UploadChunkSize)
                {
                    ThrowIfCancelled();
                    int count = Math.Min(UploadChunkSize, data.Length - offset);
                    body.Write(data, offset, count);
                    Raise(ReportStage.Upload, (int)((offset + count) * 100L / data.Length), address);
                }
            }

            Raise(ReportStage.WaitingForCompletion, 0, string.Empty);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string answer = reader.ReadToEnd();
                ThrowIfCancelled();
                Raise(ReportStage.Done, 0, answer);
            }
        }

        /// <summary>
        /// Packs report.xml (contact and fields), description.txt and the attachments under attachments/.
        /// progress receives the percentage done and the entry being packed.
        /// </summary>
        private byte[] Pack(Action<int, string> progress)
        {
            string contact;
            string description;
            List<(string Name, string Value, bool Detail)> fields;
            List<(AttachmentFileType Type, string Path, string Name)> attachments;
            lock (_sync)
            {
                contact = _contact;
                description = _description;
                fields = _fields.ToList();
                attachments = _attachments.ToList();
            }

            int total = attachments.Count + 2;
            using (var buffer = new MemoryStream())
            {
                using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                {
                    progress?.Invoke(0, "report.xml");
                    var report = new XElement("ProblemReport",
                        new XElement("Contact", contact ?? string.Empty),
                        new XElement("Header", fields.Where(f => !f.Detail).Select(f => new XElement("Field", new XAttribute("Name", f.Name), f.Value))),
                        new XElement("Details", fields.Where(f => f.Detail).Select(f => new XElement("Field", new XAttribute("Name", f.Name), f.Value))),
                        new XElement("Attachments", attachments.Select(a => new XElement("Attachment",
                            new XAttribute("Type", a.Type), new XAttribute("Name", a.Name)))));
                    using (var writer = new StreamWriter(zip.CreateEntry("report.xml").Open(), Encoding.UTF8))
                    {
                        writer.Write(new XDocument(report).ToString());
                    }

                    ThrowIfCancelled();
                    progress?.Invoke(100 / total, "description.txt");
                    using (var writer = new StreamWriter(zip.CreateEntry("description.txt").Open(), Encoding.UTF8))
                    {
                        writer.Write(description ?? string.Empty);
                    }

                    for (int i = 0; i < attachments.Count; i++)
                    {
                        ThrowIfCancelled();
                        progress?.Invoke((i + 2) * 100 / total, attachments[i].Name);
                        zip.CreateEntryFromFile(attachments[i].Path, "attachments/" + attachments[i].Name);
                    }
                }

                progress?.Invoke(100, string.Empty);
                return buffer.ToArray();
            }
        }

        private void ThrowIfCancelled()
        {
            if (_cancelRequested)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// A handler that throws does not stop the submission.
        /// </summary>
        private void Raise(ReportStage stage, int status, string text)
        {
            IProblemReportHandler handler;
            lock (_sync)
            {
                handler = _handler;
            }

            try
            {
                handler?.OnReportSubmissionChanged(stage, status, text);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Problem report handler failed: " + ex.Message);
            }
        }
    }
}
