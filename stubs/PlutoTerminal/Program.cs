// Stand-in Pluto player: `mono PlutoTerminal.exe <program's listening IP> <port>` connects to the
// program's LCTServerNetProxy and answers it until Enter is pressed or it is killed.
using System;
using System.IO;

namespace PlutoTerminal
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PlutoPlayer player = new PlutoPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoTerminal.ini"));
            player.Connect(args[0], int.Parse(args[1]));
            Console.WriteLine("Pluto player stand-in connected to {0}:{1}", args[0], args[1]);
            if (Console.ReadLine() == null)
            {
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            player.Disconnect();
        }
    }
}
