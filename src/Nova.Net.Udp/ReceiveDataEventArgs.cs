/*
 * Carries one received datagram, with the sender's address as text, to ReceiveData handlers.
 */
using System;

namespace Nova.Net.Udp
{
    /// <summary>
    /// 收到的一个UDP数据报
    /// </summary>
    public class ReceiveDataEventArgs : EventArgs
    {
        public ReceiveDataEventArgs(byte[] buffer, string remoteIP)
        {
            Buffer = buffer;
            RemoteIP = remoteIP;
        }

        /// <summary>
        /// 数据报内容
        /// </summary>
        public byte[] Buffer { get; private set; }

        /// <summary>
        /// 发送者的IP
        /// </summary>
        public string RemoteIP { get; private set; }
    }

    /// <summary>
    /// Signature of the UdpPeer.ReceiveData event.
    /// </summary>
    public delegate void ReceiveDataEventHandler(object sender, ReceiveDataEventArgs e);
}
