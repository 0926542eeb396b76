// Stand-in for the BrimeVik family-library server: starts it on 127.0.0.1 with the port and data file from its settings.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace BrimeVikServer
{
    /// <summary>
    /// Usage: BrimeVikServer.exe [port] [data file]. Without arguments the port and data file come
    /// from the appSettings "Port" and "DataFile" in BrimeVikServer.exe.config; "SessionMinutes" is
    /// how long a sign-in lasts.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8090");
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"] ?? "data/brimevik-data.json");
            using (var server = new Server(data, port))
            {
                server.SessionLifetime = TimeSpan.FromMinutes(double.Parse(ConfigurationManager.AppSettings["SessionMinutes"] ?? "120"));
                server.Start();
                Console.WriteLine("BrimeVik server stand-in at {0} (Ctrl+C stops)", server.Prefix);
                new ManualResetEvent(false).WaitOne();
            }
            return 0;
        }
    }
}
