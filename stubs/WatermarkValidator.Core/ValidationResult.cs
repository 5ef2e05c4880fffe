// Stand-in for the watermark validator's native library (WatermarkValidator.Core), which is not part
// of the code base: the result its Validate returns. See Validator.cs for the file checks.
namespace WatermarkValidator.Core
{
    /// <summary>
    /// Outcome of one validation: Succeeded, or the reason it failed in Error.
    /// </summary>
    public class ValidationResult
    {
        internal ValidationResult(bool succeeded, string error)
        {
            Succeeded = succeeded;
            Error = error;
        }

        public bool Succeeded { get; private set; }

        /// <summary>
        /// Why the file failed; null when it succeeded.
        /// </summary>
        public string Error { get; private set; }
    }
}
