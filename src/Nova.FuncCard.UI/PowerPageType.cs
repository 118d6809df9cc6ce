namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 功能卡电源控制页
    /// </summary>
    public enum PowerPageType
    {
        /// <summary>
        /// 定时控制
        /// </summary>
        TimingControl = 0,
        /// <summary>
        /// 手动控制
        /// </summary>
        ManualControl = 1
    }
}
