/*
 * Lets the user read and change a device's name, LAN settings and public-server settings through
 * an ILCTServerBaseProxy that must be an LCTServerNetProxy. Reads and writes are asynchronous.
 * GetNetParameter, GetMACAddr and SetNetParameter each send a NetRequestPackage with a reply
 * callback and disable the read and send buttons, and the matching callback moves onto the UI
 * thread and enables them again. The single AsySysNetWorkParameter in _netParameter is the shared
 * state: the read callback deserializes into it and fills the controls, and button_OK_Click
 * validates the controls, writes them back into it and serializes it for sending. _bFrmClose is
 * set on closing and makes any later callback return at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections;
using System.Text;
using IPAddressControlLib;

using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Net;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Formattor;
namespace Nova.GigabitController
{
    /// <summary>
    /// Implements ILCTFunctionForm through UpdateLanguage and UpdateFont. Proxy must be set before
    /// the form loads, because Load, the read button and the send path all cast _proxy to
    /// LCTServerNetProxy.
    /// </summary>
    public class Frm_NetSetting : Form, ILCTFunctionForm
    {
        #region ==================成员变量==================
        
        #region private字段
        /// <summary>
        /// Group, command and operation codes put into each NetRequestPackage. The reply callbacks
        /// compare args.Request against these same values to pick out their own replies, so a
        /// change here affects both the sending and the filtering.
        /// </summary>
        private const byte GROUP_MCGS_KERNEL = 2;
        private const byte CMD_RW_NETWORK_PARAMETER = 4;
        private const byte CMD_GET_NETWORK_MAC = 7;
        private const byte OPCODE_SET_NETWORK_PARAMETER = 0;
        private const byte OPCODE_REQ_NETWORK_PARAMETER = 1;
        /// <summary>
        /// Has the same value as OPCODE_REQ_NETWORK_PARAMETER. The two replies are still told apart
        /// because their command codes differ.
        /// </summary>
        private const byte OPCODE_REQ_NETWORK_MAC = 1;
        /// <summary>
        /// The ReplyResult every callback treats as success. Any other value counts as failure,
        /// except that SetNetWorkParameterCall stays silent on 246.
        /// </summary>
        private const byte CMD_SUCCESS = 0;

        /// <summary>
        /// Assigned through Proxy and null until then. Every send casts it to LCTServerNetProxy.
        /// </summary>
        ILCTServerBaseProxy _proxy = null;
        string _langFileName = "";

        /// <summary>
        /// Holds the last values read from the device and the values about to be sent.
        /// button_OK_Click sets its IsConfigName, IsConfigSysIP and IsConfigServerIP flags from the
        /// three section check boxes before sending.
        /// </summary>
        AsySysNetWorkParameter _netParameter = new AsySysNetWorkParameter();
        /// <summary>
        /// Set first thing in FormClosing, so replies that arrive after the form starts closing are
        /// dropped before they touch any control.
        /// </summary>
        bool _bFrmClose = false;

        /// <summary>
        /// Key sequence watched by Frm_NetSetting_KeyPress. Typing its characters in order toggles
        /// panel_Mac.
        /// </summary>
        private const string _password = "mac";
        private string _macH = "30-31-53-";

        /// <summary>
        /// True while the advanced port view is open. In that mode FilePort is taken from its own
        /// box instead of being derived from the command port.
        /// </summary>
        private bool _bDisplaySenior = false;
        /// <summary>
        /// Number of characters of _password matched so far by the key-press handler. It goes back
        /// to zero on a mismatch or after a full match.
        /// </summary>
        private int _currentIndex = 0;
        /// <summary>
        /// Platform chosen in comboBox_ManagerSelect and kept in step by its SelectedIndexChanged
        /// handler. It decides which server section button_OK_Click validates and writes.
        /// </summary>
        private ManagerPlat _mangagerPlat = ManagerPlat.PlutoManager;
        /// <summary>
        /// Static, so every instance shares the strings loaded by the most recent UpdateLanguage
        /// call. Every message lookup in this form reads from it.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        #endregion

        #endregion

        #region ==================构造函数==================
        /// <summary>
        /// Index 0 shows the PlutoManager group. The handler is called directly so that
        /// groupBox_PM, groupBox_Nebula and _mangagerPlat agree with that index even if setting it
        /// raised no change event.
        /// </summary>
        public Frm_NetSetting()
        {
            InitializeComponent();
            //初始化管理平台选择
            comboBox_ManagerSelect.SelectedIndex = 0;
            comboBox_ManagerSelect_SelectedIndexChanged(null, null);
        }
        #endregion

        #region ==================公共属性==================
        /// <summary>
        /// 设置操作的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            // Set-only. It must be assigned before the form is shown, because Frm_NetSetting_Load
            // only reads parameters and subscribes to the register-error event when this is a
            // connected LCTServerNetProxy.
            set { _proxy = value; }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public AsySysNetWorkParameter NetParameter
        {
            // Returns the same instance that the read callback fills and button_OK_Click edits.
            // Callers therefore see the latest values, including ones only staged for sending.
            get { return _netParameter; }
        }
        #endregion
        #region ==================公共函数==================
        /// <summary>
        /// Applies the language file to the controls, loads the FormMain_String table into the
        /// shared _hsLangTable, and rebuilds the platform list with translated names. It returns
        /// true in every case.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            this._langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            string value = "";
            //高级设置
            bool bRes = CustomTransform.GetLanguageString("SeniorSet", _hsLangTable, out value);
            if (!bRes)
            {
                value = "高级设置";
            }
            linkLabel_SeniorSet.Text = value;

            // Remembers the selection before Items.Clear resets it, so the same platform stays
            // selected. A value of -1 (nothing selected) becomes 0.
            int index = 0;
            if (comboBox_ManagerSelect.SelectedIndex != -1)
            {
                index = comboBox_ManagerSelect.SelectedIndex;
            }
            comboBox_ManagerSelect.Items.Clear();

            string pm = "PlutoManager";
            bRes = CustomTransform.GetLanguageString("pmPlatStr", _hsLangTable, out pm);
            if (!bRes)
            {
                pm = "PlutoManager";
            }

            string nm = "ManagerCenter";
            bRes = CustomTransform.GetLanguageString("nbPlatStr", _hsLangTable, out nm);
            if (!bRes)
            {
                nm = "ManagerCenter";
            }

            // Items must be added in this order. The read callback uses (int)ManagerPlatFrm
            // directly as an index, and the change handler tests for index 0 and 1.
            comboBox_ManagerSelect.Items.Add(pm);
            comboBox_ManagerSelect.Items.Add(nm);
            // Restoring the index raises SelectedIndexChanged, which brings the visible group box
            // and _mangagerPlat back in line.
            comboBox_ManagerSelect.SelectedIndex = index;

            return true;
        }
        #endregion
        #region ==================私有函数==================
        /// <summary>
        /// Accepts text of exactly four dot-separated parts that each parse as an int. It shows the
        /// warning itself before returning false, so callers only need to stop. An empty
        /// IPAddressControl reads as "...", which splits into four empty strings; the first one
        /// fails int.TryParse, so the text is rejected.
        /// </summary>
        private bool CheckIPAddress(string ipAddr)
        {
            string value = "";
            //地址不合法!
            bool bRes = CustomTransform.GetLanguageString("IPAddrError", _hsLangTable, out value);
            if (!bRes)
            {
                value = "地址不合法!";
            }

            string[] ips = ipAddr.Split('.');
            if (ips.Length == 4)
            {
                int retValue;
                for (int i = 0; i < ips.Length; i++)
                {
                    if (!int.TryParse(ips[i], out retValue))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return false;
                    }
                }
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            return true;

        }
        /// <summary>
        /// 读参数
        /// </summary>
        private void GetNetParameter()
        {
            //读网络参数
            byte[] pack = Encoding.Unicode.GetBytes(" ");
            // The payload is the Unicode bytes of one space. The reply goes to
            // GetNetWorkParameterCall, and the wait time comes from the proxy.
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_RW_NETWORK_PARAMETER,
                OPCODE_REQ_NETWORK_PARAMETER, pack, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, new RecvReplyEventHandler(GetNetWorkParameterCall));
            // The buttons are disabled only if the package was sent, and the reply callback
            // enables them again.
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(request))
            {
                EnableButten(false);
            }

            // The MAC request goes out straight after, whether or not the parameter request was
            // sent. Two replies can then be pending at once, and either callback enables the
            // buttons.
            GetMACAddr();
        }

        /// <summary>
        /// 设置网络参数
        /// </summary>
        private void SetNetParameter()
        {
            //写网络参数
            string data = AsySysFormattor.SerialzeNetWorkParameter(_netParameter);
            // AsySysFormattor turns the whole _netParameter into text, which is sent as UTF-16
            // bytes. The read path decodes replies with the same Encoding.Unicode.
            byte[] pack = Encoding.Unicode.GetBytes(data);

            // Uses the same command as the read but with the set operation code, so
            // SetNetWorkParameterCall can tell its reply apart from a read reply.
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_RW_NETWORK_PARAMETER,
                OPCODE_SET_NETWORK_PARAMETER, pack, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, new RecvReplyEventHandler(SetNetWorkParameterCall));
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(request))
            {
                EnableButten(false);
            }
        }

        /// <summary>
        /// Requests the device MAC. GetMACCallBack formats the reply and shows it in label_NACAddr.
        /// </summary>
        private void GetMACAddr()
        {
            string data = " ";
            byte[] pack = Encoding.Unicode.GetBytes(data);
            //读取MAC地址
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_GET_NETWORK_MAC,
                OPCODE_REQ_NETWORK_MAC, pack, ((LCTServerNetProxy)_proxy).WaitReplyTimeOut, new RecvReplyEventHandler(GetMACCallBack));
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(request))
            {
                EnableButten(false);
            }
        }
        #endregion

        #region ==================事件处理==================

        /// <summary>
        /// Handles the reply to a parameter write. On the UI thread it enables the buttons and
        /// reports success or failure. On any other thread it calls itself again through Invoke,
        /// which waits until the UI thread has run it.
        /// </summary>
        private void SetNetWorkParameterCall(object sender, RecvReplyEventArgs args)
        {
            // Checked before InvokeRequired, so no Invoke is attempted on a form that is closing.
            if (_bFrmClose)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                // Only a reply to the set operation of the network-parameter command is handled.
                // Any other reply reaching this handler is ignored and the buttons stay as they
                // are.
                if (args.Request.Group == GROUP_MCGS_KERNEL)
                {
                    if (args.Request.Cmd == CMD_RW_NETWORK_PARAMETER)
                    {
                        if (args.Request.OperateCode == OPCODE_SET_NETWORK_PARAMETER)
                        {
                            // The buttons are enabled before the message box appears, so they are
                            // usable once it closes.
                            EnableButten(true);

                            string value = "";
                            if (args.Reply.ReplyResult == CMD_SUCCESS)
                            {
                                //发送网络参数成功
                                bool bRes = CustomTransform.GetLanguageString("SendSuccess", _hsLangTable, out value);
                                if (!bRes)
                                {
                                    value = "发送网络参数成功!";
                                }

                                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                            }
                            else
                            {
                                // A result of 246 returns with no message. The buttons were
                                // already enabled above.
                                if (args.Reply.ReplyResult == 246)
                                {
                                    return;
                                }

                                //发送网络参数失败
                                bool bRes = CustomTransform.GetLanguageString("SendFailure", _hsLangTable, out value);
                                if (!bRes)
                                {
                                    value = "发送网络参数失败!";
                                }

                                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            }

                            EnableButten(true);
                        }
                    }
                }
            }
            else
            {
                RecvReplyEventHandler method = new RecvReplyEventHandler(SetNetWorkParameterCall);
                this.Invoke(method, new object[] { sender, args });
            }
        }
        
        /// <summary>
        /// Handles the reply to a parameter read by decoding it into _netParameter and copying
        /// every field into the controls. A failed result only enables the buttons and leaves the
        /// controls as they were.
        /// </summary>
        private void GetNetWorkParameterCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                if (args.Request.Group == GROUP_MCGS_KERNEL)
                {
                    if (args.Request.Cmd == CMD_RW_NETWORK_PARAMETER)
                    {
                        if (args.Request.OperateCode == OPCODE_REQ_NETWORK_PARAMETER)
                        {
                            EnableButten(true);
                            if (args.Reply.ReplyResult == CMD_SUCCESS)
                            {
                                //异步系统参数
                                string data = "";
                                // A reply without data is deserialized from an empty string
                                // instead.
                                if (args.Reply.Data != null)
                                {
                                    data = Encoding.Unicode.GetString(args.Reply.Data);
                                }

                                // Writes into the existing _netParameter through ref, so the
                                // instance returned by NetParameter reflects the read.
                                AsySysFormattor.DeserializeNetWorkParameter(data, ref _netParameter);

                                textBox_Name.Text = _netParameter.Name;

                                TextBox_IP.Text = _netParameter.SysIP;
                                TextBox_SubnetMask.Text = _netParameter.SubnetMask;
                                TextBox_DefaultGateway.Text = _netParameter.DefaultGateway;
                                TextBox_DNSAddr.Text = _netParameter.DNSAddr;

                                // Setting Checked raises checkBox_DHCP_CheckedChanged, which
                                // enables groupBox_SystemIP only when DHCP is off.
                                checkBox_DHCP.Checked = _netParameter.EnableDHCP;

                                // Each radio button is only ever set to true here. Checking one
                                // unchecks the other in groupBox_PM, and their CheckedChanged
                                // handlers swap which server field can be edited. If both flags
                                // are false, the earlier choice stays.
                                if (_netParameter.IsDNS)
                                {
                                    radioButton_ServerDNS.Checked = true;
                                }

                                if (_netParameter.IsStaticIP)
                                {
                                    radioButton_ServerIP.Checked = true;
                                }

                                textBox_ServerDNS.Text = _netParameter.DNSName;
                                ipAddressControl_ServerIP.Text = _netParameter.StaticIP;
                                // Setting Port raises numericUpDown_Port_ValueChanged, which
                                // outside advanced mode overwrites FilePort with Port + 1.
                                // FilePort is assigned on the next line, so the value read from
                                // the device wins. Both values must lie within the boxes' ranges,
                                // 1024 to 49150 for Port and 1024 to 49151 for FilePort, or
                                // NumericUpDown throws.
                                numericUpDown_Port.Value = _netParameter.CmdPort;
                                numericUpDown_FilePort.Value = _netParameter.FilePort;

                                // ManagerPlatFrm is used as a list index. A value beyond the list,
                                // such as 2 with two items, leaves the current selection. A change
                                // raises comboBox_ManagerSelect_SelectedIndexChanged, which shows
                                // the matching group box.
                                if (comboBox_ManagerSelect.Items.Count > (int)_netParameter.ManagerPlatFrm)
                                {
                                    comboBox_ManagerSelect.SelectedIndex = (int)_netParameter.ManagerPlatFrm;
                                }

                                ipAddressControl_NBServerIP.Text = _netParameter.NBServerIp;
                                textBox_UserName.Text = _netParameter.NBUserName;
                                textBox_ClientPassword.Text = _netParameter.NBPassword;
                                checkBox_VPN.Checked = _netParameter.EnableVPN;
                            }
                        }
                    }
                }
            }
            else
            {
                RecvReplyEventHandler method = new RecvReplyEventHandler(GetNetWorkParameterCall);
                this.Invoke(method, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Shows the MAC from a MAC reply on the UI thread. Any result other than success shows all
        /// zeros instead of keeping an older value.
        /// </summary>
        private void GetMACCallBack(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                if (args.Request.Group == GROUP_MCGS_KERNEL)
                {
                    if (args.Request.Cmd == CMD_GET_NETWORK_MAC)
                    {
                        if (args.Request.OperateCode == OPCODE_REQ_NETWORK_MAC)
                        {
                            string data = "";
                            if (args.Reply.Data != null)
                            {
                                // Decoded before the result is checked. On failure the decoded
                                // text is not used.
                                data = Encoding.Unicode.GetString(args.Reply.Data);
                            }

                            EnableButten(true);
                            if (args.Reply.ReplyResult == CMD_SUCCESS)
                            {
                                label_NACAddr.Text = ParseMac(data);
                            }
                            else
                            {
                                label_NACAddr.Text = "00-00-00-00-00-00";
                            }                          
                        }
                    }
                }

            }
            else
            {
                RecvReplyEventHandler method = new RecvReplyEventHandler(GetMACCallBack);
                this.Invoke(method, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Closes the form on the UI thread when the proxy reports a registration error. It is
        /// subscribed in Load and removed in FormClosing.
        /// </summary>
        void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                NotifyRegisterErrEventHandler method = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                this.Invoke(method, new object[] { sender, e });
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// 使能/使失能操作按钮
        /// </summary>
        /// Ture:使能
        /// False：使失能
        /// <param name="enable"></param>
        private void EnableButten(bool enable)
        {
            // Only the read and send buttons change. The exit button stays enabled, so the form
            // can be closed while a reply is outstanding.
            crystalButton_ReadNetInfo.Enabled = enable;
            button_Send.Enabled = enable;
        }

        /// <summary>
        /// Formats the first 12 characters as six pairs joined by dashes. Shorter input gets
        /// leading zeros: "1A2B3C" becomes "0000001A2B3C" and then "00-00-00-1A-2B-3C". An empty
        /// reply gives "00-00-00-00-00-00".
        /// </summary>
        private string ParseMac(string mac)
        {
            string tempMac = mac;
            if (tempMac.Length < 12)
            {
                int len = 12 - tempMac.Length;

                for (int i = 0; i < len; i++)
                {
                    tempMac = "0" + tempMac;
                }
            }

            string m1 = tempMac[0].ToString() + tempMac[1].ToString() + "-";
            string m2 = tempMac[2].ToString() + tempMac[3].ToString() + "-";
            string m3 = tempMac[4].ToString() + tempMac[5].ToString() + "-";
            string m4 = tempMac[6].ToString() + tempMac[7].ToString() + "-";
            string m5 = tempMac[8].ToString() + tempMac[9].ToString() + "-";
            string m6 = tempMac[10].ToString() + tempMac[11].ToString();
            return m1 + m2 + m3 + m4 + m5 + m6;
        }
        #endregion

        #region ==================界面事件==================

        /// <summary>
        /// Wired to checkBox_ConfigSysInfo. groupBox_ConfigSysInfo starts disabled in the designer,
        /// so the name can only be edited while that box is checked.
        /// </summary>
        private void checkBox_ConfigName_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ConfigSysInfo.Checked)
            {
                groupBox_ConfigSysInfo.Enabled = true;
            }
            else
            {
                groupBox_ConfigSysInfo.Enabled = false;
            }
        }

        /// <summary>
        /// groupBox_NetParameter starts disabled and follows its check box. The server section uses
        /// the same pattern.
        /// </summary>
        private void checkBox_NetParameter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_NetParameter.Checked)
            {
                groupBox_NetParameter.Enabled = true;
            }
            else
            {
                groupBox_NetParameter.Enabled = false;
            }
        }

        /// <summary>
        /// Works the other way round from the section boxes. With DHCP on, the static address
        /// fields are locked and button_OK_Click skips their validation.
        /// </summary>
        private void checkBox_DHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DHCP.Checked)
            {
                groupBox_SystemIP.Enabled = false;
            }
            else
            {
                groupBox_SystemIP.Enabled = true;
            }
        }
                
        /// <summary>
        /// The public-server section follows its check box and starts disabled in the designer.
        /// </summary>
        private void checkBox_ServerNetParameter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ServerNetParameter.Checked)
            {
                groupBox_ServerNetParameter.Enabled = true;
            }
            else
            {
                groupBox_ServerNetParameter.Enabled = false;
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked. The CheckedChanged raised on the other
        /// button as it unchecks does nothing, so exactly one of the two server fields can be
        /// edited.
        /// </summary>
        private void radioButton_ServerDNS_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ServerDNS.Checked)
            {
                textBox_ServerDNS.Enabled = true;
                ipAddressControl_ServerIP.Enabled = false;
            }
        }

        /// <summary>
        /// Same as radioButton_ServerDNS_CheckedChanged, for the static-IP choice. The IP control
        /// starts disabled because the designer checks the domain option.
        /// </summary>
        private void radioButton_ServerIP_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ServerIP.Checked)
            {
                textBox_ServerDNS.Enabled = false;
                ipAddressControl_ServerIP.Enabled = true;
            }
        }        
        
        /// <summary>
        /// Without a connected LCTServerNetProxy the form opens with the designer defaults: no read
        /// is sent and no register-error handler is attached.
        /// </summary>
        private void Frm_NetSetting_Load(object sender, EventArgs e)
        {
            if (!(_proxy is LCTServerNetProxy) || !(_proxy as LCTServerNetProxy).IsConnected)
            {
                return;
            }
            // Removed in FormClosing by building a new delegate. That removal works because
            // delegates with the same target and method compare equal.
            _proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            //读参数
            GetNetParameter();            
        }

        /// <summary>
        /// Validates the selected sections, copies their control values into _netParameter and
        /// sends it. Any failed check shows a warning and returns before SetNetParameter is
        /// reached. Fields and flags already written to _netParameter for earlier sections stay
        /// changed.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string value = "";
            // Only a disconnected LCTServerNetProxy is stopped here. Any other proxy state goes on
            // to the later checks.
            if (_proxy is LCTServerNetProxy && !(_proxy as LCTServerNetProxy).IsConnected)
            {
                //请确认网络连接是否正常!
                bool bRes = CustomTransform.GetLanguageString("NetConnected", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "请确认网络连接是否正常!";
                }


                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // At least one of the three section check boxes must be on.
            if ((!checkBox_ConfigSysInfo.Checked) && (!checkBox_NetParameter.Checked) && (!checkBox_ServerNetParameter.Checked))
            {
                //请选择要配置的项!
                bool bRes = CustomTransform.GetLanguageString("SelectConfig", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "请选择要配置的项!";
                }


                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                //即将更改相关网络参数，确认继续？
                if (checkBox_NetParameter.Checked)
                {
                    //网络参数修改后需要重新启动网卡，当前连接会断开，请谨慎操作!
                    bool bRes = CustomTransform.GetLanguageString("SelectNetParameter", _hsLangTable, out value);
                    if (!bRes)
                    {
                        value = "网络参数修改后需要重新启动网卡，当前连接会断开，请谨慎操作!";
                    }

                }
                else
                {
                    //即将更改相关网络参数，确认继续?
                    bool bRes = CustomTransform.GetLanguageString("AffirmSend", _hsLangTable, out value);
                    if (!bRes)
                    {
                        value = "即将更改相关网络参数，确认继续?";
                    }
                }
                // The confirmation text depends on whether the LAN section is included. Cancel
                // returns before any field of _netParameter is changed.
                DialogResult res = CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                

                if (checkBox_ConfigSysInfo.Checked)
                {
                    if (textBox_Name.Text.Trim() == "")
                    {
                        //名称不能全为空！
                        bool bRes = CustomTransform.GetLanguageString("NameIsNull", _hsLangTable, out value);
                        if (!bRes)
                        {
                            value = "名称不能全为空!";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }

                    // Names containing AsySysFormattor's package or data separator are refused,
                    // since the name goes into text serialized by that formatter.
                    if ((textBox_Name.Text.Contains(AsySysFormattor.PACKAGE_SEPARATOR.ToString())) || 
                        (textBox_Name.Text.Contains(AsySysFormattor.DATA_SEPARATOR.ToString())))
                    {
                        //名称中不能出现‘，’‘/’字符！

                        bool bRes = CustomTransform.GetLanguageString("NameIsError", _hsLangTable, out value);
                        if (!bRes)
                        {
                            value = "名称中不能出现‘，’‘/’字符!";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }

                    // IsConfigName follows the check box. An unchecked section still goes out in
                    // the serialized object, but its flag is false.
                    _netParameter.IsConfigName = true;          
                    _netParameter.Name = textBox_Name.Text;
                }
                else
                {
                    _netParameter.IsConfigName = false;
                }

                if (checkBox_NetParameter.Checked)
                {
                    // With DHCP on, the four address fields are neither checked nor rejected, yet
                    // their current text is still copied below.
                    if (!checkBox_DHCP.Checked)
                    {
                        if ((TextBox_IP.Text.Trim() == "") || (TextBox_SubnetMask.Text.Trim() == "") ||
                            (TextBox_DefaultGateway.Text.Trim() == "") || (TextBox_DNSAddr.Text.Trim() == ""))
                        {
                            //地址不能全为空！
                            bool bRes = CustomTransform.GetLanguageString("IPAdrrIsNull", _hsLangTable, out value);
                            if (!bRes)
                            {
                                value = "地址不能全为空!";
                            }

                            CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }

                        // The && chain stops at the first bad address, so only one warning appears
                        // even when several addresses fail.
                        bool bRet = CheckIPAddress(TextBox_IP.Text) && CheckIPAddress(TextBox_SubnetMask.Text)
                            && CheckIPAddress(TextBox_DefaultGateway.Text) && CheckIPAddress(TextBox_DNSAddr.Text);
                        if (!bRet)
                        {
                            return;
                        }
                    }

                    _netParameter.IsConfigSysIP = true;
                    _netParameter.SysIP = TextBox_IP.Text;
                    _netParameter.SubnetMask = TextBox_SubnetMask.Text;
                    _netParameter.DefaultGateway = TextBox_DefaultGateway.Text;
                    _netParameter.DNSAddr = TextBox_DNSAddr.Text;

                    _netParameter.EnableDHCP = checkBox_DHCP.Checked;
                }
                else
                {
                    _netParameter.IsConfigSysIP = false;
                }

                if (checkBox_ServerNetParameter.Checked)
                {
                    // Only the section for the chosen platform is validated and written. The other
                    // platform's fields in _netParameter keep their earlier values.
                    if (_mangagerPlat == ManagerPlat.PlutoManager)
                    {
                        // For PlutoManager, the checked radio button decides whether the domain
                        // name or the static IP is sent. IsDNS and IsStaticIP are always set as a
                        // pair, one true and one false.
                        if (radioButton_ServerDNS.Checked)
                        {
                            if (textBox_ServerDNS.Text.Trim() == "")
                            {
                                //域名不能全为空！
                                bool bRes = CustomTransform.GetLanguageString("DNSIsNull", _hsLangTable, out value);
                                if (!bRes)
                                {
                                    value = "域名不能全为空!";
                                }

                                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                return;
                            }

                            if (textBox_ServerDNS.Text.Contains(AsySysFormattor.PACKAGE_SEPARATOR.ToString()) ||
                            (textBox_ServerDNS.Text.Contains(AsySysFormattor.DATA_SEPARATOR.ToString())))
                            {
                                //域名中不能出现‘，’‘/’字符!
                                bool bRes = CustomTransform.GetLanguageString("DNSIsError", _hsLangTable, out value);
                                if (!bRes)
                                {
                                    value = "域名中不能出现‘，’‘/’字符!";
                                }

                                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                return;
                            }

                            _netParameter.IsDNS = true;
                            _netParameter.IsStaticIP = false;                            

                            _netParameter.DNSName = textBox_ServerDNS.Text;     
                        }

                        if (radioButton_ServerIP.Checked)
                        {
                            if (ipAddressControl_ServerIP.Text.Trim() == "")
                            {
                                //地址不能全为空！
                                bool bRes = CustomTransform.GetLanguageString("IPAdrrIsNull", _hsLangTable, out value);
                                if (!bRes)
                                {
                                    value = "地址不能全为空！";
                                }


                                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                                return;
                            }

                            if (!CheckIPAddress(ipAddressControl_ServerIP.Text))
                            {
                                return;
                            }

                            _netParameter.IsDNS = false;
                            _netParameter.IsStaticIP = true; 
                            
                            _netParameter.StaticIP = ipAddressControl_ServerIP.Text;
                        }

                        _netParameter.CmdPort = (int)numericUpDown_Port.Value;

                        // Outside advanced mode the file port is derived from the command port, so
                        // 31298 gives 31299. In advanced mode the file port box is used as
                        // entered.
                        if(!_bDisplaySenior)
                        {
                            _netParameter.FilePort = _netParameter.CmdPort + 1;
                        }
                        else
                        {
                            _netParameter.FilePort = (int)numericUpDown_FilePort.Value;
                        }
                        _netParameter.ManagerPlatFrm = ManagerPlat.PlutoManager;
                        _netParameter.IsConfigServerIP = true;
                    }
                    else if (_mangagerPlat == ManagerPlat.NebulaManager)
                    {
                        // ipAddressControl_NBServerIP is a plain TextBox, so it is checked for
                        // emptiness only.
                        if (ipAddressControl_NBServerIP.Text.Trim() == "")
                        {
                            //地址不能全为空！
                            bool bRes = CustomTransform.GetLanguageString("IPAdrrIsNull", _hsLangTable, out value);
                            if (!bRes)
                            {
                                value = "地址不能全为空！";
                            }


                            CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }
                        if (textBox_UserName.Text.Trim() == "")
                        {
                            //用户标识不能全为空！
                            bool bRes = CustomTransform.GetLanguageString("UserNameIsNull", _hsLangTable, out value);
                            if (!bRes)
                            {
                                value = "用户标识不能全为空！";
                            }


                            CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }
                        if (textBox_ClientPassword.Text.Trim() == "")
                        {
                            //密码不能全为空！
                            bool bRes = CustomTransform.GetLanguageString("PasswordIsNull", _hsLangTable, out value);
                            if (!bRes)
                            {
                                value = "密码不能全为空！";
                            }


                            CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;
                        }

                        _netParameter.ManagerPlatFrm = ManagerPlat.NebulaManager;
                        _netParameter.NBServerIp     = ipAddressControl_NBServerIP.Text;
                        _netParameter.NBUserName     = textBox_UserName.Text;
                        _netParameter.NBPassword     = textBox_ClientPassword.Text;
                        _netParameter.EnableVPN      = checkBox_VPN.Checked;
                        _netParameter.IsConfigServerIP = true;                       
                    }
                }
                else
                {
                    _netParameter.IsConfigServerIP = false;
                }

                // Reached only when every selected section passed its checks. The buttons stay
                // disabled until SetNetWorkParameterCall runs.
                SetNetParameter();               
                
            }
        }        

        /// <summary>
        /// The flag is set before the null check, so late replies are ignored even when no proxy
        /// was ever set.
        /// </summary>
        private void Frm_NetSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bFrmClose = true;
            if (_proxy == null)
            {
                return;
            }

            _proxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
        }               
        #endregion

        /// <summary>
        /// Reads the parameters and the MAC again on demand. Unlike Load, it warns when the proxy
        /// is disconnected; it does nothing for any other proxy type.
        /// </summary>
        private void crystalButton_ReadNetInfo_Click(object sender, EventArgs e)
        {
            string value = "";
            if (!(_proxy is LCTServerNetProxy))
            {
                return;
            }

            if (!(_proxy as LCTServerNetProxy).IsConnected)
            {
                //请确认网络连接是否正常！
                bool bRes = CustomTransform.GetLanguageString("NetConnected", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "请确认网络连接是否正常！";
                }

                CustomMessageBox.ShowCustomMessageBox(this, value, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            GetNetParameter();
        }

        /// <summary>
        /// Empty. Closing comes from button_Cancel's DialogResult of Cancel, set in
        /// InitializeComponent, which ends a modal ShowDialog.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the advanced port mode. Entering it grows groupBox_PM by 30, from its designer
        /// height of 105 to 135, which shows the file port row at y 109 below the old bottom edge.
        /// Leaving it shrinks the box back and renames the port label.
        /// </summary>
        private void linkLabel_SeniorSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string value = "";
            if (!_bDisplaySenior)
            {
                _bDisplaySenior = true;
                //退出高级设置
                bool bRes = CustomTransform.GetLanguageString("ExitSeniorSet", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "退出高级";
                }

                linkLabel_SeniorSet.Text = value;

                //命令端口
                bRes = CustomTransform.GetLanguageString("CmdPort", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "命令端口";
                }

                label_Port.Text = value;

                groupBox_PM.Height += 30;
            }
            else
            {
                _bDisplaySenior = false;
                //高级设置
                bool bRes = CustomTransform.GetLanguageString("SeniorSet", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "高级设置";
                }

                linkLabel_SeniorSet.Text = value;

                //连接端口
                bRes = CustomTransform.GetLanguageString("ConnectPort", _hsLangTable, out value);
                if (!bRes)
                {
                    value = "连接端口";
                }

                label_Port.Text = value;

                groupBox_PM.Height -= 30;
            }
        }

        /// <summary>
        /// Outside advanced mode the file port box tracks Port + 1, clamped to its Maximum; for
        /// example, 31298 sets it to 31299. In advanced mode the two boxes are independent.
        /// </summary>
        private void numericUpDown_Port_ValueChanged(object sender, EventArgs e)
        {
            if (!_bDisplaySenior)
            {
                if((numericUpDown_Port.Value + 1) > numericUpDown_FilePort.Maximum)
                {
                    numericUpDown_FilePort.Value = numericUpDown_FilePort.Maximum;
                }
                else
                {
                    numericUpDown_FilePort.Value = numericUpDown_Port.Value + 1;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees key presses from every control. Each matching
        /// character advances _currentIndex. Any other character resets it to 0 and is not tried as
        /// a new first character. After a full match the count resets and panel_Mac is shown or
        /// hidden.
        /// </summary>
        private void Frm_NetSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == _password[_currentIndex])
            {
                _currentIndex++;
            }
            else
            {
                _currentIndex = 0;
            }
            if (_currentIndex == _password.Length)
            {
                _currentIndex = 0;
                panel_Mac.Visible = !panel_Mac.Visible;
            }            
        }

        /// <summary>
        /// Any index other than 0 or 1, such as -1 while Items.Clear runs in UpdateLanguage,
        /// changes nothing.
        /// </summary>
        private void comboBox_ManagerSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ManagerSelect.SelectedIndex == 0)
            {
                groupBox_PM.Visible = true;
                groupBox_Nebula.Visible = false;
                _mangagerPlat = ManagerPlat.PlutoManager;
            }
            else if (comboBox_ManagerSelect.SelectedIndex == 1)
            {
                groupBox_PM.Visible = false;
                groupBox_Nebula.Visible = true;
                _mangagerPlat = ManagerPlat.NebulaManager;
            }
        }

        /// <summary>
        /// label_recommended starts hidden in the designer. Clicking it turns DHCP on, which locks
        /// the static address fields.
        /// </summary>
        private void label_recommended_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            checkBox_DHCP.Checked = true;
        }

        /// <summary>
        /// Blocks typing of '#' and '→'. Text that arrives another way, such as by pasting, is
        /// handled by textBox_Name_TextChanged.
        /// </summary>
        private void textBox_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '#' || e.KeyChar =='→')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cuts the name at the first '#' or '→'. Max is -1 only when neither character is present.
        /// Otherwise Min picks the earlier one, or is -1 when only one is present, and then Max is
        /// used. For "ab#c", Max is 2 and Min is -1, so the text becomes "ab". For "a→b#", Max is 3
        /// and Min is 1, giving "a".
        /// </summary>
        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            int pos = Math.Max(textBox_Name.Text.IndexOf('#'),textBox_Name.Text.IndexOf('→'));
            if (pos != -1)
            {
                pos = Math.Min(textBox_Name.Text.IndexOf('#'), textBox_Name.Text.IndexOf('→'));
                if (pos == -1)
                {
                    pos = Math.Max(textBox_Name.Text.IndexOf('#'), textBox_Name.Text.IndexOf('→'));
                }
                // Assigning Text raises TextChanged again, which finds nothing left to cut. The
                // caret is then moved to the end of the text.
                textBox_Name.Text = textBox_Name.Text.Substring(0, pos);
                textBox_Name.SelectionStart = textBox_Name.Text.Length;
            }
        }
        ///更新字体
        public bool UpdateFont(Font windowFont)
        {
            // Fonts are left unchanged and true is returned.
            return true;
        }

        #region ==================窗体设计器生成的代码==================
        /// <summary>
        /// Holds designer components for Dispose to release. InitializeComponent adds none to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only on explicit disposal, then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three section group boxes start disabled, and groupBox_Nebula and
        /// the platform combo start hidden. Load, KeyPress, FormClosing and every control handler
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_NetParameter = new System.Windows.Forms.CheckBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.checkBox_ServerNetParameter = new System.Windows.Forms.CheckBox();
            this.groupBox_ServerNetParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_ManagerSelect = new System.Windows.Forms.ComboBox();
            this.label_PlatSelect = new System.Windows.Forms.Label();
            this.groupBox_Nebula = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_NBServerIP = new System.Windows.Forms.TextBox();
            this.checkBox_VPN = new System.Windows.Forms.CheckBox();
            this.textBox_ClientPassword = new System.Windows.Forms.TextBox();
            this.label_ClientPassword = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_NBServerIP = new System.Windows.Forms.Label();
            this.label_UserName = new System.Windows.Forms.Label();
            this.groupBox_PM = new System.Windows.Forms.GroupBox();
            this.numericUpDown_FilePort = new System.Windows.Forms.NumericUpDown();
            this.label_FilePort = new System.Windows.Forms.Label();
            this.linkLabel_SeniorSet = new System.Windows.Forms.LinkLabel();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.label_Port = new System.Windows.Forms.Label();
            this.radioButton_ServerDNS = new System.Windows.Forms.RadioButton();
            this.textBox_ServerDNS = new System.Windows.Forms.TextBox();
            this.radioButton_ServerIP = new System.Windows.Forms.RadioButton();
            this.ipAddressControl_ServerIP = new IPAddressControlLib.IPAddressControl();
            this.button_Send = new Nova.Control.CrystalButton();
            this.button_Cancel = new Nova.Control.CrystalButton();
            this.checkBox_ConfigSysInfo = new System.Windows.Forms.CheckBox();
            this.groupBox_ConfigSysInfo = new System.Windows.Forms.GroupBox();
            this.crystalButton_ReadNetInfo = new Nova.Control.CrystalButton();
            this.panel_Button = new System.Windows.Forms.Panel();
            this.label_NetSetInfo = new System.Windows.Forms.Label();
            this.label_recommended = new System.Windows.Forms.LinkLabel();
            this.groupBox_NetParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_DHCP = new System.Windows.Forms.CheckBox();
            this.groupBox_SystemIP = new System.Windows.Forms.GroupBox();
            this.label_DNSAddr = new System.Windows.Forms.Label();
            this.label_DefaultGateway = new System.Windows.Forms.Label();
            this.panel_Mac = new System.Windows.Forms.Panel();
            this.label_NACAddr = new System.Windows.Forms.Label();
            this.label_MAC = new System.Windows.Forms.Label();
            this.TextBox_IP = new IPAddressControlLib.IPAddressControl();
            this.TextBox_DNSAddr = new IPAddressControlLib.IPAddressControl();
            this.TextBox_SubnetMask = new IPAddressControlLib.IPAddressControl();
            this.TextBox_DefaultGateway = new IPAddressControlLib.IPAddressControl();
            this.label_SubnetMask = new System.Windows.Forms.Label();
            this.label_IPAddr = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_ServerNetParameter.SuspendLayout();
            this.groupBox_Nebula.SuspendLayout();
            this.groupBox_PM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FilePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            this.groupBox_ConfigSysInfo.SuspendLayout();
            this.panel_Button.SuspendLayout();
            this.groupBox_NetParameter.SuspendLayout();
            this.groupBox_SystemIP.SuspendLayout();
            this.panel_Mac.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_NetParameter
            // 
            this.checkBox_NetParameter.AutoSize = true;
            this.checkBox_NetParameter.Location = new System.Drawing.Point(12, 93);
            this.checkBox_NetParameter.Name = "checkBox_NetParameter";
            this.checkBox_NetParameter.Size = new System.Drawing.Size(156, 16);
            this.checkBox_NetParameter.TabIndex = 0;
            this.checkBox_NetParameter.Text = "配置异步系统局域网参数";
            this.checkBox_NetParameter.UseVisualStyleBackColor = true;
            this.checkBox_NetParameter.CheckedChanged += new System.EventHandler(this.checkBox_NetParameter_CheckedChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(13, 23);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(65, 12);
            this.label_Name.TabIndex = 18;
            this.label_Name.Text = "系统名称：";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(130, 20);
            this.textBox_Name.MaxLength = 50;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(308, 21);
            this.textBox_Name.TabIndex = 17;
            this.textBox_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Name_KeyPress);
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            // 
            // checkBox_ServerNetParameter
            // 
            this.checkBox_ServerNetParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_ServerNetParameter.AutoSize = true;
            this.checkBox_ServerNetParameter.Location = new System.Drawing.Point(12, 362);
            this.checkBox_ServerNetParameter.Name = "checkBox_ServerNetParameter";
            this.checkBox_ServerNetParameter.Size = new System.Drawing.Size(228, 16);
            this.checkBox_ServerNetParameter.TabIndex = 2;
            this.checkBox_ServerNetParameter.Text = "配置异步系统在公网连接的服务器参数";
            this.checkBox_ServerNetParameter.UseVisualStyleBackColor = true;
            this.checkBox_ServerNetParameter.CheckedChanged += new System.EventHandler(this.checkBox_ServerNetParameter_CheckedChanged);
            // 
            // groupBox_ServerNetParameter
            // 
            this.groupBox_ServerNetParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ServerNetParameter.Controls.Add(this.label1);
            this.groupBox_ServerNetParameter.Controls.Add(this.comboBox_ManagerSelect);
            this.groupBox_ServerNetParameter.Controls.Add(this.label_PlatSelect);
            this.groupBox_ServerNetParameter.Controls.Add(this.groupBox_Nebula);
            this.groupBox_ServerNetParameter.Controls.Add(this.groupBox_PM);
            this.groupBox_ServerNetParameter.Enabled = false;
            this.groupBox_ServerNetParameter.Location = new System.Drawing.Point(12, 384);
            this.groupBox_ServerNetParameter.Name = "groupBox_ServerNetParameter";
            this.groupBox_ServerNetParameter.Size = new System.Drawing.Size(450, 187);
            this.groupBox_ServerNetParameter.TabIndex = 3;
            this.groupBox_ServerNetParameter.TabStop = false;
            this.groupBox_ServerNetParameter.Text = "公网连接的服务器参数";
            // 
            // comboBox_ManagerSelect
            // 
            this.comboBox_ManagerSelect.FormattingEnabled = true;
            this.comboBox_ManagerSelect.Items.AddRange(new object[] {
            "PlutoManager",
            "ManagerCenter"});
            this.comboBox_ManagerSelect.Location = new System.Drawing.Point(130, 25);
            this.comboBox_ManagerSelect.Name = "comboBox_ManagerSelect";
            this.comboBox_ManagerSelect.Size = new System.Drawing.Size(169, 20);
            this.comboBox_ManagerSelect.TabIndex = 38;
            this.comboBox_ManagerSelect.Text = "PlutoManager";
            this.comboBox_ManagerSelect.Visible = false;
            this.comboBox_ManagerSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_ManagerSelect_SelectedIndexChanged);
            // 
            // label_PlatSelect
            // 
            this.label_PlatSelect.AutoSize = true;
            this.label_PlatSelect.Location = new System.Drawing.Point(13, 28);
            this.label_PlatSelect.Name = "label_PlatSelect";
            this.label_PlatSelect.Size = new System.Drawing.Size(89, 12);
            this.label_PlatSelect.TabIndex = 35;
            this.label_PlatSelect.Text = "管理平台选择：";
            // 
            // groupBox_Nebula
            // 
            this.groupBox_Nebula.Controls.Add(this.ipAddressControl_NBServerIP);
            this.groupBox_Nebula.Controls.Add(this.checkBox_VPN);
            this.groupBox_Nebula.Controls.Add(this.textBox_ClientPassword);
            this.groupBox_Nebula.Controls.Add(this.label_ClientPassword);
            this.groupBox_Nebula.Controls.Add(this.textBox_UserName);
            this.groupBox_Nebula.Controls.Add(this.label_NBServerIP);
            this.groupBox_Nebula.Controls.Add(this.label_UserName);
            this.groupBox_Nebula.Location = new System.Drawing.Point(6, 49);
            this.groupBox_Nebula.Name = "groupBox_Nebula";
            this.groupBox_Nebula.Size = new System.Drawing.Size(438, 132);
            this.groupBox_Nebula.TabIndex = 37;
            this.groupBox_Nebula.TabStop = false;
            this.groupBox_Nebula.Visible = false;
            // 
            // ipAddressControl_NBServerIP
            // 
            this.ipAddressControl_NBServerIP.Location = new System.Drawing.Point(124, 22);
            this.ipAddressControl_NBServerIP.Name = "ipAddressControl_NBServerIP";
            this.ipAddressControl_NBServerIP.Size = new System.Drawing.Size(169, 21);
            this.ipAddressControl_NBServerIP.TabIndex = 37;
            // 
            // checkBox_VPN
            // 
            this.checkBox_VPN.AutoSize = true;
            this.checkBox_VPN.Location = new System.Drawing.Point(323, 24);
            this.checkBox_VPN.Name = "checkBox_VPN";
            this.checkBox_VPN.Size = new System.Drawing.Size(42, 16);
            this.checkBox_VPN.TabIndex = 36;
            this.checkBox_VPN.Text = "VPN";
            this.checkBox_VPN.UseVisualStyleBackColor = true;
            // 
            // textBox_ClientPassword
            // 
            this.textBox_ClientPassword.Location = new System.Drawing.Point(124, 88);
            this.textBox_ClientPassword.Name = "textBox_ClientPassword";
            this.textBox_ClientPassword.PasswordChar = '*';
            this.textBox_ClientPassword.Size = new System.Drawing.Size(169, 21);
            this.textBox_ClientPassword.TabIndex = 35;
            // 
            // label_ClientPassword
            // 
            this.label_ClientPassword.AutoEllipsis = true;
            this.label_ClientPassword.Location = new System.Drawing.Point(10, 97);
            this.label_ClientPassword.Name = "label_ClientPassword";
            this.label_ClientPassword.Size = new System.Drawing.Size(104, 14);
            this.label_ClientPassword.TabIndex = 34;
            this.label_ClientPassword.Text = "终端密码：";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(124, 55);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(169, 21);
            this.textBox_UserName.TabIndex = 33;
            // 
            // label_NBServerIP
            // 
            this.label_NBServerIP.AutoEllipsis = true;
            this.label_NBServerIP.Location = new System.Drawing.Point(10, 25);
            this.label_NBServerIP.Name = "label_NBServerIP";
            this.label_NBServerIP.Size = new System.Drawing.Size(104, 20);
            this.label_NBServerIP.TabIndex = 32;
            this.label_NBServerIP.Text = "主控服务器：";
            // 
            // label_UserName
            // 
            this.label_UserName.AutoEllipsis = true;
            this.label_UserName.Location = new System.Drawing.Point(10, 64);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(104, 14);
            this.label_UserName.TabIndex = 17;
            this.label_UserName.Text = "用户标识：";
            // 
            // groupBox_PM
            // 
            this.groupBox_PM.Controls.Add(this.numericUpDown_FilePort);
            this.groupBox_PM.Controls.Add(this.label_FilePort);
            this.groupBox_PM.Controls.Add(this.linkLabel_SeniorSet);
            this.groupBox_PM.Controls.Add(this.numericUpDown_Port);
            this.groupBox_PM.Controls.Add(this.label_Port);
            this.groupBox_PM.Controls.Add(this.radioButton_ServerDNS);
            this.groupBox_PM.Controls.Add(this.textBox_ServerDNS);
            this.groupBox_PM.Controls.Add(this.radioButton_ServerIP);
            this.groupBox_PM.Controls.Add(this.ipAddressControl_ServerIP);
            this.groupBox_PM.Location = new System.Drawing.Point(6, 49);
            this.groupBox_PM.Name = "groupBox_PM";
            this.groupBox_PM.Size = new System.Drawing.Size(438, 105);
            this.groupBox_PM.TabIndex = 36;
            this.groupBox_PM.TabStop = false;
            // 
            // numericUpDown_FilePort
            // 
            this.numericUpDown_FilePort.Location = new System.Drawing.Point(124, 109);
            this.numericUpDown_FilePort.Maximum = new decimal(new int[] {
            49151,
            0,
            0,
            0});
            this.numericUpDown_FilePort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_FilePort.Name = "numericUpDown_FilePort";
            this.numericUpDown_FilePort.Size = new System.Drawing.Size(169, 21);
            this.numericUpDown_FilePort.TabIndex = 31;
            this.numericUpDown_FilePort.Value = new decimal(new int[] {
            31299,
            0,
            0,
            0});
            // 
            // label_FilePort
            // 
            this.label_FilePort.AutoSize = true;
            this.label_FilePort.Location = new System.Drawing.Point(28, 114);
            this.label_FilePort.Name = "label_FilePort";
            this.label_FilePort.Size = new System.Drawing.Size(65, 12);
            this.label_FilePort.TabIndex = 30;
            this.label_FilePort.Text = "文件端口：";
            // 
            // linkLabel_SeniorSet
            // 
            this.linkLabel_SeniorSet.AutoEllipsis = true;
            this.linkLabel_SeniorSet.Location = new System.Drawing.Point(299, 82);
            this.linkLabel_SeniorSet.Name = "linkLabel_SeniorSet";
            this.linkLabel_SeniorSet.Size = new System.Drawing.Size(98, 12);
            this.linkLabel_SeniorSet.TabIndex = 29;
            this.linkLabel_SeniorSet.TabStop = true;
            this.linkLabel_SeniorSet.Text = "高级设置";
            this.linkLabel_SeniorSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeniorSet_LinkClicked);
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(124, 78);
            this.numericUpDown_Port.Maximum = new decimal(new int[] {
            49150,
            0,
            0,
            0});
            this.numericUpDown_Port.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(169, 21);
            this.numericUpDown_Port.TabIndex = 18;
            this.numericUpDown_Port.Value = new decimal(new int[] {
            31298,
            0,
            0,
            0});
            this.numericUpDown_Port.ValueChanged += new System.EventHandler(this.numericUpDown_Port_ValueChanged);
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(28, 80);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(65, 12);
            this.label_Port.TabIndex = 17;
            this.label_Port.Text = "连接端口：";
            // 
            // radioButton_ServerDNS
            // 
            this.radioButton_ServerDNS.AutoEllipsis = true;
            this.radioButton_ServerDNS.Checked = true;
            this.radioButton_ServerDNS.Location = new System.Drawing.Point(12, 17);
            this.radioButton_ServerDNS.Name = "radioButton_ServerDNS";
            this.radioButton_ServerDNS.Size = new System.Drawing.Size(102, 16);
            this.radioButton_ServerDNS.TabIndex = 0;
            this.radioButton_ServerDNS.TabStop = true;
            this.radioButton_ServerDNS.Text = "服务器域名";
            this.radioButton_ServerDNS.UseVisualStyleBackColor = true;
            this.radioButton_ServerDNS.CheckedChanged += new System.EventHandler(this.radioButton_ServerDNS_CheckedChanged);
            // 
            // textBox_ServerDNS
            // 
            this.textBox_ServerDNS.Location = new System.Drawing.Point(124, 16);
            this.textBox_ServerDNS.Name = "textBox_ServerDNS";
            this.textBox_ServerDNS.Size = new System.Drawing.Size(169, 21);
            this.textBox_ServerDNS.TabIndex = 16;
            // 
            // radioButton_ServerIP
            // 
            this.radioButton_ServerIP.AutoEllipsis = true;
            this.radioButton_ServerIP.Location = new System.Drawing.Point(12, 48);
            this.radioButton_ServerIP.Name = "radioButton_ServerIP";
            this.radioButton_ServerIP.Size = new System.Drawing.Size(105, 20);
            this.radioButton_ServerIP.TabIndex = 1;
            this.radioButton_ServerIP.Text = "服务器静态IP";
            this.radioButton_ServerIP.UseVisualStyleBackColor = true;
            this.radioButton_ServerIP.CheckedChanged += new System.EventHandler(this.radioButton_ServerIP_CheckedChanged);
            // 
            // ipAddressControl_ServerIP
            // 
            this.ipAddressControl_ServerIP.AllowInternalTab = false;
            this.ipAddressControl_ServerIP.AutoHeight = true;
            this.ipAddressControl_ServerIP.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_ServerIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_ServerIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_ServerIP.Enabled = false;
            this.ipAddressControl_ServerIP.Location = new System.Drawing.Point(124, 47);
            this.ipAddressControl_ServerIP.MinimumSize = new System.Drawing.Size(96, 21);
            this.ipAddressControl_ServerIP.Name = "ipAddressControl_ServerIP";
            this.ipAddressControl_ServerIP.ReadOnly = false;
            this.ipAddressControl_ServerIP.Size = new System.Drawing.Size(169, 21);
            this.ipAddressControl_ServerIP.TabIndex = 15;
            this.ipAddressControl_ServerIP.Text = "...";
            // 
            // button_Send
            // 
            this.button_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Send.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Send.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Send.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_Send.ButtonCornorRadius = 3;
            this.button_Send.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Send.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_Send.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Send.IsButtonFoucs = false;
            this.button_Send.Location = new System.Drawing.Point(263, 2);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(75, 30);
            this.button_Send.TabIndex = 30;
            this.button_Send.Text = "发送";
            this.button_Send.Transparency = 50;
            this.button_Send.UseVisualStyleBackColor = false;
            this.button_Send.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_Cancel.ButtonCornorRadius = 3;
            this.button_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Cancel.IsButtonFoucs = false;
            this.button_Cancel.Location = new System.Drawing.Point(367, 3);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(68, 30);
            this.button_Cancel.TabIndex = 31;
            this.button_Cancel.Text = "退出";
            this.button_Cancel.Transparency = 50;
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // checkBox_ConfigSysInfo
            // 
            this.checkBox_ConfigSysInfo.AutoSize = true;
            this.checkBox_ConfigSysInfo.Location = new System.Drawing.Point(12, 6);
            this.checkBox_ConfigSysInfo.Name = "checkBox_ConfigSysInfo";
            this.checkBox_ConfigSysInfo.Size = new System.Drawing.Size(120, 16);
            this.checkBox_ConfigSysInfo.TabIndex = 32;
            this.checkBox_ConfigSysInfo.Text = "配置异步系统信息";
            this.checkBox_ConfigSysInfo.UseVisualStyleBackColor = true;
            this.checkBox_ConfigSysInfo.CheckedChanged += new System.EventHandler(this.checkBox_ConfigName_CheckedChanged);
            // 
            // groupBox_ConfigSysInfo
            // 
            this.groupBox_ConfigSysInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ConfigSysInfo.Controls.Add(this.textBox_Name);
            this.groupBox_ConfigSysInfo.Controls.Add(this.label_Name);
            this.groupBox_ConfigSysInfo.Enabled = false;
            this.groupBox_ConfigSysInfo.Location = new System.Drawing.Point(12, 28);
            this.groupBox_ConfigSysInfo.Name = "groupBox_ConfigSysInfo";
            this.groupBox_ConfigSysInfo.Size = new System.Drawing.Size(450, 53);
            this.groupBox_ConfigSysInfo.TabIndex = 33;
            this.groupBox_ConfigSysInfo.TabStop = false;
            this.groupBox_ConfigSysInfo.Text = "系统信息";
            // 
            // crystalButton_ReadNetInfo
            // 
            this.crystalButton_ReadNetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ReadNetInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadNetInfo.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ReadNetInfo.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadNetInfo.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_ReadNetInfo.ButtonCornorRadius = 3;
            this.crystalButton_ReadNetInfo.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadNetInfo.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_ReadNetInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ReadNetInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadNetInfo.IsButtonFoucs = false;
            this.crystalButton_ReadNetInfo.Location = new System.Drawing.Point(14, 3);
            this.crystalButton_ReadNetInfo.Name = "crystalButton_ReadNetInfo";
            this.crystalButton_ReadNetInfo.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_ReadNetInfo.TabIndex = 34;
            this.crystalButton_ReadNetInfo.Text = "回读";
            this.crystalButton_ReadNetInfo.Transparency = 50;
            this.crystalButton_ReadNetInfo.UseVisualStyleBackColor = false;
            this.crystalButton_ReadNetInfo.Click += new System.EventHandler(this.crystalButton_ReadNetInfo_Click);
            // 
            // panel_Button
            // 
            this.panel_Button.Controls.Add(this.crystalButton_ReadNetInfo);
            this.panel_Button.Controls.Add(this.button_Send);
            this.panel_Button.Controls.Add(this.button_Cancel);
            this.panel_Button.Location = new System.Drawing.Point(12, 576);
            this.panel_Button.Name = "panel_Button";
            this.panel_Button.Size = new System.Drawing.Size(450, 35);
            this.panel_Button.TabIndex = 35;
            // 
            // label_NetSetInfo
            // 
            this.label_NetSetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_NetSetInfo.Location = new System.Drawing.Point(13, 17);
            this.label_NetSetInfo.Name = "label_NetSetInfo";
            this.label_NetSetInfo.Size = new System.Drawing.Size(425, 25);
            this.label_NetSetInfo.TabIndex = 16;
            this.label_NetSetInfo.Text = "提示:系统网络参数改变，需要重启网卡，当前连接会断开，请谨慎处理";
            // 
            // label_recommended
            // 
            this.label_recommended.AutoEllipsis = true;
            this.label_recommended.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label_recommended.Location = new System.Drawing.Point(421, 45);
            this.label_recommended.Name = "label_recommended";
            this.label_recommended.Size = new System.Drawing.Size(14, 23);
            this.label_recommended.TabIndex = 24;
            this.label_recommended.TabStop = true;
            this.label_recommended.Text = "推荐设置";
            this.label_recommended.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_recommended.Visible = false;
            this.label_recommended.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_recommended_LinkClicked);
            // 
            // groupBox_NetParameter
            // 
            this.groupBox_NetParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_NetParameter.Controls.Add(this.checkBox_DHCP);
            this.groupBox_NetParameter.Controls.Add(this.label_recommended);
            this.groupBox_NetParameter.Controls.Add(this.groupBox_SystemIP);
            this.groupBox_NetParameter.Controls.Add(this.label_NetSetInfo);
            this.groupBox_NetParameter.Enabled = false;
            this.groupBox_NetParameter.Location = new System.Drawing.Point(12, 115);
            this.groupBox_NetParameter.Name = "groupBox_NetParameter";
            this.groupBox_NetParameter.Size = new System.Drawing.Size(450, 239);
            this.groupBox_NetParameter.TabIndex = 1;
            this.groupBox_NetParameter.TabStop = false;
            this.groupBox_NetParameter.Text = "异步系统网络参数";
            // 
            // checkBox_DHCP
            // 
            this.checkBox_DHCP.AutoEllipsis = true;
            this.checkBox_DHCP.Location = new System.Drawing.Point(15, 45);
            this.checkBox_DHCP.Name = "checkBox_DHCP";
            this.checkBox_DHCP.Size = new System.Drawing.Size(429, 25);
            this.checkBox_DHCP.TabIndex = 22;
            this.checkBox_DHCP.Text = "自动获取IP地址(推荐)";
            this.checkBox_DHCP.UseVisualStyleBackColor = true;
            this.checkBox_DHCP.CheckedChanged += new System.EventHandler(this.checkBox_DHCP_CheckedChanged);
            // 
            // groupBox_SystemIP
            // 
            this.groupBox_SystemIP.Controls.Add(this.label_DNSAddr);
            this.groupBox_SystemIP.Controls.Add(this.label_DefaultGateway);
            this.groupBox_SystemIP.Controls.Add(this.panel_Mac);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_IP);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_DNSAddr);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_SubnetMask);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_DefaultGateway);
            this.groupBox_SystemIP.Controls.Add(this.label_SubnetMask);
            this.groupBox_SystemIP.Controls.Add(this.label_IPAddr);
            this.groupBox_SystemIP.Location = new System.Drawing.Point(6, 67);
            this.groupBox_SystemIP.Name = "groupBox_SystemIP";
            this.groupBox_SystemIP.Size = new System.Drawing.Size(438, 167);
            this.groupBox_SystemIP.TabIndex = 23;
            this.groupBox_SystemIP.TabStop = false;
            // 
            // label_DNSAddr
            // 
            this.label_DNSAddr.AutoSize = true;
            this.label_DNSAddr.Location = new System.Drawing.Point(7, 115);
            this.label_DNSAddr.Name = "label_DNSAddr";
            this.label_DNSAddr.Size = new System.Drawing.Size(59, 12);
            this.label_DNSAddr.TabIndex = 18;
            this.label_DNSAddr.Text = "首选DNS：";
            // 
            // label_DefaultGateway
            // 
            this.label_DefaultGateway.AutoSize = true;
            this.label_DefaultGateway.Location = new System.Drawing.Point(7, 81);
            this.label_DefaultGateway.Name = "label_DefaultGateway";
            this.label_DefaultGateway.Size = new System.Drawing.Size(65, 12);
            this.label_DefaultGateway.TabIndex = 15;
            this.label_DefaultGateway.Text = "默认网关：";
            // 
            // panel_Mac
            // 
            this.panel_Mac.Controls.Add(this.label_NACAddr);
            this.panel_Mac.Controls.Add(this.label_MAC);
            this.panel_Mac.Location = new System.Drawing.Point(0, 135);
            this.panel_Mac.Name = "panel_Mac";
            this.panel_Mac.Size = new System.Drawing.Size(429, 24);
            this.panel_Mac.TabIndex = 21;
            // 
            // label_NACAddr
            // 
            this.label_NACAddr.AutoSize = true;
            this.label_NACAddr.Location = new System.Drawing.Point(122, 7);
            this.label_NACAddr.Name = "label_NACAddr";
            this.label_NACAddr.Size = new System.Drawing.Size(107, 12);
            this.label_NACAddr.TabIndex = 20;
            this.label_NACAddr.Text = "00-00-00-00-00-00";
            // 
            // label_MAC
            // 
            this.label_MAC.AutoSize = true;
            this.label_MAC.Location = new System.Drawing.Point(7, 6);
            this.label_MAC.Name = "label_MAC";
            this.label_MAC.Size = new System.Drawing.Size(59, 12);
            this.label_MAC.TabIndex = 19;
            this.label_MAC.Text = "MAC地址：";
            // 
            // TextBox_IP
            // 
            this.TextBox_IP.AllowInternalTab = false;
            this.TextBox_IP.AutoHeight = true;
            this.TextBox_IP.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_IP.Location = new System.Drawing.Point(124, 14);
            this.TextBox_IP.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_IP.Name = "TextBox_IP";
            this.TextBox_IP.ReadOnly = false;
            this.TextBox_IP.Size = new System.Drawing.Size(169, 21);
            this.TextBox_IP.TabIndex = 10;
            this.TextBox_IP.Text = "...";
            // 
            // TextBox_DNSAddr
            // 
            this.TextBox_DNSAddr.AllowInternalTab = false;
            this.TextBox_DNSAddr.AutoHeight = true;
            this.TextBox_DNSAddr.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_DNSAddr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_DNSAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_DNSAddr.Location = new System.Drawing.Point(124, 112);
            this.TextBox_DNSAddr.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_DNSAddr.Name = "TextBox_DNSAddr";
            this.TextBox_DNSAddr.ReadOnly = false;
            this.TextBox_DNSAddr.Size = new System.Drawing.Size(169, 21);
            this.TextBox_DNSAddr.TabIndex = 17;
            this.TextBox_DNSAddr.Text = "...";
            // 
            // TextBox_SubnetMask
            // 
            this.TextBox_SubnetMask.AllowInternalTab = false;
            this.TextBox_SubnetMask.AutoHeight = true;
            this.TextBox_SubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_SubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_SubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_SubnetMask.Location = new System.Drawing.Point(124, 45);
            this.TextBox_SubnetMask.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_SubnetMask.Name = "TextBox_SubnetMask";
            this.TextBox_SubnetMask.ReadOnly = false;
            this.TextBox_SubnetMask.Size = new System.Drawing.Size(169, 21);
            this.TextBox_SubnetMask.TabIndex = 12;
            this.TextBox_SubnetMask.Text = "...";
            // 
            // TextBox_DefaultGateway
            // 
            this.TextBox_DefaultGateway.AllowInternalTab = false;
            this.TextBox_DefaultGateway.AutoHeight = true;
            this.TextBox_DefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_DefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_DefaultGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_DefaultGateway.Location = new System.Drawing.Point(124, 78);
            this.TextBox_DefaultGateway.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_DefaultGateway.Name = "TextBox_DefaultGateway";
            this.TextBox_DefaultGateway.ReadOnly = false;
            this.TextBox_DefaultGateway.Size = new System.Drawing.Size(169, 21);
            this.TextBox_DefaultGateway.TabIndex = 14;
            this.TextBox_DefaultGateway.Text = "...";
            // 
            // label_SubnetMask
            // 
            this.label_SubnetMask.AutoSize = true;
            this.label_SubnetMask.Location = new System.Drawing.Point(7, 48);
            this.label_SubnetMask.Name = "label_SubnetMask";
            this.label_SubnetMask.Size = new System.Drawing.Size(65, 12);
            this.label_SubnetMask.TabIndex = 13;
            this.label_SubnetMask.Text = "子网掩码：";
            // 
            // label_IPAddr
            // 
            this.label_IPAddr.AutoSize = true;
            this.label_IPAddr.Location = new System.Drawing.Point(7, 18);
            this.label_IPAddr.Name = "label_IPAddr";
            this.label_IPAddr.Size = new System.Drawing.Size(53, 12);
            this.label_IPAddr.TabIndex = 11;
            this.label_IPAddr.Text = "IP地址：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(128, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "PlutoManager";
            // 
            // Frm_NetSetting
            // 
            this.AcceptButton = this.button_Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(474, 613);
            this.Controls.Add(this.panel_Button);
            this.Controls.Add(this.groupBox_ConfigSysInfo);
            this.Controls.Add(this.checkBox_ConfigSysInfo);
            this.Controls.Add(this.groupBox_ServerNetParameter);
            this.Controls.Add(this.checkBox_ServerNetParameter);
            this.Controls.Add(this.checkBox_NetParameter);
            this.Controls.Add(this.groupBox_NetParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_NetSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络参数设置窗口";
            this.Load += new System.EventHandler(this.Frm_NetSetting_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_NetSetting_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_NetSetting_FormClosing);
            this.groupBox_ServerNetParameter.ResumeLayout(false);
            this.groupBox_ServerNetParameter.PerformLayout();
            this.groupBox_Nebula.ResumeLayout(false);
            this.groupBox_Nebula.PerformLayout();
            this.groupBox_PM.ResumeLayout(false);
            this.groupBox_PM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FilePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            this.groupBox_ConfigSysInfo.ResumeLayout(false);
            this.groupBox_ConfigSysInfo.PerformLayout();
            this.panel_Button.ResumeLayout(false);
            this.groupBox_NetParameter.ResumeLayout(false);
            this.groupBox_SystemIP.ResumeLayout(false);
            this.groupBox_SystemIP.PerformLayout();
            this.panel_Mac.ResumeLayout(false);
            this.panel_Mac.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBox_NetParameter;
        private System.Windows.Forms.CheckBox checkBox_ServerNetParameter;
        private System.Windows.Forms.GroupBox groupBox_ServerNetParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.TextBox textBox_ServerDNS;
        private IPAddressControlLib.IPAddressControl ipAddressControl_ServerIP;
        private System.Windows.Forms.RadioButton radioButton_ServerIP;
        private System.Windows.Forms.RadioButton radioButton_ServerDNS;
        private Nova.Control.CrystalButton button_Send;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private Nova.Control.CrystalButton button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_ConfigSysInfo;
        private System.Windows.Forms.GroupBox groupBox_ConfigSysInfo;
        private Nova.Control.CrystalButton crystalButton_ReadNetInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_FilePort;
        private System.Windows.Forms.Label label_FilePort;
        private System.Windows.Forms.LinkLabel linkLabel_SeniorSet;
        private System.Windows.Forms.Panel panel_Button;
        private System.Windows.Forms.Label label_PlatSelect;
        private System.Windows.Forms.GroupBox groupBox_PM;
        private System.Windows.Forms.GroupBox groupBox_Nebula;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_NBServerIP;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox textBox_ClientPassword;
        private System.Windows.Forms.Label label_ClientPassword;
        private System.Windows.Forms.CheckBox checkBox_VPN;
        /// <summary>
        /// Hidden in the designer, with label1 showing PlutoManager in its place. Its index still
        /// decides which server group is visible.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_ManagerSelect;
        /// <summary>
        /// A plain TextBox. Its text is sent as the Nebula server address.
        /// </summary>
        private System.Windows.Forms.TextBox ipAddressControl_NBServerIP;
        private System.Windows.Forms.Label label_NetSetInfo;
        private System.Windows.Forms.LinkLabel label_recommended;
        private System.Windows.Forms.GroupBox groupBox_NetParameter;
        private System.Windows.Forms.CheckBox checkBox_DHCP;
        private System.Windows.Forms.GroupBox groupBox_SystemIP;
        private System.Windows.Forms.Label label_DNSAddr;
        private System.Windows.Forms.Label label_DefaultGateway;
        private System.Windows.Forms.Panel panel_Mac;
        /// <summary>
        /// Shows the MAC formatted by ParseMac. It sits in panel_Mac, which the key sequence shows
        /// or hides.
        /// </summary>
        private System.Windows.Forms.Label label_NACAddr;
        private System.Windows.Forms.Label label_MAC;
        /// <summary>
        /// The four IPAddressControl address fields read "..." when empty, which CheckIPAddress
        /// rejects.
        /// </summary>
        private IPAddressControlLib.IPAddressControl TextBox_IP;
        private IPAddressControlLib.IPAddressControl TextBox_DNSAddr;
        private IPAddressControlLib.IPAddressControl TextBox_SubnetMask;
        private IPAddressControlLib.IPAddressControl TextBox_DefaultGateway;
        private System.Windows.Forms.Label label_SubnetMask;
        private System.Windows.Forms.Label label_IPAddr;
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
