// Stand-in for the bidding platform's web server: it is not the platform, only a small server
// on 127.0.0.1 that answers the requests the client sends, from the JSON files in its data folder.
using System;
using System.IO;
using System.Threading;

namespace PlatformServer
{
    /// <summary>
    /// PlatformServer.exe &lt;port&gt; [dataFolder]; the data folder defaults to PlatformData beside the exe.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PlatformServer.exe <port> [dataFolder]");
                return 2;
            }
            string dataFolder = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlatformData");
            Server server = new Server(port, dataFolder);
            server.Start();
            Console.WriteLine("PlatformServer listening on {0} (data: {1})", server.BaseUrl, Path.GetFullPath(dataFolder));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
