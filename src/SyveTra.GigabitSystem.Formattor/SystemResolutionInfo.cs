/*
 * One product's resolutions keyed by index; values stay strings and are never parsed here.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 一种产品支持的分辨率：分辨率序号 → “宽x高”
    /// </summary>
    public class SystemResolutionInfo
    {
        public Dictionary<int, string> ResolutionInfo { get; private set; } = new Dictionary<int, string>();
    }
}
