/*
 * Keeps the main window's device-related display and child windows in step with the hardware
 * connection. It switches between demo and hardware mode across open child windows, refreshes the
 * device labels from an equipment table keyed by port name, and opens or shuts the monitor,
 * function-card and progress windows. Methods that can be reached from worker threads test
 * InvokeRequired and re-enter themselves through Control.Invoke, so their work runs on the UI
 * thread. Display text comes from language tables through CustomTransform.GetLanguageString, with
 * a built-in Chinese fallback when a key is not found. Changing the system type tears down and
 * rebuilds the server proxy, whose EquipmentTable later feeds the port menu handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;




using Nova.Resource.Language;

using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.DataBase;

using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.FuncCard.UI;
using Nova.Net;
using Nova.Windows.Forms;


namespace Nova.GigabitController
{
	/// <summary>
	/// FormMain
	/// </summary>
	public partial class FormMain : Form, ILCTFunctionForm
	{
            /// <summary>
            /// 设置当前为演示模式或者硬件模式
            /// </summary>
            /// <param name="isNoHardware"></param>
        private void ChangeSoftwareMode(bool isNoHardware)
        {
            // Exceptions from this method or from Invoke are caught and passed to OutPutDebugInfo,
            // so a failed mode change does not propagate to the calling thread.
            try
            {
                if (!this.InvokeRequired)
                {
                    // SaveHWParameters reads _isDemoMode later and skips writing to hardware while
                    // it is true.
                    _isDemoMode = isNoHardware;

                    if (isNoHardware)
                    {
                        // The title is rebuilt from _windowsName in both branches, so repeated
                        // calls do not stack suffixes.
                        this.Text = _windowsName + "(No Hardware)";
                    }
                    else
                    {
                        this.Text = _windowsName;
                    }

                    // The test system appends a second localized label after "--" whatever
                    // isNoHardware is. For example, with no hardware the title becomes the window
                    // name + "(No Hardware)--" + label.
                    if (_curSystemType == FormMain.SystemType.TestSystem)
                    {
                        string land = "";
                        bool bRet = CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out land);
                        if (!bRet)
                        {
                            land = "演示模式";
                        }
                        this.Text = this.Text + "--" + land;
                    }

                    // Only child windows that already exist receive the flag. A window created
                    // after this call does not get it from here.
                    if (_ledScreenConfig != null)
                    {
                        _ledScreenConfig.IsDemoMode = isNoHardware;
                    }


                    if (_frmGlobalSetting != null)
                    {
                        _frmGlobalSetting.IsDemoMode = isNoHardware;
                    }

                    if (_correctionFrm != null)
                    {
                        _correctionFrm.IsDemoMode = isNoHardware;
                    }

                    if (_frmHwInfo != null)
                    {
                        _frmHwInfo.IsDemoMode = isNoHardware;
                    }

                    if (_frmPointDetect != null)
                    {
                        _frmPointDetect.IsDemoMode = isNoHardware;
                    }

                    if (_frmStroeSetting != null)
                    {
                        _frmStroeSetting.IsDemoMode = isNoHardware;
                    }

                    if (_frmColorRestore != null)
                    {
                        _frmColorRestore.IsDemoMode = isNoHardware;
                    }
                }
                else
                {
                    // Off the UI thread, the same method is re-run through Invoke with the same
                    // argument. Invoke blocks the caller until the UI thread has finished.
                    ChangeSoftwareModeDele disEven = new ChangeSoftwareModeDele(ChangeSoftwareMode);
                    this.Invoke(disEven, new object[] { isNoHardware });
                }
            }
            catch (Exception ex)
            {
                OutPutDebugInfo("ChangeSoftwareModeDele Exception：" + ex.ToString());
            }
        }

        /// <summary>
        /// 关闭所有打开的窗体
        /// </summary>
        private void CloseAllModule()
        {
            // Most windows closed here also have their field set to null, so the next open creates
            // a new instance. The command-message form is only hidden. The function-card,
            // point-detect, storage and colour-restore windows are closed but keep their
            // references.
            if (_ledScreenConfig != null)
            {
                _ledScreenConfig.SetCloseWindow(true);
                _ledScreenConfig.Close();
                _ledScreenConfig = null;
            }
            if (_displayAdjustment != null)
            {
                _displayAdjustment.Close();
                _displayAdjustment = null;
            }
            if (_dataBaseManager != null)
            {
                _dataBaseManager.Close();
                _dataBaseManager = null;
            }
            if (_correctionFrm != null)
            {
                _correctionFrm.Close();
                _correctionFrm = null;
            }
            if (_screenCtrl != null)
            {
                _screenCtrl.Close();
                _screenCtrl = null;
            }

            if (_commuMessageForm != null)
            {
                _commuMessageForm.Hide();
            }

            if (_frmFuncCard != null)
            {
                // IsCloseFrm is set before Close, the same order StopCustomPowerControl and
                // StopMonitor use.
                _frmFuncCard.IsCloseFrm = true;
                _frmFuncCard.Close();
            }

            if (_displayTest != null)
            {
                _displayTest.Close();
                _displayTest = null;
            }

            if (_frmPointDetect != null)
            {
                _frmPointDetect.Close();
            }
            if (_frmStroeSetting != null)
            {
                _frmStroeSetting.Close();
            }

            if (_frmMonitor != null)
            {
                // The monitor goes through StopMonitor, which unhooks its events and stops its
                // thread before closing and clearing the window.
                StopMonitor();
            }

            if (_frmColorRestore != null)
            {
                _frmColorRestore.Close();
            }

            // Brings the main window forward once the child windows are gone.
            this.BringToFront();

        }

        #region static method

        private void OutPutDebugInfo(string info)
        {

        }

		/// <summary>
		/// 改变设备信息显示
		/// </summary>
        /// <param name="equipmentTable"></param>
        private void ChangeDeviceList(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            if (!this.InvokeRequired)
            {
                // The counters are reset on each call, so they describe only the table passed in,
                // not earlier ones.
                _controlSystemCount = 0;
                _otherDeviceCount = 0;
                // Every entry is counted either as a controller or as another device, decided by
                // ModuleID. For example, three ports with two controllers show "2" and "1".
                if (_curSystemType == FormMain.SystemType.Synchronized || _curSystemType == FormMain.SystemType.TestSystem)
                {
                    foreach (string portName in equipmentTable.Keys)
                    {
                        EquipmentInfo equipInfo = equipmentTable[portName];
                        if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                        {
                            _controlSystemCount++;
                        }
                        else
                        {
                            _otherDeviceCount++;
                        }
                    }
                    label_ControlSystemCount.Text = _controlSystemCount.ToString();
                    label_OtherDeviceCount.Text = _otherDeviceCount.ToString();
                }
                else if (_curSystemType == FormMain.SystemType.Asynchronous)
                {
                    // In asynchronous mode only the first controller entry in key order is used.
                    // Non-controller entries are skipped, and the loop breaks after the first
                    // match.
                    if ((equipmentTable != null) && (equipmentTable.Count != 0))
                    {
                        // This shows the 0 left by the reset above. A matching entry then
                        // overwrites it with its EquipTypeCount; if no entry is a controller, it
                        // stays 0.
                        label_AsynTypeCountInfo.Text = _controlSystemCount.ToString();
                        foreach (string portName in equipmentTable.Keys)
                        {
                            EquipmentInfo equipInfo = equipmentTable[portName];

                            if (!CustomTransform.IsSystemController(equipInfo.ModuleID))
                            {
                                continue;
                            }
                            // Picking the first controller also makes it the selected port and
                            // card type, as PortSelectedChange does for a menu choice.
                            HWCardType = CustomTransform.ModelIdToNSCarType(equipInfo.ModuleID);
                            _controlSystemCount++;
                            SelectedPortName = portName;

                            // In this mode the controller-count label shows the port name and the
                            // other-device label shows the card-type name.
                            label_ControlSystemCount.Text = portName;
                            label_AsynTypeCountInfo.Text = equipInfo.EquipTypeCount.ToString();

                            label_OtherDeviceCount.Text = NSCardTypeToString(_hwCardType);
                            break;
                        }
                    }

                }

            }
            else
            {
                try
                {
                    // Re-enters through Invoke from a worker thread; a failure there goes only to
                    // OutPutDebugInfo.
                    ChangeDeviceListDele disEven = new ChangeDeviceListDele(ChangeDeviceList);
                    this.Invoke(disEven, new object[] { equipmentTable });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("ChangeDeviceList Exception :" + ex.ToString());
                }
            }

        }

        private void AddNoDeviceItem()
        {
            string land = string.Empty;
            bool bRet = CustomTransform.GetLanguageString("NoAvailableDevice", _hsLangTable, out land);
            if (!bRet)
            {
                land = "无可用设备";
            }

            bRet = CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out land);
            if (!bRet)
            {
                land = "未知";
            }

            // All five device and connection labels get the same placeholder text.
            label_ControlSystemCount.Text = land;
            label_OtherDeviceCount.Text = land;
            label_AsynTypeCountInfo.Text = land;

            label_remoteAddr.Text = land;
            label_connectedStatus.Text = land;
        }

        #endregion

        /// <summary>
        /// 改变系统模式
        /// </summary>
        /// <param name="sysType"></param>
        private void ChangeSystemType(FormMain.SystemType sysType)
        {
            // Calling with the current type returns at once, so the proxy is not restarted without
            // need.
            if (_curSystemType == sysType)
            {
                return;
            }
            // Both asynchronous and synchronized reset the field rate to 60. Only synchronized
            // also clears _plutoSystemIP and _plutoSystemInfo. Any other type leaves these fields
            // as they are.
            if (sysType == FormMain.SystemType.Asynchronous)
            {
                _senderProp.FieldRate = 60;
            }
            else if (sysType == FormMain.SystemType.Synchronized)
            {
                _plutoSystemIP = "";
                _plutoSystemInfo = "";
                _senderProp.FieldRate = 60;
            }
            // The old proxy is terminated before one is initialised for the new type.
            TerminateServerProxy();
            InitalizeServerProxy(sysType);
        }



        #region utilityfunc

        /// <summary>
        /// 机种转换为显示字符串
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        private string NSCardTypeToString(NSCardType cardType)
        {
            string land = string.Empty;
            bool bRet;
            // S2 and S6 share the controller-system label. Any card type not listed falls through
            // to the "Unknown" text.
            switch (cardType)
            {
                case NSCardType.SENDER_CARD_S2:
                case NSCardType.SENDER_CARD_S6:
                    bRet = CustomTransform.GetLanguageString("ControllerSystem", _hsLangTable, out land);
                    if (!bRet)
                    {
                        land = "控制系统";
                    }
                    break;
                case NSCardType.SENDER_CARD_TV:
                    bRet = CustomTransform.GetLanguageString("TVCard", _hsLangTable, out land);
                    if (!bRet)
                    {
                        land = "电视卡";
                    }
                    break;
                case NSCardType.SENDER_CARD_MULTIFUNCTION:
                    bRet = CustomTransform.GetLanguageString("FunctionCard", _hsLangTable, out land);
                    if (!bRet)
                    {
                        land = "多功能卡";
                    }
                    break;
                default:
                    bRet = CustomTransform.GetLanguageString("Unknown", _hsLangTable, out land);
                    if (!bRet)
                    {
                        land = "未知";
                    }
                    break;
            }
            return land;
        }

        /// <summary>
        /// 端口名转换为显示字符串
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        private string PortNameToString(string portName)
        {
            string land = string.Empty;
            // A null or empty port name shows the "HaveNone" text. Any other name is returned
            // unchanged.
            if (portName == null || portName == string.Empty)
            {
                bool bRet = CustomTransform.GetLanguageString("HaveNone", _hsLangTable, out land);
                if (!bRet)
                {
                    land = "无";
                }
            }
            else
            {
                land = portName;
            }
            return land;
        }

        /// <summary>
        /// 设备个数转换为显示字符串
        /// </summary>
        /// <param name="equipmentCount"></param>
        /// <returns></returns>
        private string EquipmentCountToString(int equipmentCount)
        {
            string land = string.Empty;
            // Zero shows as the "Unknown" text rather than "0". For example, 5 gives "5", and a
            // negative count is printed as it is.
            if (equipmentCount == 0)
            {
                bool bRet = CustomTransform.GetLanguageString("Unknown", _hsLangTable, out land);
                if (!bRet)
                {
                    land = "未知";
                }
            }
            else
            {
                land = equipmentCount.ToString();
            }
            return land;
        }

		#endregion

        private void PortSelectedChange(object sender, EventArgs e)
        {
            {
                // The sender must be a ToolStripMenuItem whose Tag holds a DeviceMenuInfo;
                // otherwise one of the casts throws.
                ToolStripMenuItem subTS = (ToolStripMenuItem)sender;
                // The item is checked before the lookup, so it stays checked even when the port is
                // no longer in the table.
                subTS.Checked = true;
                DeviceMenuInfo menuInfo = (DeviceMenuInfo)subTS.Tag;
                // The port may have left the proxy's table since the menu was built. In that case
                // the method returns without changing the selected port or card type.
                if (!_proxy.EquipmentTable.ContainsKey(menuInfo.SelectPortName))
                {
                    return;
                }
                EquipmentInfo equipInfo = _proxy.EquipmentTable[menuInfo.SelectPortName];

                NSCardType cardType = CustomTransform.ModelIdToNSCarType(equipInfo.ModuleID);
                HWCardType = cardType;

                SelectedPortName = menuInfo.SelectPortName;
                label_AsynTypeCountInfo.Text = equipInfo.EquipTypeCount.ToString();

                // Raises the equipment-change handler with null sender and args, so that handler
                // must accept nulls.
                OnEquipmentChangeEvent(null, null);

            }
        }

        /// <summary>
        /// 当数据库文件发生改变时需要处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataBaseChangeEvent(object sender, EventArgs e)
        {
            // Requires _ledScreenConfig to be non-null whenever this event fires, since it is
            // dereferenced without a check.
            _moduleCabinetDB = _ledScreenConfig.ModuleCabinetDB;
        }

        /// <summary>
        /// 保存机型信息,类型，控制器个数等，
        /// </summary>
        private void SaveHWParameters()
        {
            // Hardware is written only when a proxy exists, demo mode is off and the screen
            // configuration window is open. Otherwise nothing happens.
            if (_proxy != null)
            {
                if (!_isDemoMode && _ledScreenConfig != null)
                {
                    _ledScreenConfig.SaveToHardware();
                }
            }
        }

        /// <summary>
        /// 完成保存显示屏到硬件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSaveScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            string textInfo = string.Empty;
            MessageBoxIconType msgIconType = MessageBoxIconType.Error;
            // Only SaveDataFault counts as failure. Every other result shows the success message
            // with the info icon.
            if (args.Result == CommonInfoCompeleteResult.SaveDataFault)
            {
                bool bRet = CustomTransform.GetLanguageString("SaveParametersFault", _hsLangTable, out textInfo);
                if (!bRet)
                {
                    textInfo = "保存硬件参数失败！";
                }
                msgIconType = MessageBoxIconType.Error;
            }
            else
            {
                bool bRet = CustomTransform.GetLanguageString("SaveParametersSuccessful", _hsLangTable, out textInfo);
                if (!bRet)
                {
                    textInfo = "保存硬件参数成功！";
                }
                msgIconType = MessageBoxIconType.Info;
            }
            ShowCustomMessageBox(this, textInfo, "", MessageBoxButtons.OK, msgIconType);
            // The progress form is closed after the message-box call returns.
            CloseProcessForm();
        }

        /// <summary>
        /// Messagebox 时要重构到主窗体了，确保正常Invoke
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="Button"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private DialogResult ShowCustomMessageBox(Form parent, string sMsg, string sTitle,
                                                  MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            if (!this.InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                try
                {
                    ShowCustomMessageBoxDele disEven = new ShowCustomMessageBoxDele(ShowCustomMessageBox);

                    // Invoke returns object, so the result is cast back to DialogResult.
                    return (DialogResult)this.Invoke(disEven, new object[] { parent, sMsg, sTitle, Button, messageType });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("ShowCustomMessageBox Exception :" + ex.ToString());
                    // If the cross-thread call fails, OKCancel callers get Cancel and all others
                    // get No. Code that checks for OK or Yes therefore treats a failure as a
                    // decline.
                    if (Button == MessageBoxButtons.OKCancel)
                    {
                        return DialogResult.Cancel;
                    }
                    return DialogResult.No;
                }
            }

        }

        #region 进度窗体

        /// <summary>
        /// 显示进度窗体
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!this.InvokeRequired)
            {
                if ((_processForm == null) || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                    _processForm.UpdateUIFont(this.Font);

                }
                else
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.UpdateUIFont(this.Font);

                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // ShowDialog blocks this UI-thread call until the form closes. When reached
                // through Invoke, the calling worker thread waits too, until CloseProcessForm
                // closes the dialog; the dialog's message loop processes that Invoke.
                _processForm.ShowDialog();
            }
            else
            {
                try
                {
                    ShowProcessFormDele disEven = new ShowProcessFormDele(ShowProcessForm);
                    this.Invoke(disEven, new object[] { msg, isShowCancelButton });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("ShowProcessForm Exception :" + ex.ToString());
                }
            }

        }

        /// <summary>
        /// 关闭进度窗体
        /// </summary>
        private void CloseProcessForm()
        {
            if (!this.InvokeRequired)
            {
                // A disposed or missing form is skipped, so a second call does nothing.
                if ((_processForm != null) && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                try
                {
                    CloseProcessFormDele disEven = new CloseProcessFormDele(CloseProcessForm);
                    // Uses the overload of Invoke without arguments, since CloseProcessForm takes
                    // no parameters.
                    this.Invoke(disEven);
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("CloseProcessForm Exception :" + ex.ToString());
                }
            }

        }

        #endregion

        private void OnOneErrInfoFrm_ClickErrInfoEvent(string displayName, MonitorDisplayType curType)
        {
            // Clicks are ignored until StartMonitor has created the monitor window; this handler
            // never creates it.
            if ((_frmMonitor == null) || _frmMonitor.IsDisposed)
            {
                return;
            }
            _frmMonitor.SetDisplayPagesAndType(displayName, curType);
            if (!_frmMonitor.Visible)
            {
                _frmMonitor.Visible = true;
            }
            // Language and font are re-applied on each click, even when the window was already
            // visible.
            _frmMonitor.UpdateLanguage(_monitorStatusLangFile, _protocalLangFile);
            _frmMonitor.UpdateFont(_softwareFont);
        }

        #region 开启/关闭监控
        private void StartMonitor(bool isShowWin, bool isResetScreenInfo)
        {
            // The window is created only when missing or disposed. Events are hooked and the
            // thread started only then, so repeated calls do not add duplicate handlers.
            if ((_frmMonitor == null) || _frmMonitor.IsDisposed)
            {
                _frmMonitor = new Frm_MonitorStatusDisplay(_proxy, _phyDisplayInfoList, _allCommPortLedDisplayDic,_senderRedundancyDic);


                _frmMonitor.UpdateLanguage(_monitorStatusLangFile, _protocalLangFile);
                _frmMonitor.UpdateFont(_softwareFont);
                _frmMonitor.MonitorErrNotifyEvent += new MonitorErrNotifyEventHandler(OnMonitorErrNotify);
                _frmMonitor.MonitorControlEvent += new MonitorControlEventHandler(MonitorContrlOneDisplay);
                _frmMonitor.SetPowerPageIsManualEvent += new SetPowerModeIsManualEventHandler(SetPowerPageIsManual);
                 
				_frmMonitor.StartMonitorThread();
 
            }

            // Lets callers push the current screen and redundancy collections into an existing
            // window without recreating it.
            if (isResetScreenInfo)
            {
                _frmMonitor.PhysicalScreenInfoList = _phyDisplayInfoList;
                _frmMonitor.ScreenInfoList = _allCommPortLedDisplayDic;
                _frmMonitor.CurSenderRedundancyDic = _senderRedundancyDic;
            }

            // When shown, language and font are refreshed only if the window was hidden, and it is
            // then centred on the main window. Otherwise it is hidden, but its monitor thread
            // keeps running.
            if (isShowWin)
            {
                if (!_frmMonitor.Visible)
                {
                    _frmMonitor.UpdateLanguage(_monitorStatusLangFile, _protocalLangFile);
                    _frmMonitor.UpdateFont(_softwareFont);
                }
                SetChildFrmShowCenter(this, _frmMonitor);
            }
            else
            {
                _frmMonitor.Visible = false;
            }
        }

        private void StopMonitor()
        {
            if ((_frmMonitor != null) && (!_frmMonitor.IsDisposed))
            {
                // Removing with new delegate instances works because delegate equality compares
                // target and method.
                _frmMonitor.MonitorErrNotifyEvent -= new MonitorErrNotifyEventHandler(OnMonitorErrNotify);
                _frmMonitor.MonitorControlEvent -= new MonitorControlEventHandler(MonitorContrlOneDisplay);
                _frmMonitor.SetPowerPageIsManualEvent -= new SetPowerModeIsManualEventHandler(SetPowerPageIsManual);
                _frmMonitor.IsCloseFrm = true;
                // The monitor thread is stopped before Close and Dispose. The field is then
                // cleared, so the next StartMonitor builds a new window.
                _frmMonitor.StopMonitorThread();
                _frmMonitor.Close();
                _frmMonitor.Dispose();
                _frmMonitor = null;
            }
        }
        #endregion

        #region 开启/关闭功能卡功控窗口
        private void StartCustomPowerControl(bool isShowFrm)
        {
            // On creation the power thread is started before language and font are applied.
            if ((_frmFuncCard == null) || _frmFuncCard.IsDisposed)
            {
                _frmFuncCard = new Frm_FuncCardManagement(_proxy);
                _frmFuncCard.StartCustomPowerThread();
                _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
                _frmFuncCard.UpdateFont(_softwareFont);
            }
            // The window is shown only when asked for and not already visible.
            if (isShowFrm && (!_frmFuncCard.Visible))
            {
                _frmFuncCard.Show();
            }

        }

        private void StopCustomPowerControl()
        {
            if (_frmFuncCard != null)
            {
                // The thread is stopped before the close. Clearing the field makes the next
                // StartCustomPowerControl create a new window.
                _frmFuncCard.StopCustomPowerThread();
                _frmFuncCard.IsCloseFrm = true;
                _frmFuncCard.Close();
                _frmFuncCard = null;
            }
        }
        #endregion

        private void OnMonitorErrNotify(object sender, MonitorFaultAndAlarmInfoNotifyArgs e)
        {
            if (!this.InvokeRequired)
            {
                // Passes the fault, alarm, refresh-type and valid-monitor info from the event
                // straight to the monitor info control.
                _uc_MonitorInfo.UpdateCurErrInfo(e.FaultMonitorInfo, e.AlarmMonitorInfo, e.RefreshTypeInfo, e.MonitorValidInfo);
            }
            else
            {
                try
                {
                    // Monitor notifications can arrive off the UI thread, so the handler re-enters
                    // through Invoke with the same sender and args.
                    OnMonitorErrNotifyDele disEven = new OnMonitorErrNotifyDele(OnMonitorErrNotify);
                    this.Invoke(disEven, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("MonitorContrlOneDisplay Exception :" + ex.ToString());
                }
            }
        }

        private void MonitorContrlOneDisplay(object sender, MonitorContrlInfoArgs e)
        {
            if (!this.InvokeRequired)
            {
                // Stores the time and per-display results of the last control action from the
                // monitor window.
                _curCtrlTime = e.CtrlTime;
                _ctrlResDic = e.CtrlResDic;

                // An empty DisplayStr hides the last-control link. Any other text is shown on it.
                if (e.DisplayStr == "")
                {
                    linkLabel_LastCtrlInfo.Visible = false;
                }
                else
                {
                    linkLabel_LastCtrlInfo.Text = e.DisplayStr;
                    linkLabel_LastCtrlInfo.Visible = true;
                }
            }
            else
            {
                try
                {
                    MonitorControlEventHandler disEven = new MonitorControlEventHandler(MonitorContrlOneDisplay);
                    this.Invoke(disEven, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("MonitorContrlOneDisplay Exception :" + ex.ToString());
                }
            }
           
        }

        private void SetPowerPageIsManual(object sender, SetPowerModeIsManualEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // Switches the function-card window to its manual-control page for the address in
                // the event. Nothing happens if that window has not been opened.
                if (_frmFuncCard != null)
                {
                    _frmFuncCard.ChangePowerCtrlModePage(e.CurFCAddr, PowerPageType.ManualControl);
                }
            }
            else
            {
                try
                {
                    SetPowerModeIsManualEventHandler disEven = new SetPowerModeIsManualEventHandler(SetPowerPageIsManual);
                    this.Invoke(disEven, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("SetPowerPageIsManual Exception :" + ex.ToString());
                }
            }
        }


    }
}
