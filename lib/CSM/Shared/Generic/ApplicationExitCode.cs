namespace CSM.Shared.Generic
{
    /// <summary>
    /// Process exit codes of the CSM tools, shared with the program that starts them: Ok when the
    /// tool's changes were saved, Cancel when it closed without saving.
    /// </summary>
    public enum ApplicationExitCode
    {
        Ok = 0,
        Cancel = 1,
    }
}
