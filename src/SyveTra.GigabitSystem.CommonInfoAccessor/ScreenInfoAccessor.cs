/*
 * Reads and writes the list of LED display screens kept on a sender card at SCREEN_INFO_ADDR. The
 * interface list is converted to the concrete ComplexLEDDisplayInfo type for XML, because
 * XmlSerializer cannot serialize interface-typed elements. It is converted back to the interface
 * on read. Storage, length handling and completion come from SoftwareSpaceAccessor.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读写一个通信口的发送卡中保存的屏体信息(显示屏列表)
    /// </summary>
    public class ScreenInfoAccessor : SoftwareSpaceAccessor
    {
        /// <summary>
        /// 屏体信息的软件空间(发送卡寄存器地址)
        /// </summary>
        public const int SCREEN_INFO_ADDR = 0x08000000;

        /// <param name="cardType">该口的硬件机种</param>
        public ScreenInfoAccessor(ILCTServerBaseProxy proxy, NSCardType cardType, string commPort)
            : base(proxy, commPort, SCREEN_INFO_ADDR)
        {
        }

        /// <summary>
        /// 从硬件读屏体信息，完成后以ScreenDviInfoObj回调
        /// </summary>
        public void LoadDviScreenInfoFromHW(CommonInfoCompeleteEventHandler callback)
        {
            Load(callback);
        }

        /// <summary>
        /// 把屏体信息保存到硬件，完成后回调(成功时带ScreenDviInfoObj)
        /// </summary>
        public void SaveDviScreenInfoToHW(List<ILEDDisplayInfo> displayInfoList, CommonInfoCompeleteEventHandler callback)
        {
            // Every element must actually be a ComplexLEDDisplayInfo. Any other implementation
            // makes Cast throw InvalidCastException before anything is sent.
            List<ComplexLEDDisplayInfo> screens = displayInfoList.Cast<ComplexLEDDisplayInfo>().ToList();
            // The success result carries the caller's original interface list rather than the cast
            // copy.
            Save(XmlDataSerializer.ToBytes(screens, false), new ScreenDviInfoObj(displayInfoList), callback);
        }

        protected override object Deserialize(byte[] data)
        {
            // An empty list is the result when data is null, meaning no screens have been saved,
            // so that case reads as success with zero screens.
            List<ComplexLEDDisplayInfo> screens = new List<ComplexLEDDisplayInfo>();
            if (data != null && !XmlDataSerializer.FromBytes(data, out screens))
            {
                return null;
            }
            // The concrete list is turned back into an interface-typed list so callers see the
            // same type they save.
            return new ScreenDviInfoObj(screens.Cast<ILEDDisplayInfo>().ToList());
        }
    }
}
