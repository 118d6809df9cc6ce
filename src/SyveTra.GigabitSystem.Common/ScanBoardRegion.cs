/*
 * Every property is marked XmlAttribute, so XmlSerializer writes each region as one element with
 * attributes. The byte and ushort types limit the sender and port indexes to 0 to 255 and the
 * scanner index to 0 to 65535.
 */
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一张接收卡带载的区域：所在发送卡、网口及其在网口上的序号，以及在视频源画面中的矩形
    /// </summary>
    public class ScanBoardRegion
    {
        #region 属性
        /// <summary>
        /// 发送卡序号
        /// </summary>
        [XmlAttribute]
        public byte SenderIndex { get; set; }
        /// <summary>
        /// 网口序号
        /// </summary>
        [XmlAttribute]
        public byte PortIndex { get; set; }
        /// <summary>
        /// 接收卡在该网口上的序号
        /// </summary>
        [XmlAttribute]
        public ushort ScannerIndex { get; set; }
        /// <summary>
        /// Position and size are plain ints with no range check, so any values are stored and
        /// serialized as given.
        /// </summary>
        [XmlAttribute]
        public int X { get; set; }
        [XmlAttribute]
        public int Y { get; set; }
        [XmlAttribute]
        public int Width { get; set; }
        [XmlAttribute]
        public int Height { get; set; }
        #endregion
    }
}
