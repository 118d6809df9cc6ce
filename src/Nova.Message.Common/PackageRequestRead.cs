/*
 * Base for every read command: it fixes the package type to Read and adds which kind of read this
 * is and how many bytes to fetch.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 读命令包基类
    /// </summary>
    public abstract class PackageRequestRead : PackageBase
    {
        protected PackageRequestRead(ReadTypes readType, string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                     ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                                     int replyDataLength, BeginPackageRequestEventHandler beginCallback,
                                     CompletePackageRequestEventHandler completeCallback)
            : base(PackTypes.Read, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, beginCallback, completeCallback)
        {
            // Each subclass constructor supplies ReadType, so this one base serves data, file and
            // memory reads.
            ReadType = readType;
            ReplyDataLength = replyDataLength;
        }

        public ReadTypes ReadType { get; private set; }

        /// <summary>
        /// 要读取的字节数
        /// </summary>
        public int ReplyDataLength { get; private set; }
    }
}
