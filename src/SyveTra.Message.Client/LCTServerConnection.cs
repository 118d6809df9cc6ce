/*
 * Wraps one TCP connection to the service or a terminal. A background receive thread reads frames
 * and matches each reply to its request by id. A 50 ms timer fails requests past their deadline. A
 * separate callback thread runs queued replies, notifications and failures in arrival order. Each
 * request sits in _pending until exactly one path takes it out: a reply, a timeout, or Close.
 * Close fails everything still pending and then shuts the callback queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 代理与服务程序(或Pluto终端)之间的一条TCP连接：收发LCTMessageFrame报文帧，按序号把应答交给请求者，处理超时及断开
    /// </summary>
    internal sealed class LCTServerConnection : IDisposable
    {
        #region 字段
        /// <summary>
        /// 一个等待应答的请求
        /// </summary>
        private class PendingRequest
        {
            /// <summary>
            /// 应答在接收线程上直接处理(同步请求只需置位等待事件)；否则交给回调线程
            /// </summary>
            public bool Inline;
            /// <summary>
            /// This is an absolute time taken at send. The timer checks every 50 ms, so a timeout
            /// can fire up to about 50 ms late.
            /// </summary>
            public DateTime Deadline;
            /// <summary>
            /// At most one of OnReply and OnFail runs, because whichever path removes the request
            /// from _pending under the lock owns it.
            /// </summary>
            public Action<byte, byte[]> OnReply;
            public Action<CommResults> OnFail;
        }

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly string _remoteIP;
        private readonly Action<LCTServerConnection, byte, int, byte[]> _onNotify;
        private readonly Action<LCTServerConnection> _onClosed;
        /// <summary>
        /// Maps request ids to waiting requests and is guarded by locking the dictionary itself.
        /// </summary>
        private readonly Dictionary<int, PendingRequest> _pending = new Dictionary<int, PendingRequest>();
        private readonly Thread _receiveThread;
        /// <summary>
        /// 回调线程的队列：应答及通知按到达顺序回调，回调中阻塞(如Control.Invoke)不影响接收
        /// </summary>
        private readonly BlockingCollection<Action> _callbacks = new BlockingCollection<Action>();
        private readonly Timer _timeoutTimer;
        /// <summary>
        /// Interlocked.Increment makes the first id 1. Id 0 is left for notifications, which
        /// ReceiveLoop never looks up.
        /// </summary>
        private int _lastId = 0;
        /// <summary>
        /// This is 0 while open and 1 after Close. Interlocked.Exchange makes sure the shutdown
        /// steps run only once.
        /// </summary>
        private int _closed = 0;
        #endregion

        /// <param name="client">已连接的TCP客户端</param>
        /// <param name="onNotify">收到非应答帧(通知或对方的请求)：本连接、帧类型、序号、内容</param>
        /// <param name="onClosed">连接被对方关闭或出错(主动Dispose时不调用)</param>
        public LCTServerConnection(TcpClient client, Action<LCTServerConnection, byte, int, byte[]> onNotify,
                                   Action<LCTServerConnection> onClosed)
        {
            _client = client;
            // Disabling Nagle sends each small frame immediately instead of holding it for
            // coalescing.
            _client.NoDelay = true;
            _stream = client.GetStream();
            _remoteIP = ((System.Net.IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            _onNotify = onNotify;
            _onClosed = onClosed;
            // The timer and both threads start in the constructor, so the object is live as soon
            // as it exists and must be disposed.
            _timeoutTimer = new Timer(CheckTimeOut, null, 50, 50);
            _receiveThread = new Thread(ReceiveLoop);
            _receiveThread.IsBackground = true;
            _receiveThread.Start();
            Thread callbackThread = new Thread(CallbackLoop);
            callbackThread.IsBackground = true;
            callbackThread.Start();
        }

        /// <summary>
        /// 对方的IP地址
        /// </summary>
        public string RemoteIP
        {
            get { return _remoteIP; }
        }

        /// <summary>
        /// Becomes false as soon as Close begins, whether the peer closed or Dispose was called.
        /// </summary>
        public bool IsConnected
        {
            get { return _closed == 0; }
        }

        #region 发送
        /// <summary>
        /// 发送一帧(通知或应答)
        /// </summary>
        public bool Send(byte type, int id, byte[] body)
        {
            // This check is only a fast path. A close that races past it makes Write throw, and
            // the catch handles that.
            if (_closed != 0)
            {
                return false;
            }
            try
            {
                LCTMessageFrame.Write(_stream, type, id, body);
                return true;
            }
            catch (Exception)
            {
                // Any write failure closes the connection as if by the peer. Pending requests then
                // fail with PortClosed and onClosed is queued.
                Close(true);
                return false;
            }
        }

        /// <summary>
        /// 发送请求帧，应答、超时或断开时回调(在接收线程或定时线程上)
        /// </summary>
        public bool SendRequest(byte type, byte[] body, int timeOut, Action<byte, byte[]> onReply, Action<CommResults> onFail)
        {
            return SendRequest(type, body, timeOut, onReply, onFail, false);
        }

        private bool SendRequest(byte type, byte[] body, int timeOut, Action<byte, byte[]> onReply, Action<CommResults> onFail,
                                 bool inline)
        {
            int id = Interlocked.Increment(ref _lastId);
            PendingRequest request = new PendingRequest();
            request.Inline = inline;
            request.Deadline = DateTime.Now.AddMilliseconds(timeOut);
            request.OnReply = onReply;
            request.OnFail = onFail;
            // The request is registered before sending, so a reply that arrives immediately can
            // still be matched.
            lock (_pending)
            {
                _pending[id] = request;
            }
            // On a failed send the entry is removed. Close may already have failed it with
            // PortClosed.
            if (!Send(type, id, body))
            {
                lock (_pending)
                {
                    _pending.Remove(id);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送请求帧并等待应答内容；超时或断开返回null
        /// </summary>
        public byte[] Request(byte type, byte[] body, int timeOut)
        {
            byte[] reply = null;
            // 不释放：等待到时后，迟到的应答或超时回调仍会置位它
            ManualResetEvent done = new ManualResetEvent(false);
            // Inline handling makes the reply set the event directly on the receive thread. If
            // Request is called from a callback, a reply queued behind the caller on the callback
            // thread would otherwise never run.
            if (!SendRequest(type, body, timeOut, (t, b) => { reply = b; done.Set(); }, r => done.Set(), true))
            {
                return null;
            }
            // The extra second covers the timer's check interval. reply stays null when no reply
            // came in time.
            done.WaitOne(timeOut + 1000);
            return reply;
        }

        /// <summary>
        /// 发送硬件命令包：开始时回调BeginRequest，应答(或超时、断开)时填入结果并回调CompletePackageRequest，再通知broadcast
        /// </summary>
        public bool SendPackage(object sender, PackageBase pack, CompletePackageRequestEventHandler broadcast)
        {
            byte[] body;
            // Serializing a write-file package opens the file. An IOException returns false before
            // OnBeginRequest is raised.
            try
            {
                body = LCTMessageFrame.SerializeRequest(pack);
            }
            catch (IOException)
            {
                return false;
            }
            // This runs on the callback thread for both a reply and a failure. The package is
            // always completed first, then broadcast.
            Action complete = () =>
            {
                RecvedPackageRequestEventArgs args = new RecvedPackageRequestEventArgs(pack);
                pack.OnCompletePackageRequest(sender, args);
                if (broadcast != null)
                {
                    broadcast(sender, args);
                }
            };
            pack.OnBeginRequest(sender, new BeginPackageRequestEventArgs(pack));
            return SendRequest(LCTMessageFrame.PACKAGE_REQUEST, body, pack.TimeOut,
                               (type, reply) => { LCTMessageFrame.DeserializeReply(reply, pack); complete(); },
                               result => { pack.CommResult = result; complete(); });
        }
        #endregion

        #region 接收及超时
        private void ReceiveLoop()
        {
            byte type;
            int id;
            byte[] body;
            // The loop ends on end of stream, read error or a rejected header, and then closes as
            // if by the peer.
            while (LCTMessageFrame.Read(_stream, out type, out id, out body))
            {
                PendingRequest request = null;
                lock (_pending)
                {
                    // Id 0 is never looked up. A reply whose request already timed out is also
                    // unmatched, so it goes to _onNotify.
                    if (id != 0 && _pending.TryGetValue(id, out request))
                    {
                        _pending.Remove(id);
                    }
                }
                // Locals declared inside the loop give each queued lambda its own values. The
                // outer variables are overwritten on the next iteration.
                byte replyType = type;
                int replyId = id;
                byte[] replyBody = body;
                if (request != null && request.Inline)
                {
                    request.OnReply(type, body);
                }
                else if (request != null)
                {
                    Post(() => request.OnReply(replyType, replyBody));
                }
                else
                {
                    Post(() => _onNotify(this, replyType, replyId, replyBody));
                }
            }
            Close(true);
        }

        private void CallbackLoop()
        {
            // Runs until CompleteAdding and the queue is drained. Exceptions are logged so one
            // failing callback does not stop later ones.
            foreach (Action callback in _callbacks.GetConsumingEnumerable())
            {
                try
                {
                    callback();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("LCTServerConnection: " + ex);
                }
            }
        }

        private void CheckTimeOut(object state)
        {
            List<PendingRequest> expired = new List<PendingRequest>();
            lock (_pending)
            {
                // Iterates over a copy so expired entries can be removed from the dictionary
                // during the scan.
                foreach (KeyValuePair<int, PendingRequest> pair in new List<KeyValuePair<int, PendingRequest>>(_pending))
                {
                    if (pair.Value.Deadline <= DateTime.Now)
                    {
                        _pending.Remove(pair.Key);
                        expired.Add(pair.Value);
                    }
                }
            }
            // Failures are raised outside the lock, so a callback that sends again can take the
            // lock.
            foreach (PendingRequest request in expired)
            {
                Fail(request, CommResults.TimeOut);
            }
        }

        private void Fail(PendingRequest request, CommResults result)
        {
            if (request.Inline)
            {
                request.OnFail(result);
            }
            else
            {
                Post(() => request.OnFail(result));
            }
        }

        /// <summary>
        /// 交给回调线程；连接已关闭后不再回调
        /// </summary>
        private void Post(Action callback)
        {
            // Add throws InvalidOperationException after CompleteAdding. The exception is
            // swallowed, so callbacks posted after close are dropped.
            try
            {
                _callbacks.Add(callback);
            }
            catch (InvalidOperationException)
            {
            }
        }
        #endregion

        #region 关闭
        private void Close(bool byPeer)
        {
            if (Interlocked.Exchange(ref _closed, 1) != 0)
            {
                return;
            }
            _timeoutTimer.Dispose();
            try
            {
                // 先关闭收发，接收线程中阻塞的读取随即返回
                _client.Client.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            _client.Close();
            List<PendingRequest> pending;
            lock (_pending)
            {
                pending = new List<PendingRequest>(_pending.Values);
                _pending.Clear();
            }
            // PortClosed failures are posted before CompleteAdding, so queued ones still run.
            foreach (PendingRequest request in pending)
            {
                Fail(request, CommResults.PortClosed);
            }
            // onClosed is raised only for peer or error closes, not for Dispose.
            if (byPeer && _onClosed != null)
            {
                Post(() => _onClosed(this));
            }
            // Lets CallbackLoop finish once the remaining queued callbacks have run.
            _callbacks.CompleteAdding();
        }

        public void Dispose()
        {
            // Closing with byPeer false fails pending requests but does not raise onClosed.
            Close(false);
        }
        #endregion
    }
}
