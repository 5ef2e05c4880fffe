/*
 * Turns application messages into one line stamped with the local time and the writing thread's
 * id, and passes it to System.Diagnostics.Trace. The other overloads reduce their input to a
 * string and call the first one.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Ralsavel.Diagnostics
{
    /// <summary>
    /// Application trace: each message is written, with time and thread, to the listeners of
    /// System.Diagnostics.Trace (a debugger, or a listener added in the application config).
    /// </summary>
    public static class Trace
    {
        public static void Write(string message)
        {
            // The invariant culture keeps the stamp's digits and separators the same whatever the
            // machine's locale.
            System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}",
                DateTime.Now, Thread.CurrentThread.ManagedThreadId, message));
        }

        public static void Write(string format, params object[] args)
        {
            // With no arguments the format is written as it stands, so braces in it are not
            // parsed; with arguments, a malformed format throws FormatException.
            Write(args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public static void Write(object value)
        {
            Write(value == null ? "(null)" : value.ToString());
        }

        public static void Write(Exception exception)
        {
            // The exception's ToString already holds its message and stack trace; the full type
            // name goes in front.
            Write(exception == null ? "(null exception)" : exception.GetType().FullName + ": " + exception);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                // A failed assertion is only written and never thrown; the stack trace is the one
                // at this call.
                Write("Assertion failed: " + Environment.StackTrace);
            }
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Write("Assertion failed: " + message);
            }
        }
    }
}
