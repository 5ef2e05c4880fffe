// Stand-in for the problem-report upload server: the command line that runs ProblemReportUploadServer.
// Usage: UploadServer.exe [prefix] [storage folder]; defaults http://localhost:18765/problemreport/ and
// ./received. Runs until Enter is pressed.
using System;
using System.IO;

namespace UploadServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:18765/problemreport/";

        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "received");
            if (!new Uri(prefix).IsLoopback)
            {
                Console.Error.WriteLine("The upload server listens on this machine only (localhost).");
                return 1;
            }

            using (var server = new ProblemReportUploadServer(prefix, folder))
            {
                server.Start();
                Console.WriteLine("Listening on {0}, storing into {1}. Press Enter to stop.", prefix, folder);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
