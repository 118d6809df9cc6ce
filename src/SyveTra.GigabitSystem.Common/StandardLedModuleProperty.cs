/*
 * Module-level settings nested inside ScanBoardProperty. Each instance gets its own fixed-size
 * arrays of 32, 32, 16 and 4 entries. ScanBoardProperty.CopyTo copies these public properties by
 * reflection and clones each array.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 标准LED模组属性：尺寸、驱动芯片、扫描及走线
    /// </summary>
    public class StandardLedModuleProperty
    {
        /// <summary>
        /// On a new instance the enum properties hold their zero members: RightToLeft, Common,
        /// OneScanTwo, Active_High and Decode_ABCD.
        /// </summary>
        public DataDirectionType DataDirectType { get; set; }
        public int ModulePixelCols { get; set; }
        public int ModulePixelRows { get; set; }
        public ChipType DriverChipType { get; set; }
        public ScanType ScanType { get; set; }
        public OEPolarityType OEPolarity { get; set; }
        public DecodeType DecType { get; set; }
        /// <summary>
        /// 数据组数
        /// </summary>
        public int DataGroup { get; set; }
        /// <summary>
        /// 数据组顺序
        /// </summary>
        public byte[] DataGroupSequence { get; set; } = new byte[32];
        /// <summary>
        /// 走线表中的点数
        /// </summary>
        public int TotalPointInTable { get; set; }
        /// <summary>
        /// 每组数据控制的行数
        /// </summary>
        public int[] RowsCtrlByDataGroup { get; set; } = new int[32];
        /// <summary>
        /// 行译码ABCD码
        /// </summary>
        public byte[] ScanABCDCode { get; set; } = new byte[16];
        /// <summary>
        /// RGB数据顺序码
        /// </summary>
        public byte[] RGBCode { get; set; } = new byte[4];
    }
}
