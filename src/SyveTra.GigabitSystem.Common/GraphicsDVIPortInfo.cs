namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 视频源(显卡DVI输出或Pluto画面)：DVI口的排列及画面尺寸
    /// </summary>
    public class GraphicsDVIPortInfo
    {
        #region 属性
        /// <summary>
        /// DVI口列数
        /// </summary>
        public int DviPortCols { get; set; } = 1;
        /// <summary>
        /// DVI口行数
        /// </summary>
        public int DviPortRows { get; set; } = 1;
        /// <summary>
        /// 画面宽(像素)
        /// </summary>
        public ushort GraphicsWidth { get; set; }
        /// <summary>
        /// 画面高(像素)
        /// </summary>
        public ushort GraphicsHeight { get; set; }
        #endregion
    }
}
