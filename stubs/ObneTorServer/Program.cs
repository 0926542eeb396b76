// Stand-in for the ObneTor REST server: starts it on 127.0.0.1 with the port and data file from its settings.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace ObneTorServer
{
    /// <summary>
    /// Usage: ObneTorServer.exe [port] [data file]. Without arguments the port and data file come
    /// from the appSettings "Port" and "DataFile" in ObneTorServer.exe.config.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "3000");
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"] ?? "data/obnetor-data.json");
            using (var server = new Server(data, port))
            {
                server.Start();
                Console.WriteLine("ObneTor server stand-in: API at {0}api/, files at {0}files/ (Ctrl+C stops)", server.Prefix);
                new ManualResetEvent(false).WaitOne();
            }
            return 0;
        }
    }
}
