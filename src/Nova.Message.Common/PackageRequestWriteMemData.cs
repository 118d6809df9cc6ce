/*
 * Write command for the device's memory area. It passes every argument unchanged to
 * PackageRequestWriteData and adds no members, so only its runtime type marks it as a memory
 * write.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// 写内存数据命令包(写设备内存区而非寄存器区)
    /// </summary>
    public class PackageRequestWriteMemData : PackageRequestWriteData
    {
        public PackageRequestWriteMemData(string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                                          ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut,
                                          string tag, bool isBroadcast, byte[] data, int dataLength,
                                          BeginPackageRequestEventHandler beginCallback,
                                          CompletePackageRequestEventHandler completeCallback)
            : base(portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr, highAddr, lowAddr, reserved, timeOut,
                   tag, isBroadcast, data, dataLength, beginCallback, completeCallback)
        {
        }
    }
}
