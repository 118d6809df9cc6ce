/*
 * Manages the main form's link to the back-end server through `_proxy`, plus the helper jobs
 * around that link. `InitalizeServerProxy` builds a proxy for the chosen system type, initializes
 * it, hooks its events and starts the serial-port matcher and the combined-display file watcher;
 * `TerminateServerProxy` undoes those steps. `RegisterToServer` registers the proxy, and on
 * failure arms `_reRegisterTimer` so `TimerRegisterToServerCallBack` retries;
 * `OnEquipmentChangeEvent` then rebuilds the device list and starts reading screen data from the
 * first system-controller port. The same form state (`_proxy`, `_curSystemType`, `_plutoSystemIP`,
 * `_bRegisterEnd`) is shared by the Pluto system switch, the listen-address setup, and the cleanup
 * run at exit.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Text;
using System.Xml.XPath;
using Nova.Windows.Forms;
using SyveTra;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.UI;
using Nova.Systems;
using Nova.Systems.Firewall;
using Nova.Net;
// PLUTO工控机
using Nova.Play.Authorization;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region PLUTO system相关函数
        /// <summary>
        /// 重置通讯端口冗余备份信息
        /// </summary>
        /// <param name="commPortName">串口</param>
        /// <param name="senderReduInfoList">发送卡冗余备份信息集合</param>
        private void ResetCommReduInfo(string commPortName, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // The port map is rebuilt as a new dictionary and assigned whole, not edited in place.
            // Any code still holding the old dictionary sees its contents unchanged. The per-port
            // lists are the same objects as before, not copies.
            Dictionary<string, List<SenderRedundancyInfo>> tempDic = new Dictionary<string, List<SenderRedundancyInfo>>();
            foreach (string portName in _senderRedundancyDic.Keys)
            {
                List<SenderRedundancyInfo> senderReduList = _senderRedundancyDic[portName];
                tempDic.Add(portName, senderReduList);
            }
            // Replace or add: with entries COM1 and COM2, passing COM2 swaps only COM2's list,
            // while passing COM3 adds a third entry.
            if (tempDic.ContainsKey(commPortName))
            {
                tempDic[commPortName] = senderReduInfoList;
            }
            else
            {
                tempDic.Add(commPortName, senderReduInfoList);
            }
            // Assigned through the `SenderReduInfoDic` property, so its setter receives the
            // complete new map in one step.
            SenderReduInfoDic = tempDic;
        }

        /// <summary>
        /// 获取当前ip下的IP地址和端口
        /// </summary>
        /// <param name="serverInfoList"></param>
        /// <param name="serverPara"></param>
        private void GetNetListenInfo(List<ServerParameter> serverInfoList, ref ServerParameter serverPara)
        {
            // A null adapter list leaves both `serverPara` and the saved configuration untouched.
            if (null == serverInfoList)
            {
                return;
            }
            bool bSame = false;

            // Prefers the adapter whose IP equals the saved ServerIP, so the same interface is
            // reused across runs; the first match wins.
            for (int i = 0; i < serverInfoList.Count; i++)
            {
                if (serverInfoList[i].ServerIP == SysConfig.sysData.ServerIP)
                {
                    bSame = true;
                    serverPara = serverInfoList[i];
                    break;
                }
            }
            // If the saved IP is gone, the first adapter is used. If the list is empty,
            // `serverPara` keeps the caller's value, but ports are still applied and saved below.
            if (!bSame)
            {
                if (0 < serverInfoList.Count)
                {
                    serverPara = serverInfoList[0];
                }
            }
            // Both ports fall back to the defaults if either saved port is zero. For example, a
            // saved command port 5000 with file port 0 yields 11298 and 11299, and the 5000 is
            // dropped.
            if (0 == SysConfig.sysData.ServerCmdPort || 0 == SysConfig.sysData.ServerFilePort)
            {
                serverPara.ServerTCPCmdPort = 11298;
                serverPara.ServerTCPFilePort = 11299;
            }
            else
            {
                serverPara.ServerTCPCmdPort = SysConfig.sysData.ServerCmdPort;
                serverPara.ServerTCPFilePort = SysConfig.sysData.ServerFilePort;
            }
            // The chosen IP and ports are written back and saved, so the next run's IP match finds
            // the same adapter.
            SysConfig.sysData.ServerIP = serverPara.ServerIP;
            SysConfig.sysData.ServerCmdPort = serverPara.ServerTCPCmdPort; ;
            SysConfig.sysData.ServerFilePort = serverPara.ServerTCPFilePort;
            SysConfig.SaveInfo();
        }

        /// <summary>
        /// 检测网卡是否变化
        /// </summary>
        /// <param name="serverParameter"></param>
        private bool CheckIpChange(ref ServerParameter serverParameter)
        {
            // Returns false only when the current IP is still among the adapters. A null list
            // returns true with nothing changed. A missing IP with a non-empty list switches
            // `serverParameter` to the first adapter and saves only the IP; the ports stay as they
            // were.
            List<ServerParameter> serverInfoList = IPHelper.GetIPParameterList();
            if (null == serverInfoList)
            {
                return true;
            }
            for (int i = 0; i < serverInfoList.Count; i++)
            {
                if (serverInfoList[i].ServerIP == serverParameter.ServerIP)
                {
                    return false;
                }
            }

            if (0 < serverInfoList.Count)
            {
                serverParameter = serverInfoList[0];
                SysConfig.sysData.ServerIP = serverParameter.ServerIP;
                SysConfig.SaveInfo();
            }
            return true;
        }

        /// <summary>
        /// 初始化底层服务端的侦听ip和端口号
        /// </summary>
        /// <returns></returns>
        private bool InitalizeServer()
        {
            string processStr = "";
            try
            {
                // Terminate runs before Initalize so a repeated call restarts listening from a
                // stopped state. An exception from either call lands in the catch block, which
                // shows red status and returns false.
                _proxy.Terminate();
                _proxy.Initalize();
                processStr = "";
                // Status text comes from the language table; the built-in Chinese text is used
                // only when the key is missing.
                if (!CustomTransform.GetLanguageString("NetListenSuccess", _hsLangTable, out processStr))
                {
                    processStr = "网络初始化成功!";
                }
                ChangeProcessStatus(processStr, Color.Black);
            }
            catch
            {
                processStr = "";
                if (!CustomTransform.GetLanguageString("NetListenFailure", _hsLangTable, out processStr))
                {
                    processStr = "网络初始化失败,需重新配置!";
                }
                ChangeProcessStatus(processStr, Color.Red);
                return false;
            }

            return true;
        }
        #endregion
        #region 应用程序动态监控系统文件

        /// <summary>
        /// 启动组合屏配置文件和串口匹配结果文件的监听
        /// </summary>
        private void StartCombineDisplayFileMonitor()
        {
            // The watcher receives the proxy and two config file paths. Its change event is
            // handled by `CombineFileMonitorWatcher_FileIsChangedEvent`. This method is paired
            // with `StopCombineDisplayFileMonitor` through `InitalizeServerProxy` and
            // `TerminateServerProxy`.
            _combineFileMonitorWatcher = new CombineDisplayFileWatcher(_proxy,
                ConfigFile.SUPPERDISPLAY_CONFIGFILE, ConfigFile.SENDERSNMATCH_CONFIGFILE);
            _combineFileMonitorWatcher.CombineDisplayFileIsChangedEvent +=
                new EventHandler(CombineFileMonitorWatcher_FileIsChangedEvent);
            _combineFileMonitorWatcher.StartWatcher();
        }
        /// <summary>
        /// 停止检查
        /// </summary>
        private void StopCombineDisplayFileMonitor()
        {
            // Requires an earlier start, because the field is used without a null check. The
            // watcher is stopped before the handler is detached.
            _combineFileMonitorWatcher.StopWatcher();
            // Removing a newly created delegate still detaches the original handler, because
            // delegate equality compares the target and the method.
            _combineFileMonitorWatcher.CombineDisplayFileIsChangedEvent -=
                new EventHandler(CombineFileMonitorWatcher_FileIsChangedEvent);
            _combineFileMonitorWatcher = null;
        }
        #endregion
        #region 串口监控
        /// <summary>
        /// 启动串口匹配检测
        /// </summary>
        private void StartSerilaPortMatch()
        {
            // The handler is attached before Initalize, so any change the matcher raises while
            // initializing already reaches the form.
            _serialPortMatch = new SerialPortMatch(_proxy, ConfigFile.LCT_SERIALMATCH_CONFIGFILE,
                                                   ConfigFile.LCT_SENDERSNLIST_CONFIGFILE);
            _serialPortMatch.CommPortMatchInfoIsChangedEvent +=
                new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
            _serialPortMatch.Initalize();
        }

        /// <summary>
        /// 停止检查
        /// </summary>
        private void StopSerilaPortMatch()
        {
            // Detaching before Terminate means no change notification reaches the form while the
            // matcher shuts down.
            _serialPortMatch.CommPortMatchInfoIsChangedEvent -=
                new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
            _serialPortMatch.Terminate();
            _serialPortMatch = null;
        }
        #endregion

        #region 相关数据以及文件的存取
        /// <summary>
        /// 选择模组柜库文件
        /// </summary>
        /// <param name="createType">创建还是打开标志位</param>
        /// <returns> true -- 成功， false -- 失败</returns>
        private bool SelectDataBase(Frm_SelectDataBase.CreateType createType)
        {
            // The dialog is disposed by `using`. Cancelling returns false and leaves
            // `_moduleCabinetDB` untouched. `IsCreateDataBase` chooses between creating and
            // opening.
            using (Frm_SelectDataBase frm = new Frm_SelectDataBase(createType))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                if (frm.IsCreateDataBase)
                {
                    // The field is assigned before the open check, so on failure it refers to the
                    // new database object whose `IsOpenDataBase` is false.
                    _moduleCabinetDB = new ModuleCabinetDataBase(frm.FileName, FileMode.Create);
                    string str = string.Empty;
                    if (!_moduleCabinetDB.IsOpenDataBase)
                    {
                        if (!CustomTransform.GetLanguageString("CreateLibraryFault", _hsLangTable, out str))
                        {
                            str = "创建灯箱库失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("CreateLibrarySuccessful", _hsLangTable, out str))
                        {
                            str = "创建灯箱库成功！路径：";
                        }
                        // The success message is completed by appending the selected file path.
                        str += frm.FileName;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        return true;
                    }
                }
                else
                {
                    // Same flow as the create branch, but with FileMode.Open on an existing
                    // library file.
                    _moduleCabinetDB = new ModuleCabinetDataBase(frm.FileName, System.IO.FileMode.Open);
                    string str = string.Empty;
                    if (!_moduleCabinetDB.IsOpenDataBase)
                    {
                        if (!CustomTransform.GetLanguageString("OpenLibraryFault", _hsLangTable, out str))
                        {
                            str = "打开灯箱库失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("OpenLibrarySuccessful", _hsLangTable, out str))
                        {
                            str = "打开灯箱库成功！路径：";
                        }
                        str += frm.FileName;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return true;
                    }
                }
            }
        }
        #endregion
        #region 释放资源的函数


        /// <summary>
        /// 当程序退出的时候调用，释放相关的资源
        /// </summary>
        private void FinallyClearResource()
        {
            // Detaches the fault and alarm click handler only when the monitoring control exists.
            if (null != _uc_MonitorInfo)
            {
                _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent
                    -= new ClickOneTypeFaultOrAlarmInfoEventHandler(OnOneErrInfoFrm_ClickErrInfoEvent);
            }
            // UnRegister exists only on the concrete proxy types, so the cast follows
            // `_curSystemType`. `InitalizeServerProxy` always sets the type and the proxy
            // together. A TestSystem proxy skips UnRegister and only gets Terminate.
            if (_curSystemType == SystemType.Synchronized)
            {
                ((SyveTra.Message.Client.LCTServerMessageProxy)_proxy).UnRegister();
            }
            else if (_curSystemType == SystemType.Asynchronous)
            {
                ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).UnRegister();
            }
            // Requires `_proxy` to be set; `TerminateServerProxy` nulls it, so it must not have
            // run before this method.
            _proxy.Terminate();

            if (null != _moduleCabinetDB)
            {
                _moduleCabinetDB.Close();
            }

            if (null != _reRegisterTimer)
            {
                _reRegisterTimer.Dispose();
            }

            // The program configuration is saved before the started external processes are asked
            // to close.
            bool bResult = ProgramConfig.SaveConfigFile(ConstValue.APPLICATION_CONFIG_FILE, _programConfig);

            //关闭已启动的外部程序进程
            for (int i = 0; i < _myStartProcessList.Count; i++)
            {
                // CloseMainWindow only asks a process with a main window to close; it neither
                // waits for it nor kills it.
                if (false == _myStartProcessList[i].HasExited)
                {
                    _myStartProcessList[i].CloseMainWindow();
                }
            }
            if (null != _frmPointDetect && (!_frmPointDetect.IsDisposed))
            {
                // Only sets the flag on the point-detect window; that form's own code acts on it.
                _frmPointDetect.IsCloseWindow = true;
            }
        }
        #endregion

        #region 扫描板默认配置参数
        /// <summary>
        /// 加载用户自定义的屏参档xml文件
        /// </summary>
        /// <param name="openFileName">屏参档文件名</param>
        /// <returns></returns>
        private bool LoadScanProFile(string openFileName)
        {
            // Returns true only if the root element matches ScanBoardProperty, deserialization
            // succeeds, and CopyTo into `_scanBoardProp` succeeds. Any exception, such as a
            // missing file or malformed XML, returns false. The existing `_scanBoardProp` object
            // is filled in place rather than replaced.
            XmlSerializer _xmlSerializer = null;
            StreamReader _textReader = null;
            XmlReader _xmlReader = null;
            string szMsg = string.Empty;

            bool bResult = false;
            try
            {
                _xmlSerializer = new XmlSerializer(typeof(ScanBoardProperty));
                //读取要反序列化的XML文件
                _textReader = new StreamReader(openFileName);
                _xmlReader = XmlReader.Create(_textReader);
                // CanDeserialize checks the root element against what ScanBoardProperty expects,
                // so a file for another type returns false instead of throwing.
                if (_xmlSerializer.CanDeserialize(_xmlReader))
                {
                    ScanBoardProperty recvBdProp;
                    recvBdProp = (ScanBoardProperty)_xmlSerializer.Deserialize(_xmlReader);

                    if (!recvBdProp.CopyTo(_scanBoardProp))
                    {
                        bResult = false;
                        return bResult;
                    }

                    bResult = true;
                    return bResult;
                }
                else
                {
                    bResult = false;
                    return bResult;
                }
            }
            catch (Exception excep)
            {
                bResult = false;
                return bResult;
            }
            finally
            {
                // The readers are closed on every path, including the early returns inside try.
                if (_textReader != null)
                {
                    _textReader.Close();
                    _textReader.Dispose();
                }
                if (_xmlReader != null)
                {
                    _xmlReader.Close();
                }
            }

        }

        /// <summary>
        /// 保存屏的用户自定义的模组参数到XML文件中
        /// </summary>
        /// <param name="fileName">保存文件的地址</param>
        /// <param name="scanBdProp">扫描板参数对象</param>
        /// <returns></returns>
        private bool SaveScanProFile(string fileName, ScanBoardProperty scanBdProp)
        {
            // Creates the target folder if needed, then serializes `scanBdProp`, overwriting any
            // existing file. Any exception returns false.
            bool bResult = true;
            XmlSerializer _xmlSerializer = null;
            StreamWriter _textWriter = null;
            string szMsg = string.Empty;
            try
            {
                string fullPath = System.IO.Path.GetDirectoryName(fileName);
                //判断路径存不存在
                if (!Directory.Exists(fullPath))
                {
                    //文件夹不存在的话，则创建文件
                    Directory.CreateDirectory(fullPath);
                }

                //屏的信息保存到XML文件中
                _xmlSerializer = new XmlSerializer(typeof(ScanBoardProperty));
                // The StreamWriter overwrites an existing file with UTF-8 text.
                _textWriter = new StreamWriter(fileName);
                XmlWriter xmlWriter = XmlWriter.Create(_textWriter);
                _xmlSerializer.Serialize(_textWriter, scanBdProp);
                // The writer is closed again in finally, which is harmless because StreamWriter
                // tolerates repeated Close and Dispose.
                _textWriter.Close();
                bResult = true;
                return bResult;
            }
            catch (Exception excep)
            {
                bResult = false;
                return bResult;
            }
            finally
            {
                if (_textWriter != null)
                {
                    _textWriter.Close();
                    _textWriter.Dispose();
                }
            }
        }
        #endregion

        #region 启动和关闭亮度平整度调节工具程序
        /// <summary>
        /// 启动亮度平整度调节工具程序
        /// </summary>
        /// <param name="processName">程序进程名称</param>
        /// <param name="filePath">程序路径</param>
        private void StartBrightAdjustToolProc(string processName, string filePath)
        {
            try
            {
                // Starts the tool only if the path exists, then blocks the calling thread for one
                // second. Any exception from the start is swallowed.
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                    Thread.Sleep(1000);
                }
                else
                {
                    return;
                }
            }
            catch (Exception excep)
            {
            }
        }
        /// <summary>
        /// 关闭亮度平整度调节工具程序
        /// </summary>
        /// <param name="procName">程序进程名称</param>
        public void KillBrightAdjustToolProc(string procName)
        {
            try
            {
                // Looks up processes by name without the extension. Each one found is passed to
                // TerminateProcess with exit code 0. An exception on any process skips the rest
                // and is swallowed.
                Process[] processes = Process.GetProcessesByName(procName);
                for (int i = 0; i < processes.Length; i++)
                {
                    TerminateProcess(int.Parse(processes[i].Handle.ToString()), 0);
                }
            }
            catch (Exception excep)
            {
            }
        }
        #endregion


        #region 取异步端分辨率
        /// <summary>
        /// 获取异步端分辨率
        /// </summary>
        private void GetAsyResolution()
        {
            // Sends a read request for the resolution, with a single space in UTF-16 (two bytes)
            // as the payload. The reply comes back through RecvReplyCallBack, within the proxy's
            // WaitReplyTimeOut. Requires `_proxy` to be an LCTServerNetProxy.
            byte[] sendBuf = Encoding.Unicode.GetBytes(" ");
            NetRequestPackage request = new NetRequestPackage(
                (byte)GigabitCmdGroup.PLUTO_SET_GROUP, (byte)PlutoCmd.PLUTO_SET_RESOLUTION, (byte)PlutoOperationCode.PLUTO_NET_READ, sendBuf, ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).WaitReplyTimeOut,
                new RecvReplyEventHandler(RecvReplyCallBack));
            ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).SendCustomPackage(request);
        }
        #endregion

        #region 初始化网络权限
        /// <summary>
        /// 初始化网络权限
        /// </summary>
        private void InitNetAuthorized()
        {
            // The executable path is built with GetFullPath, which resolves the friendly name
            // against the current working directory. The helper then authorizes the program,
            // allows inbound echo requests and sets ExceptionsNotAllowed to false.
            FwAuthorizedHelper netHelper = new FwAuthorizedHelper();
            string exeName = AppDomain.CurrentDomain.FriendlyName;
            string path = System.IO.Path.GetFullPath(exeName);
            netHelper.FwAuthorized(exeName, path);
            netHelper.AllowInboundEchoRequest(true);
            netHelper.ExceptionsNotAllowed(false);
        }

        /// <summary>
        /// 设置网络权限
        /// </summary>
        private void SetNetFirewall()
        {
            try
            {
                // Here the path is built from BaseDirectory and the friendly name. Each firewall
                // setting is checked first and changed only when off, so a repeat call leaves an
                // already configured firewall alone. An exception skips the remaining steps
                // silently.
                string appName = AppDomain.CurrentDomain.FriendlyName;
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                string appPath = Path.Combine(baseDir, appName);

                // The firewall implementation is chosen by the detected Windows version.
                WindowsOSType osType = WindowsOSVersionGetter.GetCurrentOSVertion();
                IWindowsFirewall wFirewall = WindowsFirewallFactory.GetWindowsFirewallByOSType(osType);

                bool isSet = wFirewall.SpecificAppHasAdd2FirewallException(appName, appPath);
                if (false == isSet)
                {
                    wFirewall.AddApp2FirewallException(appName, appPath);
                }

                isSet = wFirewall.IsICMPInboundEchoRequestEnabled();
                if (false == isSet)
                {
                    wFirewall.EnableICMPInboundEchoRequest();
                }

                isSet = wFirewall.IsFirewallExceptionListEnabled();
                if (false == isSet)
                {
                    wFirewall.EnableFirewallExceptionList();
                }

                isSet = wFirewall.IsFirewallNotificationEnabled();
                if (false == isSet)
                {
                    wFirewall.EnableFirewallNotification();
                }
            }
            catch (Exception ec)
            { }
        }
        #endregion

        #region 获取播放授权回调
        /// <summary>
        /// 获取播放授权回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSetPlayAuthorizationEvent(object sender, SetPlayAuthorizationEventArgs args)
        {
            // Runs its work on the UI thread; a call from another thread re-invokes itself through
            // Invoke and waits. On success it stores PlayKey in the first PlutoSystemList entry
            // whose IPAddress equals `_plutoSystemIP`. A failed result or no matching entry
            // changes nothing.
            if (this.InvokeRequired == false)
            {//不是异步调用
                if (args.SetResult)
                {
                    for (int i = 0; i < PlutoSystemList.Count; i++)
                    {
                        if (PlutoSystemList[i].IPAddress == _plutoSystemIP)
                        {
                            PlutoSystemList[i].ClientKey = args.PlayKey;
                            break;
                        }
                    }
                }
            }
            else
            {
                try
                {
                    SetPlayAuthorizationDel _Handler = new SetPlayAuthorizationDel(OnSetPlayAuthorizationEvent);
                    this.Invoke(_Handler, new object[] { sender, args });
                }
                catch (Exception exc)
                {
                    // Exceptions from marshalling, such as a disposed form, are only logged.
                    OutPutDebugInfo("OnSetPlayAuthorizationEvent Exception:" + exc.ToString());
                }
            }
        }
        #endregion

        #region PLUTO 系统相关消息
        /// <summary>
        /// 查找PLUTO工控机系统
        /// </summary>
        private void SearchPlutoSystem()
        {
            //首先,清除系统菜单项下的子菜单(Pluto工控机类型)
            List<ToolStripItem> deleteItems = new List<ToolStripItem>();
            // Items are collected first and removed afterwards, because removing from
            // DropDownItems while enumerating it would break the enumeration. Only items tagged
            // with PlutoSystemIPInfo are removed.
            foreach (ToolStripItem item in toolStripMenuItem_system.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {//是菜单项
                    if (item.Tag != null && item.Tag is PlutoSystemIPInfo)
                    {
                        deleteItems.Add(item);
                    }
                }
            }
            for (int i = 0; i < deleteItems.Count; i++)
            {
                toolStripMenuItem_system.DropDownItems.Remove(deleteItems[i]);
            }
            ToolStripMenuItem CurSelMenuItem = null;

            // The dialog starts with `_localIP` preselected. After it closes, one menu item is
            // rebuilt for each PlutoSystemList entry.
            Form_SearchPlutoSystem SearchPlutoForm = new Form_SearchPlutoSystem();
            SearchPlutoForm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
            _fontAdjust.Attach(SearchPlutoForm);
            SearchPlutoForm.SelectIP = _localIP;
            DialogResult displayResult = SearchPlutoForm.ShowDialog(this.ParentForm);
            for (int i = 0; i < PlutoSystemList.Count; i++)
            {
                ToolStripMenuItem newMenuItem = new ToolStripMenuItem(PlutoSystemList[i].IPAddress);
                newMenuItem.Tag = PlutoSystemList[i];
                newMenuItem.Text = PlutoSystemList[i].Name + " (" + PlutoSystemList[i].IPAddress + ")";
                // Each item is inserted just before the last existing item, so that item stays at
                // the bottom. For example, with 3 items the new one goes in at index 2. Requires
                // at least one existing item.
                toolStripMenuItem_system.DropDownItems.Insert(toolStripMenuItem_system.DropDownItems.Count - 1, newMenuItem);
                newMenuItem.Click += new EventHandler(PlutoSystemSys_Click);
                if (displayResult == DialogResult.OK)
                {//修改
                    // After OK, the selected system is matched by both IP and port; if several
                    // match, the last one wins. After Cancel, only the entry for the current
                    // `_plutoSystemIP` is re-checked, and only in asynchronous mode.
                    if (SearchPlutoForm.SelectPlutoInfo.IPAddress == PlutoSystemList[i].IPAddress &&
                        SearchPlutoForm.SelectPlutoInfo.Port == PlutoSystemList[i].Port)
                    {
                        CurSelMenuItem = newMenuItem;
                    }
                }
                else
                {//不需要修改,需要检查
                    if (_curSystemType == SystemType.Asynchronous)
                    {//当前是Pluto系统
                        if (PlutoSystemList[i].IPAddress == _plutoSystemIP)
                        {
                            newMenuItem.Checked = true;
                        }
                    }
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result and selection have been read.
            SearchPlutoForm.Dispose();

            if (displayResult == DialogResult.OK)
            {
                // Switching happens only after OK with a matching item. The local system is
                // unchecked, the new IP is recorded, the old proxy is unregistered and modules are
                // closed, and the connection is re-registered.
                if (CurSelMenuItem != null)
                {//更改
                    ToolStripMenuItem_LocalSystem.Checked = false;
                    CurSelMenuItem.Checked = true;
                    _plutoSystemInfo = CurSelMenuItem.Text;
                    _plutoSystemIP = ((PlutoSystemIPInfo)CurSelMenuItem.Tag).IPAddress;
                    {
                        //断开原来的连接
                        if (_curSystemType == SystemType.Synchronized)
                        {
                            ((SyveTra.Message.Client.LCTServerMessageProxy)_proxy).UnRegister();
                            CloseAllModule();
                        }
                        else
                        {//_curSystemType == SystemType.Asynchronous
                            ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).UnRegister();
                            CloseAllModule();
                        }
                        //切换连接的系统
                        if (_curSystemType != SystemType.Asynchronous)
                        {
                            // ChangeSystemType is called only when not already asynchronous.
                            // Otherwise the existing network proxy is registered again against the
                            // new `_plutoSystemIP`.
                            ChangeSystemType(SystemType.Asynchronous);
                        }
                        // `_plutoSystemIP` is assigned above, before this call, because
                        // RegisterToServer reads it for the network registration. The device list
                        // is refreshed only when registration succeeds.
                        if (RegisterToServer(SystemType.Asynchronous))
                        {
                            OnEquipmentChangeEvent(null, null);
                        }
                    }
                }
            }
        }
        #endregion

        #region 初始化和释放底层服务代理
        /// <summary>
        /// 初始化服务代理
        /// </summary>
        /// <param name="sysType"></param>
        private void InitalizeServerProxy(SystemType sysType)
        {
            // An existing proxy is torn down first so its events, matcher and watcher are not
            // doubled. Each branch sets `_curSystemType` together with Proxy, which the casts
            // elsewhere rely on. No handshake interval is set for the test proxy.
            if (_proxy != null)
            {
                TerminateServerProxy();
            }
            if (sysType == SystemType.Synchronized)
            {
                _curSystemType = SystemType.Synchronized;
                this.Proxy = new SyveTra.Message.Client.LCTServerMessageProxy();
                _proxy.HandshakeServerProviderInterval = REGISTER_TO_SERVER_INTERVAL;
            }
            else if (sysType == SystemType.Asynchronous)
            {
                _curSystemType = SystemType.Asynchronous;
                this.Proxy = new SyveTra.Message.Client.LCTServerNetProxy(_localIP, _localPort, 100);

                _proxy.HandshakeServerProviderInterval = 10000000;
            }
            else if (sysType == SystemType.TestSystem)
            {
                _curSystemType = SystemType.TestSystem;
                this.Proxy = new SyveTra.GigabitSystem.Test.LCTServerProxyTest();
            }
            // Events and helpers are hooked whether or not InitalizeServer succeeded; a failure
            // shows up only in the red status text.
            InitalizeServer();

            _proxy.NotifyRegisterErrEvent += new SyveTra.Message.Client.NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _proxy.CompleteConnectAllController += new EventHandler(OnCompleteConnectAllController);
            _proxy.CompleteConnectEquipment += new SyveTra.Message.Client.ConnectEquipmentEventHandler(OnCompleteConnectEquipment);
            _proxy.EquipmentChangeEvent += new EventHandler(OnEquipmentChangeEvent);
            // The helpers are started after the proxy exists, because the matcher and watcher are
            // built with `_proxy`.
            StartCustomPowerControl(false);
            StartSerilaPortMatch();
            StartCombineDisplayFileMonitor();
        }
        /// <summary>
        /// 释放服务代理
        /// </summary>
        private void TerminateServerProxy()
        {
            // A null proxy returns at once. Otherwise this mirrors `InitalizeServerProxy`:
            // handlers are detached and the helpers stopped before the proxy is terminated and
            // cleared.
            if (_proxy == null)
            {
                return;
            }
            _proxy.NotifyRegisterErrEvent -= new SyveTra.Message.Client.NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _proxy.CompleteConnectAllController -= new EventHandler(OnCompleteConnectAllController);
            _proxy.CompleteConnectEquipment -= new SyveTra.Message.Client.ConnectEquipmentEventHandler(OnCompleteConnectEquipment);
            _proxy.EquipmentChangeEvent -= new EventHandler(OnEquipmentChangeEvent);
            StopSerilaPortMatch();
            StopCustomPowerControl();
            StopCombineDisplayFileMonitor();
            _proxy.Terminate();
            _proxy = null;
        }
        #endregion
        #region 向Server注册

        /// <summary>
        /// 注册到服务器;
        /// 1、事先要确认是否已经向服务器进行了注册，定义一个用于表示是否注册的成功与否的标志位，为true时则开始执行；
        /// </summary>
        private bool RegisterToServer(SystemType sysType)
        {
            // `_bRegisterEnd` is false while a registration is in progress, so an overlapping
            // call, for example from the retry timer, returns false immediately. It is set back to
            // true before returning.
            if (!_bRegisterEnd)
            {
                return false;
            }
            _bRegisterEnd = false;
            EnabledControl(false);
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("ConnectingToServer", _hsLangTable, out str))
            {
                str = "正在连接底层服务...";
            }
            ChangeProcessStatus(str, Color.Black);
            bool regResult = false;
            // Synchronized and TestSystem both register through the LCTServerMessageProxy cast. An
            // exception from the cast or from Register is logged and counts as a failed
            // registration.
            if (sysType == SystemType.Synchronized || sysType == SystemType.TestSystem)
            {
                #region 异步连接
                try
                {
                    regResult = ((SyveTra.Message.Client.LCTServerMessageProxy)_proxy).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                catch (Exception ec)
                {
                    OutPutDebugInfo("连接异步客户端异常：" + ec.ToString());
                    regResult = false;
                }
                #endregion
            }
            else if (sysType == SystemType.Asynchronous)
            {
                #region NET异步连接
                try
                {
                    // Network registration targets the selected `_plutoSystemIP` with
                    // `_localPort`. On success the server version is then read from ServerVer.
                    regResult = ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).Register(_plutoSystemIP, _localPort);
                }
                catch (Exception ec)
                {
                    OutPutDebugInfo("连接异步客户端异常：" + ec.ToString());
                    regResult = false;
                }
                #endregion
            }
            str = "连接服务结果：" + regResult.ToString();
            OutPutDebugInfo(str);
            // On failure the form marks itself disconnected, switches the software mode, shows red
            // status and arms the retry timer.
            if (!regResult)
            {
                _isConnectServer = false;
                if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out str))
                {
                    str = "未连接到底层服务，请打开服务！";
                }
                // Fires after REGISTER_TO_SERVER_INTERVAL and then repeats at the same interval,
                // driving TimerRegisterToServerCallBack until a registration succeeds.
                _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL, REGISTER_TO_SERVER_INTERVAL);
                ChangeSoftwareMode(true);
                ChangeSystemDisplay();
                ChangeProcessStatus(str, Color.Red);
            }
            else
            {
                if (sysType == SystemType.Asynchronous)
                {
                    _serverVersion = ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).ServerVer;
                }
                _isConnectServer = true;
                if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out str))
                {
                    str = "连接到底层服务,服务版本:";
                }
                // Timeout.Infinite for both the due time and the period stops the retries once
                // connected.
                _reRegisterTimer.Change(Timeout.Infinite, Timeout.Infinite);
                ChangeSystemDisplay();
                ChangeProcessStatus(str, Color.Black);
            }
            _bRegisterEnd = true;
            return regResult;
        }

        /// <summary>
        /// 注册错误通知处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNotifyRegisterErrEvent(object sender, SyveTra.Message.Client.NotifyRegisterErrorEventArgs e)
        {
            // Ignored once the form is closing. On the UI thread it switches the controls via
            // UpdateAsynControl, restarts the countdown at TOTAL_COUNTDOWN and stops the retry
            // timer. From another thread it marshals itself through Invoke.
            if (_frmClose)
            {
                return;
            }
            if (this.InvokeRequired == false)
            {//不是异步调用
                //UI更新成异步模式
                OutPutDebugInfo("LCT 接收到 OnNotifyRegisterErrEvent 事件!");
                UpdateAsynControl(false);
                _currentCount = TOTAL_COUNTDOWN;
                timer_countDown.Start();
                _reRegisterTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else
            {//异步调用
                SyveTra.Message.Client.NotifyRegisterErrEventHandler _Handler = new SyveTra.Message.Client.NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                this.Invoke(_Handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 定时重连底层服务
        /// </summary>
        /// <param name="state"></param>
        private void TimerRegisterToServerCallBack(object state)
        {
            // Exchange writes 0 and returns the previous value, so only a tick that sees 1
            // proceeds. Overlapping ticks skip while a retry is running, and 1 is restored
            // afterwards. This relies on `_interlocked` holding 1 when idle.
            if (Interlocked.Exchange(ref _interlocked, 0) == 1)
            {
                RegisterToServer(_curSystemType);
                // The device list is refreshed after every retry attempt, whether or not it
                // succeeded.
                OnEquipmentChangeEvent(null, null);
                Interlocked.Exchange(ref _interlocked, 1);
            }
        }

        /// <summary>
        /// 完成系统控制器的连接
        /// </summary>
        private void OnCompleteConnectAllController(object sender, EventArgs e)
        {
            // Reloads the device list from the proxy's EquipmentTable once all controllers are
            // connected.
            ChangeDeviceList(_proxy.EquipmentTable);
        }
        /// <summary>
        /// 连接设备改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            ChangeDeviceList(_proxy.EquipmentTable);
            // With no controllers and no other devices, the form goes to offline mode and both
            // display-dictionary references are set to the same new empty instance.
            if (_controlSystemCount == 0 && _otherDeviceCount == 0)
            {
                ChangeSoftwareMode(true);
                _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
            }
            else
            {
                // Screen data is read back only while the proxy is registered.
                ChangeSoftwareMode(false);
                if (_proxy.IsRegisted)
                {
                    string str = string.Empty;
                    if (!CustomTransform.GetLanguageString("ReadingScreenInfo", _hsLangTable, out str))
                    {
                        str = "正在回读硬件参数……";
                    }
                    ChangeProcessStatus(str, Color.Black);//回读提示
                    //冗余同步信息
                    if (_proxy is SyveTra.Message.Client.LCTServerNetProxy)
                    {
                        // Only the network proxy reads the sender redundancy parameters, and only
                        // for the selected port.
                        ReadPsdTXonly(_selectedPortName);//回读发送卡冗余同步参数
                    }

                    // The read lists, the sender map and both indices are reset before the table
                    // is scanned.
                    _sysCOMReadList = new List<ReadSysCOMInfo>();
                    _sysCOMSenderDict = new Dictionary<string, SenderProperty>();
                    _sysCOMNameList = new List<string>();
                    _curReadComIndex = 0;
                    _curReadSenderIndex = 0;
                    // The table is enumerated under the proxy's EquimentObject lock.
                    lock (_proxy.EquimentObject)
                    {
                        foreach (string portName in _proxy.EquipmentTable.Keys)
                        {
                            SyveTra.Message.Client.EquipmentInfo oneEquipmentInfo = _proxy.EquipmentTable[portName];
                            NSCardType nsType = CustomTransform.ModelIdToNSCarType(oneEquipmentInfo.ModuleID);
                            // Only ports whose ModuleID maps to a system-controller card type are
                            // queued. The keys come from a dictionary, so the Add calls cannot hit
                            // duplicates.
                            if (CustomTransform.IsSystemController(nsType))
                            {
                                _sysCOMReadList.Add(new ReadSysCOMInfo(portName, nsType));
                                _sysCOMSenderDict.Add(portName, new SenderProperty());
                                _sysCOMNameList.Add(portName);
                            }
                        }
                    }
                    // Only the first queued port is read here, after the temporary display and
                    // redundancy dictionaries are recreated empty to collect results.
                    if (_sysCOMReadList.Count > 0)
                    {
                        string szComName = _sysCOMReadList[0].PortName;
                        NSCardType nSCardType = _sysCOMReadList[0].HWCardType;
                        _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                        _tempRedundancyDict = new Dictionary<string, List<SenderRedundancyInfo>>();
                        ReadOneCommPortScreenInfo(szComName, nSCardType);
                    }
                    // The message proxy additionally reads the inherent sender data for the first
                    // system-controller port.
                    if (_proxy is SyveTra.Message.Client.LCTServerMessageProxy)
                    {
                        if (_sysCOMNameList.Count > 0)
                        {
                            ReadOneCommPortSenderInherent(_sysCOMNameList[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 接收到指定端口的信息
        /// </summary>
        private void OnCompleteConnectEquipment(object sender, SyveTra.Message.Client.ConnectEquipmentEventArgs e)
        {
            // The list is refreshed only when the event concerns the port currently selected in
            // the form.
            if (e.PortName == _selectedPortName)
            {
                ChangeDeviceList(_proxy.EquipmentTable);
            }
        }
        #endregion
    }
}
