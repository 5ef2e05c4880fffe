/*
 * Sends problem reports through ProblemReportSubmission and ProblemReport to a
 * ProblemReportUploadServer on ProblemReport.DefaultUploadAddress, which stores each received zip
 * in a "received" folder under a per-test temporary folder. Test parallelization is off for the
 * assembly, and all tests use that one fixed address. Summary builds the input, Fields reads the
 * named fields back from report.xml, and RecordingHandler collects each stage and status the
 * report raises. The tests cover a successful upload, the order of stages, a failed upload that is
 * saved and then retried, and cancelling an upload that never gets an answer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using NORVITRA.Application.Classes;
using Support;
using UploadServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORVITRA.Application.Tests
{
    /// <summary>
    /// Sending the report as WizardViewModel.StartDataTransferProcess and TryAgain do: ProblemReportSubmission over
    /// the Support library, uploading to the upload stand-in at the default address (localhost). The wizard's
    /// ProblemReportHandler posts to App.Dispatcher, which cannot load under Mono, so the stages are also checked
    /// with a recording handler on a ProblemReport of its own.
    /// </summary>
    public class SubmissionTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder and never
        /// sees another test's received files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "norvitra-tests-" + Guid.NewGuid().ToString("N"));
        private ProblemReportUploadServer _server;

        public SubmissionTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Only tests that call StartServer create a server, so it may be null here.
            _server?.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Zips the upload server has stored. Until the server creates its folder this is an empty
        /// array, which lets a test assert that nothing was uploaded.
        /// </summary>
        private string[] Received
        {
            get
            {
                string folder = Path.Combine(_folder, "received");
                return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.zip") : new string[0];
            }
        }

        private void StartServer()
        {
            _server = new ProblemReportUploadServer(ProblemReport.DefaultUploadAddress, Path.Combine(_folder, "received"));
            _server.Start();
        }

        /// <summary>
        /// Two descriptions: one from the survey with a two-level problem path, a message and a
        /// 4-byte snapshot file, and one that holds only a ticket number.
        /// </summary>
        private ProblemDescriptionSummary Summary()
        {
            string snapshot = Path.Combine(_folder, "snapshot.png");
            File.WriteAllBytes(snapshot, new byte[] { 1, 2, 3, 4 });
            return new ProblemDescriptionSummary
                   {
                       EMail = "anna@example.com",
                       UserName = "Anna",
                       ProblemsDescription = new List<ProblemDescription>
                                             {
                                                 new ProblemDescription
                                                 {
                                                     Problem = new ObservableCollection<ProblemSource>
                                                               {
                                                                   new ProblemSource { Id = "live", SourceName = "Live video" },
                                                                   new ProblemSource { Id = "live.freeze", SourceName = "Picture freezes" }
                                                               },
                                                     Message = "Frozen after 5 min",
                                                     FilePath = snapshot,
                                                     Version = "1.0"
                                                 },
                                                 new ProblemDescription { TicketNumber = "TCK-7" }
                                             }
                   };
        }

        /// <summary>
        /// Maps each Field element's Name attribute to its text; ToDictionary throws if a name
        /// repeats.
        /// </summary>
        private static Dictionary<string, string> Fields(ZipArchive zip)
        {
            using (var stream = zip.GetEntry("report.xml").Open())
            {
                return XDocument.Load(stream).Descendants("Field").ToDictionary(f => (string)f.Attribute("Name"), f => f.Value);
            }
        }

        [Fact]
        public void SendReport_UploadsTheZipWithFieldsAndAttachment()
        {
            StartServer();
            var submission = new ProblemReportSubmission();

            bool done = submission.StartSubmission(new ProblemReportHandler(), Summary(), CancellationToken.None).Result;

            Assert.True(done);
            string stored = Assert.Single(Received);
            using (var zip = ZipFile.OpenRead(stored))
            {
                Dictionary<string, string> fields = Fields(zip);
                // Fields are numbered per description from 1. The first description's source names
                // are joined with " / ", and its attachment is named by file name only. The
                // ticket-only second description yields Problem_2 from the ticket and no
                // Message_2.
                Assert.Equal("Live video / Picture freezes", fields["Problem_1"]);
                Assert.Equal("Frozen after 5 min", fields["Message_1"]);
                Assert.Equal("snapshot.png", fields["FileName_1"]);
                Assert.Equal("TCK-7", fields["Problem_2"]);
                Assert.False(fields.ContainsKey("Message_2"));
                Assert.EndsWith("anna@example.com - Invalid", fields["Subject"]);
                // The 4-byte snapshot is stored under attachments/ with its length unchanged.
                Assert.Equal(4, zip.GetEntry("attachments/snapshot.png").Length);
            }
        }

        [Fact]
        public void Submit_RaisesCompressThenUploadThenDone()
        {
            StartServer();
            var stages = new ConcurrentQueue<Tuple<ReportStage, int>>();
            using (var report = new ProblemReport())
            {
                report.SetContact("anna@example.com");
                report.SetSubmissionHandler(new RecordingHandler(stages));
                report.Submit();
                Assert.True(report.WaitSubmission(30000));
            }

            // Distinct keeps the first appearance of each stage, so repeated events within a stage
            // collapse and only the order of stages is compared. The last status must be 0 for
            // success.
            ReportStage[] order = stages.Select(s => s.Item1).Distinct().ToArray();
            Assert.Equal(new[] { ReportStage.Compress, ReportStage.Upload, ReportStage.WaitingForCompletion, ReportStage.Done }, order);
            Assert.Equal(0, stages.Last().Item2);
        }

        [Fact]
        public void FailedUpload_ReportsDoneNegative_RetrySendsAgain_AndTheZipCanBeSaved()
        {
            var stages = new ConcurrentQueue<Tuple<ReportStage, int>>();
            var submission = new ProblemReportSubmission();
            // No server is running, yet the task still gives true and nothing is received. The
            // failure shows up as a negative status on Done once a handler records it.
            Assert.True(submission.StartSubmission(new ProblemReportHandler(), Summary(), CancellationToken.None).Result);
            Assert.Empty(Received);

            // Finish without upload: the zip built for the failed upload is saved to a file.
            string saved = Path.Combine(_folder, "CWizardProblemReportRequest.zip");
            // GetData returns the zip built for the attempt, with a description.txt listing the
            // fields and the attachment, so the report can be kept without uploading.
            File.WriteAllBytes(saved, submission.GetData());
            using (var zip = ZipFile.OpenRead(saved))
            {
                Assert.Contains("Problem_1: Live video / Picture freezes", new StreamReader(zip.GetEntry("description.txt").Open()).ReadToEnd());
                Assert.NotNull(zip.GetEntry("attachments/snapshot.png"));
            }

            // Putting a recording handler on the same report captures the retry's stages. With no
            // server, the retry ends in Done with a negative status.
            submission.Report.SetSubmissionHandler(new RecordingHandler(stages));
            Assert.True(submission.Submit(CancellationToken.None).Result);
            Assert.Equal(ReportStage.Done, stages.Last().Item1);
            Assert.True(stages.Last().Item2 < 0);

            // Once the server is running, the same submission is sent again: one zip arrives and
            // the last status is 0.
            StartServer();
            Assert.True(submission.Submit(CancellationToken.None).Result);
            Assert.Single(Received);
            Assert.Equal(0, stages.Last().Item2);
        }

        [Fact]
        public void Cancel_StopsAnUploadTheServerDoesNotAnswer()
        {
            // A plain listener on the upload port accepts the connection but never answers, so the
            // upload blocks until it is cancelled.
            var blackHole = new TcpListener(IPAddress.Loopback, new Uri(ProblemReport.DefaultUploadAddress).Port);
            blackHole.Start();
            try
            {
                var submission = new ProblemReportSubmission();
                using (var cancel = new CancellationTokenSource())
                {
                    var sending = submission.StartSubmission(new ProblemReportHandler(), Summary(), cancel.Token);
                    using (blackHole.AcceptTcpClient())
                    {
                        // The pause shows that the send is still blocked on the silent server
                        // before the token is cancelled.
                        Thread.Sleep(300);
                        Assert.False(sending.IsCompleted);
                        cancel.Cancel();
                        Assert.True(sending.Wait(10000));
                    }

                    // After cancelling, the task finishes with false within 10 seconds, and
                    // WaitSubmission(0) returning true shows that the report's submission has
                    // ended as well.
                    Assert.False(sending.Result);
                    Assert.True(submission.Report.WaitSubmission(0));
                }
            }
            finally
            {
                blackHole.Stop();
            }
        }

        /// <summary>
        /// Records only the stage and status and drops the text. A ConcurrentQueue accepts stages
        /// raised from any thread.
        /// </summary>
        private sealed class RecordingHandler : IProblemReportHandler
        {
            private readonly ConcurrentQueue<Tuple<ReportStage, int>> _stages;

            public RecordingHandler(ConcurrentQueue<Tuple<ReportStage, int>> stages)
            {
                _stages = stages;
            }

            public void OnReportSubmissionChanged(ReportStage stage, int nStatus, string sText)
            {
                _stages.Enqueue(Tuple.Create(stage, nStatus));
            }
        }
    }
}
