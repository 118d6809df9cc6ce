namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一种驱动芯片的固有属性
    /// </summary>
    public class ChipInfo
    {
        #region 属性
        /// <summary>
        /// Name starts as "", so it is non-null unless assigned null.
        /// </summary>
        public ChipType Type { get; set; }
        /// <summary>
        /// 芯片名称
        /// </summary>
        public string Name { get; set; } = "";
        #endregion
    }
}
