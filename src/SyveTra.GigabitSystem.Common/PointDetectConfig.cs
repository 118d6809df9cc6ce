namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个显示屏的点检测(坏点检测)配置
    /// </summary>
    public class PointDetectConfig
    {
        /// <summary>
        /// 显示屏模组的驱动芯片
        /// </summary>
        public ChipType DriverChip { get; set; }

        /// <summary>
        /// 判定坏点的阈值
        /// </summary>
        public int Threshold { get; set; }
    }
}
