/*
 * Builds request packages for TG-protocol sender cards and scanner cards, and parses the model-ID
 * reply. Each builder fixes the device type and register address. It passes the caller's routing
 * (port name, sender, port and scanner-board addresses), timeout, tag and callbacks into a
 * PackageRequestWriteData or PackageRequestReadData. The write builders all go through Write,
 * which splits the 32-bit register address into high and low 16-bit halves. Packages are only
 * constructed here; nothing in this class sends them or invokes the callbacks.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// TG协议：按命名的操作生成发送卡/接收卡的命令包，并解析其应答
    /// </summary>
    public static class TGProtocolParser
    {
        #region 寄存器地址
        /// <summary>
        /// 上位机地址
        /// </summary>
        public const byte PC_ADDRESS = 0xFE;
        /// <summary>
        /// 发送卡型号ID(2字节，小端)
        /// </summary>
        public const int SENDER_MODEL_ID_ADDR = 0x00000000;
        /// <summary>
        /// 发送卡保存参数命令
        /// </summary>
        public const int SENDER_SAVE_PARAMS_ADDR = 0x01000000;
        /// <summary>
        /// 接收卡参数存入SPI Flash命令
        /// </summary>
        public const int SCANNER_STORE_SPIFLASH_ADDR = 0x01000000;
        /// <summary>
        /// 接收卡驱动芯片配置寄存器(11字节)
        /// </summary>
        public const int SCANNER_CONFIG_REGISTER_ADDR = 0x02000030;
        /// <summary>
        /// 接收卡Gamma表(256项，每项2字节)
        /// </summary>
        public const int SCANNER_GAMMA_ADDR = 0x0A000000;
        /// <summary>
        /// This is the byte count ReadGamma asks for: 256 entries of 2 bytes each.
        /// </summary>
        public const int GAMMA_TABLE_LENGTH = 512;
        #endregion

        #region 命令包
        /// <summary>
        /// 写接收卡驱动芯片配置寄存器
        /// </summary>
        public static PackageRequestWriteData SetConfigRegister(string portName, byte senderAddr, byte portAddr, ushort scanBoardAddr,
                                                                int timeOut, string tag, bool isBroadcast, byte[] data,
                                                                BeginPackageRequestEventHandler beginCallback,
                                                                CompletePackageRequestEventHandler completeCallback)
        {
            // The data array is passed through unchanged and its length becomes the write length,
            // so it must not be null.
            return Write(portName, DeviceType.Scanner, senderAddr, portAddr, scanBoardAddr, SCANNER_CONFIG_REGISTER_ADDR, timeOut,
                         tag, isBroadcast, data, beginCallback, completeCallback);
        }

        /// <summary>
        /// 通知发送卡保存参数
        /// </summary>
        /// <param name="value">保存命令的参数字节</param>
        public static PackageRequestWriteData SetSaveSendCardsParameters(string portName, byte senderAddr, int timeOut, string tag,
                                                                         bool isBroadcast, byte value,
                                                                         BeginPackageRequestEventHandler beginCallback,
                                                                         CompletePackageRequestEventHandler completeCallback)
        {
            // The address value equals SCANNER_STORE_SPIFLASH_ADDR; what separates the two is
            // DeviceType.Sender here, with port and scanner-board addresses fixed at 0. The single
            // value byte gives a write length of 1.
            return Write(portName, DeviceType.Sender, senderAddr, 0, 0, SENDER_SAVE_PARAMS_ADDR, timeOut, tag, isBroadcast,
                         new byte[] { value }, beginCallback, completeCallback);
        }

        /// <summary>
        /// 通知接收卡把参数存入SPI Flash
        /// </summary>
        /// <param name="value">存储命令的参数字节</param>
        public static PackageRequestWriteData SetParameterStore2SpiFlash(string portName, byte senderAddr, byte portAddr,
                                                                         ushort scanBoardAddr, int timeOut, string tag,
                                                                         bool isBroadcast, byte value,
                                                                         BeginPackageRequestEventHandler beginCallback,
                                                                         CompletePackageRequestEventHandler completeCallback)
        {
            // The value is wrapped in a one-byte array, so the write length is 1. isBroadcast is
            // forwarded as given.
            return Write(portName, DeviceType.Scanner, senderAddr, portAddr, scanBoardAddr, SCANNER_STORE_SPIFLASH_ADDR, timeOut,
                         tag, isBroadcast, new byte[] { value }, beginCallback, completeCallback);
        }

        /// <summary>
        /// 读接收卡的Gamma表(也用于检测该接收卡是否存在)
        /// </summary>
        public static PackageRequestReadData ReadGamma(string portName, byte senderAddr, byte portAddr, ushort scanBoardAddr,
                                                       int timeOut, string tag, BeginPackageRequestEventHandler beginCallback,
                                                       CompletePackageRequestEventHandler completeCallback)
        {
            // The address splits as 0x0A000000 >> 16 = 0x0A00 for the high half and 0x0000 for the
            // low half. The unchecked cast is required because narrowing this out-of-range
            // constant to ushort would otherwise not compile. The read requests GAMMA_TABLE_LENGTH
            // bytes, and unlike the writes it takes no broadcast flag.
            return new PackageRequestReadData(portName, PC_ADDRESS, (byte)DeviceType.Scanner, senderAddr, portAddr, scanBoardAddr,
                                              (ushort)(SCANNER_GAMMA_ADDR >> 16), unchecked((ushort)SCANNER_GAMMA_ADDR), 0, timeOut, tag,
                                              GAMMA_TABLE_LENGTH, beginCallback, completeCallback);
        }

#endregion

        #region 应答解析
        /// <summary>
        /// 从发送卡型号ID命令的应答取型号ID
        /// </summary>
        public static bool ParseControllerModelId(PackageRequestReadData package, ref int modelId)
        {
            // At least two data bytes are required. Otherwise false is returned and modelId is
            // left as the caller passed it.
            if (package == null || package.DataLength < 2)
            {
                return false;
            }
            // The bytes are combined little-endian with Data[0] as the low byte. For example, 0x34
            // followed by 0x12 gives 0x1234.
            modelId = package.Data[0] | (package.Data[1] << 8);
            return true;
        }
        #endregion

        /// <summary>
        /// This helper is shared by all write builders, which differ only in device type, routing
        /// addresses, register address and data.
        /// </summary>
        private static PackageRequestWriteData Write(string portName, DeviceType deviceType, byte senderAddr, byte portAddr,
                                                     ushort scanBoardAddr, int address, int timeOut, string tag, bool isBroadcast,
                                                     byte[] data, BeginPackageRequestEventHandler beginCallback,
                                                     CompletePackageRequestEventHandler completeCallback)
        {
            // The (ushort) cast keeps the low 16 bits of the address. For example, 0x02000030
            // becomes high 0x0200 and low 0x0030.
            return new PackageRequestWriteData(portName, PC_ADDRESS, (byte)deviceType, senderAddr, portAddr, scanBoardAddr,
                                               (ushort)(address >> 16), (ushort)address, 0, timeOut, tag, isBroadcast,
                                               data, data.Length, beginCallback, completeCallback);
        }
    }
}
