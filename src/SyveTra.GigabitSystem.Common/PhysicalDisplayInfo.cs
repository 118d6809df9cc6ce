using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一块物理显示屏：一个组合屏，或不属于任何组合屏的一块显示屏
    /// </summary>
    public class PhysicalDisplayInfo
    {
        #region 属性
        /// <summary>
        /// 名称：组合屏的名称，单块显示屏为“通信口-序号”(序号从1起)
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// 组成它的显示屏
        /// </summary>
        public List<SubDisplayInfo> SubDisplayList { get; set; } = new List<SubDisplayInfo>();
        #endregion
    }
}
