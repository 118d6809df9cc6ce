/*
 * Turns per-port display lists and combined-screen definitions into the list of physical displays.
 * Combined screens are handled first, and the names of their existing sub-displays are recorded. A
 * second pass over every port then adds each display not yet recorded as a one-item physical
 * display.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareCaculator
{
    /// <summary>
    /// 由各通信口的显示屏和组合屏配置算出物理显示屏
    /// </summary>
    public static class ConstructPhysicalDisplaynInfo
    {
        /// <summary>
        /// 每个组合屏(只取存在的显示屏，一块都不存在的组合屏略去)为一块物理屏；
        /// 其余不属于任何组合屏的显示屏各为一块物理屏，按通信口及序号排在组合屏之后
        /// </summary>
        /// <param name="allCommPortDisplayDic">通信口→该口的显示屏</param>
        /// <param name="supperDisplayList">组合屏配置</param>
        public static List<PhysicalDisplayInfo> ConstructPhysicalDisplay(Dictionary<string, List<ILEDDisplayInfo>> allCommPortDisplayDic,
                                                                         List<SupperDisplayInfo> supperDisplayList)
        {
            List<PhysicalDisplayInfo> physicalDisplayList = new List<PhysicalDisplayInfo>();
            HashSet<string> combined = new HashSet<string>();
            foreach (SupperDisplayInfo supperDisplay in supperDisplayList)
            {
                // A sub-display counts only if its port exists and its index lies within that
                // port's list; a port with 2 displays accepts indexes 0 and 1.
                List<SubDisplayInfo> existing = supperDisplay.SubDisplayList.Where(sub => allCommPortDisplayDic.ContainsKey(sub.CommPort)
                    && sub.DisplayIndex >= 0 && sub.DisplayIndex < allCommPortDisplayDic[sub.CommPort].Count).ToList();
                if (existing.Count > 0)
                {
                    physicalDisplayList.Add(new PhysicalDisplayInfo { Name = supperDisplay.Name, SubDisplayList = existing });
                    // Keys use 1-based numbering so they match the names built in the second loop:
                    // index 0 on port "COM3" becomes "COM3-1".
                    combined.UnionWith(existing.Select(sub => sub.CommPort + "-" + (sub.DisplayIndex + 1)));
                }
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in allCommPortDisplayDic)
            {
                // A display listed in several combined screens appears in each of them, but is
                // still left out of the standalone entries; standalone displays follow the
                // dictionary's port order.
                for (int i = 0; i < port.Value.Count; i++)
                {
                    string name = port.Key + "-" + (i + 1);
                    if (!combined.Contains(name))
                    {
                        SubDisplayInfo single = new SubDisplayInfo { CommPort = port.Key, DisplayIndex = i };
                        physicalDisplayList.Add(new PhysicalDisplayInfo { Name = name, SubDisplayList = new List<SubDisplayInfo> { single } });
                    }
                }
            }
            return physicalDisplayList;
        }
    }
}
