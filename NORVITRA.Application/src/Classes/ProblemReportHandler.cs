/*
 * Builds a problem report from a ProblemDescriptionSummary, submits it on a worker thread and
 * passes status changes on to the UI thread. ProblemReportSubmission fills the Report's subject,
 * numbered description fields, attachments and a plain-text description, registers a
 * ProblemReportHandler with it, then submits and polls until it finishes or is cancelled.
 * OnReportSubmissionChanged raises SubmissionStatusChanged through the application dispatcher, so
 * listeners run on the UI thread. Submit resends an already built Report and relies on the handler
 * stored by StartSubmission for its cancellation path. Dispose unregisters the handler before
 * releasing the report.
 */
using Support;
using System;
using System.Text;
using System.IO;
using Microsoft.TeamFoundation.MVVM;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORVITRA.Application.Helpers;
using System.Windows;
using System.Windows.Threading;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application.Classes
{
    public class ProblemReportHandler : IProblemReportHandler
	{
       public delegate void SubmissionStatusHandler(object sender, SubmissionStatusArgs e);

       public event SubmissionStatusHandler SubmissionStatusChanged;
       public void OnReportSubmissionChanged(ReportStage stage, int nStatus, string sText)
       {
           // BeginInvoke queues the work at Loaded priority and returns at once, so a worker
           // thread calling this is not blocked. The null check runs on the dispatcher thread when
           // the callback executes, so it sees the subscribers present at that moment.
           App.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
           {
               if (SubmissionStatusChanged != null)
                   SubmissionStatusChanged.Invoke(this, new SubmissionStatusArgs(stage, nStatus, sText));
           }));
       }
	}

    public class ProblemReportSubmission : IDisposable
    {
        ProblemReportHandler _rph;
        public ProblemReport Report { get; set; }
        /// <summary>
        /// All work runs inside Task.Run with ct. If ct is already cancelled before the task
        /// starts, the await throws, and that exception or any thrown by the Report calls is
        /// written to the console and turned into false. True is returned once WaitSubmission
        /// reports completion.
        /// </summary>
        public async Task<bool> StartSubmission(ProblemReportHandler rph, ProblemDescriptionSummary data, CancellationToken ct)
        {
            try
            {
                return await Task.Run(() =>
                    {
                        // A Report assigned through the property beforehand is reused; a new one
                        // is created only when none exists.
                        if (Report == null)
                            Report = new ProblemReport();

                        var description = new StringBuilder();

                        Report.SetContact(data.EMail);

                        // A failure in GetLicenseType is swallowed, so the subject is still built
                        // using LicenseType.Invalid.
                        var license = LicenseType.Invalid;
                        try
                        {
                            license = Report.GetLicenseType();
                        }
                        catch (Exception)
                        {
                        }
                        
                        // The subject has the form "{product} {wizard title} - {email} -
                        // {license}".
                        Report.SetDescriptionField("Subject", string.Format ("{0} {1} - {2} - {3}", NORVITRA.Application.Helpers.ProductInformation.ProductName, Resources.TITLE_ProblemReportWizard, data.EMail, license), false);

                        // Fields are numbered from 1, so the third problem writes Problem_3,
                        // Message_3 and so on. When TicketNumber is set, only the title (which is
                        // then the ticket number itself) and an optional file name are written.
                        // Null text values become "" before they are stored.
                        for (var i = 0; i < data.ProblemsDescription.Count; i++)
                        {
                            var number = i + 1;

                            Report.SetDescriptionField(string.Format("Problem_{0}", number), data.ProblemsDescription[i].Title, true);
                            //work item
                            if (string.IsNullOrEmpty (data.ProblemsDescription[i].TicketNumber))
                            {
                                Report.SetDescriptionField(string.Format("Message_{0}", number), data.ProblemsDescription[i].Message ?? "", true);
                                Report.SetDescriptionField(string.Format("ErrorCode_{0}", number), data.ProblemsDescription[i].ErrorCode ?? "", true);
                                Report.SetDescriptionField(string.Format("ReproduceText_{0}", number), data.ProblemsDescription[i].ReproduceText ?? "", true);
                                Report.SetDescriptionField(string.Format("SolutionText_{0}", number), data.ProblemsDescription[i].SolutionText ?? "", true);
                                Report.SetDescriptionField(string.Format("SurveyVersion_{0}", number), data.ProblemsDescription[i].Version ?? "", true);
                            }

                            // Mirrors the fields as plain text, one "Key_n: value" line each, with
                            // a line of 20 '=' characters closing every problem.
                            description.Append (string.Format ("Problem_{0}: {1}{2}", number, data.ProblemsDescription[i].Title, Environment.NewLine));
                            if (string.IsNullOrEmpty(data.ProblemsDescription[i].TicketNumber))
                            {
                                description.Append(string.Format("Message_{0}: {1}{2}", number, data.ProblemsDescription[i].Message ?? "", Environment.NewLine));
                                description.Append(string.Format("ErrorCode_{0}: {1}{2}", number, data.ProblemsDescription[i].ErrorCode ?? "", Environment.NewLine));
                                description.Append(string.Format("ReproduceText_{0}: {1}{2}", number, data.ProblemsDescription[i].ReproduceText ?? "", Environment.NewLine));
                                description.Append(string.Format("SolutionText_{0}: {1}{2}", number, data.ProblemsDescription[i].SolutionText ?? "", Environment.NewLine));
                                description.Append(string.Format("SurveyVersion_{0}: {1}{2}", number, data.ProblemsDescription[i].Version ?? "", Environment.NewLine));
                            }
                            

                            // The file is attached under its file name alone, and that same name
                            // is also recorded as FileName_n in the fields and in the text.
                            if (!string.IsNullOrEmpty(data.ProblemsDescription[i].FilePath))
                            {
                                var f = data.ProblemsDescription[i].FilePath;

                                Report.AddAttachmentFile(AttachmentFileType.Main, f, Path.GetFileName(f));
                                Report.SetDescriptionField(string.Format("FileName_{0}", number), Path.GetFileName(f), true);

                                description.Append (string.Format ("FileName_{0}: {1}{2}", number, Path.GetFileName (f), Environment.NewLine));
                            }
                            description.Append (new string ('=', 20) + Environment.NewLine);
                        }

                        // The text description is set once, after every problem has been appended.
                        Report.SetDescription(description.ToString());

                        // The handler is kept in _rph so that a later Submit call can report
                        // Failed on cancellation.
                        _rph = rph;
                        Report.SetSubmissionHandler(_rph);

                        Report.Submit();
                        // Polls every 100 ms. On cancellation it cancels the submission, waits
                        // again using the timeout passed here, reports Failed with status 0 and
                        // empty text, then returns false.
                        while (!Report.WaitSubmission(100))
                        {
                            if (ct.IsCancellationRequested)
                            {
                                Report.CancelSubmission();
                                Report.WaitSubmission(0xffffffff);
                                rph.OnReportSubmissionChanged(ReportStage.Failed, 0, "");
                                return false;
                            }
                        }
                        return true;
                    },
                    ct);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns false when no Report exists. Otherwise it resubmits the report as already built,
        /// without rebuilding any fields, and polls every 1000 ms with the same cancellation steps
        /// as StartSubmission.
        /// </summary>
        public async Task<bool> Submit(CancellationToken ct)
        {
            if (Report == null)
                return false;

            try
            {
                return await Task.Run(() =>
                        {
                            Report.Submit();
                            while (!Report.WaitSubmission(1000))
                            {
                                if (ct.IsCancellationRequested)
                                {
                                    Report.CancelSubmission();
                                    Report.WaitSubmission(0xffffffff);
                                    _rph.OnReportSubmissionChanged(ReportStage.Failed, 0, "");
                                    return false;
                                }
                            }
                            return true;
                        },
                        ct);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns null when no Report has been created; otherwise returns whatever the Report's
        /// GetData gives.
        /// </summary>
        public byte[] GetData()
        {
            return Report != null ? Report.GetData() : null;
        }


        /// <summary>
        /// Does nothing when no Report exists. The handler is unregistered before Dispose is
        /// called, and Report still refers to the disposed object afterwards.
        /// </summary>
        public void Dispose()
        {
            if (Report == null) return;

            Report.SetSubmissionHandler(null);
            Report.Dispose();
        }
    }

    /// <summary>
    /// Carries the stage, numeric status and text of one status change; all three are set only
    /// through the constructor.
    /// </summary>
    public class SubmissionStatusArgs
    {
        public SubmissionStatusArgs(ReportStage stage, int s, string t)
        {
            Status = s;
            Text = t;
            Stage = stage;
        }

        public int Status { get; private set; }
        public string Text { get; private set; }
        public ReportStage Stage { get; private set; }
    }
}
