/*
 * Carries one monitoring snapshot from the monitor to event handlers. The constructor stores all
 * four values as given, and the private setters keep them from being reassigned afterward.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 监控得到的当前故障及告警汇总
    /// </summary>
    public class MonitorFaultAndAlarmInfoNotifyArgs : EventArgs
    {
        /// <summary>
        /// Nothing is checked or copied here. A null dictionary is stored as null, and the stored
        /// references are the caller's own dictionaries, so later changes to them show through.
        /// </summary>
        public MonitorFaultAndAlarmInfoNotifyArgs(Dictionary<string, int> faultMonitorInfo, Dictionary<string, int> alarmMonitorInfo,
                                                  bool refreshTypeInfo, Dictionary<string, bool> monitorValidInfo)
        {
            FaultMonitorInfo = faultMonitorInfo;
            AlarmMonitorInfo = alarmMonitorInfo;
            RefreshTypeInfo = refreshTypeInfo;
            MonitorValidInfo = monitorValidInfo;
        }

        /// <summary>
        /// 各显示屏的故障数(显示屏名称→故障数)
        /// </summary>
        public Dictionary<string, int> FaultMonitorInfo { get; private set; }

        /// <summary>
        /// 各显示屏的告警数(显示屏名称→告警数)
        /// </summary>
        public Dictionary<string, int> AlarmMonitorInfo { get; private set; }

        /// <summary>
        /// true：全部刷新；false：只刷新有变化的显示屏
        /// </summary>
        public bool RefreshTypeInfo { get; private set; }

        /// <summary>
        /// 各显示屏的监控数据是否有效(显示屏名称→有效)
        /// </summary>
        public Dictionary<string, bool> MonitorValidInfo { get; private set; }
    }
}
