/*
 * Reads fixed register blocks from a sender card through the proxy and decodes them into callback
 * info objects. Both public methods go through Read, which builds one read-data package for the
 * stored port and the given card index and sends it. The decoding lambda runs when the proxy
 * completes the request, or at once if the proxy refuses it, so the caller's callback is reached
 * on both paths. Results arrive only through callbacks, never as return values.
 */
using System;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读一个通信口的发送卡属性：固有属性(型号ID、厂商ID、序列号)及HDMI设置
    /// </summary>
    public class SenderPropertyAccessor
    {
        #region 寄存器地址
        /// <summary>
        /// 固有属性(8字节，小端)：型号ID(2，即TGProtocolParser.SENDER_MODEL_ID_ADDR)、厂商ID(2)、序列号(4)
        /// </summary>
        public const int SENDER_INHERENT_ADDR = 0x00000000;
        public const int SENDER_INHERENT_LENGTH = 8;
        /// <summary>
        /// HDMI设置(3字节)：音频、输入源、高清输入
        /// </summary>
        public const int SENDER_HDMI_ADDR = 0x02000040;
        public const int SENDER_HDMI_LENGTH = 3;
        #endregion

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _commPort;
        #endregion

        public SenderPropertyAccessor(ILCTServerBaseProxy proxy, string commPort)
        {
            _proxy = proxy;
            _commPort = commPort;
        }

        /// <summary>
        /// 读发送卡的固有属性
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="userToken">原样传给回调</param>
        public void GetInherentSetting(int senderIndex, SenderInherentCallBack callback, object userToken)
        {
            Read(senderIndex, SENDER_INHERENT_ADDR, SENDER_INHERENT_LENGTH, "ReadSenderInherent", read =>
            {
                SenderInherentCallBackInfo info = new SenderInherentCallBackInfo { ReadRes = ReadConfigRes.Fault };
                // read.Data is decoded only on success; a refused or failed request may carry no
                // usable bytes.
                if (read.IsSucceed)
                {
                    info.ReadRes = ReadConfigRes.Success;
                    // Offsets follow the register layout: bytes 0-1 hold the model ID, 2-3 the
                    // company ID, and 4-7 the serial number, decoded by BitConverter in host byte
                    // order.
                    info.ModelID = BitConverter.ToUInt16(read.Data, 0);
                    info.CompanyID = BitConverter.ToUInt16(read.Data, 2);
                    info.SerialNumber = BitConverter.ToUInt32(read.Data, 4);
                }
                // The callback also runs on failure, with ReadRes left as Fault and the other
                // fields at 0.
                callback(info, userToken);
            });
        }

        /// <summary>
        /// 读发送卡的HDMI设置
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="userToken">原样传给回调</param>
        public void GetHDMISetting(int senderIndex, HDMIConfigCallBack callback, object userToken)
        {
            Read(senderIndex, SENDER_HDMI_ADDR, SENDER_HDMI_LENGTH, "ReadSenderHDMI", read =>
            {
                HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo { ReadRes = ReadConfigRes.Fault };
                if (read.IsSucceed)
                {
                    info.ReadRes = ReadConfigRes.Success;
                    info.AudioControl = read.Data[0];
                    info.DviSelected = read.Data[1];
                    info.HDEnableType = read.Data[2];
                }
                callback(info, userToken);
            });
        }

        private void Read(int senderIndex, int address, int length, string tag, Action<PackageRequestReadData> onRead)
        {
            // The 32-bit address is split into 16-bit words, so 0x02000040 gives high 0x0200 and
            // low 0x0040; senderIndex is cast to byte, so values above 255 wrap.
            PackageRequestReadData read = new PackageRequestReadData(_commPort, TGProtocolParser.PC_ADDRESS, (byte)DeviceType.Sender, (byte)senderIndex, 0, 0,
                (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, length, null,
                (sender, e) => onRead((PackageRequestReadData)e.Request));
            // If the proxy does not accept the request, it is marked Refused and decoded at once
            // on the caller's thread, instead of waiting for a reply that will not come.
            if (!_proxy.SendRequestReadData(read))
            {
                read.PackResult = PackageResults.Refused;
                onRead(read);
            }
        }
    }
}
