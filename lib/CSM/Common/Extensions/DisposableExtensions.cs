using System;

namespace CSM.Common.Extensions
{
    public static class DisposableExtensions
    {
        /// <summary>
        /// Disposes the object when it is IDisposable; null and objects that hold nothing to
        /// release are ignored, so any reference can be passed.
        /// </summary>
        public static void SafeDispose(this object obj)
        {
            var disposable = obj as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}
