namespace Support
{
    /// <summary>
    /// Kind of a file attached to a problem report.
    /// </summary>
    public enum AttachmentFileType
    {
        Main
    }
}
