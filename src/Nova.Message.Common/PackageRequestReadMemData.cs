/*
 * Read command for the device's memory area. It goes through the protected constructor of
 * PackageRequestReadData only to set ReadType to ReadMemData, and it keeps the same Data buffer
 * and DataLength.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 读内存数据命令包(读设备内存区而非寄存器区)
    /// </summary>
    public class PackageRequestReadMemData : PackageRequestReadData
    {
        public PackageRequestReadMemData(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                         ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut,
                                         string tag, int replyDataLength, BeginPackageRequestEventHandler beginCallback,
                                         CompletePackageRequestEventHandler completeCallback)
            : base(ReadTypes.ReadMemData, portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr,
                   lowAddr, reserved, timeOut, tag, replyDataLength, beginCallback, completeCallback)
        {
        }
    }
}
