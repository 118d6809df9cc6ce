// Stand-in for a networked Pluto player. It connects as a TCP client to the program's
// LCTServerNetProxy listener and speaks the frames of SyveTra.Message.Client.LCTMessageFrame:
// it registers with its version and equipment table, answers handshakes, keeps its cards' memory
// (MarsServerProvider.DeviceMemory) and one special-package session at a time (SpecialSession), and
// answers custom commands (group, cmd, opcode) from the settings of PlutoTerminal.ini, storing what the
// program writes. State is in memory only.
// Its UDP side (search, IP settings, connect request with its key) is in PlutoPlayer.Udp.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MarsServerProvider;
using Nova.Message.Common;
using Nova.Net;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace PlutoTerminal
{
    public partial class PlutoPlayer
    {
        /// <summary>One custom command's setting: its mode (rw, ro, net, file, refuse), text and last uploaded file.</summary>
        private class Setting
        {
            public string Mode;
            public string Value;
            public byte[] File;
        }

        private readonly string _folder;
        private readonly DeviceMemory _memory = new DeviceMemory();
        private readonly SpecialSession _session = new SpecialSession();
        private readonly Dictionary<string, Setting> _settings = new Dictionary<string, Setting>();
        private readonly Dictionary<string, EquipmentInfo> _table = new Dictionary<string, EquipmentInfo>();
        private string _version = "";
        private string _key = "";
        private TcpClient _client;
        private volatile bool _connected;

        public PlutoPlayer(string configFile)
        {
            _folder = Path.GetDirectoryName(Path.GetFullPath(configFile));
            foreach (KeyValuePair<string, string> line in StubConfig.Read(configFile))
            {
                int colon = line.Value.IndexOf(':');
                if (line.Key == "Version")
                {
                    _version = line.Value;
                }
                else if (line.Key == "Key")
                {
                    _key = line.Value;
                }
                else if (!StubConfig.AddEquipment(_table, line.Key, line.Value) && colon > 0)
                {
                    Setting setting = new Setting();
                    setting.Mode = line.Value.Substring(0, colon);
                    setting.Value = line.Value.Substring(colon + 1);
                    _settings[line.Key] = setting;
                }
            }
            _memory.StoreModelIds(_table);
        }

        /// <summary>The text that a custom command's setting now holds (what was last written to it).</summary>
        public string GetSetting(byte group, byte cmd)
        {
            Setting setting;
            return _settings.TryGetValue(group + "." + cmd, out setting) ? setting.Value : null;
        }

        /// <summary>Connects to the program's listener, registers, and serves it on a background thread.</summary>
        public void Connect(string serverIp, int serverPort)
        {
            TcpClient client = _ownIP == null ? new TcpClient() : new TcpClient(new IPEndPoint(_ownIP, 0));
            client.Connect(serverIp, serverPort);
            _client = client;
            _connected = true;
            NetworkStream stream = client.GetStream();
            LCTMessageFrame.Write(stream, LCTMessageFrame.REGISTER, 1, LCTMessageFrame.Build(w =>
            {
                w.Write(_version);
                LCTMessageFrame.WriteEquipmentTable(w, _table);
            }));
            Thread thread = new Thread(() => Serve(client, stream));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Closes the connection and the UDP side, and stops reconnecting.</summary>
        public void Disconnect()
        {
            _target = null;
            if (_udp != null)
            {
                _udp.Close();
                _udp = null;
            }
            if (_client != null && _client.Client != null)
            {
                try
                {
                    _client.Client.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                _client.Close();
            }
        }

        private void Serve(TcpClient client, NetworkStream stream)
        {
            byte type;
            int id;
            byte[] body;
            while (LCTMessageFrame.Read(stream, out type, out id, out body))
            {
                switch (type)
                {
                    case LCTMessageFrame.HANDSHAKE:
                        LCTMessageFrame.Write(stream, LCTMessageFrame.HANDSHAKE_REPLY, id, null);
                        break;
                    case LCTMessageFrame.CONNECT_CONTROLLER:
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
                        _memory.Process(pack);
                        LCTMessageFrame.Write(stream, LCTMessageFrame.PACKAGE_REPLY, id, LCTMessageFrame.SerializeReply(pack));
                        break;
                    case LCTMessageFrame.CUSTOM_REQUEST:
                        LCTMessageFrame.Write(stream, LCTMessageFrame.CUSTOM_REPLY, id, Custom(body));
                        break;
                    case LCTMessageFrame.UNREGISTER:
                        _target = null;
                        client.Close();
                        break;
                }
            }
            _session.Release(stream);
            if (_client == client)
            {
                _connected = false;
            }
        }

        /// <summary>Answers a custom command: result 0 and the setting's text or file, or result 1.</summary>
        private byte[] Custom(byte[] body)
        {
            BinaryReader reader = LCTMessageFrame.Open(body);
            byte group = reader.ReadByte();
            byte cmd = reader.ReadByte();
            byte operateCode = reader.ReadByte();
            byte[] data = reader.ReadBytes(reader.ReadInt32());
            reader.ReadString();
            int fileLength = reader.ReadInt32();
            byte[] file = fileLength < 0 ? null : reader.ReadBytes(fileLength);

            byte result = ReplyState.FAILED;
            byte[] replyData = null;
            byte[] replyFile = null;
            Setting setting;
            lock (_settings)
            {
                if (_settings.TryGetValue(group + "." + cmd, out setting))
                {
                    result = ReplyState.SUCCEED;
                    if (setting.Mode == "refuse")
                    {
                        result = ReplyState.FAILED;
                    }
                    else if (setting.Mode == "file" && operateCode == (byte)PlutoOperationCode.PLUTO_NET_READ)
                    {
                        replyFile = System.IO.File.ReadAllBytes(Path.Combine(_folder, setting.Value));
                    }
                    else if (setting.Mode == "net" && operateCode == (byte)PlutoOperationCode.PLUTO_NET_WRITE)
                    {
                        result = MergeNetParameter(setting, Encoding.Unicode.GetString(data));
                    }
                    else if (setting.Mode == "rw" && operateCode == (byte)PlutoOperationCode.PLUTO_NET_WRITE)
                    {
                        setting.Value = Encoding.Unicode.GetString(data);
                        setting.File = file;
                    }
                    else if (setting.Mode == "ro" || setting.Mode == "rw" || setting.Mode == "net")
                    {
                        replyData = Encoding.Unicode.GetBytes(setting.Value);
                    }
                }
            }
            Console.WriteLine("custom {0}.{1} op {2}: {3}", group, cmd, operateCode, result);
            return LCTMessageFrame.Build(w =>
            {
                w.Write(result);
                w.Write(replyData == null ? -1 : replyData.Length);
                w.Write(replyData ?? new byte[0]);
                w.Write(replyFile == null ? -1 : replyFile.Length);
                w.Write(replyFile ?? new byte[0]);
            });
        }

        /// <summary>A write of the network parameters takes only the parts whose configure flag is set.</summary>
        private static byte MergeNetParameter(Setting setting, string text)
        {
            string[] stored = setting.Value.Split('#');
            string[] sent = text.Split('#');
            if (sent.Length != stored.Length)
            {
                return ReplyState.FAILED;
            }
            for (int i = 0; i < sent.Length; i++)
            {
                if (sent[i].StartsWith("1"))
                {
                    stored[i] = sent[i];
                }
            }
            setting.Value = string.Join("#", stored);
            return ReplyState.SUCCEED;
        }
    }
}
