/*
 * Wraps the list of LED display screens read from or saved to one port's sender card.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 一个通信口的发送卡中保存的屏体信息
    /// </summary>
    public class ScreenDviInfoObj
    {
        public ScreenDviInfoObj(List<ILEDDisplayInfo> displayInfoList)
        {
            DisplayInfoList = displayInfoList;
        }

        /// <summary>
        /// 该口的显示屏，未保存过屏体信息时为空列表
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList { get; private set; }
    }
}
