/*
 * Reads and writes the list of sender redundancy pairs kept on a sender card, at
 * REDUNDANCY_INFO_ADDR. The list is serialized to compact XML and stored through the base class's
 * length-prefixed block. Reads come back as a RedundancyInfoObject through the callback. An area
 * that was never written yields an object holding an empty list, not a failure.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读写一个通信口的发送卡中保存的冗余(双备份)信息
    /// </summary>
    public class RedundancyInfoAccessor : SoftwareSpaceAccessor
    {
        /// <summary>
        /// 冗余信息的软件空间(发送卡寄存器地址)
        /// </summary>
        public const int REDUNDANCY_INFO_ADDR = 0x09000000;

        /// <param name="cardType">该口的硬件机种</param>
        public RedundancyInfoAccessor(ILCTServerBaseProxy proxy, NSCardType cardType, string commPort)
            : base(proxy, commPort, REDUNDANCY_INFO_ADDR)
        {
        }

        /// <summary>
        /// 从硬件读冗余信息，完成后以RedundancyInfoObject回调
        /// </summary>
        public void LoadReduInfoFromHW(CommonInfoCompeleteEventHandler callback)
        {
            // Completion is reported only through callback; this method returns before the
            // hardware answers.
            Load(callback);
        }

        /// <summary>
        /// 把冗余信息保存到硬件，完成后回调(成功时带RedundancyInfoObject)
        /// </summary>
        public void SaveReduInfoToHW(List<SenderRedundancyInfo> senderReduInfoList, CommonInfoCompeleteEventHandler callback)
        {
            // XML is written without indentation to keep the block under MAX_DATA_LENGTH. The
            // caller's own list is wrapped as the success result instead of being re-read from
            // hardware.
            Save(XmlDataSerializer.ToBytes(senderReduInfoList, false), new RedundancyInfoObject(senderReduInfoList), callback);
        }

        protected override object Deserialize(byte[] data)
        {
            // Starting with an empty list means a null data argument, meaning no saved data, still
            // produces a valid object with zero entries.
            List<SenderRedundancyInfo> senderReduInfoList = new List<SenderRedundancyInfo>();
            // Only XML that fails to parse yields null, which the base class reports as
            // ReadDataFault.
            if (data != null && !XmlDataSerializer.FromBytes(data, out senderReduInfoList))
            {
                return null;
            }
            return new RedundancyInfoObject(senderReduInfoList);
        }
    }
}
