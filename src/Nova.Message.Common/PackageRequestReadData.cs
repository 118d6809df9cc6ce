/*
 * Read command whose reply lands in an in-memory buffer sized by ReplyDataLength. The public
 * constructor fixes the kind to ReadData. The protected one takes the kind as a parameter, so a
 * subclass can reuse the buffer handling under another ReadType.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 读寄存器数据命令包：应答数据填入Data
    /// </summary>
    public class PackageRequestReadData : PackageRequestRead
    {
        public PackageRequestReadData(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                      ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                                      int replyDataLength, BeginPackageRequestEventHandler beginCallback,
                                      CompletePackageRequestEventHandler completeCallback)
            : this(ReadTypes.ReadData, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, replyDataLength, beginCallback, completeCallback)
        {
        }

        /// <summary>
        /// Both constructors end here, so Data is allocated whichever one is used.
        /// </summary>
        protected PackageRequestReadData(ReadTypes readType, string portName, byte sourceAddr, byte deviceType, byte senderAddr,
                                         byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved,
                                         int timeOut, string tag, int replyDataLength,
                                         BeginPackageRequestEventHandler beginCallback,
                                         CompletePackageRequestEventHandler completeCallback)
            : base(readType, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, replyDataLength, beginCallback, completeCallback)
        {
            // The buffer is created up front with the requested length, such as 2 bytes for a
            // two-byte register read, and a negative length throws OverflowException. DataLength
            // then records how many bytes were actually filled, which can be fewer than
            // Data.Length.
            Data = new byte[replyDataLength];
        }

        /// <summary>
        /// 回读的数据(长度为ReplyDataLength)
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// 实际回读的字节数
        /// </summary>
        public int DataLength { get; set; }
    }
}
