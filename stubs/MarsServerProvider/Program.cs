// Stand-in MarsServerProvider: `mono MarsServerProvider.exe [port]` listens on 127.0.0.1 at the port
// of MarsServerProvider.ini (or the one given) until Enter is pressed or it is killed.
using System;
using System.IO;

namespace MarsServerProvider
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            MarsServer server = new MarsServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarsServerProvider.ini"));
            server.Start(args.Length > 0 ? int.Parse(args[0]) : server.ConfigPort);
            Console.WriteLine("MarsServerProvider stand-in listening on 127.0.0.1:{0}", server.Port);
            if (Console.ReadLine() == null)
            {
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
