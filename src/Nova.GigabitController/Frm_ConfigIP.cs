/*
 * Shows a device's network settings (DHCP flag, IP, mask, gateway, DNS, MAC) and passes read and
 * send requests out through two events rather than doing any UDP work itself. A read or send click
 * stores the operation type in _curOperateType and raises ReadIPParameterEvent or
 * SetIPParameterEvent. BeginUDPOperate then starts a one-second countdown in the status bar.
 * EndUDPOperate reports success or failure and stops the timer; if the countdown runs out first,
 * the timer reports failure itself. Setting SystemInfo fills the controls, and a send copies the
 * controls back into that same object before raising its event.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace Nova.GigabitController
{
    public partial class Frm_ConfigIP : Form
    {
        #region 一. 私有字段及构造函数

        //当前操作的类型(发送IP参数、回读IP参数等)
        private UDPCommunicatorCMD _curOperateType = UDPCommunicatorCMD.SearchMark;

        //多语言of哈希表
        private Hashtable _hsLangTable = null;

        //UDP操作花费的时间(单位s)
        private int _curSendTime = 0;

        //系统IP参数信息
        private PlutoSystemIPInfo _systemInfo = null;

        //字体调整器
        private Nova.Drawing.FontAdjuster _fontAdjust = null;

        // 构造函数
        public Frm_ConfigIP()
        {
            InitializeComponent();
            // UpdateFont attaches this adjuster to the form again on every call, not just once
            // here.
            _fontAdjust = new Nova.Drawing.FontAdjuster();
        }

        #endregion

        #region 二. 公共属性及方法

        #region 2.1 语言切换

        // 更新界面语言
        public bool UpdateLanguage(string langFileName)
        {
            // 更新界面语言
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // 更新字符资源
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);

            // Always returns true; there is no failure path.
            return true;
        }

        #endregion

        #region 2.3 字体调整

        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            _fontAdjust.Attach(this);
            _fontAdjust.UpdateFont(windowFont);

            return true;
        }

        #endregion

        #region 2.5 UDP操作开始及结束

        /*===============================================================
        /* 函 数 名:BeginUDPOperate
        /* 功    能:UDP操作开始，在界面上的显示
        /* ==============================================================*/
        public void BeginUDPOperate()
        {
            // Invoke is synchronous, so a worker thread calling this waits until the UI thread has
            // run it.
            if (this.InvokeRequired)
            {
                BegginUDPOperateDelegate BeginUDPOperateDelegate = new BegginUDPOperateDelegate(BeginUDPOperate);
                this.Invoke(BeginUDPOperateDelegate);
                return;
            }

            //判断是否为IP参数传输命令
            if (!((_curOperateType == UDPCommunicatorCMD.UDPConfigIP) || (_curOperateType == UDPCommunicatorCMD.UDPReadIP)))
            {
                // Does nothing, and leaves the timer off, unless the last button click set a read
                // or send type. After a timeout the type is SearchMark, so this returns here.
                return;
            }

            // Traced with the 1000 ms interval: the label shows 10, each tick lowers it by one,
            // and the tick that finds 0 reports a timeout, about 11 seconds in all.
            _curSendTime = 10; //默认为10S
            UpdateUDPOperateInfo();

            //启动显示
            timer_Percent.Interval = 1000;
            // This interval replaces the 500 ms set in InitializeComponent.
            timer_Percent.Enabled = true;
        }

        /*===============================================================
        /* 函 数 名:EndUDPOperate
        /* 功    能:UDP操作结束，在界面上的显示
        /* == == == == == == == == == == == == == == == == == =*/
        public void EndUDPOperate(byte result)
        {
            if (this.InvokeRequired)
            {
                EndUDPOperateDelegate endUDPOperateDelegate = new EndUDPOperateDelegate(EndUDPOperate);
                this.Invoke(endUDPOperateDelegate, result);
                return;
            }

            string operateInfo = "";

            // This does not reset _curOperateType; only the timeout path in timer_Percent_Tick
            // does that.
            if (_curOperateType == UDPCommunicatorCMD.UDPConfigIP)
            {
                //发送数据成功
                if (!CustomTransform.GetLanguageString("SendIPParameterFinished", _hsLangTable, out operateInfo))
                {
                    operateInfo = "发送IP参数完成:";
                }
            }
            else if (_curOperateType == UDPCommunicatorCMD.UDPReadIP)
            {
                //读取IP参数成功
                if (!CustomTransform.GetLanguageString("ReadIPParameterFinished", _hsLangTable, out operateInfo))
                {
                    operateInfo = "发送IP参数完成,结果:";
                }
            }
            else
            {
                return;
            }

            string resultInfo = "";

            // Only 0 counts as success. Any other byte, including the 0xff the timer sends on
            // timeout, is shown in red as a failure.
            if (result == 0)
            {
                if (!CustomTransform.GetLanguageString("Succeed", _hsLangTable, out resultInfo))
                {
                    resultInfo = "成功!";
                }
                toolStripStatusLabel_Info.ForeColor = Color.Green;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("Fauled", _hsLangTable, out resultInfo))
                {
                    resultInfo = "失败!";
                }
                toolStripStatusLabel_Info.ForeColor = Color.Red;
            }

            toolStripStatusLabel_Info.Text = operateInfo + resultInfo;//发送(回读)IP参数完成,结果:XXXX

            // Stopping the timer here means a late tick cannot also report a timeout for the same
            // operation.
            timer_Percent.Enabled = false;
        }

        /// <summary>
        /// 功能：显示UDP操作信息
        /// </summary>
        private void UpdateUDPOperateInfo()
        {
            string operateInfo = "";
            if (_curOperateType == UDPCommunicatorCMD.UDPConfigIP)
            {
                if (!CustomTransform.GetLanguageString("IsSendingIPParameter", _hsLangTable, out operateInfo))
                {
                    operateInfo = "正在发送IP参数......";
                }
            }
            else if (_curOperateType == UDPCommunicatorCMD.UDPReadIP)
            {
                if (!CustomTransform.GetLanguageString("IsReadingIPParameter", _hsLangTable, out operateInfo))
                {
                    operateInfo = "正在回读IP参数......";
                }
            }
            else
            {
                return;
            }
            // For example, with 7 seconds left the label reads the operation text followed by "( 7
            // S )".
            operateInfo = operateInfo + "( " + _curSendTime.ToString() + " S )";

            toolStripStatusLabel_Info.ForeColor = Color.Black;
            toolStripStatusLabel_Info.Text = operateInfo;
        }

        #endregion

        #region 2.6 系统参数信息

        /// <summary>
        /// The setter refreshes the controls at once and marshals to the UI thread when needed, so
        /// it can be set from a worker thread.
        /// </summary>
        public PlutoSystemIPInfo SystemInfo
        {
            get
            {
                return _systemInfo;
            }

            set
            {
                _systemInfo = value;
                UpdateIPInfo();
            }
        }

        private void UpdateIPInfo()
        {
            if (this.InvokeRequired)
            {
                UpdateIPInfoDelegate UpdateIPInfoDelegate = new UpdateIPInfoDelegate(UpdateIPInfo);
                this.Invoke(UpdateIPInfoDelegate);
                return;
            }

            // A null value leaves whatever the controls already show.
            if (_systemInfo == null)
            {
                return;
            }

            // Changing Checked raises CheckedChanged, which enables or disables the address group
            // to match.
            checkBox_DHCP.Checked = _systemInfo.EnableDHCP;
            TextBox_IP.Text = _systemInfo.IPAddress;
            TextBox_SubnetMask.Text = _systemInfo.SubnetMask;
            TextBox_DefaultGateway.Text = _systemInfo.Gateway;
            TextBox_DNSAddr.Text = _systemInfo.DNS;

            label_NACAddr.Text = _systemInfo.ClientMAC;
        }

        #region 2.6.1 获取IP设置的各种参数
        public event EventHandler ReadIPParameterEvent;
        /// <summary>
        /// Both events are raised with null sender and null arguments, so handlers must not rely on
        /// either.
        /// </summary>
        private void InvokeReadIPParameterEvent(object sender, EventArgs e)
        {
            if (ReadIPParameterEvent != null)
            {
                ReadIPParameterEvent(sender, e);
            }
        }

        public event EventHandler SetIPParameterEvent;
        private void InvokeSetIPParameterEvent(object sender, EventArgs e)
        {
            if (SetIPParameterEvent != null)
            {
                SetIPParameterEvent(sender, e);
            }
        }

        #endregion

        #endregion

        #endregion

        #region 三.事件处理

        #region 3.1 代理及事件
        private delegate void BegginUDPOperateDelegate();
        private delegate void EndUDPOperateDelegate(byte result);
        private delegate void UpdateIPInfoDelegate();
        #endregion

        #region 3.6 IP参数设置界面

        /// <summary>
        /// Disabling the group box greys out all four address fields and the MAC panel while DHCP
        /// is checked.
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

        private void crystalButton_ReadIPInfo_Click(object sender, EventArgs e)
        {
            // The type is set before the event is raised so that BeginUDPOperate and
            // EndUDPOperate, if called from the handler, see a read operation.
            _curOperateType = UDPCommunicatorCMD.UDPReadIP;
            InvokeReadIPParameterEvent(null, null);
        }

        private void button_SendIPInfo_Click(object sender, EventArgs e)
        {
            _curOperateType = UDPCommunicatorCMD.UDPConfigIP;

            // When no settings were loaded, a new object is created; its ClientMAC is never filled
            // from the form.
            if (_systemInfo == null)
            {
                _systemInfo = new PlutoSystemIPInfo();
            }

            // Writes into the object that the SystemInfo getter returns, which is how subscribers
            // of SetIPParameterEvent can see the values typed in.
            _systemInfo.EnableDHCP = checkBox_DHCP.Checked;
            _systemInfo.IPAddress = TextBox_IP.Text;
            _systemInfo.SubnetMask = TextBox_SubnetMask.Text;
            _systemInfo.Gateway = TextBox_DefaultGateway.Text;
            _systemInfo.DNS = TextBox_DNSAddr.Text;

            InvokeSetIPParameterEvent(null, null);
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Gives a Cancel result, the same as the designer's DialogResult on this button.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 计时器处理

        /// <summary>
        /// 功能：计时处理 
        /// </summary>
        private void timer_Percent_Tick(object sender, EventArgs e)
        {
            // Reaching zero means no EndUDPOperate arrived in time. It is reported as failure, and
            // the type goes back to SearchMark so later BeginUDPOperate calls are ignored until
            // another button is clicked.
            if (_curSendTime <= 0)
            {
                EndUDPOperate(0xff);
                _curOperateType = UDPCommunicatorCMD.SearchMark;
            }
            else
            {
                _curSendTime--;
                UpdateUDPOperateInfo();
            }
        }

        #endregion

        #endregion
    }
}
