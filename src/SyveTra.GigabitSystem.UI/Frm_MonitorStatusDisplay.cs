/*
 * A background thread polls the two-byte monitoring block of each receiving card behind every
 * sub-display of each physical display. It does this every ten seconds, or sooner when woken, and
 * turns each reply into a CardStatus. Each completed pass publishes its list under _dataLock,
 * hands ShowStatus to the UI and reports per-display fault and alarm counts through
 * MonitorErrNotifyEvent. It then powers off the function cards of displays at or above the control
 * temperature. Property setters swap display data in under the same lock, and a pass uses the
 * references it took at its start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Nova.FuncCard.UI;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系统监控：监控线程周期地读各物理屏全部接收卡的温度及电压，得出各屏的故障(接收卡无应答)及告警
    /// (温度过高、电压过低)通知主窗口；温度超过控制温度时关闭为该屏供电的功能卡的电源
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 接收卡监控数据(2字节)：温度(℃，有符号)、电压(0.1V)；全为0xFF表示没有监控数据
        /// </summary>
        public const int MONITOR_STATUS_ADDR = 0x0F000000;
        /// <summary>
        /// 监控周期(ms)
        /// </summary>
        public const int MONITOR_PERIOD = 10000;
        /// <summary>
        /// 告警温度(℃)
        /// </summary>
        public const int TEMPERATURE_ALARM = 60;
        /// <summary>
        /// 关闭显示屏电源的温度(℃)
        /// </summary>
        public const int TEMPERATURE_CONTROL = 80;
        /// <summary>
        /// 告警电压(0.1V)，低于它告警
        /// </summary>
        public const int VOLTAGE_ALARM = 40;
        #endregion

        /// <summary>
        /// 一张接收卡的监控结果
        /// </summary>
        private class CardStatus
        {
            public string DisplayName;
            public string PortName;
            public ScanBoardRegion Card;
            /// <summary>
            /// Set when the read returned nothing or both bytes were 0xFF; Temperature, Voltage and
            /// IsAlarm then keep their defaults.
            /// </summary>
            public bool IsFault;
            public bool IsAlarm;
            /// <summary>
            /// Signed degrees from the first byte read as sbyte, so a byte of 250 becomes -6.
            /// </summary>
            public int Temperature;
            /// <summary>
            /// Second byte unscaled, 0 to 255 in tenths of a volt; the grid divides by 10.
            /// </summary>
            public int Voltage;
        }

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly object _dataLock = new object();
        /// <summary>
        /// The setter replaces null with an empty list, so MonitorOnce can enumerate it without a
        /// check.
        /// </summary>
        private List<PhysicalDisplayInfo> _phyDisplays;
        private Dictionary<string, List<ILEDDisplayInfo>> _screens;
        private Dictionary<string, List<SenderRedundancyInfo>> _redundancy;
        /// <summary>
        /// Result of the last completed pass, swapped whole under _dataLock so ShowStatus never
        /// sees a list still being filled.
        /// </summary>
        private List<CardStatus> _lastStatus = new List<CardStatus>();
        /// <summary>
        /// 已因温度过高关闭电源的物理屏，温度降下后移出
        /// </summary>
        private readonly HashSet<string> _controlledDisplays = new HashSet<string>();
        /// <summary>
        /// Null when no thread runs; only StartMonitorThread and StopMonitorThread change it.
        /// </summary>
        private Thread _monitorThread = null;
        /// <summary>
        /// Cuts the wait between passes short; stop, resume and the refresh button set it, and
        /// being auto-reset, several Sets before one wait wake it only once.
        /// </summary>
        private readonly AutoResetEvent _wakeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Volatile because the UI thread writes both flags and the monitor thread reads them
        /// without a lock.
        /// </summary>
        private volatile bool _isStop = false;
        private volatile bool _isPause = false;
        /// <summary>
        /// FormClosing reads it to choose between hiding and a real close.
        /// </summary>
        private bool _isCloseFrm = false;
        #endregion

        #region 事件
        /// <summary>
        /// 每次监控完成(监控线程)
        /// </summary>
        public event MonitorErrNotifyEventHandler MonitorErrNotifyEvent;
        /// <summary>
        /// 监控关闭了显示屏的电源(监控线程)
        /// </summary>
        public event MonitorControlEventHandler MonitorControlEvent;
        /// <summary>
        /// 监控关闭了功能卡的电源，该功能卡应改为手动控制(监控线程)
        /// </summary>
        public event SetPowerModeIsManualEventHandler SetPowerPageIsManualEvent;
        #endregion

        public Frm_MonitorStatusDisplay(ILCTServerBaseProxy proxy, List<PhysicalDisplayInfo> phyDisplays,
                                        Dictionary<string, List<ILEDDisplayInfo>> allPortScreens,
                                        Dictionary<string, List<SenderRedundancyInfo>> redundancy)
        {
            // Must run first, because the PhysicalScreenInfoList setter below fills
            // comboBox_display.
            InitializeComponent();
            _proxy = proxy;
            _screens = allPortScreens;
            // Goes through the setters so the fields are written under _dataLock; the display
            // setter also fills the selection combo box.
            CurSenderRedundancyDic = redundancy;
            PhysicalScreenInfoList = phyDisplays;
        }

        #region 属性
        /// <summary>
        /// 监控的物理屏
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalScreenInfoList
        {
            set
            {
                lock (_dataLock)
                {
                    _phyDisplays = value ?? new List<PhysicalDisplayInfo>();
                }
                // Keeps the selected name across the rebuild; if that display is gone, the check
                // below picks the first entry.
                string selected = comboBox_display.SelectedItem as string;
                comboBox_display.Items.Clear();
                comboBox_display.Items.AddRange(_phyDisplays.Select(d => d.Name).ToArray());
                // A name no longer in the items leaves no selection, which the next check turns
                // into index 0.
                comboBox_display.SelectedItem = selected;
                if (comboBox_display.SelectedIndex < 0 && comboBox_display.Items.Count > 0)
                {
                    comboBox_display.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 各通信口的显示屏
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> ScreenInfoList
        {
            set
            {
                lock (_dataLock)
                {
                    _screens = value;
                }
            }
        }

        /// <summary>
        /// 各通信口的发送卡冗余
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic
        {
            set
            {
                lock (_dataLock)
                {
                    _redundancy = value;
                }
            }
        }

        /// <summary>
        /// true时关闭窗口即真正关闭；否则用户关闭窗口只是隐藏，监控继续
        /// </summary>
        public bool IsCloseFrm
        {
            set { _isCloseFrm = value; }
        }
        #endregion

        #region 监控线程
        public void StartMonitorThread()
        {
            if (_monitorThread == null)
            {
                // Cleared before starting so a thread started after StopMonitorThread does not
                // exit at once.
                _isStop = false;
                // Background, so it does not keep the process alive on exit.
                _monitorThread = new Thread(MonitorThreadProc) { IsBackground = true, Name = "Monitor" };
                _monitorThread.Start();
            }
        }

        public void StopMonitorThread()
        {
            if (_monitorThread != null)
            {
                // The flag is set before the event, so a thread waiting out the period wakes and
                // sees it instead of sleeping up to ten seconds.
                _isStop = true;
                _wakeEvent.Set();
                // Waits at most two seconds, then drops the reference whether or not the thread
                // has ended.
                _monitorThread.Join(2000);
                _monitorThread = null;
            }
        }

        /// <summary>
        /// 暂停监控(其他窗口独占硬件期间)，进行中的一次监控在下一张接收卡前中止
        /// </summary>
        public void PauseMonitorThread()
        {
            // Only a flag: a pass under way stops at its next card check, and a waiting thread
            // keeps its timing until woken.
            _isPause = true;
        }

        /// <summary>
        /// 恢复监控并立即监控一次
        /// </summary>
        public void ResumeMonitorThread()
        {
            _isPause = false;
            // Wakes the wait so the next pass starts now rather than after the rest of the period.
            _wakeEvent.Set();
        }

        private void MonitorThreadProc()
        {
            while (!_isStop)
            {
                // While paused the loop still wakes each period but skips the pass.
                if (!_isPause)
                {
                    MonitorOnce();
                }
                // Returns on timeout or on Set; either way the loop re-checks _isStop before
                // another pass.
                _wakeEvent.WaitOne(MONITOR_PERIOD);
            }
        }

        /// <summary>
        /// 读一遍全部接收卡；被暂停或停止时中止，不通知
        /// </summary>
        private void MonitorOnce()
        {
            List<PhysicalDisplayInfo> displays;
            Dictionary<string, List<ILEDDisplayInfo>> screens;
            // Both references are taken under the lock and used without it, so a setter call
            // during a pass only affects the next pass.
            lock (_dataLock)
            {
                displays = _phyDisplays;
                screens = _screens;
            }
            List<CardStatus> statusList = new List<CardStatus>();
            Dictionary<string, int> faults = new Dictionary<string, int>();
            Dictionary<string, int> alarms = new Dictionary<string, int>();
            // True when at least one card was read; a display whose sub-displays all point past
            // their port's screen list reports false with zero faults.
            Dictionary<string, bool> valid = new Dictionary<string, bool>();
            HashSet<string> overheated = new HashSet<string>();
            foreach (PhysicalDisplayInfo display in displays)
            {
                int cardCount = 0;
                foreach (SubDisplayInfo sub in display.SubDisplayList)
                {
                    List<ILEDDisplayInfo> portScreens = HWRequest.Screens(screens, sub.CommPort);
                    // A sub-display index outside its port's screen list is skipped rather than
                    // read.
                    if (sub.DisplayIndex < 0 || sub.DisplayIndex >= portScreens.Count)
                    {
                        continue;
                    }
                    foreach (ScanBoardRegion card in HWRequest.Cards(portScreens[sub.DisplayIndex]))
                    {
                        // Checked before each card so pause or stop acts within one read;
                        // returning here skips publishing, notifying and power control, and
                        // _lastStatus keeps the previous pass.
                        if (_isPause || _isStop)
                        {
                            return;
                        }
                        CardStatus status = ReadStatus(display.Name, sub.CommPort, card);
                        statusList.Add(status);
                        cardCount++;
                        // Faulted cards keep temperature 0, so only answering cards can mark a
                        // display overheated, and one card at 80 ℃ or more is enough.
                        if (!status.IsFault && status.Temperature >= TEMPERATURE_CONTROL)
                        {
                            overheated.Add(display.Name);
                        }
                    }
                }
                // Counts over the whole list filtered by name. Example: 12 cards, 2 unanswered and
                // 1 at 65 ℃ give faults 2 and alarms 1.
                faults[display.Name] = statusList.Count(s => s.DisplayName == display.Name && s.IsFault);
                alarms[display.Name] = statusList.Count(s => s.DisplayName == display.Name && s.IsAlarm);
                valid[display.Name] = cardCount > 0;
            }
            lock (_dataLock)
            {
                _lastStatus = statusList;
            }
            // ShowStatus reads the combo boxes and fills the grid, so it is handed to InvokeOnUI
            // instead of being called from this thread.
            InvokeOnUI(ShowStatus);
            if (MonitorErrNotifyEvent != null)
            {
                // Raised on the monitor thread, so handlers that touch controls must marshal
                // themselves.
                MonitorErrNotifyEvent(this, new MonitorFaultAndAlarmInfoNotifyArgs(faults, alarms, true, valid));
            }
            // Reached only by completed passes, so an interrupted pass never changes power.
            ControlOverheatedDisplays(displays, overheated);
        }

        private CardStatus ReadStatus(string displayName, string portName, ScanBoardRegion card)
        {
            CardStatus status = new CardStatus { DisplayName = displayName, PortName = portName, Card = card };
            byte[] data = HWRequest.Read(_proxy, portName, card, MONITOR_STATUS_ADDR, 2, "ReadMonitorStatus");
            // Both a missing reply and 0xFF 0xFF (no monitoring data) count as a fault.
            status.IsFault = data == null || (data[0] == 0xFF && data[1] == 0xFF);
            if (!status.IsFault)
            {
                status.Temperature = (sbyte)data[0];
                status.Voltage = data[1];
                // Example: bytes 65 and 50 give 65 ℃ and 5.0 V with a temperature alarm; bytes 30
                // and 38 give 30 ℃ and 3.8 V with a voltage alarm, since 38 < 40.
                status.IsAlarm = status.Temperature >= TEMPERATURE_ALARM || status.Voltage < VOLTAGE_ALARM;
            }
            return status;
        }
        #endregion

        #region 控制
        /// <summary>
        /// 关闭温度过高的物理屏的功能卡电源(每次过热只关一次)，这些功能卡改为手动控制
        /// </summary>
        private void ControlOverheatedDisplays(List<PhysicalDisplayInfo> displays, HashSet<string> overheated)
        {
            // Forgets displays no longer overheated, so a display that cools and later overheats
            // again is powered off again.
            _controlledDisplays.IntersectWith(overheated);
            Dictionary<int, List<IMonitorCtrlRes>> results = new Dictionary<int, List<IMonitorCtrlRes>>();
            List<FuncCardInfo> funcCards = null;
            for (int i = 0; i < displays.Count; i++)
            {
                string name = displays[i].Name;
                // HashSet.Add returns false for a display already handled, so each overheating
                // episode powers a display off once; the name is kept even when the display has no
                // function cards.
                if (!overheated.Contains(name) || !_controlledDisplays.Add(name))
                {
                    continue;
                }
                // Loads the function-card list at most once per pass, and only when some display
                // needs control.
                funcCards = funcCards ?? FuncCardInfo.Load();
                List<IMonitorCtrlRes> displayResults = new List<IMonitorCtrlRes>();
                foreach (FuncCardInfo funcCard in funcCards.Where(c => c.DisplayName == name))
                {
                    // Every matching card is tried even after a failure, and each result is
                    // recorded separately.
                    bool ok = funcCard.SetPower(_proxy, false);
                    displayResults.Add(new MonitorCtrlRes(name + " " + funcCard.Name + GetText("PowerOff", " 关闭电源"), ok));
                    if (ok && SetPowerPageIsManualEvent != null)
                    {
                        // Raised only for a successful power-off, carrying that card's address.
                        SetPowerPageIsManualEvent(this, new SetPowerModeIsManualEventArgs(funcCard.Address));
                    }
                }
                if (displayResults.Count > 0)
                {
                    // Keyed by the display's index in this pass's list; a display with no matching
                    // cards adds no entry and triggers no event.
                    results[i] = displayResults;
                }
            }
            if (results.Count > 0 && MonitorControlEvent != null)
            {
                DateTime now = DateTime.Now;
                // Rebuilds names from the same indices, giving text such as "14:05:09 A,B"
                // followed by the localized message.
                string names = string.Join(",", results.Keys.Select(i => displays[i].Name));
                MonitorControlEvent(this, new MonitorContrlInfoArgs(now, results, now.ToString("HH:mm:ss ") + names
                    + GetText("OverheatPowerOff", " 温度过高，已关闭电源")));
            }
        }

        /// <summary>
        /// 显示一次控制操作的记录
        /// </summary>
        public void OpenCtrlLogPreviewFrm(Form owner, DateTime ctrlTime, Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic)
        {
            // A null dictionary shows nothing, while an empty one shows just the time line.
            if (ctrlResDic == null)
            {
                return;
            }
            // The first line is the control time; each result follows on its own line as its
            // description plus success or failure text.
            StringBuilder log = new StringBuilder(ctrlTime.ToString("yyyy-MM-dd HH:mm:ss"));
            foreach (IMonitorCtrlRes result in ctrlResDic.Values.SelectMany(list => list))
            {
                log.AppendLine().Append(result.CtrlDiscription).Append(result.IsCtrlSucceed ? GetText("Succeed", "：成功")
                                                                                             : GetText("Failed", "：失败"));
            }
            CustomMessageBox.ShowCustomMessageBox(owner, log.ToString(), GetText("CtrlLogTitle", "监控控制记录"),
                                                  MessageBoxButtons.OK, MessageBoxIconType.Info);
        }
        #endregion

        #region 界面
        public override bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            base.UpdateLanguage(langFileName, proxyLangName);
            // Rewrites the type entries in place at the enum's indices, so the items must be in
            // MonitorDisplayType order.
            comboBox_type.Items[(int)MonitorDisplayType.All] = GetText("All", "全部");
            comboBox_type.Items[(int)MonitorDisplayType.Fault] = GetText("Fault", "故障");
            comboBox_type.Items[(int)MonitorDisplayType.Alarm] = GetText("Alarm", "告警");
            return true;
        }

        /// <summary>
        /// 显示一块物理屏的一类信息
        /// </summary>
        public void SetDisplayPagesAndType(string displayName, MonitorDisplayType type)
        {
            // A name not in the list leaves no display selected, and ShowStatus then shows no
            // rows.
            comboBox_display.SelectedItem = displayName;
            comboBox_type.SelectedIndex = (int)type;
            ShowStatus();
        }

        private void ShowStatus()
        {
            List<CardStatus> statusList;
            lock (_dataLock)
            {
                // Only the reference is taken under the lock; shown code never changes a list
                // after it is published.
                statusList = _lastStatus;
            }
            string displayName = comboBox_display.SelectedItem as string;
            // No selection (-1) is clamped to index 0.
            MonitorDisplayType type = (MonitorDisplayType)Math.Max(0, comboBox_type.SelectedIndex);
            dataGridView_status.Rows.Clear();
            foreach (CardStatus status in statusList.Where(s => s.DisplayName == displayName && (type == MonitorDisplayType.All
                     || (type == MonitorDisplayType.Fault && s.IsFault) || (type == MonitorDisplayType.Alarm && s.IsAlarm))))
            {
                // Fault takes precedence over alarm, and faulted cards show "--" for temperature
                // and voltage.
                string state = status.IsFault ? GetText("Fault", "故障") : status.IsAlarm ? GetText("Alarm", "告警") : GetText("Normal", "正常");
                // Sender, port and scanner indices are shown one-based.
                dataGridView_status.Rows.Add(status.PortName, status.Card.SenderIndex + 1, status.Card.PortIndex + 1, status.Card.ScannerIndex + 1,
                    status.IsFault ? "--" : status.Temperature.ToString(), status.IsFault ? "--" : (status.Voltage / 10.0).ToString("0.0"), state);
            }
        }

        /// <summary>
        /// Redraws from the last pass without touching hardware.
        /// </summary>
        private void OnPageChanged(object sender, EventArgs e)
        {
            ShowStatus();
        }

        private void crystalButton_refresh_Click(object sender, EventArgs e)
        {
            // Only wakes the monitor thread; while paused, the wake runs no pass.
            _wakeEvent.Set();
        }

        private void Frm_MonitorStatusDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While _isCloseFrm is false, a user close only hides the form and monitoring
            // continues; any other close stops the thread.
            if (!_isCloseFrm && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            StopMonitorThread();
        }
        #endregion
    }
}
