// Stand-in Pluto player until Enter is pressed or it is killed:
//   mono PlutoTerminal.exe <player's own IP>              answers UDP on port 9966 (search, IP settings,
//                                                         connect request) and connects to the program when asked
//   mono PlutoTerminal.exe <program's listening IP> <port>  connects to the program's LCTServerNetProxy at once
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace PlutoTerminal
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PlutoPlayer player = new PlutoPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoTerminal.ini"));
            if (args.Length == 1)
            {
                player.StartUdp(args[0], PlutoConstValue.UDP_PORT);
                Console.WriteLine("Pluto player stand-in {0} answering on port {1}/udp", args[0], PlutoConstValue.UDP_PORT);
            }
            else
            {
                player.Connect(args[0], int.Parse(args[1]));
                Console.WriteLine("Pluto player stand-in connected to {0}:{1}", args[0], args[1]);
            }
            if (Console.ReadLine() == null)
            {
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            player.Disconnect();
        }
    }
}
