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

        /// <summary>A new confirmed result (to compare a dialog's result with).</summary>
        public static ViewDialogResult Yes
        {
            get { return new ViewDialogResult(true); }
        }

        /// <summary>A new refused or cancelled result.</summary>
        public static ViewDialogResult No
        {
            get { return new ViewDialogResult(false); }
        }

        public static implicit operator bool(ViewDialogResult result)
        {
            return !ReferenceEquals(result, null) && result.IsSuccess;
        }

        /// <summary>Two results are equal when both or neither are successes.</summary>
        public static bool operator ==(ViewDialogResult a, ViewDialogResult b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.IsSuccess == b.IsSuccess;
        }

        public static bool operator !=(ViewDialogResult a, ViewDialogResult b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ViewDialogResult;
            return !ReferenceEquals(other, null) && other.IsSuccess == IsSuccess;
        }

        public override int GetHashCode()
        {
            return IsSuccess.GetHashCode();
        }

        public override string ToString()
        {
            return IsSuccess ? "OK" : "Cancel";
        }
    }
}
