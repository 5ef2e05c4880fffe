namespace Support
{
    /// <summary>
    /// Receives the progress of ProblemReport.Submit, called on the submission's worker thread. For Compress and
    /// Upload nStatus is the percentage done; for Done a negative nStatus means the report was not delivered.
    /// </summary>
    public interface IProblemReportHandler
    {
        void OnReportSubmissionChanged(ReportStage stage, int nStatus, string sText);
    }
}
