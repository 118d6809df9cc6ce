/*
 * Holds one custom command for a terminal: group, command and operation bytes, a payload, an
 * optional file path, a reply timeout and the callback that receives the reply. The short
 * constructor chains to the full one with no file. Every property has a private setter, so a
 * request is fixed once built and can be handed back unchanged in RecvReplyEventArgs.
 */
namespace Nova.Net
{
    /// <summary>
    /// 发给Pluto终端的自定义命令：组、命令、操作码、数据，可附带一个要上传的文件；终端应答或超时后回调
    /// </summary>
    public class NetRequestPackage
    {
        public NetRequestPackage(byte group, byte cmd, byte operateCode, byte[] data, int waitReplyTimeOut,
                                 RecvReplyEventHandler recvReplyCallBack)
            : this(group, cmd, operateCode, data, null, waitReplyTimeOut, recvReplyCallBack)
        {
        }

        /// <param name="filePath">随命令上传的本地文件，null为不上传</param>
        public NetRequestPackage(byte group, byte cmd, byte operateCode, byte[] data, string filePath, int waitReplyTimeOut,
                                 RecvReplyEventHandler recvReplyCallBack)
        {
            Group = group;
            Cmd = cmd;
            OperateCode = operateCode;
            // A null payload becomes an empty array, so code that decodes args.Request.Data, such
            // as Encoding.Unicode.GetString in the reply handlers, never receives null.
            Data = data ?? new byte[0];
            FilePath = filePath;
            WaitReplyTimeOut = waitReplyTimeOut;
            RecvReplyCallBack = recvReplyCallBack;
        }

        public byte Group { get; private set; }
        public byte Cmd { get; private set; }
        public byte OperateCode { get; private set; }
        public byte[] Data { get; private set; }
        public string FilePath { get; private set; }
        /// <summary>
        /// 等待应答的超时(ms)
        /// </summary>
        public int WaitReplyTimeOut { get; private set; }
        public RecvReplyEventHandler RecvReplyCallBack { get; private set; }
    }
}
