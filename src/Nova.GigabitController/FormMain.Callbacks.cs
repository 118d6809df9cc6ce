/*
 * Handles the main form's network replies and the hardware read requests behind its startup
 * checks, and passes child-window events on to the monitor form. Small sender methods build each
 * request and name either RecvReplyCallBack or CompleteRequestDealing as its handler. Those
 * handlers first move onto the UI thread, then branch on the command number or on the request's
 * tag string. Several replies send the next request, so the tags and command numbers used by the
 * senders and by the handlers must stay in step. Begin and complete events from other forms pause
 * and resume the monitor thread in pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.AsySysFormattor;
using SyveTra.Message;
using SyveTra.Message.Client;
using Nova.Net;
using SyveTra.GigabitSystem.HardwareCaculator;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;

namespace Nova.GigabitController
{
    /// <summary>
    /// 产品主入口界面
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {

        #region Construction Code

        #region Window Event And Delegation

        #region Error Process

        /// <summary>
        /// Handles replies to PLUTO_SET_GROUP requests by branching on Request.Cmd: the version
        /// read, the resolution read, and commands 13, 14 and 15 sent by ReadMonitorConfigFile,
        /// GetProductType and ReadPointDetectConfigFile. Replies from any other group, or with any
        /// other command, fall through and do nothing.
        /// </summary>
        private void RecvReplyCallBack(Object sender,Nova.Net.RecvReplyEventArgs args)
        {

            // Called off the UI thread, the method runs itself again through Invoke in the else
            // branch, so every branch below touches controls only on the UI thread.
            if (!this.InvokeRequired)
            {
                if (args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP)
                {
                    if (args.Request.Cmd == (byte)PlutoCmd.PLUTO_READ_CLIENT_VERSION)
                    {
                        string showVersion = string.Empty;
                        string showOsVersion = string.Empty;
                        // A failed reply, or one with no data, leaves both version strings empty,
                        // and the About dialog below is still shown with just its labels.
                        if (args.Reply.ReplyResult == ReplyState.SUCCEED)
                        {
                            if (args.Reply.Data != null)
                            {
                                // The reply payload is UTF-16 text; DeserializeVersion splits it
                                // into the software and OS version strings through its ref
                                // parameters.
                                string fromServerInfo = System.Text.Encoding.Unicode.GetString(args.Reply.Data);   
                                AsySysFormattor.DeserializeVersion(fromServerInfo, ref showVersion, ref showOsVersion);
                            }
                        } 
                        // The using block disposes the dialog once ShowDialog returns.
                        using (AboutDialog aboutMessge = new AboutDialog())
                        {
                            string AboutTextMark = string.Empty;
                            // GetLanguageString returns its text through an out parameter, so any
                            // starting value is overwritten; each fallback below puts back the
                            // built-in text when the key is missing from _hsLangTable.
                            bool bRet = CustomTransform.GetLanguageString("AboutText", _hsLangTable, out AboutTextMark);
                            if (!bRet)
                            {
                                AboutTextMark = "About";
                            }

                            string OkText = string.Empty;
                            bRet = CustomTransform.GetLanguageString("OKText", _hsLangTable, out OkText);
                            if (!bRet)
                            {
                                OkText = "OK";
                            }

                            string customSoftVersion = "PlutoSite: V";
                            bRet = CustomTransform.GetLanguageString("plutoSiteVersionMark", _hsLangTable, out customSoftVersion);
                            if (!bRet)
                            {
                                customSoftVersion = "PlutoSite: V";
                            }

                            string customOsVersion = "OS Version: ";
                            bRet = CustomTransform.GetLanguageString("OSVersionMark", _hsLangTable, out customOsVersion);
                            if (!bRet)
                            {
                                customOsVersion = "OS Version: ";
                            }

                            aboutMessge.FormTextTitle = AboutTextMark + " " + _windowsName;
                            aboutMessge.OkButtonText = OkText;
                            aboutMessge.AboutPicturePath = ABOUT_PICTUREPATH;
                            aboutMessge.ProductName = _windowsName;
                            // Each version line is a label plus a value, so a failed reply shows,
                            // for example, "OS Version: " with nothing after it.
                            aboutMessge.Reserved1Info = customSoftVersion + showVersion;
                            aboutMessge.Reserved2Info = customOsVersion + showOsVersion;
                            //添加对应的网址
                            aboutMessge.CompanyURLAddress = _companyURLAddress;
                            aboutMessge.CopyRight = _productCopyRight;
                            aboutMessge.CompanyName = _productCompany;

                            aboutMessge.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog with this form as owner blocks the reply handler until
                            // the user closes the dialog.
                            aboutMessge.ShowDialog(this);
                        }
                    }
                    else if (args.Request.Cmd == (byte)PlutoCmd.PLUTO_SET_RESOLUTION && args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_READ)
                    {      // 获得异步画面文件的分辨率for x86
                        // These sizes are used when the resolution read fails: 800x600, or 420x272
                        // when ProductTypeID is X3. The command 14 branch updates ProductTypeID
                        // before it calls GetAsyResolution.
                        int asyWidth = 800;
                        int asyHeight = 600;
                        if (ProductTypeID == SyveTra.GigabitSystem.Formattor.ProductType.X3)
                        {
                            asyWidth = 420;
                            asyHeight = 272;
                        }

                        if (args.Reply.ReplyResult == ReplyState.SUCCEED)
                        {
                            string szResolution = "";
                            if (args.Reply.Data != null)
                            {
                                szResolution = System.Text.Encoding.Unicode.GetString(args.Reply.Data);
                            }

                            // This index is used when the reply text is null or not an integer;
                            // the parse exception is swallowed, so a bad reply falls back to index
                            // 2 instead of leaving the handler.
                            int iResolution = 2;

                            try
                            {
                                iResolution = int.Parse(szResolution);
                            }
                            catch
                            {
                            }

                            // Width and height are out parameters, so on a successful reply the
                            // index always sets the size, and the 800x600 or 420x272 defaults
                            // apply only when the reply failed.
                            PlutoCommonFunction.ParseResolutionByIndex((int)ProductTypeID, iResolution, out asyWidth, out asyHeight);
                        }

                        // The size is cast to ushort and stored in the shared DVI port info, which
                        // is also handed to the config form when it exists.
                        _graphicsDVIPortInfo.GraphicsWidth = (ushort)asyWidth;
                        _graphicsDVIPortInfo.GraphicsHeight = (ushort)asyHeight;
                        if (_ledScreenConfig != null)
                        {
                            _ledScreenConfig.AsyGraphicsDVIInfo = _graphicsDVIPortInfo;
                        }

                        // The static fields of Form_LEDScreenConfig get the same size as plain
                        // ints.
                        Form_LEDScreenConfig.AsyScreenWidth = asyWidth;
                        Form_LEDScreenConfig.AsyScreenHeight = asyHeight;
                    }
                    else if (args.Request.Cmd == 13)
                    {     // 读取监控文件

                        // The local copy is changed only when the read succeeded and was a read
                        // operation; the monitor is restarted below in every case.
                        if (args.Reply.ReplyResult == ReplyState.SUCCEED && args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_READ)
                        {
                            try
                            {
                                // The received file is at Reply.FilePath. If no file is there, the
                                // local monitor config is deleted so old settings are not kept.
                                // Any IO exception in this block is swallowed.
                                if (!Directory.Exists(AsySysCommonData.EmbSysConfigPath))
                                {
                                    Directory.CreateDirectory(AsySysCommonData.EmbSysConfigPath);
                                }

                                if (!File.Exists(args.Reply.FilePath))
                                {
                                    if (File.Exists(AsySysCommonData.MonitorConfigPath))
                                    {
                                        File.Delete(AsySysCommonData.MonitorConfigPath);
                                    }
                                }
                                else
                                {
                                    // With overwrite set to true, the copy replaces an existing
                                    // config, and the temporary received file is deleted
                                    // afterwards.
                                    File.Copy(args.Reply.FilePath, AsySysCommonData.MonitorConfigPath, true);
                                    File.Delete(args.Reply.FilePath);

                                }
                            }
                            catch { }

                        }

                        // The monitor restarts with the monitor window's current visibility; a
                        // null or disposed monitor form counts as hidden.
                        bool IsMonVisible = false;
                        if (_frmMonitor != null && !_frmMonitor.IsDisposed)
                        {
                            IsMonVisible = _frmMonitor.Visible;
                        }
                        else
                        {
                            IsMonVisible = false;
                        }
                        StartMonitor(IsMonVisible, true);



                    }
                    else if (args.Request.Cmd == 14)
                    {     //获取控制器类型

                        // The reply text is the numeric ProductType value in UTF-16; for example,
                        // the text "5" gives (ProductType)5. A missing or non-numeric value throws
                        // inside the try and leaves ProductTypeID unchanged.
                        if (args.Reply.ReplyResult == ReplyState.SUCCEED)
                        {
                            string szProductType = "";
                            if (args.Reply.Data != null)
                            {
                                szProductType = System.Text.Encoding.Unicode.GetString(args.Reply.Data);
                            }

                            try
                            {
                                ProductTypeID = (ProductType)int.Parse(szProductType);
                                // The static CUR_PRODUCT_TYPE is kept equal to ProductTypeID, so
                                // other forms use the new type.
                                Form_LEDScreenConfig.CUR_PRODUCT_TYPE = ProductTypeID;  // 产品类型切换后，需要用新的类型来更新数据
                            }
                            catch
                            {
                            }

                        }
                        // This runs even when the read failed, so the resolution step always
                        // follows the product-type step and uses whatever ProductTypeID holds now.
                        GetAsyResolution();

                    }
                    else if (args.Request.Cmd == 15)
                    {     // 读取点检测配置文件

                        // Same file handling as command 13, but for PointDetectConfigPath; nothing
                        // is restarted afterwards.
                        if (args.Reply.ReplyResult == ReplyState.SUCCEED && args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_READ)
                        {
                            try
                            {
                                if (!Directory.Exists(AsySysCommonData.EmbSysConfigPath))
                                {
                                    Directory.CreateDirectory(AsySysCommonData.EmbSysConfigPath);
                                }

                                if (!File.Exists(args.Reply.FilePath))
                                {
                                    if (File.Exists(AsySysCommonData.PointDetectConfigPath))
                                    {
                                        File.Delete(AsySysCommonData.PointDetectConfigPath);
                                    }
                                }
                                else
                                {
                                    File.Copy(args.Reply.FilePath, AsySysCommonData.PointDetectConfigPath, true);
                                    File.Delete(args.Reply.FilePath);

                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            else
            {
                 try
                {
                    // The handler runs itself again on the UI thread through a delegate. Invoke
                    // blocks this thread until that call finishes, and any exception it raises is
                    // only logged.
                    var performMethod = new Nova.Net.RecvReplyEventHandler(RecvReplyCallBack);
                    this.Invoke(performMethod, new object[] { sender, args });
                    
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("RecvReplyCallBack Exception :" + ex.ToString());
                }
            }

        }

        /// <summary>
        /// Asks the server for its software and OS versions; RecvReplyCallBack shows the About
        /// dialog with the reply. Returns false without sending when _proxy is not an
        /// LCTServerNetProxy or is not connected; otherwise returns the result of
        /// SendCustomPackage.
        /// </summary>
        bool ReadSofotWareVersionInfo()
        {
            if (!(_proxy is LCTServerNetProxy))
            {
                return false;
            }
            if (!((LCTServerNetProxy)_proxy).IsConnected)
            {
                return false;
            }
            NetRequestPackage netRequest = null;
            // The payload is a single space encoded as UTF-16 (two bytes); every custom request in
            // this file sends the same placeholder.
            byte[] fileInfo = System.Text.Encoding.Unicode.GetBytes(" ");
            // This request uses PLUTO_NET_WRITE as its operate code, while the file and type
            // requests below use PLUTO_NET_READ. RecvReplyCallBack is passed in as the reply
            // handler, with the proxy's WaitReplyTimeOut.
            netRequest = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, (byte)PlutoCmd.PLUTO_READ_CLIENT_VERSION, (byte)PlutoOperationCode.PLUTO_NET_WRITE,
                fileInfo, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, RecvReplyCallBack); 

            return ((LCTServerNetProxy)_proxy).SendCustomPackage(netRequest);

        }

        /// <summary>
        /// Requests the monitor config file as command 13 with the read operate code;
        /// RecvReplyCallBack saves the file only when both the result and the operate code match,
        /// then restarts the monitor. It uses the same proxy type and connection checks as
        /// ReadSofotWareVersionInfo.
        /// </summary>
        bool ReadMonitorConfigFile()
        {
            if (!(_proxy is LCTServerNetProxy))
            {
                return false;
            }

            if (!((LCTServerNetProxy)_proxy).IsConnected)
            {
                return false;
            }

            NetRequestPackage netRequest = null;
            byte[] fileInfo = System.Text.Encoding.Unicode.GetBytes(" ");
            netRequest = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, 13, (byte)PlutoOperationCode.PLUTO_NET_READ,
                fileInfo, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, RecvReplyCallBack);
                
            return ((LCTServerNetProxy)_proxy).SendCustomPackage(netRequest);
        }

        /// <summary>
        /// Requests the point-detect config file as command 15; the reply branch copies it to
        /// PointDetectConfigPath. Returns false when the proxy is the wrong type or not connected.
        /// </summary>
        bool ReadPointDetectConfigFile()
        {
            if (!(_proxy is LCTServerNetProxy))
            {
                return false;
            }

            if (!((LCTServerNetProxy)_proxy).IsConnected)
            {
                return false;
            }

            NetRequestPackage netRequest = null;
            byte[] fileInfo = System.Text.Encoding.Unicode.GetBytes(" ");
            netRequest = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, 15, (byte)PlutoOperationCode.PLUTO_NET_READ,
                fileInfo, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, RecvReplyCallBack);

            return ((LCTServerNetProxy)_proxy).SendCustomPackage(netRequest);
        }

        /// <summary>
        /// Requests the controller product type as command 14; that reply branch sets ProductTypeID
        /// and then calls GetAsyResolution. Returns true only when SendCustomPackage reports the
        /// package as sent.
        /// </summary>
        bool GetProductType()
        {
            if (!(_proxy is LCTServerNetProxy))
            {
                return false;
            }
            if (!((LCTServerNetProxy)_proxy).IsConnected)
            {
                return false;
            }

            byte[] fileInfo = System.Text.Encoding.Unicode.GetBytes(" ");
            NetRequestPackage netRequest = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, 14, (byte)PlutoOperationCode.PLUTO_NET_READ,
                fileInfo, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, RecvReplyCallBack);
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(netRequest))
            {
                return true;
            }
            return false;
        }
        #region Softarm Control Callback Process

        /// <summary>
        /// 接收网络请求过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BeginRequestDealing(Object sender, BeginPackageRequestEventArgs e)
        {

        }

        /// <summary>
        /// 接收网络请求过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // This is the completion handler for every tagged TG protocol read in this file. It
            // casts e to RecvedPackageRequestEventArgs, so args of another type throw here or on
            // the UI thread.
            string strTag;

            if (!this.InvokeRequired)
            {
                // Completions with no Request object are dropped without notice.
                if (((RecvedPackageRequestEventArgs)e).Request != null)
                {
                    strTag = ((RecvedPackageRequestEventArgs)e).Request.Tag;
                    RequestComplete(((RecvedPackageRequestEventArgs)e).Request.PackResult, ((RecvedPackageRequestEventArgs)e).Request.CommResult, (AckResults)((RecvedPackageRequestEventArgs)e).Request.AckCode, strTag, ((RecvedPackageRequestEventArgs)e).Request);

                }
            }
            else
            {
                try
                {
                    // The handler runs itself again through Invoke, because RequestComplete shows
                    // message boxes and enables or disables controls; exceptions from the call are
                    // only logged.
                    var performMethod = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing);
                    this.Invoke(performMethod, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("CompleteRequestDealing Exception :" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Routes a completed request by its tag string. Each tag must match, character for
        /// character, the one given when the request was built (for example "ReadPsdTXonlye"). A
        /// request counts as successful only when the ack, communication and package results are
        /// all OK; any other mix takes the failure branch.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {

            if (!(ackType == AckResults.OK && comRes == CommResults.OK && packageRes == PackageResults.OK))
            {
                // In the failure branch, each tag either reports the error or sets a default; tags
                // not listed here are ignored.
                if (strTag == "SetSender_SoftwareSpace")
                {
                    string saveString = string.Empty;
                    bool bret = CustomTransform.GetLanguageString("SaveScreenInfoFault", _hsLangTable, out saveString);
                    if (!bret)
                    {
                        saveString = "屏体信息存储到硬件失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, saveString, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    
                }
                else if (strTag == "ReadControllerModelId")
                {
                    string caption = string.Empty;
                    bool bret = CustomTransform.GetLanguageString("UnknownDeviceType", _hsLangTable, out caption);
                    if (!bret)
                    {
                        caption = "读取硬件类型失败，无法判断硬件种类！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, caption, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    // Controls are disabled because the card type could not be read.
                    EnabledControl(false);
                }
                else if (strTag == "CheckFirstScanBoard")
                {
                    // A failed scan board check still continues the chain, but it calls
                    // GetProductType before ReadDeputyChannelStartMode, the reverse of the success
                    // order.
                    _bExistScanBoard = false;
                    GetProductType();
                    ReadDeputyChannelStartMode();
                }
                else if (strTag == "ReadPsdTXonlye")
                {
                    // When the read fails, the sender is taken as not TX-only and scan board
                    // address 1 is checked.
                    IsPsdTXonly = false;
                    SendCheckScreenScanBoardCmd(1);
                }
                else if (strTag == "ReadDeputyChannelStartMode")
                {
                    //默认不是副通道模式
                    IsDeputyChannel = false;
                }
                else if (strTag == "SetDeputyChannelMasterSlavePort0")
                {
                    IsDeputyChannel = false;
                }

            }
            else
            {
                // In the success branch, the tags that read data cast pack to
                // PackageRequestReadData, so they must come from read requests.
                if (strTag == "SetEthernetPortScannerXY_Complete")
                {    // 对接口发扫描信息过程是否成功
                    string hintMessage = string.Empty;
                    bool bret = CustomTransform.GetLanguageString("SendScreenInfoSuccessful", _hsLangTable, out hintMessage);
                    if (!bret)
                    {
                        hintMessage = "发送屏体信息到硬件成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, hintMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                 
                }
                else if (strTag == "ReadControllerModelId")
                {
                    int modelId = 0;
                    PackageRequestReadData readPackage = (PackageRequestReadData)pack;
                    // The model id is parsed from the read data and mapped to a card type. An
                    // unknown type shows an error and disables the controls, the same result as a
                    // failed read.
                    TGProtocolParser.ParseControllerModelId(readPackage, ref modelId);
                    HWCardType = CustomTransform.ModelIdToNSCarType(modelId);
                    OutPutDebugInfo("读取到设备类型:" + _hwCardType.ToString());
                    if (_hwCardType == NSCardType.NS_UNKNOWN)
                    {
                        string caption = string.Empty;
                        bool bret = CustomTransform.GetLanguageString("NoModuleID", _hsLangTable, out caption);
                        if (!bret)
                        {
                            caption = "设备类型未知，无法继续操作！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this, caption, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        EnabledControl(false);
                    }

                }
                else if (strTag == "CheckFirstScanBoard")
                {
                    // A found scan board sets _bExistScanBoard to true and reads the
                    // deputy-channel mode first, then the product type.
                    _bExistScanBoard = true;

                    ReadDeputyChannelStartMode();

                    GetProductType();
                }
                else if (strTag == "ReadPsdTXonlye")
                {
                    // Data[0] equal to 1 means TX-only, and an empty reply counts as false. A
                    // TX-only sender is checked at scan board address 0, any other at address 1;
                    // the result comes back tagged CheckFirstScanBoard.
                    bool bIsonly = false;
                    PackageRequestReadData readPackage = (PackageRequestReadData)pack;
                    if (readPackage.Data.Length > 0)
                    {
                       bIsonly = (readPackage.Data[0] == 1) ? true : false;

                    }
                    IsPsdTXonly = bIsonly;
                    if (IsPsdTXonly)
                    {
                        SendCheckScreenScanBoardCmd(0);
                    }
                    else
                    {
                        SendCheckScreenScanBoardCmd(1);
                    }

                }
                else if (strTag == "ReadDeputyChannelStartMode")
                {
                    // A Data[0] value of 3 starts a second read of port 0, and IsDeputyChannel is
                    // then set from that reply. Any other value, or an empty reply, sets
                    // IsDeputyChannel to false here.
                    bool bIsDeputy = false;
                    PackageRequestReadData readPackage = (PackageRequestReadData)pack;
                    if (readPackage.Data.Length > 0)
                    {
                        bIsDeputy = (readPackage.Data[0] == 3) ? true : false;

                    }
                    if (bIsDeputy)
                    {
                        ReadDeputyChannelMasterSlavePort0();
                    }
                    else
                    {
                        IsDeputyChannel = bIsDeputy;
                    }
                }
                else if (strTag == "SetDeputyChannelMasterSlavePort0")
                {
                    // IsDeputyChannel becomes true only when Data[0] is 128 (bIsMaster); any other
                    // value or an empty reply gives false.
                    bool bIsMaster = false;
                    PackageRequestReadData readPackage = (PackageRequestReadData)pack;
                    if (readPackage.Data.Length > 0)
                    {
                        bIsMaster = (readPackage.Data[0] == 128) ? true : false;

                    }
                    IsDeputyChannel = bIsMaster;
                }
            }
        }

        #endregion

        #region Scaner And Serch Device

        private void ReadDeviceType()
        {
        }

        private void GetReadScreenInfoCommPortList()
        {
           
        }

        /// <summary>
        /// Each call replaces _screenInfoAccessor with a new one bound to the given port and card
        /// type; the loaded data arrives through OnReadScreenInfoCompelete.
        /// </summary>
        private void ReadOneCommPortScreenInfo(string commPort, NSCardType cardType)
        {
            _screenInfoAccessor = new ScreenInfoAccessor(this._proxy, cardType, commPort);
            _screenInfoAccessor.LoadDviScreenInfoFromHW(OnReadScreenInfoCompelete);
        }

        private void ReadOneCommPortRedundancyInfo(string commPort, NSCardType cardType)
        {
            // The accessor is a local, so the redundancy data reaches the form only through
            // OnReadReduInfoComplete.
            RedundancyInfoAccessor reduInfoAccessor = new RedundancyInfoAccessor(_proxy, cardType, commPort);
            reduInfoAccessor.LoadReduInfoFromHW(OnReadReduInfoComplete);
        }

        private void ReadOneCommPortSenderInherent(string commPort)
        {
            // Replaces _senderPropAccessor for this port. ReadOneCommPortHDMIInfo reuses the field
            // without creating it, so this method must run first.
            _senderPropAccessor = new SenderPropertyAccessor(_proxy, commPort);
            _senderPropAccessor.GetInherentSetting(0, OnCompleteReadSenderInherent, commPort);
        }

        private void ReadOneCommPortHDMIInfo(string commPort)
        {
            _senderPropAccessor.GetHDMISetting(0, OnCompleteReadHDMISetting, commPort);
        }

        /// <summary>
        /// 发送扫描显示屏有哪些接收卡命令
        /// </summary>
        private void SendCheckScreenScanBoardCmd(byte scanBoardAddr)
        {
            // Reads from the given scan board address on _selectedPortName with the tag
            // CheckFirstScanBoard. RequestComplete uses success or failure to set _bExistScanBoard
            // and goes on with the deputy-channel and product-type reads.
            Nova.Message.Common.PackageRequestReadData askState = TGProtocolParser.ReadGamma(_selectedPortName, 0, 0, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "CheckFirstScanBoard",
                null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            _proxy.SendRequestReadData(askState);
        }
        #endregion

        /// <summary>
        /// Starts the TX-only check on comName; the tag ReadPsdTXonlye sends the reply to the
        /// branch that then checks the scan board. In demo mode it shows a message and returns
        /// false without sending.
        /// </summary>
        bool ReadPsdTXonly(string comName)
        {
            if (this._isDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
                return false;
            }
            // The 32-bit constant is split into 16-bit halves for the package: 0x0200001F gives
            // MSValue 0x0200 and LSValue 0x001F.
            int tempValue = 0x0200001F;
            ushort MSValue = (ushort)(tempValue >> 16);
            ushort LSValue = (ushort)tempValue;
            Nova.Message.Common.PackageRequestReadData pkg = new Nova.Message.Common.PackageRequestReadData(
                comName,
                TGProtocolParser.PC_ADDRESS,
                0x00,
                0x00,
                0x00,
                0x0000,
                MSValue,
                LSValue,
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadPsdTXonlye",
                1,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            return _proxy.SendRequestReadData(pkg);

        }
        /// <summary>
        /// Same pattern on _selectedPortName; the reply decides whether
        /// ReadDeputyChannelMasterSlavePort0 is sent next. In demo mode it sends nothing and
        /// returns false.
        /// </summary>
        bool ReadDeputyChannelStartMode()
        {
            if (this._isDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
                return false;
            }
            // 0x03100002 splits into MSValue 0x0310 and LSValue 0x0002.
            int tempValue = 0x03100002;
            ushort MSValue = (ushort)(tempValue >> 16);
            ushort LSValue = (ushort)tempValue;
            Nova.Message.Common.PackageRequestReadData pkg = new Nova.Message.Common.PackageRequestReadData(
                 _selectedPortName,
                 TGProtocolParser.PC_ADDRESS,
                 0x00,
                 0x00,
                 0x00,
                 0x0000,
                 MSValue,
                 LSValue,
                 0x00,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "ReadDeputyChannelStartMode",
                 1,
                 null,
                 new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            return _proxy.SendRequestReadData(pkg);
        }
        /// <summary>
        /// Its tag must stay SetDeputyChannelMasterSlavePort0, the tag RequestComplete uses to set
        /// IsDeputyChannel from Data[0]. In demo mode it sends nothing and returns false.
        /// </summary>
        bool ReadDeputyChannelMasterSlavePort0()
        {
            if (this._isDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
                return false;
            }
            // 0x02000018 splits into MSValue 0x0200 and LSValue 0x0018.
            int tempValue = 0x02000018;
            ushort MSValue = (ushort)(tempValue >> 16);
            ushort LSValue = (ushort)tempValue;
            Nova.Message.Common.PackageRequestReadData pkg = new Nova.Message.Common.PackageRequestReadData(
                 _selectedPortName,
                 TGProtocolParser.PC_ADDRESS,
                 0x00,
                 0x00,
                 0x00,
                 0x0000,
                 MSValue,
                 LSValue,
                 0x00,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "SetDeputyChannelMasterSlavePort0",
                 1,
                 null,
                 new CompletePackageRequestEventHandler(this.CompleteRequestDealing));
            return _proxy.SendRequestReadData(pkg);
        }
        #region Work Flow Process event

        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // WM_SETTINGCHANGE and WM_DISPLAYCHANGE end here and are never passed to
            // base.DefWndProc; every other message gets the default handling.
            switch (m.Msg)
            {
                case 0x001A:    // WM_SETTINGCHANGE
                    if (_lastRefreshRate != RefreshRate)
                    {
                    }
                    break;

                case 0x007E:    // WM_DISPLAYCHANGE
                    break;

                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #endregion

        #region Frm Sent Data event

        /// <summary>
        /// 发送传到界面的数据已经处理完成
        /// </summary>
        /// <param name="sender">Form被调用的窗体</param>
        /// <param name="e"></param>
        private void OnCompleteSendScanBoardProp(object sender, EventArgs e)
        {
            // Resumes the monitor thread paused by OnBeginSendScanBoardProp; a null monitor form
            // is skipped.
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 开始发送传到界面的数据
        /// </summary>
        /// <param name="sender">Form被调用的窗体</param>
        /// <param name="e"></param>
        private void OnBeginSendScanBoardProp(object sender, EventArgs e)
        {
            // Each begin handler in this region pauses the monitor thread, and its matching
            // complete handler resumes it, so monitoring stops while another form sends data to
            // the hardware.
            if (_frmMonitor != null)
            {
                _frmMonitor.PauseMonitorThread();
            }
        }

        /// <summary>
        /// 发送传到界面的数据已经处理完成
        /// </summary>
        /// <param name="sender">Form被调用的窗体</param>
        /// <param name="e"></param>
        private void OnCompleteSendLEDDisplayInfo(object sender, EventArgs e)
        {
            // Resumes the monitor thread paused by OnBeginSendLEDDisplayInfo.
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 开始发送传到界面的数据
        /// </summary>
        /// <param name="sender">Form被调用的窗体</param>
        /// <param name="e"></param>
        private void OnBeginSendLEDDisplayInfo(Object sender, EventArgs e)
        {
            // Pauses the monitor thread until OnCompleteSendLEDDisplayInfo runs.
            if (_frmMonitor != null)
            {
                _frmMonitor.PauseMonitorThread();
            }
        }

        private void CombineFileMonitorWatcher_FileIsChangedEvent(object sender, EventArgs e)
        {
            List<SupperDisplayInfo> supperDisplayInfoList;
            // Reloads every super display from SUPPERDISPLAY_CONFIGFILE, then rebuilds
            // PhyDisplayInfoList from that list and the per-port display dictionary.
            SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out supperDisplayInfoList);
            PhyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_allCommPortLedDisplayDic, supperDisplayInfoList);
        }

        private void SerialPortMatch_CommPortMatchInfoIsChangedEvent(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // The function card form is created again when it is null or disposed, so
                // UpdateConfigSerialPort always runs on a live instance. Off the UI thread, the
                // handler first runs itself again through Invoke.
                if (_frmFuncCard == null || _frmFuncCard.IsDisposed)
                {
                    _frmFuncCard = new Nova.FuncCard.UI.Frm_FuncCardManagement(_proxy);
                }
                _frmFuncCard.UpdateConfigSerialPort();
            }
            else
            {
                try
                {
                    var performMethod = new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
                    this.Invoke(performMethod, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("SerialPortMatch_CommPortMatchInfoIsChangedEvent Exception :" + ex.ToString());
                }


            }

        }


        #endregion

        #region Frm Got Data Event

        /// <summary>
        /// 屏信息修改后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoChangedEvent(object sender, ScreenInfoChangedEventArgs e)
        {
            // Only a successful change is applied. The list is kept both as the current list and
            // under its port through ResetCommDisplayInfoList.
            if (e.IsSuccessful)
            {
                _ledDisplayInfoList = e.LEDDisplayInfoList;
                ResetCommDisplayInfoList(e.CommPortName, e.LEDDisplayInfoList);

                // The no-screen panel is shown when the new list is null or empty, and hidden
                // otherwise.
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
                {
                    panel_noScreenInfo.Visible = false;
                   
                }
                else
                {
                    panel_noScreenInfo.Visible = true;
                }
             
                // IsPsdTXonly is taken from the event and replaces the value read by
                // ReadPsdTXonly.
                IsPsdTXonly = e.IsPsdTXonly;
           
            }
        }

        /// <summary>
        /// 屏信息修改后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoBeginLoadProgramEvent(object sender, EventArgs e)
        {
            // Pauses monitoring while a program loads; OnScreenInfoEndLoadProgramEvent resumes it.
            if (_frmMonitor != null)
            {
                _frmMonitor.PauseMonitorThread();
            }
        }

        /// <summary>
        /// 屏信息修改后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoEndLoadProgramEvent(object sender, EventArgs e)
        {
            // Resumes the monitor thread paused by OnScreenInfoBeginLoadProgramEvent.
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 灯屏冗余信息修改后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReduInformationChangeEvent(object sender, EventArgs e)
        {

            // Copies the redundancy list from _ledScreenConfig and stores it under that form's
            // selected port; _ledScreenConfig must not be null when this event fires.
            SenderReduInfoList = _ledScreenConfig.SenderReduInfoList;
            ResetCommReduInfo(_ledScreenConfig.SelectedPortName,_ledScreenConfig.SenderReduInfoList);
        }

        private void _frmPointDetect_CompletedDetectEvent(object sender, EventArgs e)
        {

            // Resumes the monitor thread paused by _frmPointDetect_BeginDetectEvent.
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }

        private void _frmPointDetect_BeginDetectEvent(object sender, EventArgs e)
        {

            // Pauses monitoring during point detection, until _frmPointDetect_CompletedDetectEvent
            // resumes it.
            if (_frmMonitor != null)
            {
                _frmMonitor.PauseMonitorThread();
            }
        }
        #endregion

        #endregion

        #endregion

        #endregion

    }

}
