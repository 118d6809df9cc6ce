/*
 * A named combined screen. The name is written as an attribute, and each sub-display as a repeated
 * Display element with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户定义的组合屏(拼接屏)：把几个通信口的显示屏拼成一块
    /// </summary>
    public class SupperDisplayInfo
    {
        #region 属性
        /// <summary>
        /// The empty default keeps Name non-null for an unnamed screen.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; } = "";
        /// <summary>
        /// 组成组合屏的显示屏
        /// </summary>
        [XmlElement("Display")]
        public List<SubDisplayInfo> SubDisplayList { get; set; } = new List<SubDisplayInfo>();
        #endregion
    }
}
