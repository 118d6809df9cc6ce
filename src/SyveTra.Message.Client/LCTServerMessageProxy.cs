/*
 * Connects over loopback TCP to a separate local service process, registers with it, then hands
 * the resulting connection and equipment table to the shared base class. The port comes from the
 * application settings and falls back to a default. Register drops any existing connection and
 * sends a REGISTER frame carrying the window name. The reply body starts with an accept flag,
 * followed by a version string and the equipment table. Frames pushed by the service go to
 * OnNotify, and loss of the socket goes to OnConnectionLost, both in the base class.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 本地服务代理：向独立的服务程序MarsServerProvider注册，经它读写各串口上的发送卡。
    /// 服务程序在本机TCP端口上(App.config的MarsServerProviderPort)接收LCTMessageFrame报文帧。
    /// </summary>
    public class LCTServerMessageProxy : LCTServerProxyBase
    {
        /// <summary>
        /// 服务程序的端口配置项
        /// </summary>
        private const string SERVER_PORT_SETTING = "MarsServerProviderPort";
        private const int DEFAULT_SERVER_PORT = 20100;

        public LCTServerMessageProxy()
        {
            int port;
            // A missing or non-numeric setting makes TryParse fail, so the default is used; for
            // example "abc" yields 20100. Any parsable value, even 0 or a negative number, is
            // taken as is.
            ServerProviderPort = int.TryParse(ConfigurationManager.AppSettings[SERVER_PORT_SETTING], out port) ? port : DEFAULT_SERVER_PORT;
        }

        /// <summary>
        /// 服务程序在本机的端口
        /// </summary>
        public int ServerProviderPort { get; set; }

        /// <summary>
        /// 向服务程序注册
        /// </summary>
        /// <param name="serverWndName">服务程序的窗口名</param>
        /// <param name="serverVer">服务程序版本</param>
        /// <returns>服务程序接受注册返回true；服务未运行或拒绝返回false</returns>
        public virtual bool Register(string serverWndName, out string serverVer)
        {
            serverVer = "";
            // Any earlier registration is closed first, sending its UNREGISTER frame, so only one
            // connection is ever current.
            CloseConnection();
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(IPAddress.Loopback, ServerProviderPort);
            }
            catch (SocketException)
            {
                // A refused connect, for example when the service is not running, surfaces as
                // SocketException; the socket is closed and the call reports false instead of
                // throwing.
                client.Close();
                return false;
            }
            // The frame id is dropped for pushed frames because OnNotify works only from type and
            // body.
            LCTServerConnection connection = new LCTServerConnection(client, (c, type, id, body) => OnNotify(c, type, body),
                                                                     c => OnConnectionLost(c, "server closed"));
            byte[] reply = connection.Request(LCTMessageFrame.REGISTER, LCTMessageFrame.Build(w => w.Write(serverWndName)),
                                              REQUEST_TIMEOUT);
            if (reply == null)
            {
                // No reply means registration failed; the connection is disposed so its socket
                // does not stay open.
                connection.Dispose();
                return false;
            }
            Dictionary<string, EquipmentInfo> table;
            using (BinaryReader reader = LCTMessageFrame.Open(reply))
            {
                // The reply body begins with the accept flag; a rejected registration carries
                // nothing more to read.
                if (!reader.ReadBoolean())
                {
                    connection.Dispose();
                    return false;
                }
                serverVer = reader.ReadString();
                table = LCTMessageFrame.ReadEquipmentTable(reader);
            }
            // Only a complete, accepted reply makes this connection current and starts the
            // handshake timer.
            OnRegisted(connection, table);
            return true;
        }

        /// <summary>
        /// 从服务程序注销
        /// </summary>
        public virtual bool UnRegister()
        {
            CloseConnection();
            return true;
        }
    }
}
