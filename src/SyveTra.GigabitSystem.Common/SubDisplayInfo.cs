/*
 * A display's placement inside a combined screen. CommPort and DisplayIndex identify the display,
 * and X and Y place it.
 */
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏(物理屏)中的一块显示屏：通信口、它在该口显示屏列表中的序号，及其在组合屏中的位置
    /// </summary>
    public class SubDisplayInfo
    {
        #region 属性
        /// <summary>
        /// The empty default means a new entry writes an empty attribute instead of omitting it.
        /// </summary>
        [XmlAttribute]
        public string CommPort { get; set; } = "";
        /// <summary>
        /// 在该通信口显示屏列表中的序号
        /// </summary>
        [XmlAttribute]
        public int DisplayIndex { get; set; }
        /// <summary>
        /// 在组合屏中的X
        /// </summary>
        [XmlAttribute]
        public int X { get; set; }
        /// <summary>
        /// 在组合屏中的Y
        /// </summary>
        [XmlAttribute]
        public int Y { get; set; }
        #endregion
    }
}
