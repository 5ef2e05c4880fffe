// Stand-in for the watermark validator's native library (WatermarkValidator.Core), which is not part
// of the code base: the progress callback its Validate takes. See Validator.cs for the file checks.
namespace WatermarkValidator.Core
{
    /// <summary>
    /// Receives the share of the file read so far, 0 to 100, on the validating thread.
    /// </summary>
    public delegate void ValidatorProgressCallback(int progress);
}
