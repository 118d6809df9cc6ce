/*
 * Write command carrying the bytes to send in an array; it fixes the package type to Write.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 写寄存器数据命令包
    /// </summary>
    public class PackageRequestWriteData : PackageBase
    {
        /// <param name="isBroadcast">广播命令：硬件不应答，发出即完成</param>
        public PackageRequestWriteData(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                       ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                                       bool isBroadcast, byte[] data, int dataLength,
                                       BeginPackageRequestEventHandler beginCallback,
                                       CompletePackageRequestEventHandler completeCallback)
            : base(PackTypes.Write, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, beginCallback, completeCallback)
        {
            IsBroadcast = isBroadcast;
            // The array is stored as passed, not copied, so changing it before the package is sent
            // changes what gets written. DataLength is stored separately and is not checked
            // against the array's length.
            Data = data;
            DataLength = dataLength;
        }

        public bool IsBroadcast { get; private set; }

        /// <summary>
        /// 要写入的数据
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// 要写入的字节数
        /// </summary>
        public int DataLength { get; private set; }
    }
}
