using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using CYNOTEC.Shared;
using Quanelin;

namespace CynotecExample
{
    /// <summary>
    /// Uses CYNOTEC as its callers would: reads a block of native memory through
    /// NativeMemoryStream, then creates and disposes a watchdog wrapper (directly and through
    /// Using&lt;T&gt;). No native watchdog exists here, so its handle slot stays empty.
    /// </summary>
    static unsafe class Program
    {
        static void Main()
        {
            byte[] text = Encoding.UTF8.GetBytes("Text kept in native memory.");
            IntPtr memory = Marshal.AllocHGlobal(text.Length);
            try
            {
                Marshal.Copy(text, 0, memory, text.Length);
                using (var stream = new NativeMemoryStream((byte*)memory, (uint)text.Length))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    Console.WriteLine("Stream of {0} bytes reads: {1}", stream.Length, reader.ReadToEnd());
                    Console.WriteLine("Position after reading: {0}", stream.Position);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }

            var watchdog = new CWatchdog();
            Console.WriteLine("Watchdog created.");
            watchdog.Dispose();
            Console.WriteLine("Watchdog disposed; its handle slot is freed.");

            using (var wrapped = new Using<CWatchdog>(new CWatchdog()))
            {
                Console.WriteLine("Watchdog held by Using<CWatchdog>.");
            }
            Console.WriteLine("Using<CWatchdog> disposed its watchdog.");
        }
    }
}
