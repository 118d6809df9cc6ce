/*
 * Looks for one Pluto terminal at a user-entered IP address by sending UDP search requests and
 * waiting for a matching reply. The search button checks the address format, then BeginSearch
 * opens a UdpPeer on FormMain.SelectLocalIPPara, sends one request and starts a one-second timer.
 * The timer resends after every SearchSecTimes seconds until SystemSearchTimes rounds have passed.
 * Replies go through ReceiveBroadcastReplyData, which adds unseen systems to
 * FormMain.PlutoSystemList and raises a success flag when address and port match; EndSearch then
 * closes the peer and shows the result. On success, Connect may ask for a login, fills
 * SelectPlutoInfo and closes the dialog with OK.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Net.Udp;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.GigabitController.Properties;
using IPAddressControlLib;
using Nova.Control;

#endregion

namespace Nova.GigabitController
{
        /// <summary>
        /// Callers read SelectPlutoInfo after ShowDialog returns OK; only the Connect handler or
        /// the property setter ever assigns it.
        /// </summary>
        public class Frm_SearchSystemByIP : Form, ILCTFunctionForm
    {
        #region 内部成员定义

        private Label label_SearchIP;
        IPAddressControl TextBox_searchIP;
        private Label label_SearchRes;
        private Timer timer_CacuTime;
        private GroupBox groupBox_SearchInfo;
        private CrystalButton button_Terminate;
        private CrystalButton button_SearchSetting;
        private PictureBox pictureBox_SearchImg;
        private Label label_SearchedPlutoCnt;
        private Label label_SearchLeftTime;
        private Label label_SearchInfo;
        private ProgressControls.ProgressIndicator progressIndicator_Searching;
        private GroupBox groupBox_ReaschConditions;
        private GroupBox groupBox_SearchRes;
        private CrystalButton crystalButton_Connect;
        private CrystalButton button_Exit;
        private IContainer components = null;
        private PictureBox pictureBox_searchByIPRes;
        private Label label_ResInfo;

        /// <summary>
        /// Number of the current search round, starting at 1 in BeginSearch; EndSearch sets it to
        /// 0, and the search ends once the timer pushes it past SystemSearchTimes.
        /// </summary>
        private int _currentSearchTimes = 0;
		/// <summary>
		/// Seconds elapsed in the current round; the timer adds one per tick and sets it back to 0
		/// when a new round starts.
		/// </summary>
		private int _curSearchElapseSecs = 0;
        /// <summary>
        /// True from BeginSearch until EndSearch; the search button reads it to decide between
        /// starting and stopping, and FormClosed reads it to decide whether cleanup is needed.
        /// </summary>
        private bool _bSearching = false;
        private string _langFileName = "";
        /// <summary>
        /// Static, so every instance of this form reads the table filled by the most recent
        /// UpdateLanguage call on any instance.
        /// </summary>
        private static Hashtable _hsLangTable = null;

        /// <summary>
        /// Target address, loaded from the saved config at Load and taken from the text box on each
        /// button click; replies are matched against it as a plain string.
        /// </summary>
        private string _remoteIp = "";                                              // 搜索起始点IP地址
        private string _selectIp = "127.0.0.1";
        /// <summary>
        /// Set only by the reply handler when a reply matches both target IP and port; BeginSearch
        /// clears it, and EndSearch and ShowSearchingInfo branch on it.
        /// </summary>
        private bool _bSearchSiteSuccessByIP = false;                              //搜索指定IP 的终端

        /// <summary>
        /// Captured by the first Initialize call; it is serialized into each search request and
        /// supplies the server IP and TCP command port for the login dialog.
        /// </summary>
        private ServerParameter _localParameter = null;
        private UdpPeer _udpPeer = null;

        /// <summary>
        /// Used both as the destination port of each request and as the port a reply must report to
        /// count as a match.
        /// </summary>
        private int _remotePort = PlutoConstValue.UDP_PORT;

        private PlutoSystemIPInfo _selectPlutoInfo = null;
        /// <summary>
        /// Holds a Clone of the latest accepted reply, which can come from any host, not only the
        /// target; EndSearch reads its name and Connect reads its address, port and key.
        /// </summary>
        private PlutoSystemIPInfo _currentSearchInfo = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SearchSystemByIP()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container, which owns timer_CacuTime, then lets the base form
        /// dispose its controls.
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
        /// The progress indicator and pictureBox_SearchImg share position (7,36) and size 48x48, so
        /// BeginSearch and EndSearch only switch which one is on top. The 1000 ms timer interval
        /// makes each tick one second of the countdown. Connect starts disabled, and button_Exit
        /// doubles as CancelButton with DialogResult Cancel, so Esc closes the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SearchSystemByIP));
            this.label_SearchIP = new System.Windows.Forms.Label();
            this.TextBox_searchIP = new IPAddressControlLib.IPAddressControl();
            this.label_SearchRes = new System.Windows.Forms.Label();
            this.timer_CacuTime = new System.Windows.Forms.Timer(this.components);
            this.groupBox_SearchInfo = new System.Windows.Forms.GroupBox();
            this.button_SearchSetting = new Nova.Control.CrystalButton();
            this.pictureBox_SearchImg = new System.Windows.Forms.PictureBox();
            this.label_SearchedPlutoCnt = new System.Windows.Forms.Label();
            this.label_SearchLeftTime = new System.Windows.Forms.Label();
            this.label_SearchInfo = new System.Windows.Forms.Label();
            this.progressIndicator_Searching = new ProgressControls.ProgressIndicator();
            this.button_Terminate = new Nova.Control.CrystalButton();
            this.groupBox_ReaschConditions = new System.Windows.Forms.GroupBox();
            this.groupBox_SearchRes = new System.Windows.Forms.GroupBox();
            this.label_ResInfo = new System.Windows.Forms.Label();
            this.pictureBox_searchByIPRes = new System.Windows.Forms.PictureBox();
            this.crystalButton_Connect = new Nova.Control.CrystalButton();
            this.button_Exit = new Nova.Control.CrystalButton();
            this.groupBox_SearchInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SearchImg)).BeginInit();
            this.groupBox_ReaschConditions.SuspendLayout();
            this.groupBox_SearchRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_searchByIPRes)).BeginInit();
            this.SuspendLayout();
            // 
            // label_SearchIP
            // 
            this.label_SearchIP.AutoSize = true;
            this.label_SearchIP.Location = new System.Drawing.Point(61, 29);
            this.label_SearchIP.Name = "label_SearchIP";
            this.label_SearchIP.Size = new System.Drawing.Size(47, 12);
            this.label_SearchIP.TabIndex = 0;
            this.label_SearchIP.Text = "指定IP:";
            // 
            // TextBox_searchIP
            // 
            this.TextBox_searchIP.AllowInternalTab = false;
            this.TextBox_searchIP.AutoHeight = true;
            this.TextBox_searchIP.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_searchIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_searchIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_searchIP.Location = new System.Drawing.Point(153, 22);
            this.TextBox_searchIP.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_searchIP.Name = "TextBox_searchIP";
            this.TextBox_searchIP.ReadOnly = false;
            this.TextBox_searchIP.Size = new System.Drawing.Size(175, 21);
            this.TextBox_searchIP.TabIndex = 13;
            this.TextBox_searchIP.Text = "192.168.0.220";
            // 
            // label_SearchRes
            // 
            this.label_SearchRes.AutoSize = true;
            this.label_SearchRes.Location = new System.Drawing.Point(61, 36);
            this.label_SearchRes.Name = "label_SearchRes";
            this.label_SearchRes.Size = new System.Drawing.Size(59, 12);
            this.label_SearchRes.TabIndex = 28;
            this.label_SearchRes.Text = "搜索结果:";
            // 
            // timer_CacuTime
            // 
            this.timer_CacuTime.Interval = 1000;
            this.timer_CacuTime.Tick += new System.EventHandler(this.timer_CacuTime_Tick);
            // 
            // groupBox_SearchInfo
            // 
            this.groupBox_SearchInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SearchInfo.Controls.Add(this.button_SearchSetting);
            this.groupBox_SearchInfo.Controls.Add(this.pictureBox_SearchImg);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchedPlutoCnt);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchLeftTime);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchInfo);
            this.groupBox_SearchInfo.Controls.Add(this.progressIndicator_Searching);
            this.groupBox_SearchInfo.Location = new System.Drawing.Point(9, 77);
            this.groupBox_SearchInfo.Name = "groupBox_SearchInfo";
            this.groupBox_SearchInfo.Size = new System.Drawing.Size(517, 121);
            this.groupBox_SearchInfo.TabIndex = 32;
            this.groupBox_SearchInfo.TabStop = false;
            this.groupBox_SearchInfo.Text = "搜索进度";
            // 
            // button_SearchSetting
            // 
            this.button_SearchSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SearchSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_SearchSetting.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_SearchSetting.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SearchSetting.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_SearchSetting.ButtonCornorRadius = 3;
            this.button_SearchSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SearchSetting.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SearchSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_SearchSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SearchSetting.IsButtonFoucs = false;
            this.button_SearchSetting.Location = new System.Drawing.Point(407, 79);
            this.button_SearchSetting.Name = "button_SearchSetting";
            this.button_SearchSetting.Size = new System.Drawing.Size(93, 30);
            this.button_SearchSetting.TabIndex = 24;
            this.button_SearchSetting.Text = "搜索设置";
            this.button_SearchSetting.Transparency = 50;
            this.button_SearchSetting.UseVisualStyleBackColor = false;
            this.button_SearchSetting.Click += new System.EventHandler(this.button_SearchSetting_Click);
            // 
            // pictureBox_SearchImg
            // 
            this.pictureBox_SearchImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_SearchImg.BackgroundImage")));
            this.pictureBox_SearchImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SearchImg.Location = new System.Drawing.Point(7, 36);
            this.pictureBox_SearchImg.Name = "pictureBox_SearchImg";
            this.pictureBox_SearchImg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_SearchImg.TabIndex = 8;
            this.pictureBox_SearchImg.TabStop = false;
            // 
            // label_SearchedPlutoCnt
            // 
            this.label_SearchedPlutoCnt.AutoSize = true;
            this.label_SearchedPlutoCnt.Location = new System.Drawing.Point(61, 72);
            this.label_SearchedPlutoCnt.Name = "label_SearchedPlutoCnt";
            this.label_SearchedPlutoCnt.Size = new System.Drawing.Size(149, 12);
            this.label_SearchedPlutoCnt.TabIndex = 4;
            this.label_SearchedPlutoCnt.Text = "搜索到Pluto控制系统个数:";
            // 
            // label_SearchLeftTime
            // 
            this.label_SearchLeftTime.AutoSize = true;
            this.label_SearchLeftTime.Location = new System.Drawing.Point(61, 46);
            this.label_SearchLeftTime.Name = "label_SearchLeftTime";
            this.label_SearchLeftTime.Size = new System.Drawing.Size(95, 12);
            this.label_SearchLeftTime.TabIndex = 3;
            this.label_SearchLeftTime.Text = "搜索剩余时间:3s";
            // 
            // label_SearchInfo
            // 
            this.label_SearchInfo.AutoSize = true;
            this.label_SearchInfo.Location = new System.Drawing.Point(60, 22);
            this.label_SearchInfo.Name = "label_SearchInfo";
            this.label_SearchInfo.Size = new System.Drawing.Size(167, 12);
            this.label_SearchInfo.TabIndex = 2;
            this.label_SearchInfo.Text = "当前正在进行第n次搜索......";
            // 
            // progressIndicator_Searching
            // 
            this.progressIndicator_Searching.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_Searching.Location = new System.Drawing.Point(7, 36);
            this.progressIndicator_Searching.Name = "progressIndicator_Searching";
            this.progressIndicator_Searching.Size = new System.Drawing.Size(48, 48);
            this.progressIndicator_Searching.TabIndex = 7;
            // 
            // button_Terminate
            // 
            this.button_Terminate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Terminate.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Terminate.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Terminate.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Terminate.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_Terminate.ButtonCornorRadius = 3;
            this.button_Terminate.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Terminate.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_Terminate.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Terminate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Terminate.IsButtonFoucs = false;
            this.button_Terminate.Location = new System.Drawing.Point(407, 20);
            this.button_Terminate.Name = "button_Terminate";
            this.button_Terminate.Size = new System.Drawing.Size(93, 30);
            this.button_Terminate.TabIndex = 25;
            this.button_Terminate.Text = "搜索";
            this.button_Terminate.Transparency = 50;
            this.button_Terminate.UseVisualStyleBackColor = false;
            this.button_Terminate.Click += new System.EventHandler(this.button_Terminate_Click);
            // 
            // groupBox_ReaschConditions
            // 
            this.groupBox_ReaschConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ReaschConditions.Controls.Add(this.button_Terminate);
            this.groupBox_ReaschConditions.Controls.Add(this.TextBox_searchIP);
            this.groupBox_ReaschConditions.Controls.Add(this.label_SearchIP);
            this.groupBox_ReaschConditions.Location = new System.Drawing.Point(9, 12);
            this.groupBox_ReaschConditions.Name = "groupBox_ReaschConditions";
            this.groupBox_ReaschConditions.Size = new System.Drawing.Size(517, 59);
            this.groupBox_ReaschConditions.TabIndex = 33;
            this.groupBox_ReaschConditions.TabStop = false;
            this.groupBox_ReaschConditions.Text = "搜索条件";
            // 
            // groupBox_SearchRes
            // 
            this.groupBox_SearchRes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SearchRes.Controls.Add(this.label_ResInfo);
            this.groupBox_SearchRes.Controls.Add(this.pictureBox_searchByIPRes);
            this.groupBox_SearchRes.Controls.Add(this.label_SearchRes);
            this.groupBox_SearchRes.Location = new System.Drawing.Point(9, 204);
            this.groupBox_SearchRes.Name = "groupBox_SearchRes";
            this.groupBox_SearchRes.Size = new System.Drawing.Size(517, 71);
            this.groupBox_SearchRes.TabIndex = 34;
            this.groupBox_SearchRes.TabStop = false;
            this.groupBox_SearchRes.Text = "搜索结果";
            // 
            // label_ResInfo
            // 
            this.label_ResInfo.AutoSize = true;
            this.label_ResInfo.Location = new System.Drawing.Point(135, 36);
            this.label_ResInfo.Name = "label_ResInfo";
            this.label_ResInfo.Size = new System.Drawing.Size(17, 12);
            this.label_ResInfo.TabIndex = 30;
            this.label_ResInfo.Text = "无";
            // 
            // pictureBox_searchByIPRes
            // 
            this.pictureBox_searchByIPRes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox_searchByIPRes.Location = new System.Drawing.Point(7, 17);
            this.pictureBox_searchByIPRes.Name = "pictureBox_searchByIPRes";
            this.pictureBox_searchByIPRes.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_searchByIPRes.TabIndex = 29;
            this.pictureBox_searchByIPRes.TabStop = false;
            // 
            // crystalButton_Connect
            // 
            this.crystalButton_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Connect.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Connect.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Connect.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Connect.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Connect.ButtonCornorRadius = 3;
            this.crystalButton_Connect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Connect.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Connect.Enabled = false;
            this.crystalButton_Connect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Connect.IsButtonFoucs = false;
            this.crystalButton_Connect.Location = new System.Drawing.Point(288, 291);
            this.crystalButton_Connect.Name = "crystalButton_Connect";
            this.crystalButton_Connect.Size = new System.Drawing.Size(94, 30);
            this.crystalButton_Connect.TabIndex = 36;
            this.crystalButton_Connect.Text = "连接系统";
            this.crystalButton_Connect.Transparency = 50;
            this.crystalButton_Connect.UseVisualStyleBackColor = false;
            this.crystalButton_Connect.Click += new System.EventHandler(this.crystalButton_Connect_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Exit.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Exit.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Exit.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_Exit.ButtonCornorRadius = 3;
            this.button_Exit.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Exit.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_Exit.DialogResult = DialogResult.Cancel;
            this.button_Exit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Exit.IsButtonFoucs = false;
            this.button_Exit.Location = new System.Drawing.Point(416, 291);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(93, 30);
            this.button_Exit.TabIndex = 35;
            this.button_Exit.Text = "退出";
            this.button_Exit.Transparency = 50;
            this.button_Exit.UseVisualStyleBackColor = false;
            // 
            // Frm_SearchSystemByIP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.button_Exit;
            this.ClientSize = new System.Drawing.Size(532, 333);
            this.Controls.Add(this.groupBox_ReaschConditions);
            this.Controls.Add(this.crystalButton_Connect);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.groupBox_SearchRes);
            this.Controls.Add(this.groupBox_SearchInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_SearchSystemByIP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "搜索指定IP的终端";
            this.Load += new System.EventHandler(this.Frm_SearchSystemByIP_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_SearchSystemByIP_FormClosed);
            this.groupBox_SearchInfo.ResumeLayout(false);
            this.groupBox_SearchInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SearchImg)).EndInit();
            this.groupBox_ReaschConditions.ResumeLayout(false);
            this.groupBox_ReaschConditions.PerformLayout();
            this.groupBox_SearchRes.ResumeLayout(false);
            this.groupBox_SearchRes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_searchByIPRes)).EndInit();
            this.ResumeLayout(false);

        }


        #region 属性定义

        /// <summary>
        /// 远端IP
        /// </summary>
        public string RemoteIp
        {
            get { return _remoteIp; }
            set { _remoteIp = value; }
        }

        /// <summary>
        /// 远端Port
        /// </summary>
        public int RemotePort
        {
            get { return _remotePort; }
            set { _remotePort = value; }
        }

        /// <summary>
        /// 选定IP地址
        /// </summary>
        public string SelectIP
        {
            get { return _selectIp; }
            set { _selectIp = value; }
        }

        /// <summary>
        /// 选中搜索到的Pluto系统信息
        /// </summary>
        public PlutoSystemIPInfo SelectPlutoInfo
        {
            get { return _selectPlutoInfo; }
            set { _selectPlutoInfo = value; }
        }

        /// <summary>
        /// 当前搜索到的Pluto系统信息
        /// </summary>
        public PlutoSystemIPInfo CurrentSearchInfo
        {
            get { return _currentSearchInfo; }
            set { _currentSearchInfo = value; }
        }

        #endregion

        #region ILCTFunctionForm 成员

        /// <summary>
        /// Does nothing with the font and always reports success.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Kept so the settings and login dialogs opened from here can load the same language
            // file.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);

            string szRes = "";

            // 搜索按钮
            if (CustomTransform.GetLanguageString("button_Search", _hsLangTable, out szRes))
            {
                // Only the button has a built-in fallback text; the three progress labels keep
                // their current text when a key is missing.
                button_Terminate.Text = szRes;
            }
            else
            {
                szRes = "搜索";
                button_Terminate.Text = szRes;
            }

            // 以下是搜索中的内容
            if (CustomTransform.GetLanguageString("label_CurrentSearching", _hsLangTable, out szRes))
            {
                // Shows the round number; it is 0 when no search is running.
                label_SearchInfo.Text = szRes + _currentSearchTimes.ToString(); ;
            }
            if (CustomTransform.GetLanguageString("label_SearchLeftTime", _hsLangTable, out szRes))
            {
                label_SearchLeftTime.Text = szRes + "0s";
            }
            if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", _hsLangTable, out szRes))
            {
                label_SearchedPlutoCnt.Text = szRes + "0";
            }

            return true;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化UDP网络
        /// </summary>
        private void Initialize(ServerParameter serverParameter)
        {
            // Does nothing while a peer exists, so _localParameter changes only when a new peer is
            // created; BeginSearch calls EndSearch first, so a new peer is built for each search.
            if (_udpPeer == null)
            {
                _localParameter = serverParameter;

                _udpPeer = new UdpPeer(serverParameter.ServerIP, serverParameter.ServerUDPPort);
                _udpPeer.ReceiveData += ReceiveBroadcastReplyData;
                _udpPeer.Start();
            }
        }

        /// <summary>
        /// 不初始化UDP网络
        /// </summary>
        private void UnInitialize()
        {
            if (_udpPeer != null)
            {
                // The handler is detached before Dispose, so no further reply reaches it once the
                // search has ended.
                _udpPeer.ReceiveData -= ReceiveBroadcastReplyData;
                _udpPeer.Dispose();
                _udpPeer = null;
            }
        }

        /// <summary>
        /// 发送UDP广播
        /// </summary>
        /// <param name="remoteIp"></param>
        /// <param name="remotePort"></param>
        private void SendBroadcastForSearching(string remoteIp, int remotePort)
        {
            // 发送端请求
            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(remoteIp), remotePort);
            // 详细的Pluto通信参数
            string strReqParameter = UDPParameterSerialize.SerializeUDPSearchParameter(_localParameter, false, false);
            // The request is encoded as UTF-16 (Encoding.Unicode), the same encoding
            // ReceiveBroadcastReplyData uses to decode replies.
            _udpPeer.Send(Encoding.Unicode.GetBytes(strReqParameter), remoteEP);
        }

        /// <summary>
        /// 接收到广播数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">返回绑定范围的IP地址和端口</param>
        private void ReceiveBroadcastReplyData(object sender, ReceiveDataEventArgs e)
        {
            // The whole buffer is decoded as UTF-16 and split into fields on the protocol
            // separator before parsing.
            string szReceive = Encoding.Unicode.GetString(e.Buffer);
            string[] strSecs = szReceive.Split(PlutoConstValue.UDP_SEPERATE);
            PlutoSystemIPInfo plutoSysInfo = null;
            string szClientKey = "";

            // 解析数据
            if (!UDPParameterSerialize.DeserializeUDPSearchParameter(strSecs, e.RemoteIP, out szClientKey, out plutoSysInfo))
            {
                // A reply that fails to deserialize is dropped without touching any state.
                return;
            }

            // Only replies whose first field is the Pluto software tag are counted.
            if (strSecs[0] == PlutoConstValue.PLUTO_SOFTWARE_TAG)
            {
                // checking.
                bool bFind = false;
                // Checks for an existing entry with the same IP and port; the scan has no early
                // exit, but the outcome is the same, and only unseen systems are appended to the
                // shared list.
                for (int n = 0; n < FormMain.PlutoSystemList.Count; n++)
                {
                    if ((plutoSysInfo.IPAddress == FormMain.PlutoSystemList[n].IPAddress) && (plutoSysInfo.Port == FormMain.PlutoSystemList[n].Port))
                    {
                        bFind = true;
                    }
                }
                if (!bFind)
                {
                    FormMain.PlutoSystemList.Add(plutoSysInfo);
                }

                _currentSearchInfo = (PlutoSystemIPInfo)plutoSysInfo.Clone();

                if ((plutoSysInfo.IPAddress == _remoteIp) && (plutoSysInfo.Port == _remotePort))
                {
                    _bSearchSiteSuccessByIP = true;
                }
            }
        }

        /// <summary>
        /// 开始搜索
        /// </summary>
        /// <returns></returns>
        public bool BeginSearch()
        {
            // Calling EndSearch first disposes any old peer and stops the timer. It also writes a
            // result text and image, which the steps below clear again.
            string szRes = string.Empty;

            // 搜索前，将之前在搜索与用户修改搜索设置的关系断开，否则返回信息将重置
            EndSearch();

            // 从1开始
            _currentSearchTimes = 1;
			_curSearchElapseSecs = 0;
            
            // Must come before SendBroadcastForSearching, which needs both _udpPeer and
            // _localParameter.
            Initialize(FormMain.SelectLocalIPPara);
            label_ResInfo.Text = "";

            // Disposes the previous result image before clearing it, so each search starts with a
            // blank result picture.
            if (pictureBox_searchByIPRes.BackgroundImage != null)
            {
                pictureBox_searchByIPRes.BackgroundImage.Dispose();
                pictureBox_searchByIPRes.BackgroundImage = null;
            }

            // 每次搜索要重置当前搜索到的信息
            _currentSearchInfo = null;

            _bSearching = true;

            // Cleared before ShowSearchingInfo runs, otherwise a success left over from the
            // previous search would end this one at once.
            _bSearchSiteSuccessByIP = false;
            
            // Saves the target IP so the Load handler shows it the next time this form opens.
            SysConfig.sysData.SearchSiteIP = _remoteIp;
            SysConfig.SaveInfo();

            if (CustomTransform.GetLanguageString("button_Terminate", _hsLangTable, out szRes))
            {
                button_Terminate.Text = szRes;
            }
            else
            {
                szRes = "终止";
                button_Terminate.Text = szRes;
            }

            // Timer
            timer_CacuTime.Enabled = true;
            // Settings stay locked while a search runs, and Connect stays disabled until a search
            // succeeds.
            button_SearchSetting.Enabled = false;
            crystalButton_Connect.Enabled = false;

            // 搜索动态显示
            progressIndicator_Searching.Visible = true;
            progressIndicator_Searching.Start();
            // Moves the animated indicator on top of the static search image at the same spot.
            progressIndicator_Searching.BringToFront();

            // 搜索剩余时间，当前执行搜索的次数
            ShowSearchingInfo();

            // 搜索广播
            SendBroadcastForSearching(_remoteIp, _remotePort);

            // Always returns true.
            return true;
        }

        /// <summary>
        /// 终止搜索
        /// </summary>
        public void EndSearch()
        {
            // Also runs at the start of every BeginSearch, from ShowSearchingInfo on success, and
            // from the timer after the last round, so it must work whether or not a search is
            // active.
            string szRes = string.Empty;

            // The peer is closed before the success flag is read, so no later reply can change the
            // result shown.
            UnInitialize();

            _currentSearchTimes = 0;
            timer_CacuTime.Enabled = false;

            if (CustomTransform.GetLanguageString("button_Search", _hsLangTable, out szRes))
            {
                button_Terminate.Text = szRes;
            }
            else
            {
                szRes = "搜索";
                button_Terminate.Text = szRes;
            }

            button_SearchSetting.Enabled = true;
            _bSearching = false;

            // 关闭动画
            progressIndicator_Searching.Visible = false;
            progressIndicator_Searching.Stop();
            progressIndicator_Searching.SendToBack();

            // Success shows the name from the latest accepted reply, a success image, and enables
            // Connect; failure shows a failure text and image and keeps Connect disabled.
            if (_bSearchSiteSuccessByIP)
            {
                // 提示语
                string szCurSite = "";
                if (_currentSearchInfo != null)
                {
                    szCurSite = _currentSearchInfo.Name;
                }
                if (!CustomTransform.GetLanguageString("SearchSuccess", _hsLangTable, out szRes))
                {
                    szRes = "成功，终端名称:";
                }
                label_ResInfo.Text = szRes + szCurSite;

                if (pictureBox_searchByIPRes.BackgroundImage != null)
                {
                    pictureBox_searchByIPRes.BackgroundImage.Dispose();
                    pictureBox_searchByIPRes.BackgroundImage = null;
                }
                pictureBox_searchByIPRes.BackgroundImage = Resources.searchByIpSuccess;

                crystalButton_Connect.Enabled = true;
            }
            else
            {
                // 文本
                if (!CustomTransform.GetLanguageString("SearchFailure", _hsLangTable, out szRes))
                {
                    szRes = "失败,局域网没有此终端";
                }
                label_ResInfo.Text = szRes;

                // 图片
                if (pictureBox_searchByIPRes.BackgroundImage != null)
                {
                    pictureBox_searchByIPRes.BackgroundImage.Dispose();
                    pictureBox_searchByIPRes.BackgroundImage = null;
                }
                pictureBox_searchByIPRes.BackgroundImage = Resources.searchByIPFailure;

                crystalButton_Connect.Enabled = false;
            }

            // Runs last, so its completed text replaces the round and countdown text set during
            // the search.
            ShowSearchOverInfo();
        }

        /// <summary>
        /// 显示当前搜索时的信息
        /// </summary>
        private void ShowSearchingInfo()
        {
            // Called once by BeginSearch and after every timer tick; it refreshes the labels and,
            // if a match has arrived, ends the search.
            string szRes = string.Empty;

            // 搜索过程中提示
            string szSearching = string.Empty;
            if (!CustomTransform.GetLanguageString("Searching", _hsLangTable, out szSearching))
            {
                szSearching = "搜索......";
            }

            if (CustomTransform.GetLanguageString("label_CurrentSearching", _hsLangTable, out szRes))
            {
                label_SearchInfo.Text = szRes + _currentSearchTimes.ToString() + szSearching;
            }

            // With SearchSecTimes 3: 3s at BeginSearch, then 2s and 1s after ticks one and two; on
            // tick three a new round starts and the count is back to 3s.
            int nLeftSecs = SysConfig.sysData.SearchSecTimes - _curSearchElapseSecs;
            if (CustomTransform.GetLanguageString("label_SearchLeftTime", _hsLangTable, out szRes))
            {
                label_SearchLeftTime.Text = szRes + nLeftSecs.ToString() + "s";
            }
            if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", _hsLangTable, out szRes))
            {
                // This form only ever reports 0 or 1 systems found; it shows 0 until the target
                // replies.
                label_SearchedPlutoCnt.Text = szRes + "0";
            }


            // 立即退出搜索
            if (_bSearchSiteSuccessByIP)
            {
                if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", _hsLangTable, out szRes))
                {
                    label_SearchedPlutoCnt.Text = szRes + "1";
                }

                EndSearch();
            }
            // 当前正在搜索
            else if (_bSearching)
            {
                if (!CustomTransform.GetLanguageString("SearchingByIP", _hsLangTable, out szRes))
                {
                    szRes = "正在搜索,请稍后...";
                }
                label_ResInfo.Text = szRes;
            }
        }

        /// <summary>
        /// 显示搜索结束后的信息
        /// </summary>
        private void ShowSearchOverInfo()
        {
            // The countdown is forced to 0s, and the found count is set to 1 only on success; on
            // failure the count keeps its last text.
            string szRes = string.Empty;

            if (CustomTransform.GetLanguageString("label_SearchedComplete", _hsLangTable, out szRes))
            {
                label_SearchInfo.Text = szRes;
            }
            if (_bSearchSiteSuccessByIP)
            {
                if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", _hsLangTable, out szRes))
                {
                    label_SearchedPlutoCnt.Text = szRes + "1";
                }
            }

            int nLeftSecs = 0;
            if (CustomTransform.GetLanguageString("label_SearchLeftTime", _hsLangTable, out szRes))
            {
                label_SearchLeftTime.Text = szRes + nLeftSecs.ToString() + "s";
            }
        }

        private bool CheckIPAddress(string ipAddr)
        {
            string szNotice = "";
            // 判断IP地址格式是否合法
            if (!CustomTransform.GetLanguageString("IPAddrError", _hsLangTable, out szNotice))
            {
                szNotice = "地址不合法!";
            }
            string[] ipAddrParts = ipAddr.Split('.');
            int n;
            if (ipAddrParts.Length == 4)
            {
                for (int nIndex = 0; nIndex < ipAddrParts.Length; nIndex++)
                {
                    if (!int.TryParse(ipAddrParts[nIndex], out n))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, szNotice, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return false;
                    }
                }
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, szNotice, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region  控件事件响应

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SearchSystemByIP_Load(object sender, EventArgs e)
        {
            // 初始化配置文件
            if (!SysConfig.LoadInfo() == true)
            {
                // Falls back to default settings when the saved config cannot be loaded.
                SysConfig.LoadDefault();
            }
            // 初始化控件显示
            _remoteIp = SysConfig.sysData.SearchSiteIP;
            // Shows the target IP saved by the last BeginSearch.
            TextBox_searchIP.Text = _remoteIp;
        }

        /// <summary>
        /// 窗口关闭事件：终止正在进行的搜索(停止UDP网络及计时)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SearchSystemByIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing during a search stops the timer and disposes the UDP peer.
            if (_bSearching)
            {
                EndSearch();
            }
        }

        /// <summary>
        /// 计时类型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_CacuTime_Tick(object sender, EventArgs e)
        {
            // Example with SearchSecTimes 3 and SystemSearchTimes 2: tick 3 starts round 2 and
            // resends; tick 6 makes the round count 3, which exceeds 2, so EndSearch runs. That is
            // about six seconds and two requests in all.
            _curSearchElapseSecs++;

            int nLeftSecs = SysConfig.sysData.SearchSecTimes - _curSearchElapseSecs;

            // 一次搜索结束
            if (nLeftSecs <= 0)
            {
                _currentSearchTimes++;

                // 停止搜索
                if (_currentSearchTimes > SysConfig.sysData.SystemSearchTimes)
                {
                    // Returns at once, so ShowSearchingInfo does not overwrite the final result.
                    EndSearch();
                    return;
                }

                // Resets the elapsed seconds before resending, so the next countdown starts again
                // from SearchSecTimes.
                _curSearchElapseSecs = 0;

                SendBroadcastForSearching(_remoteIp, _remotePort);
            }

            ShowSearchingInfo();
        }

        /// <summary>
        /// 搜索设置按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SearchSetting_Click(object sender, EventArgs e)
        {
            // The using block disposes the settings dialog after it closes; the changed values
            // take effect the next time the timer reads SysConfig.
            using (Form_SearchSetting frmSetting = new Form_SearchSetting())
            {
                frmSetting.UpdateLanguage(_langFileName, "");
                frmSetting.ShowDialog(ParentForm);
            }
        }

        /// <summary>
        /// 搜索/终止按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Terminate_Click(object sender, EventArgs e)
        {
            string szRes = "";

            // 判断IP地址是否为空
            if (TextBox_searchIP.Text.Trim() == "")
            {
                if (!CustomTransform.GetLanguageString("IPAdrrIsNull", _hsLangTable, out szRes))
                {
                    szRes = "地址不能全为空!";
                }
                CustomMessageBox.ShowCustomMessageBox(this, szRes, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else
            {
                if (!CheckIPAddress(TextBox_searchIP.Text))
                {
                    return;
                }
            }

            // The target is updated on every valid click, but only BeginSearch and the reply
            // handler use it.
            _remoteIp = TextBox_searchIP.Text;
            if (_bSearching)
            {
                EndSearch();
            }
            else
            {
                BeginSearch();
            }
        }

        /// <summary>
        /// 搜索-连接系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Connect_Click(object sender, EventArgs e)
        {
            // Connect is only enabled after a success, and the guard also covers a click while no
            // reply is held.
            if (_currentSearchInfo == null)
            {
                return;
            }

            string szIPAddress = _currentSearchInfo.IPAddress;
            int nPort = _currentSearchInfo.Port;
            string szOldPassword = _currentSearchInfo.ClientKey;

            // A login is needed only when the reply carried a non-empty client key; cancelling it
            // leaves this dialog open with nothing selected.
            if (szOldPassword != "")
            {
                // The login dialog uses the local server IP and TCP command port captured when the
                // peer was created.
                using (Frm_ConnectLogin frmLogin = new Frm_ConnectLogin(_localParameter.ServerIP, _localParameter.ServerTCPCmdPort))
                {
                    frmLogin.RemoteIp = szIPAddress;
                    frmLogin.RemotePort = nPort;
                    frmLogin.OldPassword = szOldPassword;
                    frmLogin.UpdateLanguage(_langFileName, "");
                    // 判断是否属于重用的系统
                    if (frmLogin.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // A new object is built from the reply's address, port, name and original client key;
            // nothing from the login dialog is copied into it.
            _selectPlutoInfo = new PlutoSystemIPInfo();
            _selectPlutoInfo.IPAddress = szIPAddress;
            _selectPlutoInfo.Port = nPort;
            _selectPlutoInfo.Name = _currentSearchInfo.Name;
            _selectPlutoInfo.ClientKey = szOldPassword;

            // Setting DialogResult on the modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        #endregion
    }

}
