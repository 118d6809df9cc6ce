/*
 * Manages the multi-function card list shown in the grid and switches the cards' power either on a
 * schedule or by hand. Cards are loaded with FuncCardInfo.Load into a binding list bound to the
 * grid. Mode changes, serial-port updates and the save button each write the whole list back with
 * FuncCardInfo.Save. A timer started by StartCustomPowerThread reloads the saved configuration
 * every 30 s and sets power for cards not in manual mode. It remembers, per card address, the
 * state it last set, so it sends only changes; SetMode clears that memory for a card. A user close
 * only hides the form unless IsCloseFrm is true, so scheduling keeps running; a real close or
 * Dispose stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 多功能卡管理：功能卡配置(所接发送卡、地址、供电的显示屏、定时)，电源的定时控制(定时线程)及手动控制；
    /// 串口匹配结果改变时更新各功能卡的通信口
    /// </summary>
    public partial class Frm_FuncCardManagement : LCTFunctionForm
    {
        #region 字段
        /// <summary>
        /// 定时控制检查电源的周期(ms)
        /// </summary>
        private const int POWER_CHECK_PERIOD = 30000;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly BindingList<FuncCardInfo> _cards;
        /// <summary>
        /// 定时控制已给各功能卡(按地址)设置的电源状态
        /// </summary>
        private readonly Dictionary<string, bool> _scheduledPower = new Dictionary<string, bool>();
        /// <summary>
        /// This field is null while scheduled control is stopped. Start and Stop use null as their
        /// flag, so repeated calls start at most one timer.
        /// </summary>
        private System.Threading.Timer _powerTimer = null;
        private bool _isCloseFrm = false;
        /// <summary>
        /// The flag is set while a manual power job runs and is reported through IsAllowCloseFrm.
        /// </summary>
        private bool _isBusy = false;
        #endregion

        public Frm_FuncCardManagement(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();
            // 未显示过也有句柄：切换到其他模块时关闭窗口只是隐藏，定时控制继续
            CreateHandle();
            _proxy = proxy;
            // The grid edits these objects directly; the edits reach the saved configuration only
            // when FuncCardInfo.Save is called.
            _cards = new BindingList<FuncCardInfo>(FuncCardInfo.Load());
            dataGridView_funcCard.AutoGenerateColumns = false;
            dataGridView_funcCard.DataSource = _cards;
        }

        #region 属性
        /// <summary>
        /// true时关闭窗口即真正关闭；否则用户关闭窗口只是隐藏，定时控制继续
        /// </summary>
        public bool IsCloseFrm
        {
            set { _isCloseFrm = value; }
        }

        /// <summary>
        /// 没有正在进行的电源操作时允许关闭(切换到其他模块)
        /// </summary>
        public bool IsAllowCloseFrm
        {
            get { return !_isBusy; }
        }
        #endregion

        #region 定时控制
        /// <summary>
        /// 开始定时控制：周期地按已保存配置中各定时控制功能卡的开/关时间设置电源
        /// </summary>
        public void StartCustomPowerThread()
        {
            if (_powerTimer == null)
            {
                // A due time of 0 runs the first check immediately, then every POWER_CHECK_PERIOD
                // ms on a thread-pool thread rather than the UI thread.
                _powerTimer = new System.Threading.Timer(CheckPowerSchedule, null, 0, POWER_CHECK_PERIOD);
            }
        }

        public void StopCustomPowerThread()
        {
            if (_powerTimer != null)
            {
                _powerTimer.Dispose();
                _powerTimer = null;
            }
        }

        private void CheckPowerSchedule(object state)
        {
            // The check reads the saved configuration rather than _cards, so unsaved grid edits do
            // not affect scheduling. Manual cards are skipped.
            foreach (FuncCardInfo card in FuncCardInfo.Load().Where(c => !c.IsManual))
            {
                bool? power = card.ScheduledPower(DateTime.Now);
                bool lastPower;
                lock (_scheduledPower)
                {
                    // A card is skipped when its schedule gives no state for the current time
                    // (null), or when that same state was already set for its address. For
                    // example, a card already switched on is left alone while the schedule still
                    // says on.
                    if (power == null || (_scheduledPower.TryGetValue(card.Address, out lastPower) && lastPower == power.Value))
                    {
                        continue;
                    }
                }
                // The state is recorded only on success, so a failed SetPower is tried again on
                // the next tick. SetPower runs outside the lock, so a slow device does not hold up
                // SetMode.
                if (card.SetPower(_proxy, power.Value))
                {
                    lock (_scheduledPower)
                    {
                        _scheduledPower[card.Address] = power.Value;
                    }
                }
            }
        }

        /// <summary>
        /// 把功能卡切换到定时或手动控制并显示该页(监控关闭显示屏电源后切换为手动控制)
        /// </summary>
        /// <param name="fcAddr">功能卡地址(FuncCardInfo.Address)</param>
        public void ChangePowerCtrlModePage(string fcAddr, PowerPageType page)
        {
            // For an unknown address no card changes, but the tab below still switches to the
            // requested page.
            FuncCardInfo card = _cards.FirstOrDefault(c => c.Address == fcAddr);
            if (card != null)
            {
                SetMode(card, page == PowerPageType.ManualControl);
                // This moves the grid's current cell to the row at the card's index in the binding
                // list, so the page's buttons act on that card.
                dataGridView_funcCard.CurrentCell = dataGridView_funcCard.Rows[_cards.IndexOf(card)].Cells[0];
            }
            tabControl_power.SelectedTab = page == PowerPageType.ManualControl ? tabPage_manual : tabPage_timing;
        }

        private void SetMode(FuncCardInfo card, bool isManual)
        {
            card.IsManual = isManual;
            lock (_scheduledPower)
            {
                // Forgetting the last scheduled state makes the timer send the schedule's state
                // again once the card is back in scheduled mode.
                _scheduledPower.Remove(card.Address);
            }
            // The grid is refreshed first, then the whole list is saved so that the timer, which
            // reads the saved configuration, sees the new mode.
            _cards.ResetBindings();
            FuncCardInfo.Save(_cards.ToList());
        }

        private void crystalButton_timing_Click(object sender, EventArgs e)
        {
            FuncCardInfo card = SelectedCard();
            if (card != null)
            {
                SetMode(card, false);
            }
        }
        #endregion

        #region 手动控制
        private void crystalButton_powerOn_Click(object sender, EventArgs e)
        {
            SwitchPower(true);
        }

        private void crystalButton_powerOff_Click(object sender, EventArgs e)
        {
            SwitchPower(false);
        }

        private void SwitchPower(bool isOn)
        {
            FuncCardInfo card = SelectedCard();
            if (card == null)
            {
                return;
            }
            // The card is switched to manual mode and saved first, so the timer skips it and
            // cannot override the manual setting.
            SetMode(card, true);
            _isBusy = true;
            label_status.Text = GetText("SettingPower", "正在设置功能卡电源...");
            // The first lambda does the power change; the second receives its bool result, clears
            // the busy flag and reports the outcome.
            RunJob(() => card.SetPower(_proxy, isOn), ok =>
            {
                _isBusy = false;
                label_status.Text = ok ? GetText("SetPowerSucceed", "功能卡电源设置成功") : GetText("SetPowerFailed", "功能卡电源设置失败！");
                if (!ok)
                {
                    ShowMessage("SetPowerFailed", "功能卡电源设置失败！");
                }
            });
        }

        /// <summary>
        /// 表中选中的功能卡，没有时提示并返回null
        /// </summary>
        private FuncCardInfo SelectedCard()
        {
            // There is no current row when the grid is empty. A row not bound to a FuncCardInfo
            // also yields null through the as-cast.
            FuncCardInfo card = dataGridView_funcCard.CurrentRow == null ? null : dataGridView_funcCard.CurrentRow.DataBoundItem as FuncCardInfo;
            if (card == null)
            {
                ShowMessage("NoFuncCardSelected", "请先选择功能卡！");
            }
            return card;
        }
        #endregion

        #region 配置
        /// <summary>
        /// 按串口匹配文件(发送卡序列号=通信口)更新各功能卡的通信口并保存配置
        /// </summary>
        public void UpdateConfigSerialPort()
        {
            if (!File.Exists(ConfigFile.LCT_SERIALMATCH_CONFIGFILE))
            {
                return;
            }
            Dictionary<string, string> match = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(ConfigFile.LCT_SERIALMATCH_CONFIGFILE))
            {
                // Lines without exactly one '=' are skipped. Keys are upper-cased so that matching
                // ignores case, and a later line for the same serial number overrides an earlier
                // one. For example, " sn01 = COM3" maps SN01 to COM3.
                string[] parts = line.Split('=');
                if (parts.Length == 2)
                {
                    match[parts[0].Trim().ToUpperInvariant()] = parts[1].Trim();
                }
            }
            string port;
            foreach (FuncCardInfo card in _cards)
            {
                // A null SenderSN is treated as empty, and a card with no matching line keeps its
                // current port.
                if (match.TryGetValue((card.SenderSN ?? "").ToUpperInvariant(), out port))
                {
                    card.CommPort = port;
                }
            }
            _cards.ResetBindings();
            FuncCardInfo.Save(_cards.ToList());
        }

        private void crystalButton_save_Click(object sender, EventArgs e)
        {
            // This saves the grid's edits, including the on/off times the timer reads from the
            // saved configuration.
            bool ok = FuncCardInfo.Save(_cards.ToList());
            ShowMessage(ok ? "SaveSucceed" : "SaveFailed", ok ? "功能卡配置已保存" : "功能卡配置保存失败！");
        }
        #endregion

        private void Frm_FuncCardManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close without IsCloseFrm is turned into a hide. Any other close reason,
            // such as an application exit, falls through and stops the timer.
            if (!_isCloseFrm && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            StopCustomPowerThread();
        }
    }
}
