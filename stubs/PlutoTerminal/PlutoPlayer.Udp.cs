// Stand-in for the UDP side of a Pluto player (its port 9966): the datagrams of
// SyveTra.GigabitSystem.Common.UDPParameterSerialize (Unicode text, fields split by '#').
//   SearchMark   answers with PlutoSite, its name, UDP port, key, MAC and LAN settings; a player without
//                a key then connects to the listener named in the search (program IP, TCP command port)
//   UDPReadIP    (to its MAC) answers with the same information
//   UDPConfigIP  (to its MAC) takes the LAN settings
//   GetConnetKey with its key: answers 0 and connects to the given listener; with another key answers 1
// Name and LAN settings are the network parameters of setting 2.4, the MAC is setting 2.7, the key is the
// .ini's Key line. While it has a listener to serve it reconnects every second until the program says goodbye.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SyveTra.GigabitSystem.Common;

namespace PlutoTerminal
{
    public partial class PlutoPlayer
    {
        private UdpClient _udp;
        private int _udpPort;
        private IPAddress _ownIP;
        private volatile IPEndPoint _target;

        /// <summary>
        /// Answers the UDP requests on the port (on every address: a socket bound to one address gets no
        /// broadcasts) and serves the listener that a search or connect request names, connecting from ownIP.
        /// </summary>
        /// <param name="port">UDP port, 0 for any free one</param>
        /// <returns>the UDP port</returns>
        public int StartUdp(string ownIP, int port)
        {
            _ownIP = IPAddress.Parse(ownIP);
            _udp = new UdpClient(new IPEndPoint(IPAddress.Any, port));
            _udp.EnableBroadcast = true;
            _udpPort = ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            UdpClient udp = _udp;
            Thread receive = new Thread(() => ReceiveLoop(udp));
            receive.IsBackground = true;
            receive.Start();
            Thread connect = new Thread(() => ConnectLoop(udp));
            connect.IsBackground = true;
            connect.Start();
            return _udpPort;
        }

        private void ReceiveLoop(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                string[] fields;
                try
                {
                    fields = Encoding.Unicode.GetString(udp.Receive(ref remote)).Split(PlutoConstValue.UDP_SEPERATE);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string reply = Answer(fields);
                if (reply != null)
                {
                    IPEndPoint to = fields[0] == "SearchMark" && fields.Length > 7 && fields[7] == "1"
                        ? new IPEndPoint(IPAddress.Broadcast, remote.Port) : remote;
                    byte[] data = Encoding.Unicode.GetBytes(reply);
                    udp.Send(data, data.Length, to);
                }
                Console.WriteLine("udp {0} from {1}: {2}", fields[0], remote, reply == null ? "ignored" : "answered");
            }
        }

        /// <summary>The reply to a request, or null when it is not for this player.</summary>
        private string Answer(string[] f)
        {
            string mac = Mac();
            lock (_settings)
            {
                switch (f[0])
                {
                    case "SearchMark":
                        int cmdPort;
                        if (_key == "" && f.Length > 3 && int.TryParse(f[3], out cmdPort) && cmdPort > 0)
                        {
                            _target = new IPEndPoint(IPAddress.Parse(f[1]), cmdPort);
                        }
                        return Join(PlutoConstValue.PLUTO_SOFTWARE_TAG, ClientInfo(mac));
                    case "UDPReadIP":
                        return f.Length == 3 && f[2] == mac ? Join("ReplyLCTUDPReadIP", f[1], ClientInfo(mac)) : null;
                    case "UDPConfigIP":
                        if (f.Length != 8 || f[2] != mac)
                        {
                            return null;
                        }
                        string[] packages = NetPackages();
                        packages[1] = "1→" + string.Join("→", f, 3, 5);
                        _settings["2.4"].Value = string.Join("#", packages);
                        return Join("ReplyLCTUDPConfigIP", f[1], mac, "0");
                    case "GetConnetKey":
                        if (f.Length != 4)
                        {
                            return null;
                        }
                        if (f[3] == _key)
                        {
                            _target = new IPEndPoint(IPAddress.Parse(f[1]), int.Parse(f[2]));
                        }
                        return Join("ReplyLCTGetConnetKey", "", mac, f[3] == _key ? "0" : "1");
                }
            }
            return null;
        }

        /// <summary>Name, UDP port, key, MAC, DHCP, IP, mask, gateway, DNS.</summary>
        private string ClientInfo(string mac)
        {
            string[] packages = NetPackages();
            string[] lan = packages[1].Split('→');
            return Join(packages[0].Split('→')[1], _udpPort.ToString(), _key, mac, lan[1], lan[2], lan[3], lan[4], lan[5]);
        }

        /// <summary>The three parts of the network parameters (setting 2.4): name, LAN, server.</summary>
        private string[] NetPackages()
        {
            return _settings["2.4"].Value.Split('#');
        }

        /// <summary>The MAC (setting 2.7, twelve hex digits) as XX-XX-XX-XX-XX-XX.</summary>
        private string Mac()
        {
            string hex = GetSetting(2, 7).PadLeft(12, '0');
            StringBuilder mac = new StringBuilder();
            for (int i = 0; i < 12; i += 2)
            {
                mac.Append(i > 0 ? "-" : "").Append(hex, i, 2);
            }
            return mac.ToString();
        }

        private static string Join(params string[] fields)
        {
            return string.Join(PlutoConstValue.UDP_SEPERATE.ToString(), fields);
        }

        /// <summary>Connects to the listener to serve, every second while not connected.</summary>
        private void ConnectLoop(UdpClient udp)
        {
            while (_udp == udp)
            {
                IPEndPoint target = _target;
                if (target != null && !_connected)
                {
                    try
                    {
                        Connect(target.Address.ToString(), target.Port);
                        Console.WriteLine("connected to {0}", target);
                    }
                    catch (SocketException)
                    {
                    }
                }
                Thread.Sleep(1000);
            }
        }
    }
}
