/*
 * Acts as a TCP server that remote terminals dial into. Initalize opens a listener, and each
 * accepted socket becomes a connection whose REGISTER frame records the terminal's version and
 * equipment table in a map keyed by remote IP. Register blocks until the chosen IP has a live
 * entry, then makes it the base class's current connection. The map has its own lock, which is
 * also the monitor that wakes a waiting Register whenever any terminal registers. Custom commands
 * become CUSTOM_REQUEST frames; replies, timeouts and disconnects come back through the request's
 * callback, posted to a Windows Forms UI thread when sent from one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nova.Net;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// Pluto终端(异步系统)代理：在本机网卡地址的TCP端口上侦听，终端连上来后注册；
    /// 经连接发送硬件命令包及自定义命令(NetRequestPackage)
    /// </summary>
    public class LCTServerNetProxy : LCTServerProxyBase
    {
        #region 字段
        /// <summary>
        /// 已连上并注册的终端：IP → 连接、版本、设备表
        /// </summary>
        private class ClientInfo
        {
            public LCTServerConnection Connection;
            public string Version;
            public Dictionary<string, EquipmentInfo> Table;
        }

        /// <summary>
        /// Keyed by the remote IP string, so a second terminal from the same IP replaces the first.
        /// Every access happens under lock(_clients), the same object Register waits on.
        /// </summary>
        private readonly Dictionary<string, ClientInfo> _clients = new Dictionary<string, ClientInfo>();
        /// <summary>
        /// Passed to TcpListener.Start as the length of the pending-connection queue.
        /// </summary>
        private readonly int _backlog;
        private TcpListener _listener;
        private string _serverVer = "";
        #endregion

        /// <param name="serverIp">侦听的本机IP</param>
        /// <param name="serverPort">侦听的TCP端口</param>
        /// <param name="backlog">等待接受的连接数</param>
        public LCTServerNetProxy(string serverIp, int serverPort, int backlog)
        {
            ServerIp = serverIp;
            ServerPort = serverPort;
            _backlog = backlog;
            // Register uses this same value as its wait for a terminal to appear.
            WaitReplyTimeOut = REQUEST_TIMEOUT;
        }

        #region 属性
        /// <summary>
        /// 侦听的本机IP(Initalize后生效)
        /// </summary>
        public string ServerIp { get; set; }

        /// <summary>
        /// 侦听的TCP端口(Initalize后生效)
        /// </summary>
        public int ServerPort { get; set; }

        /// <summary>
        /// 已注册终端的软件版本
        /// </summary>
        public string ServerVer
        {
            get { return _serverVer; }
        }

        /// <summary>
        /// 自定义命令等待应答的超时(ms)
        /// </summary>
        public int WaitReplyTimeOut { get; set; }

        /// <summary>
        /// 与已注册终端的连接是否正常
        /// </summary>
        public bool IsConnected
        {
            // True only when a terminal has been made current through Register and its socket
            // still reports connected.
            get { return IsRegisted && Connection != null && Connection.IsConnected; }
        }
        #endregion

        #region 侦听
        /// <summary>
        /// 在ServerIp:ServerPort上开始侦听
        /// </summary>
        public override void Initalize()
        {
            // Restarting disposes the old listener and every accepted terminal before binding
            // again, so a second call drops all terminals that are connected.
            StopListen();
            // IPAddress.Parse throws FormatException for an invalid ServerIp, and Start throws
            // SocketException when the address or port cannot be bound.
            _listener = new TcpListener(IPAddress.Parse(ServerIp), ServerPort);
            _listener.Start(_backlog);
            // Each accept callback re-arms the next one, which keeps one accept pending while the
            // listener runs.
            _listener.BeginAcceptTcpClient(OnAccept, _listener);
        }

        /// <summary>
        /// 停止侦听并断开所有终端
        /// </summary>
        public override void Terminate()
        {
            // The base closes the current registration and sends UNREGISTER first; the listener
            // and the remaining terminals are closed afterwards.
            base.Terminate();
            StopListen();
        }

        private void StopListen()
        {
            if (_listener != null)
            {
                _listener.Stop();
                _listener = null;
            }
            lock (_clients)
            {
                foreach (ClientInfo client in _clients.Values)
                {
                    // Disposal happens while the map is locked, and the map is emptied after the
                    // loop so no entry outlives its socket.
                    client.Connection.Dispose();
                }
                _clients.Clear();
            }
        }

        /// <summary>
        /// 接受一个终端的连接，并继续等待下一个；侦听停止后结束
        /// </summary>
        private void OnAccept(IAsyncResult result)
        {
            TcpListener listener = (TcpListener)result.AsyncState;
            TcpClient client = null;
            try
            {
                try
                {
                    // A failure for this one connection still lets the code re-arm the accept
                    // below.
                    client = listener.EndAcceptTcpClient(result);
                }
                catch (SocketException)
                {
                    // 这一个连接未能接受(如对方已断开)，仍继续侦听
                }
                // Once the listener has been stopped, these calls throw, and the outer catch ends
                // the accept chain without re-arming.
                listener.BeginAcceptTcpClient(OnAccept, listener);
            }
            catch (Exception)
            {
                return;
            }
            if (client != null)
            {
                // The new connection is not stored here; the proxy hears of it again only through
                // the two callbacks.
                new LCTServerConnection(client, OnClientFrame, OnClientClosed);
            }
        }

        /// <summary>
        /// 终端连上后发来注册帧(版本、设备表)；其他帧按当前连接处理
        /// </summary>
        private void OnClientFrame(LCTServerConnection connection, byte type, int id, byte[] body)
        {
            // Non-register frames go to OnNotify, which acts only on equipment-table frames from
            // the current connection.
            if (type != LCTMessageFrame.REGISTER)
            {
                OnNotify(connection, type, body);
                return;
            }
            ClientInfo info = new ClientInfo();
            info.Connection = connection;
            // The register body is a version string followed by the equipment table.
            using (BinaryReader reader = LCTMessageFrame.Open(body))
            {
                info.Version = reader.ReadString();
                info.Table = LCTMessageFrame.ReadEquipmentTable(reader);
            }
            ClientInfo old;
            lock (_clients)
            {
                // When an IP registers again on a new socket, the older socket is disposed. When
                // the same connection registers twice, its socket is kept and only the entry is
                // refreshed.
                if (_clients.TryGetValue(connection.RemoteIP, out old) && old.Connection != connection)
                {
                    old.Connection.Dispose();
                }
                _clients[connection.RemoteIP] = info;
                // Wakes every waiting Register; each one rechecks whether its own IP arrived.
                Monitor.PulseAll(_clients);
            }
            // The accept byte 1 is sent under the terminal's frame id so it can match the reply to
            // its request.
            connection.Send(LCTMessageFrame.REGISTER_REPLY, id, new byte[] { 1 });
        }

        private void OnClientClosed(LCTServerConnection connection)
        {
            lock (_clients)
            {
                ClientInfo info;
                // The entry is removed only if it still belongs to this connection. When a newer
                // socket from the same IP has replaced it, closing the old socket leaves the new
                // entry in place.
                if (_clients.TryGetValue(connection.RemoteIP, out info) && info.Connection == connection)
                {
                    _clients.Remove(connection.RemoteIP);
                }
            }
            // OnConnectionLost ignores anything but the current registered connection, so
            // unregistered terminals that drop raise no error.
            OnConnectionLost(connection, "client closed");
        }
        #endregion

        #region 注册
        /// <summary>
        /// 以remoteIP的终端为当前系统：等待它连上并注册(最多WaitReplyTimeOut)
        /// </summary>
        /// <param name="remoteIP">终端IP</param>
        /// <param name="port">终端被告知连接的本机端口；与侦听端口不同时改在该端口侦听</param>
        public bool Register(string remoteIP, int port)
        {
            CloseConnection();
            // The listener is restarted when it is not running or the port differs. For example,
            // listening on 20200 and calling Register(ip, 20300) drops all terminals and listens
            // on 20300, so the terminal must then connect again.
            if (_listener == null || port != ServerPort)
            {
                ServerPort = port;
                Initalize();
            }
            ClientInfo info;
            DateTime deadline = DateTime.Now.AddMilliseconds(WaitReplyTimeOut);
            lock (_clients)
            {
                // The loop rechecks after every wake because pulses come for any terminal. An
                // entry whose socket is no longer connected counts as absent.
                while (!_clients.TryGetValue(remoteIP, out info) || !info.Connection.IsConnected)
                {
                    // The wait shrinks with each wake. With WaitReplyTimeOut 5000 and a wake at
                    // 1200 ms for another terminal, the next wait is about 3800 ms; at zero or
                    // less the call gives up.
                    TimeSpan left = deadline - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        return false;
                    }
                    Monitor.Wait(_clients, left);
                }
            }
            // info was captured under the lock, so the version and table are those from its most
            // recent register frame.
            _serverVer = info.Version;
            OnRegisted(info.Connection, info.Table);
            return true;
        }

        /// <summary>
        /// 断开当前终端
        /// </summary>
        public bool UnRegister()
        {
            // Captured before CloseConnection clears it, so its IP can still be removed from the
            // map.
            LCTServerConnection connection = Connection;
            CloseConnection();
            if (connection != null)
            {
                lock (_clients)
                {
                    // Removes the entry by IP; the socket itself was already disposed by
                    // CloseConnection.
                    _clients.Remove(connection.RemoteIP);
                }
            }
            return true;
        }
        #endregion

        #region 自定义命令
        /// <summary>
        /// 发送自定义命令；终端应答、超时或断开时回调request.RecvReplyCallBack
        /// </summary>
        /// <returns>已发出返回true</returns>
        public bool SendCustomPackage(NetRequestPackage request)
        {
            LCTServerConnection connection = Connection;
            if (!IsConnected || connection == null)
            {
                return false;
            }
            byte[] fileContent = null;
            // Without a file path the frame carries an empty name and a length of -1.
            if (!string.IsNullOrEmpty(request.FilePath))
            {
                try
                {
                    fileContent = File.ReadAllBytes(request.FilePath);
                }
                catch (IOException)
                {
                    // FileNotFoundException and DirectoryNotFoundException derive from
                    // IOException, so a missing file makes the call return false before anything
                    // is sent.
                    return false;
                }
            }
            // Body layout: group, command, operation code, data length then raw data bytes, file
            // name, file length, then file bytes. Writing a byte array adds no length prefix, so
            // the lengths are written explicitly.
            byte[] body = LCTMessageFrame.Build(w =>
            {
                w.Write(request.Group);
                w.Write(request.Cmd);
                w.Write(request.OperateCode);
                w.Write(request.Data.Length);
                w.Write(request.Data);
                w.Write(fileContent == null ? "" : Path.GetFileName(request.FilePath));
                // -1 marks "no file", the same convention ParseCustomReply reads in replies.
                w.Write(fileContent == null ? -1 : fileContent.Length);
                w.Write(fileContent ?? new byte[0]);
            });
            // 界面线程发出的命令，应答经该界面线程的消息队列回调(在发送调用返回之后)
            SynchronizationContext context = SynchronizationContext.Current as System.Windows.Forms.WindowsFormsSynchronizationContext;
            // The first callback handles a reply and the second a failure. A TimeOut result maps
            // to TIMEOUT, and any other failure maps to DISCONNECTED with no data or file.
            return connection.SendRequest(LCTMessageFrame.CUSTOM_REQUEST, body, request.WaitReplyTimeOut,
                                          (type, reply) => Reply(context, request, ParseCustomReply(reply)),
                                          result => Reply(context, request, new NetReplyPackage(
                                              result == Nova.IO.Port.CommResults.TimeOut ? ReplyState.TIMEOUT : ReplyState.DISCONNECTED,
                                              null, null)));
        }

        /// <summary>
        /// 解析终端应答：结果、数据(无则为null)、回传文件(存为临时文件)
        /// </summary>
        private static NetReplyPackage ParseCustomReply(byte[] body)
        {
            using (BinaryReader reader = LCTMessageFrame.Open(body))
            {
                byte result = reader.ReadByte();
                int dataLength = reader.ReadInt32();
                // A negative length means no data, so -1 yields null rather than an empty array.
                byte[] data = dataLength < 0 ? null : reader.ReadBytes(dataLength);
                int fileLength = reader.ReadInt32();
                string filePath = null;
                if (fileLength >= 0)
                {
                    // The returned bytes are written to a fresh temporary file and its path goes
                    // into the reply package; this code does not delete it.
                    filePath = Path.GetTempFileName();
                    File.WriteAllBytes(filePath, reader.ReadBytes(fileLength));
                }
                return new NetReplyPackage(result, data, filePath);
            }
        }

        private void Reply(SynchronizationContext context, NetRequestPackage request, NetReplyPackage reply)
        {
            // With no callback set, the outcome is dropped.
            if (request.RecvReplyCallBack == null)
            {
                return;
            }
            RecvReplyEventArgs args = new RecvReplyEventArgs(request, reply);
            if (context != null)
            {
                // Post queues the callback on the UI thread's message loop, so it runs after the
                // current UI work, including the SendCustomPackage call that sent the request.
                context.Post(state => request.RecvReplyCallBack(this, args), null);
            }
            else
            {
                request.RecvReplyCallBack(this, args);
            }
        }
        #endregion
    }
}
