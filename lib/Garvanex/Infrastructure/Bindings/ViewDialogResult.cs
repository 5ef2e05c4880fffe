namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The outcome of a dialog: success (OK) or not. Converts to bool.
    /// </summary>
    public class ViewDialogResult
    {
        public ViewDialogResult(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; internal set; }

        public static implicit operator bool(ViewDialogResult result)
        {
            return result != null && result.IsSuccess;
        }

        public override string ToString()
        {
            return IsSuccess ? "OK" : "Cancel";
        }
    }
}
