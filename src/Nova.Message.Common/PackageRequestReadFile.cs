/*
 * Read command whose reply goes to a file rather than a buffer. It derives directly from
 * PackageRequestRead, so it has no Data array and no DataLength.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 读寄存器数据到文件的命令包：应答数据写入FileNameWithPath
    /// </summary>
    public class PackageRequestReadFile : PackageRequestRead
    {
        public PackageRequestReadFile(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                      ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                                      int replyDataLength, string fileNameWithPath,
                                      BeginPackageRequestEventHandler beginCallback,
                                      CompletePackageRequestEventHandler completeCallback)
            : base(ReadTypes.ReadFile, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, replyDataLength, beginCallback, completeCallback)
        {
            // The path is stored as given and is not checked here.
            FileNameWithPath = fileNameWithPath;
        }

        /// <summary>
        /// 保存回读数据的文件
        /// </summary>
        public string FileNameWithPath { get; private set; }
    }
}
