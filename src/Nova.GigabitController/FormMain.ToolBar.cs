/*
 * Toolbar and menu handlers for the main window. Most open a module window such as the library
 * manager, brightness, correction, screen control, point detection, function cards, global
 * settings or combining, and they share one pattern. An atomic flag admits one handler at a time.
 * The module form is reused unless it is null or disposed. Its language and font are refreshed,
 * and it is centred only when HideOtherModules accepts the switch. Other handlers start external
 * programs, show modal dialogs, raise the login level, or run the shutdown countdown. The
 * key-press handler watches typed key sequences that reveal hidden tools for advanced users.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.EDID;

using Nova.FuncCard.UI;
using Nova.Control;
using Nova.Updater;
using Nova.Windows.Forms;
using Nova.Diagnostics;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common.LoginWindow;
using System.IO;
using Nova.IO.Port;
using Nova.Control.ModuleCabinetControl;
using SyveTra.Message.Client;

#endregion

namespace Nova.GigabitController
{
    /// <summary>
    /// 界面主窗体类
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 菜单栏和工具栏

        #region 菜单栏方法

        /// <summary>
        /// 重新连接菜单点击事件
        /// </summary>
        private void toolStripMenuItem_Reconnect_Click(object sender, EventArgs e)
        {
            //如果在仿真时,则不重建连接
            if (_curSystemType == SystemType.TestSystem)
            {
                // In simulation the connection is left alone, so the status labels also keep their
                // current text.
                return;
            }
            // Falls back to a built-in literal when the language table has no "Unknown" entry. The
            // same lookup-then-fallback pattern is used for every user-facing string in this file.
            string str = "";
            if (!CustomTransform.GetLanguageString("Unknown", _hsLangTable, out str))
            {
                str = "未知";
            }
            // The three counters show "unknown" until the reconnect reports fresh values.
            label_ControlSystemCount.Text = str;
            label_OtherDeviceCount.Text = str;
            label_AsynTypeCountInfo.Text = str;
            // Both system types issue the same connect call. Any other system type resets the
            // labels but starts no connection.
            if (_curSystemType == SystemType.Synchronized)
            {
                _proxy.ConnectController();
            }
            else if (_curSystemType == SystemType.Asynchronous)
            {
                _proxy.ConnectController();
            }
        }

        /// <summary>
        ///  显示通信消息窗体
        /// </summary>
        private void toolStripMenuItem_CommuMessageList_Click(object sender,
                                                              EventArgs e)
        {
            // Kept off the taskbar, so the message list is reached through the main window.
            _commuMessageForm.ShowInTaskbar = false;
            _commuMessageForm.Show();
        }

        /// <summary>
        /// 重新弹出窗口
        /// </summary>
        private void OnReShowMessageForm(object sender, EventArgs e)
        {
            // The flag is consumed here: the first call after it is set shows the message form and
            // clears it, and later calls only raise the main window.
            if (_bShowMessageForm)
            {
                _commuMessageForm.Show();
                _bShowMessageForm = false;
            }
            else
            {
                this.BringToFront();
            }
        }

        #endregion

        #region 工具栏按钮单击事件

        /// <summary>
        /// 库管理工具栏点击事件
        /// </summary>
        private void toolStripButton_dataBaseManager_Click(object sender, EventArgs e)
        {
            // A database must be open before the library manager can work. If none is, the user
            // picks or creates one, and cancelling aborts the click.
            if (_moduleCabinetDB == null || !_moduleCabinetDB.IsOpenDataBase)
            {
                if (!SelectDataBase(Frm_SelectDataBase.CreateType.AllowCreate))
                {
                    return;
                }
            }

            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_dataBaseManager == null || _dataBaseManager.IsDisposed)
                {
                    _dataBaseManager = new Form_ModuleCabinet();
                    // The database reference is handed over only when the form is created; later
                    // clicks reuse that form with the database it already holds.
                    _dataBaseManager.ModuleCabinetDataBse = _moduleCabinetDB;
                    _dataBaseManager.UpdateLanguage(_databaseLangFile, _protocalLangFile);
                    _dataBaseManager.UpdateFont(_softwareFont);
                }

                // The child form is centred over the main window only when HideOtherModules
                // returns true for the library module.
                if (HideOtherModules(CurDisplayModule.LibraryManager))
                {
                    SetChildFrmShowCenter(this, _dataBaseManager);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 亮度调节工具栏点击事件
        /// </summary>
        private void toolStripButton_Brightness_Click(object sender, EventArgs e)
        {
            // Controller cards get a reusable, non-modal adjustment window. The capture-card type
            // gets a throwaway modal one, and any other card type gets nothing.
            if (SyveTra.GigabitSystem.Common.CustomTransform.IsSystemController(_hwCardType))
            {
                //1:已经处理 0:初始状态(未处理)
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    if (_displayAdjustment == null || _displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment = new SyveTra.GigabitSystem.UI.FrmMain_DisplayAdjustment(_proxy, _scanBoardProp, _senderProp, _hwCardType,
                                                                        _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic,
                                                                        _sysCOMSenderDict);
                    }
                    // The login level, language and font are pushed on every click, so a reused
                    // window reflects a login change made since it was created.
                    _displayAdjustment.CurUserLogonType = _userLoginInfo.UserLoginType;
                    _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
                    _displayAdjustment.UpdateFont(_softwareFont);

                    if (HideOtherModules(CurDisplayModule.Brightness))
                    {
                        SetChildFrmShowCenter(this, _displayAdjustment);
                    }

                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            else
            {
                if (_hwCardType == NSCardType.CaiJiKa)
                {
                    // Built fresh for each click and disposed when the modal dialog closes, so
                    // nothing is kept in _displayAdjustment for this card type.
                    using (SyveTra.GigabitSystem.UI.FrmMain_DisplayAdjustment temp = new SyveTra.GigabitSystem.UI.FrmMain_DisplayAdjustment(_proxy, _scanBoardProp, _senderProp, _hwCardType,
                                                                        _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic,
                                                                        _sysCOMSenderDict))
                    {
                        temp.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 倒数计时器
        /// </summary>
        private void timer_countDown_Tick(object sender, EventArgs e)
        {
            // Runs once per tick while counting down from TOTAL_COUNTDOWN to 0; _currentCount
            // drives which branch fires.
            if (_countdownForm == null || _countdownForm.IsDisposed)
            {
                _countdownForm = new Nova.Windows.Forms.CustomMessageBox();
            }

            string str = string.Empty;
            string str2 = string.Empty;
            if (!CustomTransform.GetLanguageString("CloseAllWindows", _hsLangTable, out str))
            {
                str = "底层服务已经退出，需要关闭所有操作窗口！";
            }
            // The message is the close-all notice, a blank line, then the countdown label with the
            // seconds left, e.g. "...倒计时：5 s".
            str2 = str + " \r\n\r\n";
            if (!CustomTransform.GetLanguageString("CountDown", _hsLangTable, out str))
            {
                str = "            倒计时：";
            }
            str2 = str2 + str + _currentCount.ToString() + " s";
            _countdownForm.Message = str2;
            // Only the first tick positions and opens the dialog. Opacity is held at 0 while it is
            // moved so it does not show at the wrong place. Example: main form Left 100 and Width
            // 800, dialog Width 400, gives Left = 100 + (800 - 400) / 2 = 300.
            if (_currentCount == TOTAL_COUNTDOWN)
            {
                _countdownForm.Opacity = 0;
                _countdownForm.StartPosition = FormStartPosition.CenterScreen;
                _countdownForm.Left = this.Left + (this.Width - _countdownForm.Width) / 2;
                _countdownForm.Top = this.Top + (this.Height - _countdownForm.Height) / 2;
                _countdownForm.FormBorderStyle = FormBorderStyle.None;
                _countdownForm.Opacity = 1;
                // ShowDialog is modal and owned by the main form, and it is only called if the box
                // is not already visible.
                if (_countdownForm.Visible == false)
                {
                    _countdownForm.ShowDialog(this);
                }
            }
            // At zero the timer stops, all module windows close, the box is hidden, and the main
            // controls are disabled. The re-registration timer is then armed with
            // REGISTER_TO_SERVER_INTERVAL as both due time and period, so it keeps retrying.
            if (_currentCount == 0)
            {
                timer_countDown.Enabled = false;

                CloseAllModule();
                _countdownForm.Opacity = 0;

                _countdownForm.Hide();

                EnabledControl(false);

                _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL, REGISTER_TO_SERVER_INTERVAL);
            }

            // Decremented after the checks, so the tick that shows N displays N and the next tick
            // shows N-1. After the zero tick the value drops to -1, but the timer is already
            // disabled.
            _currentCount--;
        }

        /// <summary>
        /// 颜色温度
        /// </summary>
        private void toolStripButton_ColorTemper_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 校正
        /// </summary>
        private void toolStripButton_correction_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_correctionFrm == null || _correctionFrm.IsDisposed)
                {
                    //注意传递的是一个新对象
                    Frm_CorrectionConfig.ChipBuildInAttributeDict = _chipInherentPropertyDict;
                    // These are static members of the form class, set before the instance is
                    // constructed, so every instance shares the same chip and sender data.
                    Frm_CorrectionConfig.SenderProp = _senderProp;
                    // Starts with an empty display list; the full port-to-display map is assigned
                    // after initialisation.
                    _correctionFrm = new SyveTra.GigabitSystem.UI.Frm_CorrectionConfig(_proxy, new List<ILEDDisplayInfo>(), _hwCardType, _selectedPortName);
                    // Upload begin/end, closing and correction-switch events are wired once, at
                    // creation, so a reused form does not get duplicate subscriptions.
                    _correctionFrm.BeginUploadCoefsEvent += new EventHandler(OnBeginUploadCoefsEvent);
                    _correctionFrm.EndUploadCoefsEvent += new EventHandler(OnEndUploadCoefsEvent);
                    _correctionFrm.FormClosing += new FormClosingEventHandler(OnCorrectionFrm_FormClosing);
                    //校正控制事件
                    _correctionFrm.CorrectionSwitchChangeEvent += new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
                    // IsInitialize is false only while InitialForm runs and is set back to true
                    // once the language, font and controls are in place.
                    _correctionFrm.IsInitialize = false;
                    _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                    _correctionFrm.UpdateFont(_softwareFont);
                    _correctionFrm.InitialForm();
                    _correctionFrm.IsInitialize = true;
                    _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                // Demo mode, language and font are reapplied on every click, including for a form
                // created earlier.
                _correctionFrm.IsDemoMode = _isDemoMode;
                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                _correctionFrm.UpdateFont(_softwareFont);

                if (HideOtherModules(CurDisplayModule.Correction))
                {
                    SetChildFrmShowCenter(this, _correctionFrm);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 屏体控制
        /// </summary>
        private void toolStripButton_screenCotrol_Click(object sender, EventArgs e)
        {
            // Screen control opens only for system-controller card types; for other types the
            // click does nothing.
            if (SyveTra.GigabitSystem.Common.CustomTransform.IsSystemController(_hwCardType))
            {
                //1:已经处理 0:初始状态(未处理)
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    if (_screenCtrl == null || _screenCtrl.IsDisposed)
                    {
                        // Receives the proxy, card type, physical display list and sender
                        // redundancy map once, at creation.
                        _screenCtrl = new SyveTra.GigabitSystem.UI.Frm_ScreenCtrl(_proxy, _hwCardType, _phyDisplayInfoList, _senderRedundancyDic);
                        _screenCtrl.UpdateLanguage(_screenCtrlLangFile, _protocalLangFile);
                        _screenCtrl.UpdateFont(_softwareFont);
                    }

                    if (HideOtherModules(CurDisplayModule.DisplayCtrl))
                    {
                        SetChildFrmShowCenter(this, _screenCtrl);
                    }

                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
        }

        private void toolStripMenuItem_plugIn_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItem_CreateDB_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItem_selectDB_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItem_managerLib_Click(object sender, EventArgs e)
        {
            // Both library menu items reuse the toolbar handler, so they follow the same database
            // check and busy-flag rules.
            toolStripButton_dataBaseManager_Click(null, null);
        }

        private void ToolStripMenuItem_libManage_Click(object sender, EventArgs e)
        {
            toolStripButton_dataBaseManager_Click(null, null);
        }

        /// <summary>
        /// 自检 保持唯一性 
        /// </summary>
        private void toolStripButton_selfTest_Click(object sender, EventArgs e)
        {
            // Keeps a single self-test window. It creates one if none is alive, re-shows a hidden
            // one, or restores a minimised one and brings it to front. This handler does not use
            // the busy flag.
            if (_selfTestFrm == null || _selfTestFrm.IsDisposed)
            {
                _selfTestFrm = new SelfTest(_proxy, _selectedPortName);
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                // Shown non-modally with the main form as owner.
                _selfTestFrm.Show(this);
            }
            else if (_selfTestFrm.IsDisposed == false && _selfTestFrm.Visible == false)
            {
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                _selfTestFrm.Show(this);
            }
            else if (_selfTestFrm.IsDisposed == false && _selfTestFrm.Visible == true)
            {
                //如果之前最小化了,恢复原来大小 
                if (_selfTestFrm.WindowState == FormWindowState.Minimized)
                {
                    _selfTestFrm.WindowState = FormWindowState.Normal;
                }
                _selfTestFrm.BringToFront();
            }
        }

        private void ToolStripMenuItem_caculator_Click(object sender, EventArgs e)
        {
            // The existence check comes first, so a missing file produces a localised warning
            // instead of a start failure.
            if (!File.Exists(CACULATOR_PATH))
            {
                string str = string.Empty;
                if (!CustomTransform.GetLanguageString("NotFileCacls", _hsLangTable, out str))
                {
                    str = "在系统目录下找不到计算器！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            Process p = Process.Start(CACULATOR_PATH);
            // Started processes are recorded in _myStartProcessList with the main form's other
            // launched programs.
            _myStartProcessList.Add(p);
        }

        /// <summary>
        /// 测试工具 菜单
        /// </summary>
        private void ToolStripMenuItem_testTool_Click(object sender, EventArgs e)
        {
            // A synchronized system launches the external test tool at PLUG_IN_PATH, passing
            // _testToolsLangFlag as its command-line argument. A network proxy gets an in-process
            // test form instead, and any other combination does nothing.
            if (_curSystemType == SystemType.Synchronized)
            {
                if (!File.Exists(PLUG_IN_PATH))
                {
                    string str = string.Empty;
                    if (!CustomTransform.GetLanguageString("NotFileTestTool", _hsLangTable, out str))
                    {
                        str = "在程序路径下找不到测试工具！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                Process p = Process.Start(PLUG_IN_PATH, _testToolsLangFlag);
                _myStartProcessList.Add(p);
            }
            else if (_proxy is LCTServerNetProxy)
            {
                // Any earlier test window is closed and replaced, so each click opens a fresh one.
                if (_displayTest != null)
                {
                    _displayTest.Close();
                    _displayTest = null;
                }
                _displayTest = new Form_PlutoDisplayTest();
                _displayTest.NetProxy = _proxy as LCTServerNetProxy;
                _displayTest.StartPosition = FormStartPosition.CenterScreen;
                _displayTest.Show(this);
                // Language and font are applied after Show, so the form is already visible when
                // its text and font change.
                _displayTest.UpdateLanguage(_frmtestToolsLangFile, _protocalLangFile);
                _displayTest.UpdateFont(_softwareFont);
            }
        }

        #endregion

        #region 锁键盘

        /// <summary>
        /// Each key is checked against several secret sequences, each with its own index. A key
        /// that equals the next expected character advances the index, and any other key resets it
        /// to 0. When an index reaches its sequence length, the action fires and the index resets.
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            //显示系统自检
            if (e.KeyChar == _password[_currentIndex])
            {
                ++_currentIndex;
            }
            else
            {
                _currentIndex = 0;
            }

            // A complete sequence toggles the self-test button: the first completion shows it, the
            // next hides it, and so on.
            if (_currentIndex == _password.Length)
            {
                _currentIndex = 0;
                if (!_isCurShowSelfTest)
                {
                    toolStripButton_selfTest.Visible = true;
                }
                else
                {
                    toolStripButton_selfTest.Visible = false;
                }
                _isCurShowSelfTest = !_isCurShowSelfTest;
            }

            //进入服务器密码界面
            if (_userLoginInfo.UserLoginType == UserLoginType.AdvanceUser)
            {
                if (e.KeyChar == _passwordP[_currentIndexP])
                {
                    ++_currentIndexP;
                }
                else
                {
                    _currentIndexP = 0;
                }

                if (e.KeyChar == _passwordP1[_currentIndexP1])
                {
                    ++_currentIndexP1;
                }
                else
                {
                    _currentIndexP1 = 0;
                }
                // Either of two sequences opens the program-loading dialog, and both indexes reset
                // so neither fires again on the next key.
                if (_currentIndexP == _passwordP.Length || _currentIndexP1 == _passwordP1.Length)
                {
                    _currentIndexP = 0;
                    _currentIndexP1 = 0;
                    SyveTra.GigabitSystem.UI.LoadProgramsForm loadFrm = new SyveTra.GigabitSystem.UI.LoadProgramsForm();
                    try
                    {
                        // Begin and end load events bracket the modal dialog. The end event is
                        // raised only if ShowDialog returns normally, while the finally block
                        // always disposes the dialog.
                        OnScreenInfoBeginLoadProgramEvent(this, EventArgs.Empty);
                        loadFrm.nSCardType = _hwCardType;
                        loadFrm.LCTServerProxy = _proxy;
                        loadFrm.ProductTypeID = ProductTypeID;

                        loadFrm.StartPosition = FormStartPosition.CenterParent;
                        loadFrm.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
                        loadFrm.UpdateFont(_softwareFont);
                        loadFrm.ShowDialog(this);
                        OnScreenInfoEndLoadProgramEvent(this, EventArgs.Empty);
                    }
                    finally
                    {
                        if (loadFrm != null)
                            loadFrm.Dispose();
                    }
                }
            }

            //MAC地址显示
            if (_userLoginInfo.UserLoginType == UserLoginType.AdvanceUser)
            {
                if (e.KeyChar == _macPW[_curmacPWIndex])
                {
                    ++_curmacPWIndex;
                }
                else
                {
                    _curmacPWIndex = 0;
                }
                // Completing this sequence only makes the MAC menu item visible; nothing hides it
                // again here.
                if (_curmacPWIndex == _macPW.Length)
                {
                    _curmacPWIndex = 0;
                    ToolStripMenuItem_MAC.Visible = true;
                }
            }

            //EDID 读写界面
            if (_userLoginInfo.UserLoginType == UserLoginType.AdvanceUser)
            {
                // With a network proxy the EDID sequence is not tracked at all; because this is
                // the last block, returning early skips nothing else.
                if (_proxy is LCTServerNetProxy)
                {
                    return;
                }
                if (e.KeyChar == _edidPW[_curEdidPWIndex])
                {
                    ++_curEdidPWIndex;
                }
                else
                {
                    _curEdidPWIndex = 0;
                }

                if (_curEdidPWIndex == _edidPW.Length)
                {
                    _curEdidPWIndex = 0;
                    // Any earlier EDID form still alive is disposed, so each completion opens a
                    // new modal instance.
                    if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
                    {
                        _frmWriteEDID.Dispose();
                    }

                    _frmWriteEDID = new Form_WriteEDID();
                    _frmWriteEDID.LCTServerProxy = _proxy;
                    _frmWriteEDID.StartPosition = FormStartPosition.CenterParent;

                    // A static default path, set before the form loads its serial port list and is
                    // shown.
                    Form_WriteEDID.DefaultEDIDFilePath = ConstFilePath.EDID_FILE_PATH;

                    _frmWriteEDID.UpdateLanguage(_frmWriteEDIDLangFile, _protocalLangFile);
                    _frmWriteEDID.UpdateFont(_softwareFont);
                    _frmWriteEDID.IsDemoMode = _isDemoMode;
                    _frmWriteEDID.UpdateSerialPortComBox();
                    _frmWriteEDID.ShowDialog(this);
                }
            }
        }

        #endregion

        #region 菜单栏"帮助"按钮单击事件

        private void ToolStripMenuItem_graphicControl_Click(object sender, EventArgs e)
        {
            // The menu entry reuses the toolbar handler, including its controller-card check.
            toolStripButton_screenCotrol_Click(null, null);
        }

        private void ToolStripMenuItem_aboutFrom_Click(object sender, EventArgs e)
        {
            // With a network proxy the software version is read first; if that fails, the About
            // box is not shown.
            if (_proxy is LCTServerNetProxy)
            {
                if (!ReadSofotWareVersionInfo())
                {
                    return;
                }
            }
            AboutDialog aboutBox = new AboutDialog();
            try
            {
                // 标题
                string strFormText = string.Empty;
                if (!CustomTransform.GetLanguageString("AboutText", _hsLangTable, out strFormText))
                {
                    strFormText = "About";
                }

                //显示文字
                string strOkButtonText = string.Empty;
                if (!CustomTransform.GetLanguageString("OKText", _hsLangTable, out strOkButtonText))
                {
                    strOkButtonText = "OK";
                }

                // The title is the localised "About" word, a space, then the window name, e.g.
                // "About" + " " + _windowsName.
                aboutBox.FormTextTitle = strFormText + " " + _windowsName;
                aboutBox.OkButtonText = strOkButtonText;

                aboutBox.AboutPicturePath = ABOUT_PICTUREPATH;

                aboutBox.ProductName = _windowsName;
                aboutBox.Reserved2Info = "";
                aboutBox.Reserved1Info = "";
                aboutBox.CompanyURLAddress = _companyURLAddress;
                aboutBox.CopyRight = _productCopyRight;
                aboutBox.CompanyName = _productCompany;
                aboutBox.StartPosition = FormStartPosition.CenterParent;
                aboutBox.ShowDialog(this);
            }
            finally
            {
                // The dialog is disposed in the finally block, so it is released even if setting a
                // property throws.
                if (aboutBox != null) aboutBox.Dispose();
            }
        }


        /// <summary>
        /// 网络通讯管理工具
        /// </summary>
        private void ToolStripMenuItem_netCommunication_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region 工具栏"悬浮模块个性化"按钮单击事件

        /// <summary>
        /// 点检
        /// </summary>
        private void toolStripButton_pointDetect_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmPointDetect == null || _frmPointDetect.IsDisposed)
                {
                    // Chip data and detection config are static on the detection form and are set
                    // before the instance is created.
                    SyveTra.GigabitSystem.UI.FrmPointDetect.ChipInherentDict = _chipInherentPropertyDict;
                    // An empty dictionary is created if needed, so the form never receives a null
                    // config map and later detections can add entries to the program config.
                    if (_programConfig.PointDetectConfigDict == null)
                    {
                        _programConfig.PointDetectConfigDict = new Nova.Xml.Serialization.SerializableDictionary<string, PointDetectConfig>();
                    }
                    SyveTra.GigabitSystem.UI.FrmPointDetect.PointDetectConfigDict = _programConfig.PointDetectConfigDict;
                    _frmPointDetect = new SyveTra.GigabitSystem.UI.FrmPointDetect();
                    // Begin and completed events are subscribed only at creation, so reusing the
                    // form does not add duplicate handlers.
                    _frmPointDetect.CompletedDetectEvent += new EventHandler(_frmPointDetect_CompletedDetectEvent);
                    _frmPointDetect.BeginDetectEvent += new EventHandler(_frmPointDetect_BeginDetectEvent);
                    _frmPointDetect.ServerProxy = _proxy;
                    _frmPointDetect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                _frmPointDetect.IsDemoMode = _isDemoMode;
                _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);
                _frmPointDetect.UpdateFont(_softwareFont);
                // The config file is loaded again on every click, after language and font are
                // applied.
                _frmPointDetect.LoadConfigFile();

                if (HideOtherModules(CurDisplayModule.PointDetect))
                {
                    SetChildFrmShowCenter(this, _frmPointDetect);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 功能卡管理
        /// </summary>
        private void toolStripButton_functionCard_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmFuncCard == null || _frmFuncCard.IsDisposed)
                {
                    _frmFuncCard = new Nova.FuncCard.UI.Frm_FuncCardManagement(_proxy);
                    _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
                    _frmFuncCard.UpdateFont(_softwareFont);
                }

                if (HideOtherModules(CurDisplayModule.FuncCard))
                {
                    SetChildFrmShowCenter(this, _frmFuncCard);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 系统监控工具栏点击事件
        /// </summary>
        private void toolStripButton_sysMonitor_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // Monitoring starts only when the module switch succeeds; the flags passed to
                // StartMonitor are fixed for this button.
                if (HideOtherModules(CurDisplayModule.Monitor))
                {
                    StartMonitor(true, false);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 全局设置窗体
        /// </summary>
        private void toolStripButton_globalControl_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmGlobalSetting == null || _frmGlobalSetting.IsDisposed)
                {
                    // Language is applied only at creation, while demo mode is refreshed on every
                    // click.
                    _frmGlobalSetting = new Frm_GlobalSetting(_ledDisplayInfoList, _proxy, _selectedPortName);
                    _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
                    
                }
                _frmGlobalSetting.IsDemoMode = _isDemoMode;
                if (HideOtherModules(CurDisplayModule.GlobalSetting))
                {
                    SetChildFrmShowCenter(this, _frmGlobalSetting);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        #endregion

        #region 菜单栏"界面显示语言"按钮单击事件

        private void ToolStripMenuItem_china_zhcn_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItem_english_en_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// 服务器硬件信息查询
        /// </summary>
        private void ToolStripMenuItem_hwInfo_Click(object sender, EventArgs e)
        {
            // The form is assigned to _frmHwInfo but disposed when the using block ends, after the
            // modal dialog closes. Each click therefore builds a new one.
            using (_frmHwInfo = new SyveTra.GigabitSystem.UI.Frm_HWInfo(_proxy, _selectedPortName, _userLoginInfo, ProductTypeID))
            {
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
                _frmHwInfo.UpdateFont(_softwareFont);
                _frmHwInfo.StartPosition = FormStartPosition.CenterParent;
                _frmHwInfo.ShowInTaskbar = false;

                _frmHwInfo.IsDemoMode = _isDemoMode;
                _frmHwInfo.ShowDialog();
            }
        }

        /// <summary>
        /// 拼接管理
        /// </summary>
        private void ToolStripMenuItem_combineManager_Click(object sender, EventArgs e)
        {
            //1:已经处理 0:初始状态(未处理)
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmCombineManager == null || _frmCombineManager.IsDisposed)
                {
                    List<SupperDisplayInfo> lstSupperDisplayInfo;
                    // Saved combined-display definitions are read from the config file only when
                    // the form is created. Later clicks keep the list the form was built with.
                    SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out lstSupperDisplayInfo);
                    _frmCombineManager = new SyveTra.GigabitSystem.UI.Frm_ConfigCombineDisplay(_proxy, AllCommPortLedDisplayDic, lstSupperDisplayInfo);
                }

                // Language and font are refreshed on every click, not only at creation.
                _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
                _frmCombineManager.UpdateFont(_softwareFont);

                if (HideOtherModules(CurDisplayModule.CombineManager))
                {
                    SetChildFrmShowCenter(this, _frmCombineManager);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 高级用户登录
        /// </summary>
        private void ToolStripMenuItem_AdvanceLogin_Click(object sender, EventArgs e)
        {
            // The dialog is built with ADVANCED_USER_PW; DialogResult.OK is taken as a successful
            // login.
            using (Frm_UserLogin frmLogin = new Frm_UserLogin(ADVANCED_USER_PW))
            {
                frmLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                // Only this login dialog is passed to _fontAdjust.
                _fontAdjust.Attach(frmLogin);
                if (frmLogin.ShowDialog(this) == DialogResult.OK)
                {
                    //变更登录用户类型
                    _userLoginInfo.UserLoginType = UserLoginType.AdvanceUser;
                    // ChangeToolStripStatus updates the toolbar for the new level, and an open
                    // brightness window gets the level too, because it only takes it from the main
                    // form when it is shown.
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                    //亮度窗口
                    if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment.CurUserLogonType = UserLoginType.AdvanceUser;
                    }
                }
            }
        }

        /// <summary>
        /// 超级用户登录
        /// </summary>
        private void ToolStripMenuItem_debugerLogin_Click(object sender, EventArgs e)
        {
            // Same flow as the advanced login, but the dialog is checked against DEBUGER_USER_PW
            // and unlocks the InstallTypeUser level.
            using (Frm_UserLogin frmLogin = new Frm_UserLogin(DEBUGER_USER_PW))
            {
                frmLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                if (frmLogin.ShowDialog(this) == DialogResult.OK)
                {
                    //变更登录用户类型
                    _userLoginInfo.UserLoginType = UserLoginType.InstallTypeUser;
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                    // The new level is pushed into both the brightness and screen-config windows,
                    // if they are still alive.
                    if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment.CurUserLogonType = _userLoginInfo.UserLoginType;
                    }
                    if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                    {
                        _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                    }
                }
            }
        }

        #endregion
    }
}
