/*
 * Reads and changes the display resolution of a remote terminal through an LCTServerNetProxy,
 * showing the choices in a drop-down list. On Load the form checks that the proxy is a connected
 * LCTServerNetProxy, subscribes to its register-error event and fills the list, either from the
 * per-product resolution table in FormMain or from the ClientResolution enum. It then sends a
 * version request; that reply, or a failed send, leads into a resolution read whose reply fills
 * the label and the list. Clicking Set checks the choice against limits tied to the terminal OS
 * version, asks for confirmation and sends a write; a successful reply publishes the new width and
 * height to Form_LEDScreenConfig and to GraphicsDVIInfo. Every reply callback returns at once
 * after closing has begun, moves itself onto the UI thread, and re-enables the controls that were
 * disabled when its request was sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SyveTra;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Net;
using Nova.Resource.Language;

using Nova.Control;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Formattor;

namespace Nova.GigabitController
{
    public partial class Frm_ResolutionSetting : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Designer container; the designer's Dispose disposes it only when it is non-null, and
        /// nothing in this class assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Set only through the Proxy setter; Load goes on only if it is a connected
        /// LCTServerNetProxy, and every request method casts it to that type.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Static, so one string table is shared by every instance of this form; UpdateLanguage
        /// fills it from the "FormMain_String" section, and each lookup falls back to built-in text
        /// when a key is absent.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        private string _langFileName = "";

        /// <summary>
        /// Set in FormClosing and checked first by each reply callback, so a reply that arrives
        /// after closing begins touches no controls.
        /// </summary>
        private bool _bFrmClose = false;

        /// <summary>
        /// Supplied by the caller; after a successful write the set callback stores the new width
        /// and height in this object.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDVIInfo = null;

        /// <summary>
        /// Filled from the version reply by DeserializeVersion and read by
        /// DetectResolutionIsSupport when Set is clicked; it keeps its previous value when the
        /// version reply fails or carries no data.
        /// </summary>
        private string _osVersion = "";

        public Frm_ResolutionSetting()
        {
            InitializeComponent();
        }

        public ILCTServerBaseProxy Proxy
        {
            set
            {
                _proxy = value;
            }
        }

        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get
            {
                return _graphicsDVIInfo;
            }

            set
            {
                _graphicsDVIInfo = value;
            }
        }

        /// <summary>
        /// Applies the language file to this form's controls, then loads the shared string table;
        /// it returns true in every case.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        /// <summary>
        /// Ignores the font passed in and returns true.
        /// </summary>
        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            return true;
        }

        #region general method

        /// <summary>
        /// Toggles both buttons and the list together, so no further request can start from the UI
        /// until a reply callback turns them back on.
        /// </summary>
        private void EnableButton(bool enable)
        {
            crystalButton_Read.Enabled = enable;
            crystalButton_Set.Enabled = enable;
            comboBox_SetResolution.Enabled = enable;
        }

        /// <summary>
        /// Returns false only when the index is above the limit for a recognised OS version; the
        /// version number is taken as the text after the last '_' and then after the last 'V'.
        /// </summary>
        private bool DetectResolutionIsSupport(int resolutionValue, string osVersion)
        {

            //升级工具里面的包显示的content文件里面是形如：应用程序，1.0[V1.2_20120502];
            // 所以要把V1.2_20120502解析出来
            string newOsVersion = osVersion.Trim().Trim();
            // String.Split always returns at least one element, so both extraction steps run. For
            // example, "V4.4.1" has no '_', then splits on 'V' into "" and "4.4.1", leaving
            // "4.4.1".
            string[] verList = newOsVersion.Split('_');
            if (verList != null && verList.Length > 0)
            {
                int pos = verList.Length - 1;
                string tempVer = verList[pos].Trim();
                string[] finalList = tempVer.Split('V');
                if (finalList != null && finalList.Length > 0)
                {
                    pos = finalList.Length - 1;
                    newOsVersion = finalList[pos].Trim();
                }
            }

            // Maximum index per version prefix: 4.3 allows 8, 4.4 allows 10, 4.5.0 and 4.5.1 allow
            // 12, 4.5.2 allows 14. For example, "1.0_V4.5.2" reduces to "4.5.2", so index 14
            // passes and 15 fails.
            if (newOsVersion.StartsWith("4.3") || newOsVersion.StartsWith("V4.3"))
            {
                if (resolutionValue > 8)
                {
                    return false;
                }
            }
            else if (newOsVersion.StartsWith("4.4") || newOsVersion.StartsWith("V4.4"))
            {
                if (resolutionValue > 10)
                {
                    return false;
                }
            }
            else if (newOsVersion.StartsWith("4.5.0") || newOsVersion.StartsWith("V4.5.0"))
            {
                if (resolutionValue > 12)
                {
                    return false;
                }
            }
            else if (newOsVersion.StartsWith("4.5.1") || newOsVersion.StartsWith("V4.5.1"))
            {
                if (resolutionValue > 12)
                {
                    return false;
                }
            }
            else if (newOsVersion.StartsWith("4.5.2") || newOsVersion.StartsWith("V4.5.2"))
            {
                if (resolutionValue > 14)
                {
                    return false;
                }
            }
            // A version that matches none of the prefixes puts no limit on the index.
            return true;
        }

        // 获取分辨率设置
        private void GetClientResolution()
        {
            // A read request carries a single space, UTF-16 encoded, as its payload; the reply
            // goes to GetClientResolutionCall, which treats only read replies for this command.
            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(" ");
            NetRequestPackage sendPkg = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, (byte)PlutoCmd.PLUTO_SET_RESOLUTION, (byte)PlutoOperationCode.PLUTO_NET_READ, buffer, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, GetClientResolutionCall);

            // The controls are disabled only when the send succeeds; when it fails, they are left
            // as they were.
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(sendPkg))
            {
                EnableButton(false);
            }
        }

        // 设置分辨率设置
        private void SetClientResolution(int value)
        {
            // The payload is the list index as decimal text in UTF-16, so index 12 becomes the
            // four bytes of "12".
            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(value.ToString());
            NetRequestPackage sendPkg = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, (byte)PlutoCmd.PLUTO_SET_RESOLUTION, (byte)PlutoOperationCode.PLUTO_NET_WRITE, buffer, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, SetClientResolutionCall);

            if (((LCTServerNetProxy)_proxy).SendCustomPackage(sendPkg))
            {
                EnableButton(false);
            }
        }

        // 读取终端系统里面的应用程序版本号
        private void ReadSofotWareVersionInfo()
        {
            NetRequestPackage pkg = null;
            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(" ");
            // The reply goes to ReadClientVersionCall, which matches on group and command only and
            // does not check the operation code.
            pkg = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP, (byte)PlutoCmd.PLUTO_READ_CLIENT_VERSION, (byte)PlutoOperationCode.PLUTO_NET_WRITE, buffer, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, ReadClientVersionCall);
            
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(pkg))
            {
                EnableButton(false);
            }
			else 
			{
				// A failed send goes straight on to the resolution read, so the current resolution
				// is still shown; _osVersion then keeps its earlier value.
				this.GetClientResolution();
			}
        }
        #endregion

        #region network event
        // 设置终端分辨率的异步回调函数
        private void SetClientResolutionCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose) return;

            // On a worker thread the method invokes itself on the UI thread with the same
            // arguments; any exception from Invoke is swallowed and the reply is dropped.
            if (this.InvokeRequired == false)
            {
                // Only a write reply for the set-resolution command is handled; a reply that fails
                // any of these checks is ignored and leaves the controls disabled.
                if (args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP)
                {
                    if (args.Request.Cmd == (byte)PlutoCmd.PLUTO_SET_RESOLUTION)
                    {
                        if (args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_WRITE)
                        {
                            string tip = "";
                            if (args.Reply.ReplyResult != (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
                            {
                                if (CustomTransform.GetLanguageString("SetResolutionFailure", _hsLangTable, out tip) == false)
                                {
                                    tip = "设置终端分辨率失败!";
                                }
                                CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIconType.Error);
                            }
                            else
                            {
                                // Reads the list selection when the reply arrives, not the value
                                // that was sent; the list stays disabled while the request is
                                // pending, so the UI cannot change it meanwhile.
                                int realResolution = ((ResolutionComboBoxData)comboBox_SetResolution.SelectedItem).Value;

                                // Both branches below pass these as out arguments, which the
                                // called method must assign before returning.
                                int setWidth = 800;
                                int setHeight = 600;

                                if (FormMain.CurAsyResolutionInfo.AllResolutionInfo.ContainsKey((int)FormMain.ProductTypeID))
                                {
                                    string setRes = "800x600";
                                    if (FormMain.ProductTypeID == ProductType.PS010)
                                    {
                                        setRes = "800x480";
                                    }
                                    SystemResolutionInfo tempRes = FormMain.CurAsyResolutionInfo.AllResolutionInfo[(int)FormMain.ProductTypeID];

                                    if (tempRes.ResolutionInfo.ContainsKey(realResolution))
                                    {
                                        setRes = tempRes.ResolutionInfo[realResolution];
                                    }

                                    // When the product has its own table, width and height come
                                    // from the product type and the index.
                                    PlutoCommonFunction.ParseResolutionByIndex((int)FormMain.ProductTypeID, realResolution, out setWidth, out setHeight);
                                }
                                else
                                {
                                    ClientResolution newClientResolution = ClientResolution.CLIENT_RES_640_480;
                                    try
                                    {
                                        // The index text is numeric, so Enum.Parse maps it
                                        // straight onto the enum value; 640x480 remains only if
                                        // parsing throws.
                                        newClientResolution = (ClientResolution)Enum.Parse(typeof(ClientResolution), realResolution.ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    PlutoCommonFunction.ParseResolution(newClientResolution, out setWidth, out setHeight);
                                }

                                // Static members, so the new size can be read outside this form.
                                Form_LEDScreenConfig.AsyScreenWidth = setWidth;
                                Form_LEDScreenConfig.AsyScreenHeight = setHeight;

                                // Narrowed to ushort when stored in the caller's DVI info.
                                _graphicsDVIInfo.GraphicsWidth = (ushort)setWidth;
                                _graphicsDVIInfo.GraphicsHeight = (ushort)setHeight;

                                if (CustomTransform.GetLanguageString("SetResolutionSuccess", _hsLangTable, out tip) == false)
                                {
                                    tip = "设置终端分辨率成功!";
                                }
                                CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIconType.Information);

                            }
                            // Reached after both success and failure of the write, so the controls
                            // come back in either case.
                            EnableButton(true);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    RecvReplyEventHandler ecbr = new RecvReplyEventHandler(SetClientResolutionCall);
                    this.Invoke(ecbr, new object[] { sender, args });
                }
                catch
                {
                }
            }

        }

        // 读取终端分辨率设置的异步回调函数
        private void GetClientResolutionCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose) return;

            if (this.InvokeRequired == false)
            {
                if (args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP)
                {
                    if (args.Request.Cmd == (byte)PlutoCmd.PLUTO_SET_RESOLUTION)
                    {
                        if (args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_READ)
                        {
                            // Re-enabled before any failure dialog, so the form is usable again
                            // even when the read fails.
                            EnableButton(true);
                            if (args.Reply.ReplyResult == (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
                            {
                                string temp = "";
                                if (args.Reply.Data != null)
                                {
                                    // The reply data is the resolution index as UTF-16 text; with
                                    // null data the text stays empty.
                                    temp = System.Text.Encoding.Unicode.GetString(args.Reply.Data);
                                }
                                int resolutionValue = (int)ClientResolution.CLIENT_RES_640_480;

                                try
                                {
                                    // int.Parse throws on empty or non-numeric text; the catch
                                    // keeps the 640x480 enum value as the index.
                                    resolutionValue = int.Parse(temp);
                                }
                                catch
                                {

                                }

                                // Shown when the index is missing from the product table: 800x480
                                // for PS010, 800x600 for every other product.
                                string strResolution = "800x600";
                                if (FormMain.ProductTypeID == ProductType.PS010)
                                {
                                    strResolution = "800x480";
                                }


                                // When the product has a table, it is searched with the parsed
                                // integer; otherwise the raw reply text is parsed as a
                                // ClientResolution.
                                if (FormMain.CurAsyResolutionInfo.AllResolutionInfo.ContainsKey((int)FormMain.ProductTypeID))
                                {
                                    SystemResolutionInfo tempRes = FormMain.CurAsyResolutionInfo.AllResolutionInfo[(int)FormMain.ProductTypeID];

                                    if (tempRes.ResolutionInfo.ContainsKey(resolutionValue))
                                    {
                                        strResolution = tempRes.ResolutionInfo[resolutionValue];
                                    }
                                }
                                else
                                {
                                    ClientResolution newClientResolution = ClientResolution.CLIENT_RES_640_480;
                                    try
                                    {
                                        newClientResolution = (ClientResolution)Enum.Parse(typeof(ClientResolution), temp);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    strResolution = PlutoCommonFunction.ParseResolutionToString(newClientResolution);
                                }

                                // On this DropDownList, assigning Text selects the entry with that
                                // display string, so the list and the label show the same
                                // resolution.
                                comboBox_SetResolution.Text = strResolution;
                                label_CurResolution.Text = strResolution;
                            }
                            else
                            {
                                string tip = "";
                                if (CustomTransform.GetLanguageString("GetResolutionFailuer", _hsLangTable, out tip) == false)
                                {
                                    tip = "获取终端分辨率失败!";
                                }
                                CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                MessageBoxButtons.OK,
                                                MessageBoxIconType.Information);
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    RecvReplyEventHandler ecbr = new RecvReplyEventHandler(GetClientResolutionCall);
                    this.Invoke(ecbr, new object[] { sender, args });
                }
                catch
                {
                }
            }
        }

        // 读取终端系统应用程序版本号的异步回调函数
        private void ReadClientVersionCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose) return;

            if (this.InvokeRequired == false)
            {
                if (args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP)
                {
                    if (args.Request.Cmd == (byte)PlutoCmd.PLUTO_READ_CLIENT_VERSION)
                    {
                        // After a failure or empty data, _osVersion keeps its earlier value, and
                        // support checks run against that.
                        if (args.Reply.ReplyResult == (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
                        {
                            string clientVersion = "";
                            if (args.Reply.Data != null)
                            {
                                string recvText = System.Text.Encoding.Unicode.GetString(args.Reply.Data);
                                // DeserializeVersion splits the text into the client version and
                                // the OS version; only the OS version is kept, in a field.
                                AsySysFormattor.DeserializeVersion(recvText, ref clientVersion, ref _osVersion);
                            }
                        }
                        // Runs for any reply to this command, successful or not, as the second
                        // step of the Load sequence. The controls stay disabled until the
                        // resolution reply re-enables them.
                        GetClientResolution();
                    }
                }
            }
            else
            {
                try
                {
                    RecvReplyEventHandler ecbr = new RecvReplyEventHandler(ReadClientVersionCall);
                    this.Invoke(ecbr, new object[] { sender, args });
                }
                catch
                {
                }
            }
        }

        #endregion

        #region network control
        /// <summary>
        /// A register error from the proxy closes the form on the UI thread; FormClosing then marks
        /// the form closed and unsubscribes this handler.
        /// </summary>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                this.Close();
            }
            else
            {
                try
                {
                    NotifyRegisterErrEventHandler nrec = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                    this.Invoke(nrec, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }
        #endregion

        #region window info event
        private void Frm_ResolutionSetting_Load(object sender, EventArgs e)
        {
            // Anything but a connected LCTServerNetProxy ends Load here: the list stays empty, no
            // handler is subscribed and no request is sent.
            if (_proxy is LCTServerNetProxy)
            {
                if (((LCTServerNetProxy)_proxy).IsConnected == false)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Subscribed only here; FormClosing removes it.
            _proxy.NotifyRegisterErrEvent += OnNotifyRegisterErrEvent;

            // Cleared so that reply callbacks are processed again.
            _bFrmClose = false;

            // Both Items and bindings are cleared before the new DataSource is assigned.
            comboBox_SetResolution.Items.Clear();
            comboBox_SetResolution.DataBindings.Clear();

            // 根据具体的产品类型,初始话预设分辨率选项
            List<ResolutionComboBoxData> listResolution = new List<ResolutionComboBoxData>();

            int productTypeID = (int)FormMain.ProductTypeID;
            // Table keys are the indices sent to the terminal and the values are their display
            // strings, listed in dictionary enumeration order. Without a table, every
            // ClientResolution value is listed with its string form.
            if (FormMain.CurAsyResolutionInfo.AllResolutionInfo.ContainsKey(productTypeID))
            {
                SystemResolutionInfo tempRes = FormMain.CurAsyResolutionInfo.AllResolutionInfo[(int)FormMain.ProductTypeID];

                foreach (int key in tempRes.ResolutionInfo.Keys)
                {
                    listResolution.Add(new ResolutionComboBoxData(key, tempRes.ResolutionInfo[key]));
                }
            }
            else
            {
                foreach (ClientResolution item in Enum.GetValues(typeof(ClientResolution)))
                {
                    listResolution.Add(new ResolutionComboBoxData((int)item, PlutoCommonFunction.ParseResolutionToString(item)));
                }
            }

            // Each SelectedItem is then a ResolutionComboBoxData, which is why the set code can
            // cast it to reach Value. The version read that follows starts the Load chain:
            // version, then resolution.
            comboBox_SetResolution.DataSource = listResolution;
            comboBox_SetResolution.ValueMember = "Value";
            comboBox_SetResolution.DisplayMember = "Display";

            // 先读取终端升级工具的应用程序版本号
            ReadSofotWareVersionInfo();
        }

        private void Frm_ResolutionSetting_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The flag is set before unsubscribing, so a reply already queued for the UI thread stops
        /// at the flag check.
        /// </summary>
        private void Frm_ResolutionSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bFrmClose = true;
            if (_proxy == null) return;
            _proxy.NotifyRegisterErrEvent -= OnNotifyRegisterErrEvent;
        }

        #endregion

        #region control event
        // 回读终端分辨率
        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            // Re-reads only the resolution; the stored OS version is not refreshed.
            GetClientResolution();
        }

        // 设置终端分辨率
        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            string tip = "";
            // Asks for a choice when the list is empty, shows no text or has no selected item; no
            // request is sent.
            if (comboBox_SetResolution.Items.Count <= 0 || comboBox_SetResolution.Text == "" || comboBox_SetResolution.SelectedItem == null)
            {
                if (CustomTransform.GetLanguageString("SelectResolution", _hsLangTable, out tip) == false)
                {
                    tip = "请选择分辨率!";
                }
                CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIconType.Information);
                return;

            }

            // The index of the selected entry, checked against the limit for the last OS version
            // read.
            int realValue = ((ResolutionComboBoxData)comboBox_SetResolution.SelectedItem).Value;
            if (DetectResolutionIsSupport(realValue, _osVersion) == false)
            {
                if (CustomTransform.GetLanguageString("ClientCantSupportThisResolution", _hsLangTable, out tip) == false)
                {
                    tip = "终端不支持该分辨率!";
                }
                CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIconType.Error);
                return;
            }
            else
            {
                if (CustomTransform.GetLanguageString("SetResolutionTip", _hsLangTable, out tip) == false)
                {
                    tip = "终端分辨率改变后，系统会进行重启,确认继续?";
                }
                // The prompt warns that the terminal restarts after the change; any answer except
                // OK cancels without sending.
                DialogResult dr = CustomMessageBox.ShowCustomMessageBox(this, tip, "",
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIconType.Question);

                if (dr != DialogResult.OK)
                {
                    return;
                }
               
                // Sends the write; the controls stay disabled until SetClientResolutionCall
                // handles the reply.
                SetClientResolution(realValue);
            }
        }

        #endregion
    }
}
