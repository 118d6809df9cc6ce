// Stand-in for MarsServerProvider, the local server program that owns the COM ports of the sending
// cards. The real one is reached by Windows messages; this one listens on 127.0.0.1 and speaks the
// frames of SyveTra.Message.Client.LCTMessageFrame. It accepts a registration only under its window
// name, answers handshakes, keeps the equipment table of its .ini file (read again on
// CONNECT_CONTROLLER), one special-package session at a time (SpecialSession), and the cards' memory
// (DeviceMemory), where each card answers the model ID of its .ini line.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace MarsServerProvider
{
    public class MarsServer
    {
        private readonly string _configFile;
        private readonly DeviceMemory _memory = new DeviceMemory();
        private readonly SpecialSession _session = new SpecialSession();
        private TcpListener _listener;
        private bool _stopped;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private string _windowName = "";
        private string _version = "";
        private Dictionary<string, EquipmentInfo> _table = new Dictionary<string, EquipmentInfo>();
        private int _configPort;

        public MarsServer(string configFile)
        {
            _configFile = configFile;
            LoadConfig();
        }

        /// <summary>The port that the .ini file names.</summary>
        public int ConfigPort
        {
            get { return _configPort; }
        }

        /// <summary>The port listened on (after Start).</summary>
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public DeviceMemory Memory
        {
            get { return _memory; }
        }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Stops listening and drops every registered program, as when the server exits.</summary>
        public void Stop()
        {
            _stopped = true;
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
            }
        }

        private void LoadConfig()
        {
            Dictionary<string, EquipmentInfo> table = new Dictionary<string, EquipmentInfo>();
            foreach (KeyValuePair<string, string> line in StubConfig.Read(_configFile))
            {
                if (line.Key == "WindowName")
                {
                    _windowName = line.Value;
                }
                else if (line.Key == "Version")
                {
                    _version = line.Value;
                }
                else if (line.Key == "Port")
                {
                    _configPort = int.Parse(line.Value);
                }
                else
                {
                    StubConfig.AddEquipment(table, line.Key, line.Value);
                }
            }
            _memory.StoreModelIds(table);
            _table = table;
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    // Mono interrupts a waiting accept now and then: only a stop ends the loop
                    if (_stopped)
                    {
                        return;
                    }
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                Thread thread = new Thread(() => Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte type;
                int id;
                byte[] body;
                bool registered = false;
                while (LCTMessageFrame.Read(stream, out type, out id, out body))
                {
                    if (type == LCTMessageFrame.REGISTER)
                    {
                        string name = LCTMessageFrame.Open(body).ReadString();
                        registered = name == _windowName;
                        Console.WriteLine("register \"{0}\": {1}", name, registered ? "accepted" : "refused");
                        LCTMessageFrame.Write(stream, LCTMessageFrame.REGISTER_REPLY, id, LCTMessageFrame.Build(w =>
                        {
                            w.Write(registered);
                            w.Write(_version);
                            LCTMessageFrame.WriteEquipmentTable(w, _table);
                        }));
                        if (!registered)
                        {
                            return;
                        }
                    }
                    else if (!registered || type == LCTMessageFrame.UNREGISTER)
                    {
                        return;
                    }
                    else
                    {
                        Answer(stream, type, id, body);
                    }
                }
                _session.Release(stream);
            }
        }

        private void Answer(NetworkStream stream, byte type, int id, byte[] body)
        {
            switch (type)
            {
                case LCTMessageFrame.HANDSHAKE:
                    LCTMessageFrame.Write(stream, LCTMessageFrame.HANDSHAKE_REPLY, id, null);
                    break;
                case LCTMessageFrame.CONNECT_CONTROLLER:
                    LoadConfig();
                    LCTMessageFrame.Write(stream, LCTMessageFrame.EQUIPMENT_TABLE, 0, LCTMessageFrame.Build(w =>
                    {
                        w.Write(true);
                        LCTMessageFrame.WriteEquipmentTable(w, _table);
                    }));
                    break;
                case LCTMessageFrame.SPECIAL_START:
                case LCTMessageFrame.SPECIAL_END:
                    bool ok = _session.Answer(type, stream, body);
                    LCTMessageFrame.Write(stream, LCTMessageFrame.SPECIAL_REPLY, id, new byte[] { (byte)(ok ? 1 : 0) });
                    break;
                case LCTMessageFrame.PACKAGE_REQUEST:
                    PackageBase pack = LCTMessageFrame.DeserializeRequest(body);
                    if (_table.ContainsKey(pack.PortName))
                    {
                        _memory.Process(pack);
                    }
                    else
                    {
                        pack.PackResult = PackageResults.Refused;
                    }
                    LCTMessageFrame.Write(stream, LCTMessageFrame.PACKAGE_REPLY, id, LCTMessageFrame.SerializeReply(pack));
                    break;
            }
        }
    }
}
