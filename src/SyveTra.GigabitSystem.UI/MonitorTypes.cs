/*
 * Declares the event signatures and argument classes that the monitoring UI uses to report fault
 * and alarm summaries, control actions, power-mode switches and clicks on the fault panel. Each
 * argument class takes all its values in its constructor and exposes them through private-set
 * properties, so a handler cannot reassign them. Dictionaries and lists are stored as the
 * references passed in, not copies, so the caller's later changes show through.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控窗口显示的信息类别
    /// </summary>
    public enum MonitorDisplayType
    {
        /// <summary>
        /// 全部接收卡
        /// </summary>
        All = 0,
        /// <summary>
        /// 有故障的接收卡
        /// </summary>
        Fault = 1,
        /// <summary>
        /// 有告警的接收卡
        /// </summary>
        Alarm = 2
    }

    /// <summary>
    /// 监控得到新的故障及告警汇总
    /// </summary>
    public delegate void MonitorErrNotifyEventHandler(object sender, MonitorFaultAndAlarmInfoNotifyArgs e);

    /// <summary>
    /// 监控执行了控制操作
    /// </summary>
    public delegate void MonitorControlEventHandler(object sender, MonitorContrlInfoArgs e);

    /// <summary>
    /// 监控关闭了功能卡的电源，该功能卡应改为手动控制
    /// </summary>
    public delegate void SetPowerModeIsManualEventHandler(object sender, SetPowerModeIsManualEventArgs e);

    /// <summary>
    /// 在故障信息面板上点击了一块显示屏的故障或告警
    /// </summary>
    public delegate void ClickOneTypeFaultOrAlarmInfoEventHandler(string displayName, MonitorDisplayType curType);

    /// <summary>
    /// 监控执行的一次控制操作
    /// </summary>
    public class MonitorContrlInfoArgs : EventArgs
    {
        /// <summary>
        /// ctrlResDic is kept by reference. Per the property doc, its keys are positions in the
        /// physical-screen list. A null or empty displayStr is stored unchanged.
        /// </summary>
        public MonitorContrlInfoArgs(DateTime ctrlTime, Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic, string displayStr)
        {
            CtrlTime = ctrlTime;
            CtrlResDic = ctrlResDic;
            DisplayStr = displayStr;
        }

        /// <summary>
        /// 控制时间
        /// </summary>
        public DateTime CtrlTime { get; private set; }

        /// <summary>
        /// 各物理屏(按其在物理屏列表中的序号)的控制结果
        /// </summary>
        public Dictionary<int, List<IMonitorCtrlRes>> CtrlResDic { get; private set; }

        /// <summary>
        /// 主窗口显示的控制说明，为空时不显示
        /// </summary>
        public string DisplayStr { get; private set; }
    }

    /// <summary>
    /// 功能卡改为手动控制的事件参数
    /// </summary>
    public class SetPowerModeIsManualEventArgs : EventArgs
    {
        /// <summary>
        /// The address is stored as given, with no check for null or empty.
        /// </summary>
        public SetPowerModeIsManualEventArgs(string curFCAddr)
        {
            CurFCAddr = curFCAddr;
        }

        /// <summary>
        /// 功能卡地址(Nova.FuncCard.UI.FuncCardInfo.Address)
        /// </summary>
        public string CurFCAddr { get; private set; }
    }

    /// <summary>
    /// 一次控制操作的结果
    /// </summary>
    internal class MonitorCtrlRes : IMonitorCtrlRes
    {
        /// <summary>
        /// The internal result type behind IMonitorCtrlRes. The description and success flag are
        /// fixed at construction and never change afterwards.
        /// </summary>
        public MonitorCtrlRes(string ctrlDiscription, bool isCtrlSucceed)
        {
            CtrlDiscription = ctrlDiscription;
            IsCtrlSucceed = isCtrlSucceed;
        }

        public string CtrlDiscription { get; private set; }

        public bool IsCtrlSucceed { get; private set; }
    }
}
