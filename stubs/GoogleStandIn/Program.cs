// Google stand-in server (see GoogleServer.cs): GoogleStandIn.exe [port [data file]].
using System;
using System.IO;
using System.Threading;

namespace GoogleStandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "18080") + "/";
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleData.xml");
            using (var server = new GoogleServer(dataFile))
            {
                server.Start(prefix);
                Console.WriteLine("Google stand-in listening on " + prefix + " (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
