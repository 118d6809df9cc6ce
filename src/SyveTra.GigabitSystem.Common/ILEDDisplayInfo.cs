namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个通信口下的一块LED显示屏：由若干接收卡区域组成，位置和尺寸为其在视频源画面中的外接矩形
    /// </summary>
    public interface ILEDDisplayInfo
    {
        /// <summary>
        /// 显示屏左上角在视频源画面中的X
        /// </summary>
        int X { get; }
        /// <summary>
        /// 显示屏左上角在视频源画面中的Y
        /// </summary>
        int Y { get; }
        /// <summary>
        /// 显示屏宽(像素)
        /// </summary>
        int Width { get; }
        /// <summary>
        /// 显示屏高(像素)
        /// </summary>
        int Height { get; }
        /// <summary>
        /// 接收卡数
        /// </summary>
        int ScannerCount { get; }
    }
}
