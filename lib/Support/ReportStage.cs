namespace Support
{
    /// <summary>
    /// Stage of a report submission, passed to IProblemReportHandler.OnReportSubmissionChanged.
    /// </summary>
    public enum ReportStage
    {
        None,
        Compress,
        Upload,
        WaitingForCompletion,
        Done,
        Cancelled,
        Failed
    }
}
