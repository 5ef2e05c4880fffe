namespace Ralsavel.Diagnostics
{
    /// <summary>
    /// The product's trace log: writes formatted lines to the .NET trace listeners, and checks assertions.
    /// </summary>
    public static class Trace
    {
        public static void Write(string format, params object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(format, args);
            System.Diagnostics.Trace.WriteLine(text);
        }

        public static void Write(object value)
        {
            System.Diagnostics.Trace.WriteLine(value);
        }

        public static void Assert(bool condition)
        {
            System.Diagnostics.Trace.Assert(condition);
        }
    }
}
