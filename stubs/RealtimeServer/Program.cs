// Stand-in realtime data server (see Server.cs): RealtimeServer.exe <port> <data file>.
using System;
using System.IO;
using System.Threading;

namespace RealtimeServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port) || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: RealtimeServer.exe <port> <data file>");
                return 1;
            }
            Server server = new Server(port, Path.GetFullPath(args[1]), Console.Out);
            server.Start();
            Console.WriteLine("Serving " + args[1] + " on 127.0.0.1:" + server.Port + "; Ctrl+C stops.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
