using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// OE描述文件的一项：一个设备系列的OE极性及其说明
    /// </summary>
    public class OEDiscriptionItem
    {
        #region 属性
        /// <summary>
        /// 设备系列名称
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// 该系列的OE极性
        /// </summary>
        public OEPolarityType OEPolarity { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Discription { get; set; } = "";
        #endregion
    }
}
