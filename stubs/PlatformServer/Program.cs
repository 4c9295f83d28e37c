/*
 * Stands in for the platform's web service: serves the client's api on 127.0.0.1 from the state seeded
 * by data.json. Arguments: port (18080), data file (data.json beside the exe), update folder ("update"
 * beside the exe).
 */
using System;
using System.IO;
using System.Threading;

namespace PlatformServer
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(baseDir, "data.json");
            string updateFolder = args.Length > 2 ? args[2] : Path.Combine(baseDir, "update");
            Server server = new Server(port, dataFile, updateFolder);
            server.Start();
            Console.WriteLine("PlatformServer listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
