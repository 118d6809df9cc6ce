/*
 * Holds the state shared by both proxy kinds: one current connection, a registered flag, a copy of
 * the peer's equipment table and a periodic handshake timer. A subclass establishes a connection
 * and calls OnRegisted; CloseConnection reverses that, and OnConnectionLost does the same for the
 * current connection and then raises the registration-error event. Equipment-table frames pushed
 * by the peer arrive through OnNotify, which replaces the table under its lock and raises events
 * for new ports, changes and a finished controller connection. Hardware packages and special start
 * or end requests go out only while registered, over the current connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 两种服务代理(本地服务LCTServerMessageProxy、Pluto终端LCTServerNetProxy)的共同部分：
    /// 设备表、事件、握手、经当前连接发送命令包及特殊命令包会话
    /// </summary>
    public abstract class LCTServerProxyBase : ILCTServerBaseProxy
    {
        #region 字段
        /// <summary>
        /// 注册、特殊命令包会话等同步请求的应答超时(ms)
        /// </summary>
        internal const int REQUEST_TIMEOUT = 5000;

        /// <summary>
        /// The same dictionary object is exposed and refilled in place. Readers should lock
        /// EquimentObject, which is the lock used while it is rewritten.
        /// </summary>
        private readonly Dictionary<string, EquipmentInfo> _equipmentTable = new Dictionary<string, EquipmentInfo>();
        private readonly object _equipmentObject = new object();
        /// <summary>
        /// Milliseconds, used both as the timer period and as the reply timeout of each handshake.
        /// </summary>
        private int _handshakeInterval = 3000;
        private Timer _handshakeTimer;
        private LCTServerConnection _connection;
        private bool _isRegisted = false;
        #endregion

        #region 事件
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
        public event EventHandler CompleteConnectAllController;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler EquipmentChangeEvent;
        public virtual event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
        #endregion

        #region 属性
        public Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get { return _equipmentTable; }
        }

        public object EquimentObject
        {
            get { return _equipmentObject; }
        }

        public virtual bool IsRegisted
        {
            get { return _isRegisted; }
        }

        public int HandshakeServerProviderInterval
        {
            get { return _handshakeInterval; }
            set
            {
                _handshakeInterval = value;
                if (_handshakeTimer != null)
                {
                    // Reprograms a running timer; for example, setting 1000 makes the next
                    // handshake come after 1 s and then every 1 s.
                    _handshakeTimer.Change(value, value);
                }
            }
        }

        /// <summary>
        /// 当前已注册的连接
        /// </summary>
        internal LCTServerConnection Connection
        {
            get { return _connection; }
        }
        #endregion

        #region 注册状态
        /// <summary>
        /// 注册成功：以该连接为当前连接，记下设备表并开始握手
        /// </summary>
        internal void OnRegisted(LCTServerConnection connection, Dictionary<string, EquipmentInfo> table)
        {
            // The connection becomes current before the table and flag are set.
            _connection = connection;
            lock (_equipmentObject)
            {
                // Entries are copied into the existing dictionary rather than replacing it, so
                // references obtained from EquipmentTable keep seeing the live table.
                _equipmentTable.Clear();
                foreach (KeyValuePair<string, EquipmentInfo> pair in table)
                {
                    _equipmentTable.Add(pair.Key, pair.Value);
                }
            }
            _isRegisted = true;
            // The timer carries this connection as its state, so each tick handshakes on, and
            // reports loss for, the connection registered here.
            _handshakeTimer = new Timer(Handshake, connection, _handshakeInterval, _handshakeInterval);
        }

        /// <summary>
        /// 注销：关闭当前连接，不通知注册错误
        /// </summary>
        protected void CloseConnection()
        {
            // The flag is cleared first so SendPackage, SendSpecial and OnConnectionLost treat the
            // proxy as unregistered while it closes.
            _isRegisted = false;
            // Interlocked.Exchange hands each timer and connection to exactly one closer when
            // closes race, such as a handshake failure during UnRegister.
            Timer handshakeTimer = Interlocked.Exchange(ref _handshakeTimer, null);
            if (handshakeTimer != null)
            {
                handshakeTimer.Dispose();
            }
            LCTServerConnection connection = Interlocked.Exchange(ref _connection, null);
            if (connection != null)
            {
                // The peer is told of the unregistration with frame id 0 before the socket is
                // disposed.
                connection.Send(LCTMessageFrame.UNREGISTER, 0, null);
                connection.Dispose();
            }
        }

        /// <summary>
        /// 当前连接断开或握手无应答：注册丢失
        /// </summary>
        internal void OnConnectionLost(LCTServerConnection connection, string reason)
        {
            // Callbacks from replaced or already-closed connections are ignored, so a stale socket
            // going down cannot unregister a newer one.
            if (connection != _connection || !_isRegisted)
            {
                return;
            }
            CloseConnection();
            // The event is raised after closing, on whichever thread reported the loss.
            if (NotifyRegisterErrEvent != null)
            {
                NotifyRegisterErrEvent(this, new NotifyRegisterErrorEventArgs(reason));
            }
        }

        private void Handshake(object state)
        {
            LCTServerConnection connection = (LCTServerConnection)state;
            // A handshake reply carries nothing of use; only a failure result matters and is
            // reported with the result in the reason text.
            if (!connection.SendRequest(LCTMessageFrame.HANDSHAKE, null, _handshakeInterval, (t, b) => { },
                                        r => OnConnectionLost(connection, "handshake: " + r)))
            {
                // A request that cannot even be sent counts as a lost connection right away.
                OnConnectionLost(connection, "handshake: send failed");
            }
        }

        /// <summary>
        /// 处理对方主动发来的帧：设备表通知
        /// </summary>
        internal void OnNotify(LCTServerConnection connection, byte type, byte[] body)
        {
            // Frames of other types, or from any connection but the current one, are ignored.
            if (type != LCTMessageFrame.EQUIPMENT_TABLE || connection != _connection)
            {
                return;
            }
            bool isConnectResult;
            Dictionary<string, EquipmentInfo> table;
            using (System.IO.BinaryReader reader = LCTMessageFrame.Open(body))
            {
                // Body layout: a connect-result flag followed by the full equipment table.
                isConnectResult = reader.ReadBoolean();
                table = LCTMessageFrame.ReadEquipmentTable(reader);
            }
            List<string> newPorts = new List<string>();
            bool changed;
            lock (_equipmentObject)
            {
                // A count difference alone marks a change. For example, old {COM1, COM2} and new
                // {COM1} count 2 against 1, so the table changed with no new port. Ports already
                // known count as changed only when ModuleID or EquipTypeCount differs.
                changed = table.Count != _equipmentTable.Count;
                foreach (KeyValuePair<string, EquipmentInfo> pair in table)
                {
                    EquipmentInfo old;
                    if (!_equipmentTable.TryGetValue(pair.Key, out old))
                    {
                        newPorts.Add(pair.Key);
                        changed = true;
                    }
                    else if (old.ModuleID != pair.Value.ModuleID || old.EquipTypeCount != pair.Value.EquipTypeCount)
                    {
                        changed = true;
                    }
                }
                // The old table is replaced wholesale, so ports missing from the frame disappear.
                _equipmentTable.Clear();
                foreach (KeyValuePair<string, EquipmentInfo> pair in table)
                {
                    _equipmentTable.Add(pair.Key, pair.Value);
                }
            }
            // Events are raised after the lock is released, so handlers can take EquimentObject to
            // read the new table.
            foreach (string portName in newPorts)
            {
                if (CompleteConnectEquipment != null)
                {
                    CompleteConnectEquipment(this, new ConnectEquipmentEventArgs(portName));
                }
            }
            if (changed && EquipmentChangeEvent != null)
            {
                EquipmentChangeEvent(this, EventArgs.Empty);
            }
            // The frame's flag raises the all-controllers event after the per-port and change
            // events.
            if (isConnectResult && CompleteConnectAllController != null)
            {
                CompleteConnectAllController(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 生命周期
        public virtual void Initalize()
        {
        }

        public virtual void Terminate()
        {
            CloseConnection();
        }

        /// <summary>
        /// 要求对方重新连接各通信口的控制器；结果以设备表通知返回
        /// </summary>
        public virtual bool ConnectController()
        {
            LCTServerConnection connection = _connection;
            // Returns false when there is no connection; otherwise the result of the send, with
            // the outcome arriving later as an equipment-table frame.
            return connection != null && connection.Send(LCTMessageFrame.CONNECT_CONTROLLER, 0, null);
        }
        #endregion

        #region 命令包
        private bool SendPackage(PackageBase pack)
        {
            LCTServerConnection connection = _connection;
            if (!IsRegisted || connection == null || pack == null)
            {
                return false;
            }
            // The event's current delegate is passed by value, so handlers added after this call
            // are not invoked for this package's replies.
            return connection.SendPackage(this, pack, BroadcastRecvedReplyEvent);
        }

        public virtual bool SendRequestReadData(PackageRequestReadData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            return SendPackage(pack);
        }

        public bool SendStartRequestSpecialPacke(SpecialPackageRequest request, out int requestId)
        {
            return SendSpecial(LCTMessageFrame.SPECIAL_START, request, out requestId);
        }

        public bool SendEndRequestSpecialPacke(SpecialPackageRequest request, out int requestId)
        {
            return SendSpecial(LCTMessageFrame.SPECIAL_END, request, out requestId);
        }

        private bool SendSpecial(byte type, SpecialPackageRequest request, out int requestId)
        {
            // requestId is set from the request before any check, so callers get it even when the
            // call returns false.
            requestId = request.PackID;
            LCTServerConnection connection = _connection;
            if (!IsRegisted || connection == null)
            {
                return false;
            }
            // The body holds the package id and its timeout; the wait for a reply uses the fixed
            // REQUEST_TIMEOUT and not request.TimeOut.
            byte[] reply = connection.Request(type, LCTMessageFrame.Build(w =>
            {
                w.Write(request.PackID);
                w.Write(request.TimeOut);
            }), REQUEST_TIMEOUT);
            // Success needs a non-empty reply whose first byte is nonzero. For example, {1} gives
            // true, while {0}, an empty reply or no reply gives false.
            return reply != null && reply.Length > 0 && reply[0] != 0;
        }
        #endregion
    }
}
