namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 逐点校正的方式
    /// </summary>
    public enum CorrectionModeType
    {
        /// <summary>
        /// 亮度校正
        /// </summary>
        Brightness = 0,
        /// <summary>
        /// 色度校正
        /// </summary>
        Chroma = 1
    }
}
