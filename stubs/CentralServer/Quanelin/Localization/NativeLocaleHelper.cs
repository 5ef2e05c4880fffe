// Stand-in for the native client library's locale switch (Quanelin.Localization): the native side
// takes the UI culture of the calling thread as its language. Here it only remembers that culture.
using System.Globalization;
using System.Threading;

namespace Quanelin.Localization
{
    public static class NativeLocaleHelper
    {
        /// <summary>The culture the last UpdateLocale took (null before the first call).</summary>
        public static CultureInfo CurrentLocale { get; private set; }

        /// <summary>Takes the calling thread's UI culture as the native library's language.</summary>
        public static void UpdateLocale()
        {
            CurrentLocale = Thread.CurrentThread.CurrentUICulture;
        }
    }
}
