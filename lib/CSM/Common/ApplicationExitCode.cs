namespace CSM.Common
{
    /// <summary>
    /// Process exit codes of the CSM tools, read by the program that starts them: Ok when the
    /// tool's changes were saved, Cancel when it closed without saving.
    /// </summary>
    public enum ApplicationExitCode
    {
        Ok = 0,
        Cancel = 1,
    }
}
