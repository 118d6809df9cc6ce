/*
 * Loads and refreshes the main form's state: it runs start-up, applies language strings, handles
 * the callbacks that read hardware state back from each communication port, and shuts the program
 * down. Screen read-back walks `_sysCOMReadList` one port at a time using `_curReadComIndex`. The
 * screen-info callback stores that port's displays and, when the proxy is a network proxy, asks
 * for the same port's redundancy info. The redundancy callback then moves the index to the next
 * port, or builds the final physical-display state after the last one. Sender properties are read
 * in a similar chain: each port's inherent read triggers its HDMI read, which then starts the next
 * port listed in `_sysCOMNameList`.
 */
using Nova.Control.Assist;
using Nova.Drawing;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Net;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Nova.Diagnostics;
using SyveTra.GigabitSystem.HardwareCaculator;
using IPAddressControlLib;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 读取屏体信息的回调函数
        /// <summary>
        /// Completion handler for one port's screen-info read, the port at `_curReadComIndex`. On
        /// success it stores that port's display list and rebuilds the physical displays from every
        /// port collected so far. It then publishes the per-port dictionaries and reloads the
        /// monitor and point-detection settings. With a network proxy it then starts the same
        /// port's redundancy read, and that callback continues the walk to the next port.
        /// </summary>
        private void OnReadScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            // The read may complete on a worker thread; in that case the else branch re-runs this
            // method on the UI thread through Invoke with the same sender and args.
            if (this.InvokeRequired == false)
            {
                OutPutDebugInfo("读取屏体信息完成");
                // A failed result and a payload of the wrong type are handled the same way: only a
                // red status hint is shown, and the redundancy read and control re-enabling below
                // still run.
                if (args.Result != CommonInfoCompeleteResult.Success || !(args.SoftwareSpaceObj is ScreenDviInfoObj))
                {
                    string strHint = string.Empty;
                    // GetLanguageString returns false when the key is missing from the loaded
                    // table, so every hint in this file falls back to a built-in Chinese text.
                    if (!CustomTransform.GetLanguageString("ReadScreenInfoFault", _hsLangTable, out strHint))
                    {
                        strHint = "读取屏体信息失败！";
                    }
                    ChangeProcessStatus(strHint, Color.Red);
                }
                else
                {
                    // The device serial number is recorded as last-read only on a successful
                    // screen read.
                    _lastDeviceSN = _curDeviceSN;
                    List<ILEDDisplayInfo> commportLEDDisplayList = ((ScreenDviInfoObj)args.SoftwareSpaceObj).DisplayInfoList;

                    //这几句必须先加到总列表里
                    if (!_tempCommPortLedDisplayDict.ContainsKey(_sysCOMReadList[_curReadComIndex].PortName))
                    {
                        // A port that is read again takes the indexer branch and replaces its
                        // earlier list, so a repeated read never adds a duplicate key.
                        _tempCommPortLedDisplayDict.Add(_sysCOMReadList[_curReadComIndex].PortName, commportLEDDisplayList);
                    }
                    else
                    {
                        _tempCommPortLedDisplayDict[_sysCOMReadList[_curReadComIndex].PortName] = commportLEDDisplayList;
                    }

                    //获取本地所有物理屏信息
                    List<SupperDisplayInfo> supperDispList = new List<SupperDisplayInfo>();
                    // The physical displays are rebuilt from all ports gathered so far, not only
                    // the current one. After the second port is read, the result covers both
                    // ports. The list passed in is a fresh empty one.
                    PhyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_tempCommPortLedDisplayDict, supperDispList);

                    //获取当前物理屏listView中选中的上层端口信息
                    if (_tempCommPortLedDisplayDict.Count > 0)
                    {
                        // The selected port becomes the first key in the dictionary's enumeration
                        // order, which need not be the port just read. The Count check avoids
                        // indexing an empty array.
                        string[] portNames = new string[_tempCommPortLedDisplayDict.Keys.Count];
                        _tempCommPortLedDisplayDict.Keys.CopyTo(portNames, 0);
                        SelectedPortName = portNames[0];
                        LEDDisplayInfoList = _tempCommPortLedDisplayDict[portNames[0]];
                    }

                    // Hands the accumulated per-port display and redundancy dictionaries to the
                    // form's properties, so the rest of the form sees every port read so far.
                    AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                    SenderReduInfoDic = _tempRedundancyDict;

                    // Captures whether the monitor window is currently shown, so a restarted
                    // monitor keeps the same visibility. A null or disposed monitor form counts as
                    // hidden.
                    bool isShowMonitor = false;
                    if (null != _frmMonitor && !_frmMonitor.IsDisposed)
                    {
                        isShowMonitor = _frmMonitor.Visible;
                    }
                    else
                    {
                        isShowMonitor = false;
                    }
                    
                    //20130915-把状态信息移到此处读取-V2_Start
                    if (!ReadMonitorConfigFile() )
                    {
                        // The monitor is restarted here only when reading the monitor config file
                        // returns false.
                        StartMonitor(isShowMonitor, true);
                    }
                    
                    // The result of reading the point-detection config does not change what
                    // happens next.
                    if (!ReadPointDetectConfigFile())
                    {

                    }
                    //20130915-把状态信息移到此处读取-V2_End

                    string strHint = string.Empty;
                    if (!CustomTransform.GetLanguageString("ReadScreenInfoSuccess", _hsLangTable, out strHint))
                    {
                        strHint = "回读硬件参数成功！";
                    }
                    // On success two status messages are posted in sequence: read-back success,
                    // then connected to the controller.
                    ChangeProcessStatus(strHint, Color.Black);

                    //提示控制器已连接
                    if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out strHint))
                    {
                        strHint = "已连接控制卡";
                    }
                    ChangeProcessStatus(strHint, Color.Black);
                }

                //20130313-网络读屏完成后，核对
                if (_proxy is LCTServerMessageProxy)
                {
                    // This runs after success and after failure alike, so a failed screen read
                    // still moves on to the redundancy read. With any other proxy type the port
                    // walk stops here.
                    string portName = _sysCOMReadList[_curReadComIndex].PortName;
                    NSCardType hwCardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                    ReadOneCommPortRedundancyInfo(portName, hwCardType);
                }

                // Controls are re-enabled after every screen-read completion, including failures.
                // This undoes the EnabledControl(false) made during form load.
                EnabledControl(true);
            }
            else
            {
                //20130719
                try
                {
                    ReadSoftwareInfoCompeleteDele rscd = new ReadSoftwareInfoCompeleteDele(OnReadScreenInfoCompelete);
                    // Invoke can throw if the form's window handle is gone, for example while the
                    // program is closing. The exception is only logged.
                    this.Invoke(rscd, sender, args);
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("OnReadScreenInfoCompelete Exception:" + ex.ToString());
                }
            }
        }
        #endregion
        #region 读取冗余信息的回调函数
        /// <summary>
        /// Completion handler for one port's redundancy read. It stores the result if valid, then
        /// either starts the next port's screen read or, after the last port, builds the final
        /// display state and restarts the monitor. A failed or mistyped result is tolerated, so
        /// ports without redundancy still complete the walk.
        /// </summary>
        private void OnReadReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (this.InvokeRequired == false)
            {
                if (args.Result != CommonInfoCompeleteResult.Success || !(args.SoftwareSpaceObj is RedundancyInfoObject))
                {
                    //下面读取屏体信息，保证无冗余是也能正常使用
                }
                else
                {
                    SenderReduInfoList = ((RedundancyInfoObject)args.SoftwareSpaceObj).SenderReduInfoList;
                    // Unlike the display dictionary, this uses Add, so each port is expected to
                    // reach this line once per pass.
                    _tempRedundancyDict.Add(_sysCOMReadList[_curReadComIndex].PortName, SenderReduInfoList);

                }

                // Example with 3 ports: at index 0 the test is 2 > 0, so index becomes 1. At index
                // 1 it is 2 > 1, so index becomes 2. At index 2 it is 2 > 2, which is false, so
                // the else branch finalizes.
                if ((_sysCOMReadList.Count - 1) > _curReadComIndex)   //20140920 Count-1才对
                {
                    _curReadComIndex++;
                    string portName = _sysCOMReadList[_curReadComIndex].PortName;
                    NSCardType hwCardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                    // The next port's screen callback will again request that port's redundancy,
                    // which returns here. This forms the loop over all ports.
                    ReadOneCommPortScreenInfo(portName, hwCardType);
                }
                else
                {
                    //获取本地所有物理屏信息
                    List<SupperDisplayInfo> supperDispList = new List<SupperDisplayInfo>();
                    // The same rebuild as in the screen callback, repeated after the last port so
                    // the published state is complete even when the last screen read failed.
                    PhyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_tempCommPortLedDisplayDict, supperDispList);

                    //获取当前物理屏listView中选中的上层端口信息
                    if (_tempCommPortLedDisplayDict.Count > 0)
                    {
                        string[] portNames = new string[_tempCommPortLedDisplayDict.Keys.Count];
                        _tempCommPortLedDisplayDict.Keys.CopyTo(portNames, 0);
                        SelectedPortName = portNames[0];
                        LEDDisplayInfoList = _tempCommPortLedDisplayDict[portNames[0]];
                    }

                    AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                    SenderReduInfoDic = _tempRedundancyDict;

                    bool isShowMonitor = false;
                    if (null != _frmMonitor && !_frmMonitor.IsDisposed)
                    {
                        isShowMonitor = _frmMonitor.Visible;
                    }
                    else
                    {
                        isShowMonitor = false;
                    }
                    // Here the monitor is always restarted, whereas the screen callback restarts
                    // it only when reading the monitor config fails.
                    StartMonitor(isShowMonitor, true);
                }
            }
            else
            {
                //20130719
                try
                {
                    ReadSoftwareInfoCompeleteDele rscd = new ReadSoftwareInfoCompeleteDele(OnReadReduInfoComplete);
                    this.Invoke(rscd, sender, args);
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("OnReadReduInfoComplete Exception:" + ex.ToString());
                }
            }
        }
        #endregion
        #region 读取发送箱属性回调函数
        /// <summary>
        /// Completion handler for a sender's inherent-property read. The user token must be the
        /// port name string. On success the company and model IDs are stored in that port's
        /// existing `_sysCOMSenderDict` entry. The HDMI read for the same port follows whatever the
        /// result, so a failure here does not stop the chain.
        /// </summary>
        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken)
        {
            string comName = (string)userToken;
            if (info.ReadRes == ReadConfigRes.Success)
            {
                _sysCOMSenderDict[comName].CompanyID = info.CompanyID;
                _sysCOMSenderDict[comName].ModalID = info.ModelID;
            }
            ReadOneCommPortHDMIInfo(comName);
        }
        #endregion

        #region 读取发送箱HDMI配置回调函数
        /// <summary>
        /// Completion handler for a sender's HDMI-settings read. On success it copies the audio,
        /// DVI-select and HD-enable values into that port's sender property. It then advances
        /// `_curReadSenderIndex` and starts the next port's inherent read. Example with 2 names:
        /// index 0 becomes 1, and 1 &lt; 2 reads the second port. Then 2 &lt; 2 fails and the chain
        /// ends. Unlike the screen callbacks, neither sender callback marshals to the UI thread.
        /// </summary>
        private void OnCompleteReadHDMISetting(HDMIConfigCallBackInfo info, object userToken)
        {
            if (info.ReadRes == ReadConfigRes.Success)
            {
                string comName = (string)userToken;

                SenderProperty sp = _sysCOMSenderDict[comName];
                sp.AudioControl = info.AudioControl;
                sp.DviSelect = info.DviSelected;
                sp.HDEnable = info.HDEnableType;
            }

            _curReadSenderIndex++;
            if (_curReadSenderIndex < _sysCOMNameList.Count)
            {
                ReadOneCommPortSenderInherent(_sysCOMNameList[_curReadSenderIndex]);
            }
        }
        #endregion
        #region 更新语言字符串
        /// <summary>
        /// Re-applies one language to the whole form. It uses `langFileName` for control texts,
        /// form strings and error notices, and `proxyLangName` for protocol enum strings. The
        /// monitor panel's language instead comes from `_monitorStatusLangFile`. It also refreshes
        /// labels, the status line, the system display and the help menu, and always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            string strRes = string.Empty;
            
            // Control texts are updated first; the tables read next are what every
            // GetLanguageString lookup in this file uses.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, STR_FORMMAIN + "_String", ref _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", ref _hsProtocalTable);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_ErrorNotice", ref _errorHashTable);

            #region 更新监控窗口的信息
            Hashtable errorInfo = null;
            // `errorInfo` starts as null and is filled through the ref argument before it is
            // handed to the monitor panel.
            MultiLanguageUtils.ReadLanguageResource(_monitorStatusLangFile, "Frm_MonitorStatusDisplayInfo", ref errorInfo);
            _uc_MonitorInfo.UpdateLanguge(errorInfo);
            #endregion
            #region 显示有多少硬件设备
            int equipCount = 0;
            // The equipment table is read only while holding the proxy's lock object. If the
            // selected port has no entry, the count stays 0.
            lock (_proxy.EquimentObject)
            {
                if (_proxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    equipCount = _proxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                }
            }
            label_AsynTypeCountInfo.Text = EquipmentCountToString(equipCount);
            #endregion
            // Message boxes opened from now on use the new language file.
            CustomMessageBox.LangFileName = langFileName;

            if (!CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out strRes))
            {
                strRes = "未知";
            }
            // "Unknown" replaces a count label only when that count is zero; non-zero counts keep
            // their current text.
            if (_controlSystemCount == 0)
            {
                label_ControlSystemCount.Text = strRes;
            }

            if (_otherDeviceCount == 0)
            {
                label_OtherDeviceCount.Text = strRes;
            }

            // The status line reflects the connection state: listen-success text when not
            // connected to the server, connected text otherwise.
            if (!_isConnectServer)
            {
                if (!CustomTransform.GetLanguageString("NetListenSuccess", _hsLangTable, out strRes))
                {
                    strRes = "网络初始化成功!";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out strRes))
                {
                    strRes = "连接到底层服务,服务版本:";
                }
            }
            ChangeProcessStatus(strRes, Color.Black);

            ChangeSystemDisplay();

            AddHelpDoctumentItem();

            return true;

        }

        #endregion
        #region 在窗口载入时
        /// <summary>
        /// Start-up sequence run once when the form loads. The order is: exception hooks, firewall,
        /// a splash form, the program config, language tables, product and system config, local
        /// network parameters, chip table folders, OE descriptions, UI state, scan-board file,
        /// monitor panel, the communication message form, resolutions, and the language menu. The
        /// splash closes last.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The exception handlers are hooked before anything else, so failures in the rest of
            // start-up reach them.
            Nova.Diagnostics.ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            ExceptionHandle.UIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcess);
            ExceptionHandle.NonUIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcessNonUI);

            SetNetFirewall();

            #region 界面资源初始化
            string strInitHint = string.Empty;


            FrmInitial frmInitial = new FrmInitial();
            string randPicPath = Application.StartupPath + "\\Resource\\main.jpg";
            Image bgImage = null;
            if (File.Exists(randPicPath))
            {
                // Image.FromFile keeps the file open until the image is disposed, which happens
                // only at the end of this method.
                bgImage = Image.FromFile(randPicPath);
                frmInitial.BackgroundImage = bgImage;
            }


            frmInitial.TopMost = true;
            frmInitial.ShowInTaskbar = false;
            frmInitial.StartPosition = FormStartPosition.CenterScreen;
            frmInitial.Show();//进度窗体

            #region  加载程序配置文件
            ProgramConfig curDefResConfig = new ProgramConfig();
            // `curDefResConfig` serves only as a reference. If the saved config has a different
            // number of DVI resolution entries than the defaults (for example 3 against 5), its
            // resolutions are reset to the defaults.
            curDefResConfig.SetDefaultResolution();
            if (!File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
            {
                _programConfig = new ProgramConfig();
                _programConfig.SetDefaultResolution();
            }
            else
            {
                if (ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, out _programConfig))
                {
                    if (_programConfig.DviResolutionInfoList.Count != curDefResConfig.DviResolutionInfoList.Count)
                    {
                        _programConfig.SetDefaultResolution();
                    }
                }
                else
                {
                    // A config file that is missing or fails to load both end with a fresh default
                    // config.
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
            }
            #endregion

            #region 加载语言资源文件
            string strSysLang = STR_LANG_ZHCN;
            // An empty saved language tag falls back to `STR_LANG_ZHCN`.
            if (_programConfig.LastLangExtern != "")
            {
                strSysLang = _programConfig.LastLangExtern;
            }

            string langPath = APPLICATION_LANG_PATH + strSysLang + Path.DirectorySeparatorChar;
            // For a tag T the file is the language path, then T, a separator, then `STR_FORMMAIN`
            // + ".T.resources".
            _frmMainLangFile = langPath + STR_FORMMAIN + "." + strSysLang + ".resources";

            // Loaded this early so the splash hint below can already be localized.
            MultiLanguageUtils.ReadLanguageResource(_frmMainLangFile, STR_FORMMAIN + "_String", ref _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(_frmMainLangFile, "Form_ErrorNotice", ref _errorHashTable);
            
            //20141231 分析productType与亮度的对应关系
            SaveLanguageTagForBright(strSysLang);
            #endregion

            LoadProductInfo();//更换控制器时候，用到其中的ProductTypeID
            ToolStripMenuItem_CheckUpdate.Visible = _isUpdateSoftware;

            bool isLoadConfigFile = SysConfig.LoadInfo();
            if (!isLoadConfigFile)
            {
                SysConfig.LoadDefault();//加载默认的
            }

            // `SelectLocalIPPara` is seeded with the current fields so GetNetListenInfo can start
            // from them. It receives the parameters by ref, and the chosen values are copied back
            // into the fields.
            SelectLocalIPPara.ServerIP = _localIP;
            SelectLocalIPPara.ServerTCPCmdPort = _localPort;
            SelectLocalIPPara.ServerTCPFilePort = _localFilePort;
            //初始化本机IP端口
            List<ServerParameter> serverParaList = IPHelper.GetIPParameterList();
            GetNetListenInfo(serverParaList, ref SelectLocalIPPara);
            
            _localIP = SelectLocalIPPara.ServerIP;
            _localPort = SelectLocalIPPara.ServerTCPCmdPort;
            _localFilePort = SelectLocalIPPara.ServerTCPFilePort;

            LocalIP = SelectLocalIPPara.ServerIP;

            ChipInherentProperty internalInfo = new ChipInherentProperty();
            _chipInherentPropertyDict = internalInfo.ChipInherentPropertyDict;
            foreach (ChipType chipType in _chipInherentPropertyDict.Keys)
            {
                // The folder comes only from a constant, so it is the same on every pass. Only the
                // first pass can create it; later passes find it already exists.
                string tableFolder = Path.GetDirectoryName(ConstValue.CHIP_RAMTABLE_FILENAME);
                if (!Directory.Exists(tableFolder))
                {
                    Directory.CreateDirectory(tableFolder);
                }
            }         
            //从配置文加载oe描述文件
            List<OEDiscriptionItem> itemList;
            if (!OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(ConstValue.NEW_OE_DISCRIPTION_FILENAME, out itemList))
            {
                // A missing or unreadable OE description file leaves an empty list rather than
                // null.
                itemList = new List<OEDiscriptionItem>();
            }
            OEDiscriptionItemList = itemList;
            // Lets the splash form repaint during the long synchronous start-up.
            Application.DoEvents();

            // Infinite due time and period mean the re-register timer does not fire until its
            // schedule is changed.
            _reRegisterTimer = new System.Threading.Timer(new TimerCallback(TimerRegisterToServerCallBack), null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            // 禁用
            EnabledControl(false);
            ChangeSystemType(SystemType.Asynchronous);
            AddNoDeviceItem();
            ChangeSoftwareMode(true);
            ChangeSystemDisplay();			

            if (!CustomTransform.GetLanguageString("LoadingParameters", _hsLangTable, out strInitHint))
            {
                strInitHint = "正在初始化...";
            }
            frmInitial.SetStatus(strInitHint);
            Application.DoEvents();
            #endregion
            //加载扫描板文件
            if (!LoadScanProFile(SyveTra.GigabitSystem.Common.ConstValue.SCANNER_PAGE_CONFIG_FILE))
            {
                // If the scan-board file cannot be loaded, `_scanBoardProp` is filled by
                // InitScanBDProp instead.
                InitScanBDProp(_scanBoardProp);
            }
            //性能监控
            if (_uc_MonitorInfo == null)
            {
                _uc_MonitorInfo = new UC_ErrInfo();
                _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += OnOneErrInfoFrm_ClickErrInfoEvent;
                _uc_MonitorInfo.Parent = this.groupBox_MonitorInfo;
                _uc_MonitorInfo.Dock = DockStyle.Fill;
                panel_noScreenInfo.BringToFront();
            }
            //通讯监控	
            if (_commuMessageForm == null)
            {
                _commuMessageForm = new Form_CommunicationMessage(_proxy);
            }

            _graphicsDVIPortInfo.DviPortCols = 1;
            _graphicsDVIPortInfo.DviPortRows = 1;
            // The default graphics area is one DVI port covering the primary screen.
            // Convert.ToUInt16 throws for a width or height above 65535.
            Size primaryScreenSize = Screen.PrimaryScreen.Bounds.Size;
            _graphicsDVIPortInfo.GraphicsWidth = Convert.ToUInt16(primaryScreenSize.Width);
            _graphicsDVIPortInfo.GraphicsHeight = Convert.ToUInt16(primaryScreenSize.Height);

            //检查支持的分辨率，
            string curAsyResolutionFilePath = ConstFilePath.RESOLUTION_PATH;
            // A missing resolution file is replaced by the defaults written to disk. A file that
            // fails to deserialize is replaced only in memory, and the file is left as it is.
            if (!File.Exists(curAsyResolutionFilePath))
            {
                CurAsyResolutionInfo = GetDefaultResolution();
                AsySysFormattor.SerializeSysResolutionByProductType(curAsyResolutionFilePath, CurAsyResolutionInfo);

            }
            else
            {
                AllSystemResolutionInfo curAsyResolutionInfo = null;
                if (AsySysFormattor.DeserializeSysResolutionByProductType(curAsyResolutionFilePath, out curAsyResolutionInfo))
                {

                }
                else
                {
                    curAsyResolutionInfo = GetDefaultResolution();
                }

                CurAsyResolutionInfo = curAsyResolutionInfo;
            }


            AddLaguaageItem();
            string langTag = STR_LANG_ZHCN;
            int defLangIndex = -1;
            bool isFindLastLang = false;
            // Checks the menu item whose Tag matches the saved language, ignoring case, and
            // unchecks the rest, while noting where the default language item is. Every item's Tag
            // must be a string for the casts to work.
            for (int i = 0; i < this.ToolStripMenuItem_language.DropDownItems.Count; i++)
            {
                ToolStripMenuItem curLang = (ToolStripMenuItem)this.ToolStripMenuItem_language.DropDownItems[i];
                //load save lang 
                if (((string)curLang.Tag).ToLower() == _programConfig.LastLangExtern.ToLower())
                {
                    curLang.Checked = true;
                    langTag = (string)curLang.Tag;
                    isFindLastLang = true;
                }
                else
                {
                    curLang.Checked = false;
                }

                if (((string)curLang.Tag).ToLower() == STR_LANG_ZHCN.ToLower())
                {
                    defLangIndex = i;
                }
            }

            // If no item matched the saved language, the default-language item is checked instead.
            // If that is absent too, `langTag` stays `STR_LANG_ZHCN`.
            if (!isFindLastLang && defLangIndex != -1)
            {
                ToolStripMenuItem curLang = (ToolStripMenuItem)this.ToolStripMenuItem_language.DropDownItems[defLangIndex];
                curLang.Checked = true;
                langTag = (string)curLang.Tag;
            }

            UpdateLanguage(langTag);			

            ChangeSystemDisplay();

            // The splash form closes, and its background image is released, only after all
            // start-up work is done.
            frmInitial.Close();
            if (bgImage != null)
            {
                bgImage.Dispose();
            }
        }

        /// <summary>
        /// Builds the fallback resolution set: one entry under product key 0 holding three
        /// resolutions keyed 1, 2 and 6.
        /// </summary>
        private AllSystemResolutionInfo GetDefaultResolution()
        {
            SystemResolutionInfo curDef = new SystemResolutionInfo();
            curDef.ResolutionInfo.Add(1, "512x1024");
            curDef.ResolutionInfo.Add(2, "960x600");
            curDef.ResolutionInfo.Add(6, "2048x256");
            AllSystemResolutionInfo curDefRslInfo = new AllSystemResolutionInfo();
            curDefRslInfo.AllResolutionInfo.Add(0, curDef);
            return curDefRslInfo;
        }
        #endregion

        /// <summary>
        /// Appends one line to Debug.txt in the start-up folder. The line is the local long-time
        /// text followed directly by `info` with no separator. Any exception is swallowed, so
        /// logging never interrupts the caller.
        /// </summary>
        private void SaveDebugInfo(string info)
        {
            try
            {
                string curDebugInfoPath = Application.StartupPath + Path.DirectorySeparatorChar + "Debug.txt";
                string saveInfo = System.DateTime.Now.ToLongTimeString() + info;
                
                if (!Directory.Exists(Path.GetDirectoryName(curDebugInfoPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(curDebugInfoPath));
                }

                StreamWriter sw = new StreamWriter(curDebugInfoPath, true);
                sw.Flush();
                sw.WriteLine(saveInfo);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void toolStripButton_LED_Click(object sender, EventArgs e)
        {
            // System controllers other than TV cards go through the system-config dialog and then
            // the screen-config window. TV cards open the TV screen dialog instead.
            if (CustomTransform.IsSystemController(_hwCardType) && _hwCardType != NSCardType.TVCard)
            {
                //确保ledScreenConfig按钮连续单击两次，ledScreenConfig对话框还是出现
                //防止连续打开显示配置界面	-ADD 2015-04-07


                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    // Reached only when the Interlocked swap above found 0 and set it to 1, so a
                    // second click while this runs is ignored. Every exit path must reset the flag
                    // to 0, or the button stops responding. Here, if the other modules cannot be
                    // hidden, the method unlocks and gives up.
                    if (!HideOtherModules(CurDisplayModule.ScreenConfig))
                    {
                        //单击一次，不管三七二十一，先设置解锁，这样只要用户连击，第二次就不会调用此方法
                        Interlocked.Exchange(ref _stripBtLockState, 0);
                        return;
                    }

                    // The dialog receives the current sender, scan-board, display, redundancy and
                    // chip state, and is shown modally. The finally block disposes it after its
                    // values are read.
                    FrmSysConfigMode frmsMode = new FrmSysConfigMode();
                    try
                    {

                        frmsMode.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                        _fontAdjust.Attach(frmsMode);
                        frmsMode.ServerProxy = _proxy;
                        frmsMode.IsExistScanBoard = _bExistScanBoard;
                        frmsMode.SenderProp = _senderProp;
                        frmsMode.SenderPropDict = _sysCOMSenderDict;
                        frmsMode.ScanBoardProp = _scanBoardProp;
                        frmsMode.LEDDisplayInfo = _ledDisplayInfoList;
                        frmsMode.SenderReduInfoList = _senderReduInfoList;
                        frmsMode.ChipBuildInAttributeDict = _chipInherentPropertyDict;

                        frmsMode.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                        frmsMode.GraphicsDVIInfo = _graphicsDVIPortInfo;
                        frmsMode.CurProductType = ProductTypeID;//20140813 调整接收卡
                        frmsMode.StartPosition = FormStartPosition.CenterParent; //20150923 	
                        DialogResult dr = frmsMode.ShowDialog(this);
                        // Cancel changes nothing. OK copies results back only when sending the
                        // system config succeeded. Any other dialog result falls through to open
                        // the screen-config window.
                        if (dr == DialogResult.Cancel)
                        {
                            //单击一次，不管三七二十一，先设置解锁，这样只要用户连击，第二次就不会调用此方法
                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            return;
                        }

                        if (dr == DialogResult.OK)
                        {
                            if (frmsMode.SendSysCfgRes == FrmSysConfigMode.SendSysConfigRes.Success)
                            {
                                _sendSystemFileSuccess = true;
                                LEDDisplayInfoList = frmsMode.LEDDisplayInfo;
                                if (null != frmsMode.ScanBoardProp)
                                {
                                    ScanBoardProp = frmsMode.ScanBoardProp;
                                }
                                SenderReduInfoList = frmsMode.SenderReduInfoList;

                                // The whole per-port dictionary is replaced only when the dialog
                                // reports it changed. Otherwise the current dictionary is kept.
                                if (frmsMode.IsAllCommInfoChanged)
                                {
                                    AllCommPortLedDisplayDic = frmsMode.AllCommPortLedDisplayDic;
                                }
                            }
                            //单击一次，不管三七二十一，先设置解锁，这样只要用户连击，第二次就不会调用此方法
                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            return;
                        }


                        // Only this fall-through path takes the dialog's sender property and opens
                        // the screen-config window.
                        _senderProp = frmsMode.SenderProp;


                        if (_commuMessageForm.Visible)
                        {
                            // Records that the communication message window was visible before
                            // hiding it.
                            _bShowMessageForm = true;
                            _commuMessageForm.Hide();
                        }


                        //如果屏体配置窗口没有打开，就先打开
                        if (_ledScreenConfig == null)
                        {
                            // The screen-config window is created only if none exists yet. Later
                            // code assumes `_ledScreenConfig` is set.
                            CreateScreenConfigDialog(frmsMode.LEDDisplayInfo, frmsMode.SelectedPortName, frmsMode.SenderReduInfoList);
                        }

                        if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                        {
                            _ledScreenConfig.IsSentScreenInfo = _sendSystemFileSuccess;
                            // The success flag is passed on once and then cleared, so a later
                            // opening does not see an earlier send's result.
                            _sendSystemFileSuccess = false;
                        }

                        // A hidden window is loaded with the dialog's choices and shown centered
                        // on this form. A visible one is only restored from minimized and brought
                        // to the front.
                        if (!_ledScreenConfig.Visible)
                        {
                            _ledScreenConfig.IsExistScanBoard = frmsMode.IsExistScanBoard;
                            this._bExistScanBoard = frmsMode.IsExistScanBoard;
                            _ledScreenConfig.SelectedPortName = frmsMode.SelectedPortName;
                            _ledScreenConfig.LEDDisplayInfo = frmsMode.LEDDisplayInfo;
                            _ledScreenConfig.SenderReduInfoList = frmsMode.SenderReduInfoList;
                            _ledScreenConfig.ScanBoardProp = frmsMode.ScanBoardProp;
                            _ledScreenConfig.SenderProp = _senderProp;
                            _ledScreenConfig.ModuleCabinetDB = _moduleCabinetDB;
                            _ledScreenConfig.AsyGraphicsDVIInfo = _graphicsDVIPortInfo;
                            _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                            _ledScreenConfig.IsPsdTXonly = _bPsdTXonly;
                            _ledScreenConfig.CurProductType = ProductTypeID;
                            this.SetChildFrmShowCenter(this, this._ledScreenConfig);
                        }
                        else
                        {
                            if (_ledScreenConfig.WindowState == FormWindowState.Minimized)
                            {
                                _ledScreenConfig.WindowState = FormWindowState.Normal;
                            }
                            _ledScreenConfig.BringToFront();
                        }
                    }
                    finally
                    {
                        if (null != frmsMode)
                            frmsMode.Dispose();
                    }

                    //20150923 添加于插入模块窗口被关闭后，ledScreenConfig按钮几乎不能单击
                    //单击一次，不管三七二十一，先设置解锁，这样只要用户连击，第二次就不会调用此方法
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            else if (_hwCardType == NSCardType.TVCard)
            {
                // The TV screen dialog needs exactly one display that is a ComplexLEDDisplayInfo.
                // Any other list, including null or empty, produces an error message instead.
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count == 1 && _ledDisplayInfoList[0] is ComplexLEDDisplayInfo)
                {
                    Frm_TVScreenConfig f = new Frm_TVScreenConfig(_selectedPortName, _proxy, (ComplexLEDDisplayInfo)_ledDisplayInfoList[0], _chipInherentPropertyDict, 60);
                    f.ShowDialog();
                }
                else
                {
                    string strHint = string.Empty;
                    if (!CustomTransform.GetLanguageString("TVCardScreenInfoError", _hsLangTable, out strHint))
                    {
                        strHint = "电视卡屏体信息不正确！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strHint);
                }
            }
        }

        /// <summary>
        /// Asks whether to store the parameters permanently in hardware. Yes saves them unless in
        /// demo mode, No skips the save, and Cancel aborts the close. Both Yes and No then save the
        /// scan-board file, release resources, stop the monitor, close the display test, and end
        /// the process.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string strRes = string.Empty;
            if (!CustomTransform.GetLanguageString("SaveForever", _hsLangTable, out strRes))
            {
                strRes = "正在退出程序：是否将参数固化到硬件？";
            }
            DialogResult result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, strRes,string.Empty, MessageBoxButtons.YesNoCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
            if (result == DialogResult.Yes)
            {
                if(!_isDemoMode)
                {
                    SaveHWParameters();
                }
                
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Marks the form as closing before teardown begins.
            _frmClose = true;
            SaveScanProFile(SyveTra.GigabitSystem.Common.ConstValue.SCANNER_PAGE_CONFIG_FILE, _scanBoardProp);
            try
            {
                FinallyClearResource();
                // Exceptions from resource cleanup or stopping the monitor are swallowed, so
                // shutdown continues to the exit.
                StopMonitor();
            }
            catch (Exception ex)
            {
            }

            e.Cancel = false;
            if (_displayTest != null)
            {
                _displayTest.Close();
                _displayTest = null;
            }

            // Environment.Exit ends the whole process immediately, including any worker threads
            // still running.
            Environment.Exit(0);

        }

    }
}
