/*
 * Holds one function card's settings as XML attributes, switches its power by writing one byte to
 * a hardware register, and works out from two HH:mm times whether power should be on at a given
 * moment. Load and Save move the whole card list to and from one shared config file, and Load
 * gives an empty list when reading fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 一块多功能卡：接在发送卡网口上(按发送卡序列号配置，通信口由串口匹配得到)，为一块显示屏供电，
    /// 电源按定时开关或手动控制。配置保存在功能卡配置文件中
    /// </summary>
    public class FuncCardInfo
    {
        #region 常量
        /// <summary>
        /// 功能卡电源寄存器(1字节)：1开，0关
        /// </summary>
        public const int FUNCCARD_POWER_ADDR = 0x10000000;
        /// <summary>
        /// 功能卡配置文件
        /// </summary>
        public static readonly string CONFIG_FILE = ConstValue.CONFIG_FOLDER + "FuncCardConfig.xml";
        #endregion

        #region 属性
        /// <summary>
        /// Every setting is an XmlAttribute, so each card serializes as a single element.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; } = "";
        /// <summary>
        /// 所接发送卡的序列号(8位十六进制)，为空时使用CommPort
        /// </summary>
        [XmlAttribute]
        public string SenderSN { get; set; } = "";
        /// <summary>
        /// SetPower hands this straight to HWRequest.Write as the communication port.
        /// </summary>
        [XmlAttribute]
        public string CommPort { get; set; } = "";
        [XmlAttribute]
        public byte SenderIndex { get; set; }
        [XmlAttribute]
        public byte PortIndex { get; set; }
        /// <summary>
        /// 在网口上的序号
        /// </summary>
        [XmlAttribute]
        public ushort CardIndex { get; set; }
        /// <summary>
        /// 它供电的显示屏(物理屏名称)
        /// </summary>
        [XmlAttribute]
        public string DisplayName { get; set; } = "";
        /// <summary>
        /// 开电源时间(HH:mm)
        /// </summary>
        [XmlAttribute]
        public string PowerOnTime { get; set; } = "";
        /// <summary>
        /// 关电源时间(HH:mm)
        /// </summary>
        [XmlAttribute]
        public string PowerOffTime { get; set; } = "";
        /// <summary>
        /// 手动控制(不按定时开关电源)
        /// </summary>
        [XmlAttribute]
        public bool IsManual { get; set; }

        /// <summary>
        /// 功能卡地址：“发送卡序列号:发送卡:网口:序号”
        /// </summary>
        [XmlIgnore]
        public string Address
        {
            // Example: SenderSN "1A2B3C4D", SenderIndex 0, PortIndex 1, CardIndex 3 gives
            // "1A2B3C4D:0:1:3"; an empty SenderSN gives ":0:1:3".
            get { return string.Join(":", SenderSN, SenderIndex, PortIndex, CardIndex); }
        }
        #endregion

        #region 电源
        /// <summary>
        /// 开或关电源(在工作线程上调用)
        /// </summary>
        public bool SetPower(ILCTServerBaseProxy proxy, bool isOn)
        {
            // Writes 1 for on or 0 for off to FUNCCARD_POWER_ADDR of the card at these indexes and
            // returns Write's result.
            return HWRequest.Write(proxy, CommPort, DeviceType.Scanner, SenderIndex, PortIndex, CardIndex, FUNCCARD_POWER_ADDR,
                                   new byte[] { (byte)(isOn ? 1 : 0) }, "SetFuncCardPower");
        }

        /// <summary>
        /// 按定时，该时刻电源应开(true)或关(false)；定时无效时为null
        /// </summary>
        public bool? ScheduledPower(DateTime now)
        {
            DateTime on, off;
            // Both times must match "HH:mm" exactly, in 24-hour invariant format; "8:00" or an
            // empty string fails and gives null.
            if (!DateTime.TryParseExact(PowerOnTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out on)
                || !DateTime.TryParseExact(PowerOffTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out off))
            {
                return null;
            }
            TimeSpan time = now.TimeOfDay;
            // If on is not later than off, the window is [on, off) within one day, so equal times
            // always give false. Otherwise it wraps past midnight: with on 22:00 and off 06:00,
            // 23:30 gives true and 06:00 or 12:00 gives false.
            return on.TimeOfDay <= off.TimeOfDay ? time >= on.TimeOfDay && time < off.TimeOfDay
                                                 : time >= on.TimeOfDay || time < off.TimeOfDay;
        }
        #endregion

        #region 配置文件
        /// <summary>
        /// 读功能卡配置，文件不存在或损坏时为空表
        /// </summary>
        public static List<FuncCardInfo> Load()
        {
            List<FuncCardInfo> cards;
            // A false result from the serializer gives a new empty list, never null.
            return XmlDataSerializer.Load(CONFIG_FILE, out cards) ? cards : new List<FuncCardInfo>();
        }

        public static bool Save(List<FuncCardInfo> cards)
        {
            // The whole list goes to one file, so all cards must be saved together.
            return XmlDataSerializer.Save(CONFIG_FILE, cards);
        }
        #endregion
    }
}
