namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个显示屏的画面预存配置(存入硬件、无信号时显示的画面)
    /// </summary>
    public class PicturePrestoreConfig
    {
        /// <summary>
        /// 预存的画面文件
        /// </summary>
        public string PictureFile { get; set; }

        /// <summary>
        /// 是否启用预存画面
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
