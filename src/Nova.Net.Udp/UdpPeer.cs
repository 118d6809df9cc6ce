/*
 * Wraps a UdpClient bound to one local address and port, with broadcast sending enabled. Start
 * launches a background thread that blocks in Receive and raises ReceiveData for each datagram,
 * while Send can be called at any time from any thread. Dispose closes the socket, which makes the
 * blocked Receive throw ObjectDisposedException and ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nova.Net.Udp
{
    /// <summary>
    /// 绑定在本机IP及端口上的UDP端点：可发送(含广播)，接收线程收到数据报时触发ReceiveData
    /// </summary>
    public class UdpPeer : IDisposable
    {
        private readonly UdpClient _client;
        private Thread _receiveThread;

        public UdpPeer(string localIP, int localPort)
        {
            // IPAddress.Parse throws FormatException for an unparsable address, and binding throws
            // SocketException if the port is already in use.
            _client = new UdpClient(new IPEndPoint(IPAddress.Parse(localIP), localPort));
            _client.EnableBroadcast = true;
        }

        /// <summary>
        /// 收到数据报(在接收线程上触发)
        /// </summary>
        public event ReceiveDataEventHandler ReceiveData;

        /// <summary>
        /// 开始接收
        /// </summary>
        public void Start()
        {
            // A second call returns here, so at most one receive thread is started.
            if (_receiveThread != null)
            {
                return;
            }
            _receiveThread = new Thread(ReceiveLoop);
            // As a background thread, it does not keep the process alive at exit.
            _receiveThread.IsBackground = true;
            _receiveThread.Start();
        }

        /// <summary>
        /// 发送一个数据报
        /// </summary>
        public bool Send(byte[] data, IPEndPoint remote)
        {
            try
            {
                // Returns true only when the whole datagram was sent. Socket errors, or a socket
                // already closed by Dispose, give false instead of an exception.
                return _client.Send(data, data.Length, remote) == data.Length;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] buffer;
                try
                {
                    buffer = _client.Receive(ref remote);
                }
                catch (SocketException)
                {
                    // A socket error on receive, such as a reset reported for an earlier send, is
                    // skipped and the loop keeps receiving.
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                // Copying the delegate first avoids calling null if the last handler unsubscribes
                // between the check and the call. Handlers run on the receive thread.
                ReceiveDataEventHandler handler = ReceiveData;
                if (handler != null)
                {
                    handler(this, new ReceiveDataEventArgs(buffer, remote.Address.ToString()));
                }
            }
        }

        public void Dispose()
        {
            _client.Close();
        }
    }
}
