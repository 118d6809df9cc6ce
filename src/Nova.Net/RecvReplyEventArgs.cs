/*
 * Pairs a sent request with its reply, so a RecvReplyEventHandler can read both the original
 * payload and the reply's result code.
 */
using System;

namespace Nova.Net
{
    /// <summary>
    /// 自定义命令的应答事件参数
    /// </summary>
    public class RecvReplyEventArgs : EventArgs
    {
        public RecvReplyEventArgs(NetRequestPackage request, NetReplyPackage reply)
        {
            Request = request;
            Reply = reply;
        }

        public NetRequestPackage Request { get; private set; }

        public NetReplyPackage Reply { get; private set; }
    }

    public delegate void RecvReplyEventHandler(object sender, RecvReplyEventArgs args);
}
