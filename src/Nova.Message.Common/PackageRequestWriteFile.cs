/*
 * Write command whose payload comes from a file instead of an array, and which also fixes the
 * package type to Write.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 写文件内容到寄存器的命令包：写入FileNameWithPath从Offset起到文件尾的内容
    /// </summary>
    public class PackageRequestWriteFile : PackageBase
    {
        public PackageRequestWriteFile(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                       ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                                       string fileNameWithPath, long offset,
                                       BeginPackageRequestEventHandler beginCallback,
                                       CompletePackageRequestEventHandler completeCallback)
            : base(PackTypes.Write, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr,
                   reserved, timeOut, tag, beginCallback, completeCallback)
        {
            // Neither the path nor the offset is checked here; an offset of 0 sends the file from
            // its first byte to its end.
            FileNameWithPath = fileNameWithPath;
            Offset = offset;
        }

        /// <summary>
        /// 要写入的文件
        /// </summary>
        public string FileNameWithPath { get; private set; }

        /// <summary>
        /// 文件中的起始位置
        /// </summary>
        public long Offset { get; private set; }
    }
}
