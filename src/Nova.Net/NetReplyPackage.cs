/*
 * Holds the result of a custom command sent to a terminal: the reply code, plus optional data and
 * the local path of a file the terminal sent back.
 */
namespace Nova.Net
{
    /// <summary>
    /// Pluto终端对自定义命令的应答：结果(ReplyState)、数据，及终端回传的文件(已保存到本地临时文件)
    /// </summary>
    public class NetReplyPackage
    {
        public NetReplyPackage(byte replyResult, byte[] data, string filePath)
        {
            ReplyResult = replyResult;
            Data = data;
            FilePath = filePath;
        }

        public byte ReplyResult { get; private set; }

        /// <summary>
        /// 应答数据，无数据时为null
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// 终端回传文件的本地路径，无文件时为null
        /// </summary>
        public string FilePath { get; private set; }
    }
}
