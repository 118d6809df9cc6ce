/*
 * A flat set of receiving-card parameters: brightness, module and cabinet layout, gray and clock
 * timing, and calibration and color. CopyTo copies every public property onto another instance by
 * reflection. Arrays are cloned and the StandardLedModuleProperty is rebuilt recursively, so the
 * copy shares no arrays or module object with the source. A new property is picked up by CopyTo
 * without changes. Any reference type other than an array or the module type would be passed by
 * reference.
 */
using System;
using System.Reflection;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 接收卡(扫描板)参数：亮度、模组及箱体尺寸、驱动芯片、灰度、时钟、校正、色彩矩阵
    /// </summary>
    public class ScanBoardProperty
    {
        #region 亮度及Gamma
        /// <summary>
        /// Gamma值×10
        /// </summary>
        public int GammaValue { get; set; }
        public byte Brightness { get; set; }
        public byte RedBright { get; set; }
        public byte GreenBright { get; set; }
        public byte BlueBright { get; set; }
        /// <summary>
        /// 红色线性可调电压
        /// </summary>
        public byte VRedBright { get; set; }
        #endregion

        #region 模组及箱体
        /// <summary>
        /// Each instance starts with its own module object. CopyTo gives the target a fresh copy
        /// rather than sharing this one.
        /// </summary>
        public StandardLedModuleProperty StandardLedModuleProp { get; set; } = new StandardLedModuleProperty();
        public int ModuleCols { get; set; }
        public int ModuleRows { get; set; }
        /// <summary>
        /// 箱体宽(像素)
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 箱体高(像素)
        /// </summary>
        public int Height { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int PhysicalDataGroupNum { get; set; }
        public int LogicalDataGroupNum { get; set; }
        public ModuleCascadeDiretion ModCascadeType { get; set; }
        public int PointNumberPerDriver { get; set; }
        public bool IsIrRegular { get; set; }
        public int DriverFucntion { get; set; }
        public int AddrExtend { get; set; }
        public bool TwentyDataGroupEnable { get; set; }
        public bool GroupSwapEnable { get; set; }
        /// <summary>
        /// Each instance has its own 32-byte buffer, and CopyTo clones it.
        /// </summary>
        public byte[] GroupSwapInfo { get; set; } = new byte[32];
        #endregion

        #region 灰度及时钟
        public int GrayDepth { get; set; }
        public GrayModeType GrayMode { get; set; }
        public GrayRealizeType GrayRealize { get; set; }
        public int RefNumPerVs { get; set; }
        public bool IsLightFrom1stGray { get; set; }
        public GhostRemoveModeType GhostRemoveType { get; set; }
        public int BlankUnitNumPerScan { get; set; }
        public int RowChangePoint { get; set; }
        public bool ABCDRollOver { get; set; }
        public int GclkNumPerScan { get; set; }
        public int TotalGclkUnitNumPerScan { get; set; }
        public int LightTimeRatio { get; set; }
        public int ShiftUnitNum { get; set; }
        public int TotalUnitNum { get; set; }
        public int LightTime { get; set; }
        public int DclkUnitCycle { get; set; }
        public int DclkPhase { get; set; }
        public int DclkHigh { get; set; }
        public int CtrlEndPoint { get; set; }
        public int DclkHighRatio { get; set; }
        public int GCLKRate { get; set; }
        public int GCLKPhase { get; set; }
        public int GCLKDuty { get; set; }
        public int SubFields { get; set; }
        /// <summary>
        /// Each instance has its own eight entries, and CopyTo clones the array.
        /// </summary>
        public int[] SubFieldPart { get; set; } = new int[8];
        public int LowGrayCompensation { get; set; }
        public LowGrayQueryMode LowGrayQuery { get; set; }
        #endregion

        #region 校正及色彩
        public bool IsEnableCalibration { get; set; }
        /// <summary>
        /// 是否开启低灰色度校正
        /// </summary>
        public bool IsChromaCorrentionLowGray { get; set; }
        public CorrectionModeType CorrectionMode { get; set; }
        public CoefficientSourceType CoefSourceType { get; set; }
        public ShowTypeWhenPortDisconnected OfflineFrame { get; set; }
        /// <summary>
        /// 4×4色彩矩阵，对角线2047为1倍
        /// </summary>
        public int[] ColorMatrix { get; set; } = new int[16];
        public SmartSetMode SmartSetMode { get; set; }
        #endregion

        /// <summary>
        /// 把全部参数复制到target(数组及模组属性复制为新对象)
        /// </summary>
        public bool CopyTo(ScanBoardProperty target)
        {
            // A null target is reported as false instead of throwing.
            if (target == null)
            {
                return false;
            }
            CopyProperties(this, target);
            return true;
        }

        private static void CopyProperties(object source, object target)
        {
            // Uses the source's runtime type and its public properties. Every property here has a
            // public setter, which SetValue requires.
            foreach (PropertyInfo property in source.GetType().GetProperties())
            {
                // Value types such as int, byte, bool and enums come back boxed, and SetValue
                // stores the value itself.
                object value = property.GetValue(source, null);
                // A null value matches neither branch, so null is copied as null.
                if (value is Array)
                {
                    // Array.Clone is shallow, which gives an independent copy for these byte and
                    // int arrays.
                    value = ((Array)value).Clone();
                }
                else if (value is StandardLedModuleProperty)
                {
                    // The recursion copies the module's own arrays the same way.
                    StandardLedModuleProperty copy = new StandardLedModuleProperty();
                    CopyProperties(value, copy);
                    value = copy;
                }
                property.SetValue(target, value, null);
            }
        }
    }
}
