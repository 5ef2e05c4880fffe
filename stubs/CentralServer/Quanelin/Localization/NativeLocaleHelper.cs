// Stand-in for the native client library's locale switch (Quanelin.Localization): the native side
// takes the UI culture of the calling thread as its language. The stand-in has no native strings, so
// there is nothing to switch.
namespace Quanelin.Localization
{
    public static class NativeLocaleHelper
    {
        /// <summary>Takes the calling thread's UI culture as the native library's language.</summary>
        public static void UpdateLocale()
        {
        }
    }
}
