/*
 * Display made of scan-board regions. X, Y, Width and Height are recomputed on every get as the
 * bounding rectangle of all regions, and are 0 when the list is empty. Because these are get-only,
 * XmlSerializer writes only the region list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 任意形状的显示屏：接收卡区域的列表，位置和尺寸由各区域的外接矩形算出
    /// </summary>
    public class ComplexLEDDisplayInfo : ILEDDisplayInfo
    {
        #region 属性
        /// <summary>
        /// 组成显示屏的接收卡区域
        /// </summary>
        [XmlElement("ScanBoard")]
        public List<ScanBoardRegion> ScanBoardRegionList { get; set; } = new List<ScanBoardRegion>();

        public int X
        {
            get { return ScanBoardRegionList.Count == 0 ? 0 : ScanBoardRegionList.Min(r => r.X); }
        }

        public int Y
        {
            get { return ScanBoardRegionList.Count == 0 ? 0 : ScanBoardRegionList.Min(r => r.Y); }
        }

        public int Width
        {
            // Example: regions at X 0 width 64 and X 128 width 64 give a Max of 192 minus X 0, so
            // Width is 192.
            get { return ScanBoardRegionList.Count == 0 ? 0 : ScanBoardRegionList.Max(r => r.X + r.Width) - X; }
        }

        public int Height
        {
            get { return ScanBoardRegionList.Count == 0 ? 0 : ScanBoardRegionList.Max(r => r.Y + r.Height) - Y; }
        }

        public int ScannerCount
        {
            get { return ScanBoardRegionList.Count; }
        }
        #endregion
    }
}
