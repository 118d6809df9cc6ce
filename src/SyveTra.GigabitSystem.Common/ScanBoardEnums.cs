namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组数据走向
    /// </summary>
    public enum DataDirectionType
    {
        /// <summary>
        /// Each enum here defines only its zero member, which is also the value a new
        /// ScanBoardProperty holds in these fields.
        /// </summary>
        RightToLeft = 0
    }

    /// <summary>
    /// LED驱动芯片型号
    /// </summary>
    public enum ChipType
    {
        /// <summary>
        /// 通用芯片
        /// </summary>
        Common = 0,
        /// <summary>
        /// Implicitly 1, following Common = 0. Inserting a member above it renumbers it.
        /// </summary>
        MBI5024
    }

    /// <summary>
    /// 扫描方式
    /// </summary>
    public enum ScanType
    {
        /// <summary>
        /// 1/2扫
        /// </summary>
        OneScanTwo = 0
    }

    /// <summary>
    /// OE极性
    /// </summary>
    public enum OEPolarityType
    {
        Active_High = 0
    }

    /// <summary>
    /// 行译码方式
    /// </summary>
    public enum DecodeType
    {
        Decode_ABCD = 0
    }

    /// <summary>
    /// 模组级联方向
    /// </summary>
    public enum ModuleCascadeDiretion
    {
        LeftToRight = 0
    }

    /// <summary>
    /// 灰度模式
    /// </summary>
    public enum GrayModeType
    {
        SYNC_MODE = 0
    }

    /// <summary>
    /// 灰度实现方式
    /// </summary>
    public enum GrayRealizeType
    {
        REALIZE_WITH_CLOCK = 0
    }

    /// <summary>
    /// 消隐方式
    /// </summary>
    public enum GhostRemoveModeType
    {
        NONE = 0
    }

    /// <summary>
    /// 校正系数来源
    /// </summary>
    public enum CoefficientSourceType
    {
        NONE = 0
    }

    /// <summary>
    /// 网口断开时的显示
    /// </summary>
    public enum ShowTypeWhenPortDisconnected
    {
        BLACK = 0
    }

    /// <summary>
    /// 智能设置模式
    /// </summary>
    public enum SmartSetMode
    {
        NormalMode = 0
    }

    /// <summary>
    /// 低灰查询方式
    /// </summary>
    public enum LowGrayQueryMode
    {
        FAST = 0
    }
}
