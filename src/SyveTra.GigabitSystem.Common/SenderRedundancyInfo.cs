using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一对互为备份的发送卡网口：主网口断开时由备份网口带载
    /// </summary>
    public class SenderRedundancyInfo
    {
        #region 属性
        /// <summary>
        /// 主网口所在发送卡序号
        /// </summary>
        [XmlAttribute]
        public byte MasterSenderIndex { get; set; }
        /// <summary>
        /// 主网口序号
        /// </summary>
        [XmlAttribute]
        public byte MasterPortIndex { get; set; }
        /// <summary>
        /// 备份网口所在发送卡序号
        /// </summary>
        [XmlAttribute]
        public byte SlaveSenderIndex { get; set; }
        /// <summary>
        /// 备份网口序号
        /// </summary>
        [XmlAttribute]
        public byte SlavePortIndex { get; set; }
        #endregion
    }
}
