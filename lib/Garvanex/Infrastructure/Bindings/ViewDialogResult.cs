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

        public bool IsSuccess { get; set; }

        /// <summary>Back to the unanswered state (not a success), for a dialog shown again.</summary>
        public void Reset()
        {
            IsSuccess = false;
            OnReset();
        }

        /// <summary>Clears what a derived result holds besides success.</summary>
        protected virtual void OnReset()
        {
        }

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
