// Stand-in for the product's licence activation web server: start it on this machine with
// `mono ActivationServer.exe [http://localhost:PORT/]`; it refuses every activation.
using System;
using System.Threading;

namespace ActivationServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : ActivationServerHost.DefaultPrefix;
            using (var host = new ActivationServerHost(prefix))
            {
                host.Start();
                Console.WriteLine("Activation stand-in listening on {0} (every request is refused)", host.Prefix);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
