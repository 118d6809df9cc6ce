/*
 * Per-product resolution tables, keyed by the int value of a ProductType, that AsySysFormattor
 * writes to and reads from XML.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 各产品型号(ProductType的值)支持的分辨率
    /// </summary>
    public class AllSystemResolutionInfo
    {
        public Dictionary<int, SystemResolutionInfo> AllResolutionInfo { get; private set; } = new Dictionary<int, SystemResolutionInfo>();
    }
}
