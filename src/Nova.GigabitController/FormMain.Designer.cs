namespace Nova.GigabitController
{
    partial class FormMain
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_system = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_LocalSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SearchPlutoSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SearchSiteByIP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_system = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_SoftwareConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_control = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_screenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_brightness = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_calibration = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_graphicControl = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_monitor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_funcCard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_globalParams = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_pointDetect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_prestorePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_colorRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_combineManager = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_libManage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_MainBoardPower = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SetParamer = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_debugPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ClientSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NetConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RefreshConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlayLang = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlayKey = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_MAC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dataBase = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CreateDB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_selectDB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_managerLib = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Reconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_enterDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_tools = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_CommuMessageList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_hwInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_testTool = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_caculator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_plugIn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_netCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_user = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdvanceLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdvanceLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_debugerLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_china_zhcn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_english_en = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_userDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_aboutFrom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_Main = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_LED = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Brightness = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_dataBaseManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_correction = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_correction = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_screenCotrol = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_sysMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_functionCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_globalControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MainBoardPower = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_pointDetect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ColorTemper = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_selfTest = new System.Windows.Forms.ToolStripButton();
            this.groupBox_connectInfo = new System.Windows.Forms.GroupBox();
            this.panel_Syn = new System.Windows.Forms.Panel();
            this.label_ControlSystemTitle = new System.Windows.Forms.Label();
            this.label_ControlSystemCount = new System.Windows.Forms.Label();
            this.label_OtherDeviceTitle = new System.Windows.Forms.Label();
            this.label_OtherDeviceCount = new System.Windows.Forms.Label();
            this.panel_Asyn = new System.Windows.Forms.Panel();
            this.label_remoteAddrTitle = new System.Windows.Forms.Label();
            this.label_remoteAddr = new System.Windows.Forms.Label();
            this.label_connectedStatusTitle = new System.Windows.Forms.Label();
            this.label_connectedStatus = new System.Windows.Forms.Label();
            this.label_AsynTypeCountTitle = new System.Windows.Forms.Label();
            this.label_AsynTypeCountInfo = new System.Windows.Forms.Label();
            this.linkLabel_DetailInfo = new System.Windows.Forms.LinkLabel();
            this.groupBox_MonitorInfo = new System.Windows.Forms.GroupBox();
            this.panel_noScreenInfo = new System.Windows.Forms.Panel();
            this.label_noScreenInfo = new System.Windows.Forms.LinkLabel();
            this.linkLabel_SearchPlutoSystem = new System.Windows.Forms.LinkLabel();
            this.linkLabel_LastCtrlInfo = new System.Windows.Forms.LinkLabel();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_ServerStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer_countDown = new System.Windows.Forms.Timer(this.components);
            this.timer_CheckIP = new System.Windows.Forms.Timer(this.components);
            this.menuStrip_Main.SuspendLayout();
            this.toolStrip_Main.SuspendLayout();
            this.groupBox_connectInfo.SuspendLayout();
            this.panel_Syn.SuspendLayout();
            this.panel_Asyn.SuspendLayout();
            this.groupBox_MonitorInfo.SuspendLayout();
            this.panel_noScreenInfo.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_system,
            this.toolStripMenuItem_control,
            this.toolStripMenuItem_setting,
            this.toolStripMenuItem_dataBase,
            this.toolStripMenuItem_tools,
            this.toolStripMenuItem_user,
            this.ToolStripMenuItem_language,
            this.toolStripMenuItem_help});
            this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Size = new System.Drawing.Size(784, 25);
            this.menuStrip_Main.TabIndex = 0;
            this.menuStrip_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuStrip_Main_MouseMove);
            // 
            // toolStripMenuItem_system
            // 
            this.toolStripMenuItem_system.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_LocalSystem,
            this.ToolStripMenuItem_SearchPlutoSystem,
            this.ToolStripMenuItem_SearchSiteByIP,
            this.toolStripSeparator_system,
            this.ToolStripMenuItem_SoftwareConfig});
            this.toolStripMenuItem_system.Name = "toolStripMenuItem_system";
            this.toolStripMenuItem_system.Text = "系统(&S)";
            // 
            // ToolStripMenuItem_LocalSystem
            // 
            this.ToolStripMenuItem_LocalSystem.Name = "ToolStripMenuItem_LocalSystem";
            this.ToolStripMenuItem_LocalSystem.Text = "本地系统";
            this.ToolStripMenuItem_LocalSystem.Click += new System.EventHandler(this.ToolStripMenuItem_LocalSystem_Click);
            // 
            // ToolStripMenuItem_SearchPlutoSystem
            // 
            this.ToolStripMenuItem_SearchPlutoSystem.Name = "ToolStripMenuItem_SearchPlutoSystem";
            this.ToolStripMenuItem_SearchPlutoSystem.Text = "搜索Pluto系统...";
            this.ToolStripMenuItem_SearchPlutoSystem.Click += new System.EventHandler(this.ToolStripMenuItem_SearchPlutoSystem_Click);
            // 
            // ToolStripMenuItem_SearchSiteByIP
            // 
            this.ToolStripMenuItem_SearchSiteByIP.Name = "ToolStripMenuItem_SearchSiteByIP";
            this.ToolStripMenuItem_SearchSiteByIP.Text = "按IP搜索Pluto系统...";
            this.ToolStripMenuItem_SearchSiteByIP.Click += new System.EventHandler(this.ToolStripMenuItem_SearchSiteByIP_Click);
            // 
            // toolStripSeparator_system
            // 
            this.toolStripSeparator_system.Name = "toolStripSeparator_system";
            // 
            // ToolStripMenuItem_SoftwareConfig
            // 
            this.ToolStripMenuItem_SoftwareConfig.Name = "ToolStripMenuItem_SoftwareConfig";
            this.ToolStripMenuItem_SoftwareConfig.Text = "软件配置...";
            this.ToolStripMenuItem_SoftwareConfig.Click += new System.EventHandler(this.ToolStripMenuItem_SoftwareConfig_Click);
            // 
            // toolStripMenuItem_control
            // 
            this.toolStripMenuItem_control.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_screenConfig,
            this.ToolStripMenuItem_brightness,
            this.ToolStripMenuItem_calibration,
            this.ToolStripMenuItem_graphicControl,
            this.ToolStripMenuItem_monitor,
            this.ToolStripMenuItem_funcCard,
            this.ToolStripMenuItem_globalParams,
            this.ToolStripMenuItem_pointDetect,
            this.ToolStripMenuItem_prestorePicture,
            this.ToolStripMenuItem_colorRestore,
            this.ToolStripMenuItem_combineManager,
            this.ToolStripMenuItem_libManage,
            this.ToolStripMenuItem_MainBoardPower,
            this.ToolStripMenuItem_SetParamer,
            this.ToolStripMenuItem_debugPage});
            this.toolStripMenuItem_control.Name = "toolStripMenuItem_control";
            this.toolStripMenuItem_control.Text = "控制(&C)";
            // 
            // ToolStripMenuItem_screenConfig
            // 
            this.ToolStripMenuItem_screenConfig.Name = "ToolStripMenuItem_screenConfig";
            this.ToolStripMenuItem_screenConfig.Visible = false;
            this.ToolStripMenuItem_screenConfig.Text = "显示屏配置";
            this.ToolStripMenuItem_screenConfig.Click += new System.EventHandler(this.ToolStripMenuItem_screenConfig_Click);
            // 
            // ToolStripMenuItem_brightness
            // 
            this.ToolStripMenuItem_brightness.Name = "ToolStripMenuItem_brightness";
            this.ToolStripMenuItem_brightness.Text = "亮度调节";
            this.ToolStripMenuItem_brightness.Click += new System.EventHandler(this.ToolStripMenuItem_brightness_Click);
            // 
            // ToolStripMenuItem_calibration
            // 
            this.ToolStripMenuItem_calibration.Name = "ToolStripMenuItem_calibration";
            this.ToolStripMenuItem_calibration.Visible = false;
            this.ToolStripMenuItem_calibration.Text = "校正";
            this.ToolStripMenuItem_calibration.Click += new System.EventHandler(this.ToolStripMenuItem_calibration_Click);
            // 
            // ToolStripMenuItem_graphicControl
            // 
            this.ToolStripMenuItem_graphicControl.Name = "ToolStripMenuItem_graphicControl";
            this.ToolStripMenuItem_graphicControl.Text = "画面控制";
            this.ToolStripMenuItem_graphicControl.Click += new System.EventHandler(this.ToolStripMenuItem_graphicControl_Click);
            // 
            // ToolStripMenuItem_monitor
            // 
            this.ToolStripMenuItem_monitor.Name = "ToolStripMenuItem_monitor";
            this.ToolStripMenuItem_monitor.Text = "监控";
            this.ToolStripMenuItem_monitor.Click += new System.EventHandler(this.ToolStripMenuItem_monitor_Click);
            // 
            // ToolStripMenuItem_funcCard
            // 
            this.ToolStripMenuItem_funcCard.Name = "ToolStripMenuItem_funcCard";
            this.ToolStripMenuItem_funcCard.Text = "多功能卡";
            this.ToolStripMenuItem_funcCard.Click += new System.EventHandler(this.ToolStripMenuItem_funcCard_Click);
            // 
            // ToolStripMenuItem_globalParams
            // 
            this.ToolStripMenuItem_globalParams.Name = "ToolStripMenuItem_globalParams";
            this.ToolStripMenuItem_globalParams.Text = "全局参数";
            this.ToolStripMenuItem_globalParams.Click += new System.EventHandler(this.ToolStripMenuItem_globalParams_Click);
            // 
            // ToolStripMenuItem_pointDetect
            // 
            this.ToolStripMenuItem_pointDetect.Name = "ToolStripMenuItem_pointDetect";
            this.ToolStripMenuItem_pointDetect.Text = "点检";
            this.ToolStripMenuItem_pointDetect.Click += new System.EventHandler(this.ToolStripMenuItem_pointDetect_Click);
            // 
            // ToolStripMenuItem_prestorePicture
            // 
            this.ToolStripMenuItem_prestorePicture.Name = "ToolStripMenuItem_prestorePicture";
            this.ToolStripMenuItem_prestorePicture.Text = "画面预存";
            this.ToolStripMenuItem_prestorePicture.Click += new System.EventHandler(this.ToolStripMenuItem_prestorePicture_Click);
            // 
            // ToolStripMenuItem_colorRestore
            // 
            this.ToolStripMenuItem_colorRestore.Name = "ToolStripMenuItem_colorRestore";
            this.ToolStripMenuItem_colorRestore.Visible = false;
            this.ToolStripMenuItem_colorRestore.Text = "色彩还原";
            this.ToolStripMenuItem_colorRestore.Click += new System.EventHandler(this.ToolStripMenuItem_colorRestore_Click);
            // 
            // ToolStripMenuItem_combineManager
            // 
            this.ToolStripMenuItem_combineManager.Name = "ToolStripMenuItem_combineManager";
            this.ToolStripMenuItem_combineManager.Visible = false;
            this.ToolStripMenuItem_combineManager.Text = "拼接管理";
            this.ToolStripMenuItem_combineManager.Click += new System.EventHandler(this.ToolStripMenuItem_combineManager_Click);
            // 
            // ToolStripMenuItem_libManage
            // 
            this.ToolStripMenuItem_libManage.Name = "ToolStripMenuItem_libManage";
            this.ToolStripMenuItem_libManage.Visible = false;
            this.ToolStripMenuItem_libManage.Text = "屏体库管理";
            this.ToolStripMenuItem_libManage.Click += new System.EventHandler(this.ToolStripMenuItem_libManage_Click);
            // 
            // ToolStripMenuItem_MainBoardPower
            // 
            this.ToolStripMenuItem_MainBoardPower.Name = "ToolStripMenuItem_MainBoardPower";
            this.ToolStripMenuItem_MainBoardPower.Text = "主板电源";
            this.ToolStripMenuItem_MainBoardPower.Click += new System.EventHandler(this.ToolStripMenuItem_MainBoardPower_Click);
            // 
            // ToolStripMenuItem_SetParamer
            // 
            this.ToolStripMenuItem_SetParamer.Name = "ToolStripMenuItem_SetParamer";
            this.ToolStripMenuItem_SetParamer.Text = "参数设置";
            this.ToolStripMenuItem_SetParamer.Click += new System.EventHandler(this.ToolStripMenuItem_SetParamer_Click);
            // 
            // ToolStripMenuItem_debugPage
            // 
            this.ToolStripMenuItem_debugPage.Name = "ToolStripMenuItem_debugPage";
            this.ToolStripMenuItem_debugPage.Text = "调试页";
            this.ToolStripMenuItem_debugPage.Visible = false;
            this.ToolStripMenuItem_debugPage.Click += new System.EventHandler(this.ToolStripMenuItem_debugPage_Click);
            // 
            // toolStripMenuItem_setting
            // 
            this.toolStripMenuItem_setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ClientSet,
            this.ToolStripMenuItem_PlayKey,
            this.ToolStripMenuItem_MAC});
            this.toolStripMenuItem_setting.Name = "toolStripMenuItem_setting";
            this.toolStripMenuItem_setting.Text = "终端(&P)";
            // 
            // ToolStripMenuItem_ClientSet
            // 
            this.ToolStripMenuItem_ClientSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_NetConfig,
            this.ToolStripMenuItem_RefreshConfig,
            this.ToolStripMenuItem_PlayLang});
            this.ToolStripMenuItem_ClientSet.Name = "ToolStripMenuItem_ClientSet";
            this.ToolStripMenuItem_ClientSet.Visible = false;
            this.ToolStripMenuItem_ClientSet.Text = "终端设置";
            // 
            // ToolStripMenuItem_NetConfig
            // 
            this.ToolStripMenuItem_NetConfig.Name = "ToolStripMenuItem_NetConfig";
            this.ToolStripMenuItem_NetConfig.Text = "网络设置...";
            this.ToolStripMenuItem_NetConfig.Click += new System.EventHandler(this.ToolStripMenuItem_NetConfig_Click);
            // 
            // ToolStripMenuItem_RefreshConfig
            // 
            this.ToolStripMenuItem_RefreshConfig.Name = "ToolStripMenuItem_RefreshConfig";
            this.ToolStripMenuItem_RefreshConfig.Text = "分辨率设置...";
            this.ToolStripMenuItem_RefreshConfig.Click += new System.EventHandler(this.ToolStripMenuItem_RefreshConfig_Click);
            // 
            // ToolStripMenuItem_PlayLang
            // 
            this.ToolStripMenuItem_PlayLang.Name = "ToolStripMenuItem_PlayLang";
            this.ToolStripMenuItem_PlayLang.Text = "终端语言...";
            this.ToolStripMenuItem_PlayLang.Click += new System.EventHandler(this.ToolStripMenuItem_PlayLang_Click);
            // 
            // ToolStripMenuItem_PlayKey
            // 
            this.ToolStripMenuItem_PlayKey.Name = "ToolStripMenuItem_PlayKey";
            this.ToolStripMenuItem_PlayKey.Visible = false;
            this.ToolStripMenuItem_PlayKey.Text = "播放授权...";
            this.ToolStripMenuItem_PlayKey.Click += new System.EventHandler(this.ToolStripMenuItem_PlayKey_Click);
            // 
            // ToolStripMenuItem_MAC
            // 
            this.ToolStripMenuItem_MAC.Name = "ToolStripMenuItem_MAC";
            this.ToolStripMenuItem_MAC.Text = "MAC设置...";
            this.ToolStripMenuItem_MAC.Visible = false;
            this.ToolStripMenuItem_MAC.Click += new System.EventHandler(this.ToolStripMenuItem_MAC_Click);
            // 
            // toolStripMenuItem_dataBase
            // 
            this.toolStripMenuItem_dataBase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_CreateDB,
            this.ToolStripMenuItem_selectDB,
            this.ToolStripMenuItem_managerLib});
            this.toolStripMenuItem_dataBase.Name = "toolStripMenuItem_dataBase";
            this.toolStripMenuItem_dataBase.Text = "数据库(&D)";
            // 
            // ToolStripMenuItem_CreateDB
            // 
            this.ToolStripMenuItem_CreateDB.Name = "ToolStripMenuItem_CreateDB";
            this.ToolStripMenuItem_CreateDB.Text = "新建屏体库...";
            this.ToolStripMenuItem_CreateDB.Click += new System.EventHandler(this.ToolStripMenuItem_CreateDB_Click);
            // 
            // ToolStripMenuItem_selectDB
            // 
            this.ToolStripMenuItem_selectDB.Name = "ToolStripMenuItem_selectDB";
            this.ToolStripMenuItem_selectDB.Text = "打开屏体库...";
            this.ToolStripMenuItem_selectDB.Click += new System.EventHandler(this.ToolStripMenuItem_selectDB_Click);
            // 
            // ToolStripMenuItem_managerLib
            // 
            this.ToolStripMenuItem_managerLib.Name = "ToolStripMenuItem_managerLib";
            this.ToolStripMenuItem_managerLib.Text = "屏体库管理...";
            this.ToolStripMenuItem_managerLib.Click += new System.EventHandler(this.ToolStripMenuItem_managerLib_Click);
            // 
            // toolStripMenuItem_tools
            // 
            this.toolStripMenuItem_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Reconnect,
            this.ToolStripMenuItem_enterDemo,
            this.toolStripSeparator_tools,
            this.toolStripMenuItem_CommuMessageList,
            this.ToolStripMenuItem_hwInfo,
            this.ToolStripMenuItem_testTool,
            this.ToolStripMenuItem_caculator,
            this.toolStripMenuItem_plugIn,
            this.ToolStripMenuItem_netCommunication});
            this.toolStripMenuItem_tools.Name = "toolStripMenuItem_tools";
            this.toolStripMenuItem_tools.Text = "工具(&T)";
            // 
            // toolStripMenuItem_Reconnect
            // 
            this.toolStripMenuItem_Reconnect.Name = "toolStripMenuItem_Reconnect";
            this.toolStripMenuItem_Reconnect.Text = "重新连接";
            this.toolStripMenuItem_Reconnect.Click += new System.EventHandler(this.toolStripMenuItem_Reconnect_Click);
            // 
            // ToolStripMenuItem_enterDemo
            // 
            this.ToolStripMenuItem_enterDemo.Name = "ToolStripMenuItem_enterDemo";
            this.ToolStripMenuItem_enterDemo.Text = "进入演示模式";
            this.ToolStripMenuItem_enterDemo.Click += new System.EventHandler(this.ToolStripMenuItem_enterDemo_Click);
            // 
            // toolStripSeparator_tools
            // 
            this.toolStripSeparator_tools.Name = "toolStripSeparator_tools";
            // 
            // toolStripMenuItem_CommuMessageList
            // 
            this.toolStripMenuItem_CommuMessageList.Name = "toolStripMenuItem_CommuMessageList";
            this.toolStripMenuItem_CommuMessageList.Text = "通信信息";
            this.toolStripMenuItem_CommuMessageList.Click += new System.EventHandler(this.toolStripMenuItem_CommuMessageList_Click);
            // 
            // ToolStripMenuItem_hwInfo
            // 
            this.ToolStripMenuItem_hwInfo.Name = "ToolStripMenuItem_hwInfo";
            this.ToolStripMenuItem_hwInfo.Text = "硬件信息";
            this.ToolStripMenuItem_hwInfo.Click += new System.EventHandler(this.ToolStripMenuItem_hwInfo_Click);
            // 
            // ToolStripMenuItem_testTool
            // 
            this.ToolStripMenuItem_testTool.Name = "ToolStripMenuItem_testTool";
            this.ToolStripMenuItem_testTool.Text = "测试工具";
            this.ToolStripMenuItem_testTool.Click += new System.EventHandler(this.ToolStripMenuItem_testTool_Click);
            // 
            // ToolStripMenuItem_caculator
            // 
            this.ToolStripMenuItem_caculator.Name = "ToolStripMenuItem_caculator";
            this.ToolStripMenuItem_caculator.Text = "计算器";
            this.ToolStripMenuItem_caculator.Click += new System.EventHandler(this.ToolStripMenuItem_caculator_Click);
            // 
            // toolStripMenuItem_plugIn
            // 
            this.toolStripMenuItem_plugIn.Name = "toolStripMenuItem_plugIn";
            this.toolStripMenuItem_plugIn.Text = "插件";
            this.toolStripMenuItem_plugIn.Click += new System.EventHandler(this.toolStripMenuItem_plugIn_Click);
            // 
            // ToolStripMenuItem_netCommunication
            // 
            this.ToolStripMenuItem_netCommunication.Name = "ToolStripMenuItem_netCommunication";
            this.ToolStripMenuItem_netCommunication.Text = "网络通信";
            this.ToolStripMenuItem_netCommunication.Click += new System.EventHandler(this.ToolStripMenuItem_netCommunication_Click);
            // 
            // toolStripMenuItem_user
            // 
            this.toolStripMenuItem_user.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AdvanceLogin,
            this.ToolStripMenuItem_AdvanceLogout,
            this.ToolStripMenuItem_debugerLogin});
            this.toolStripMenuItem_user.Name = "toolStripMenuItem_user";
            this.toolStripMenuItem_user.Text = "用户(&U)";
            // 
            // ToolStripMenuItem_AdvanceLogin
            // 
            this.ToolStripMenuItem_AdvanceLogin.Name = "ToolStripMenuItem_AdvanceLogin";
            this.ToolStripMenuItem_AdvanceLogin.Text = "高级用户登录...";
            this.ToolStripMenuItem_AdvanceLogin.Click += new System.EventHandler(this.ToolStripMenuItem_AdvanceLogin_Click);
            // 
            // ToolStripMenuItem_AdvanceLogout
            // 
            this.ToolStripMenuItem_AdvanceLogout.Name = "ToolStripMenuItem_AdvanceLogout";
            this.ToolStripMenuItem_AdvanceLogout.Text = "注销高级用户";
            this.ToolStripMenuItem_AdvanceLogout.Visible = false;
            this.ToolStripMenuItem_AdvanceLogout.Click += new System.EventHandler(this.ToolStripMenuItem_AdvanceLogout_Click);
            // 
            // ToolStripMenuItem_debugerLogin
            // 
            this.ToolStripMenuItem_debugerLogin.Name = "ToolStripMenuItem_debugerLogin";
            this.ToolStripMenuItem_debugerLogin.Text = "调试用户登录...";
            this.ToolStripMenuItem_debugerLogin.Click += new System.EventHandler(this.ToolStripMenuItem_debugerLogin_Click);
            // 
            // ToolStripMenuItem_language
            // 
            this.ToolStripMenuItem_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_china_zhcn,
            this.ToolStripMenuItem_english_en});
            this.ToolStripMenuItem_language.Name = "ToolStripMenuItem_language";
            this.ToolStripMenuItem_language.Text = "语言(&L)";
            // 
            // ToolStripMenuItem_china_zhcn
            // 
            this.ToolStripMenuItem_china_zhcn.Name = "ToolStripMenuItem_china_zhcn";
            this.ToolStripMenuItem_china_zhcn.Text = "中文(简体)";
            this.ToolStripMenuItem_china_zhcn.Click += new System.EventHandler(this.ToolStripMenuItem_china_zhcn_Click);
            // 
            // ToolStripMenuItem_english_en
            // 
            this.ToolStripMenuItem_english_en.Name = "ToolStripMenuItem_english_en";
            this.ToolStripMenuItem_english_en.Text = "English";
            this.ToolStripMenuItem_english_en.Click += new System.EventHandler(this.ToolStripMenuItem_english_en_Click);
            // 
            // toolStripMenuItem_help
            // 
            this.toolStripMenuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_userDocument,
            this.ToolStripMenuItem_CheckUpdate,
            this.ToolStripMenuItem_aboutFrom});
            this.toolStripMenuItem_help.Name = "toolStripMenuItem_help";
            this.toolStripMenuItem_help.Text = "帮助(&H)";
            // 
            // ToolStripMenuItem_userDocument
            // 
            this.ToolStripMenuItem_userDocument.Name = "ToolStripMenuItem_userDocument";
            this.ToolStripMenuItem_userDocument.Text = "用户文档";
            // 
            // ToolStripMenuItem_CheckUpdate
            // 
            this.ToolStripMenuItem_CheckUpdate.Name = "ToolStripMenuItem_CheckUpdate";
            this.ToolStripMenuItem_CheckUpdate.Text = "检查更新...";
            this.ToolStripMenuItem_CheckUpdate.Click += new System.EventHandler(this.ToolStripMenuItem_CheckUpdate_Click);
            // 
            // ToolStripMenuItem_aboutFrom
            // 
            this.ToolStripMenuItem_aboutFrom.Name = "ToolStripMenuItem_aboutFrom";
            this.ToolStripMenuItem_aboutFrom.Text = "关于...";
            this.ToolStripMenuItem_aboutFrom.Click += new System.EventHandler(this.ToolStripMenuItem_aboutFrom_Click);
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_LED,
            this.toolStripButton_Brightness,
            this.toolStripButton_dataBaseManager,
            this.toolStripSeparator_correction,
            this.toolStripButton_correction,
            this.toolStripButton_screenCotrol,
            this.toolStripButton_sysMonitor,
            this.toolStripButton_functionCard,
            this.toolStripButton_globalControl,
            this.toolStripButton_MainBoardPower,
            this.toolStripButton_pointDetect,
            this.toolStripButton_ColorTemper,
            this.toolStripButton_selfTest});
            this.toolStrip_Main.Location = new System.Drawing.Point(0, 25);
            this.toolStrip_Main.Name = "toolStrip_Main";
            this.toolStrip_Main.Size = new System.Drawing.Size(784, 55);
            this.toolStrip_Main.TabIndex = 1;
            this.toolStrip_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip_Main_MouseMove);
            // 
            // toolStripButton_LED
            // 
            this.toolStripButton_LED.Image = global::Nova.GigabitController.Properties.Resources.显示屏设置;
            this.toolStripButton_LED.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LED.Name = "toolStripButton_LED";
            this.toolStripButton_LED.Visible = false;
            this.toolStripButton_LED.Text = "显示屏配置";
            this.toolStripButton_LED.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_LED.Click += new System.EventHandler(this.toolStripButton_LED_Click);
            // 
            // toolStripButton_Brightness
            // 
            this.toolStripButton_Brightness.Image = global::Nova.GigabitController.Properties.Resources.亮度;
            this.toolStripButton_Brightness.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Brightness.Name = "toolStripButton_Brightness";
            this.toolStripButton_Brightness.Text = "亮度调节";
            this.toolStripButton_Brightness.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Brightness.Click += new System.EventHandler(this.toolStripButton_Brightness_Click);
            // 
            // toolStripButton_dataBaseManager
            // 
            this.toolStripButton_dataBaseManager.Image = global::Nova.GigabitController.Properties.Resources.数据库管理;
            this.toolStripButton_dataBaseManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_dataBaseManager.Name = "toolStripButton_dataBaseManager";
            this.toolStripButton_dataBaseManager.Text = "屏体库";
            this.toolStripButton_dataBaseManager.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_dataBaseManager.Click += new System.EventHandler(this.toolStripButton_dataBaseManager_Click);
            // 
            // toolStripSeparator_correction
            // 
            this.toolStripSeparator_correction.Name = "toolStripSeparator_correction";
            this.toolStripSeparator_correction.Visible = false;
            // 
            // toolStripButton_correction
            // 
            this.toolStripButton_correction.Image = global::Nova.GigabitController.Properties.Resources.校正;
            this.toolStripButton_correction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_correction.Name = "toolStripButton_correction";
            this.toolStripButton_correction.Visible = false;
            this.toolStripButton_correction.Text = "校正";
            this.toolStripButton_correction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_correction.Click += new System.EventHandler(this.toolStripButton_correction_Click);
            // 
            // toolStripButton_screenCotrol
            // 
            this.toolStripButton_screenCotrol.Image = global::Nova.GigabitController.Properties.Resources.画面控制;
            this.toolStripButton_screenCotrol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_screenCotrol.Name = "toolStripButton_screenCotrol";
            this.toolStripButton_screenCotrol.Text = "画面控制";
            this.toolStripButton_screenCotrol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_screenCotrol.Click += new System.EventHandler(this.toolStripButton_screenCotrol_Click);
            // 
            // toolStripButton_sysMonitor
            // 
            this.toolStripButton_sysMonitor.Image = global::Nova.GigabitController.Properties.Resources.监控;
            this.toolStripButton_sysMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_sysMonitor.Name = "toolStripButton_sysMonitor";
            this.toolStripButton_sysMonitor.Text = "监控";
            this.toolStripButton_sysMonitor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_sysMonitor.Click += new System.EventHandler(this.toolStripButton_sysMonitor_Click);
            // 
            // toolStripButton_functionCard
            // 
            this.toolStripButton_functionCard.Image = global::Nova.GigabitController.Properties.Resources.多功能卡管理;
            this.toolStripButton_functionCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_functionCard.Name = "toolStripButton_functionCard";
            this.toolStripButton_functionCard.Text = "多功能卡";
            this.toolStripButton_functionCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_functionCard.Click += new System.EventHandler(this.toolStripButton_functionCard_Click);
            // 
            // toolStripButton_globalControl
            // 
            this.toolStripButton_globalControl.Image = global::Nova.GigabitController.Properties.Resources.全局控制;
            this.toolStripButton_globalControl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_globalControl.Name = "toolStripButton_globalControl";
            this.toolStripButton_globalControl.Text = "全局参数";
            this.toolStripButton_globalControl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_globalControl.Click += new System.EventHandler(this.toolStripButton_globalControl_Click);
            // 
            // toolStripButton_MainBoardPower
            // 
            this.toolStripButton_MainBoardPower.Image = global::Nova.GigabitController.Properties.Resources.本版电源;
            this.toolStripButton_MainBoardPower.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_MainBoardPower.Name = "toolStripButton_MainBoardPower";
            this.toolStripButton_MainBoardPower.Text = "主板电源";
            this.toolStripButton_MainBoardPower.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_MainBoardPower.Click += new System.EventHandler(this.toolStripButton_MainBoardPower_Click);
            // 
            // toolStripButton_pointDetect
            // 
            this.toolStripButton_pointDetect.Image = global::Nova.GigabitController.Properties.Resources.newLayout;
            this.toolStripButton_pointDetect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pointDetect.Name = "toolStripButton_pointDetect";
            this.toolStripButton_pointDetect.Text = "点检";
            this.toolStripButton_pointDetect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_pointDetect.Click += new System.EventHandler(this.toolStripButton_pointDetect_Click);
            // 
            // toolStripButton_ColorTemper
            // 
            this.toolStripButton_ColorTemper.Image = global::Nova.GigabitController.Properties.Resources.main;
            this.toolStripButton_ColorTemper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ColorTemper.Name = "toolStripButton_ColorTemper";
            this.toolStripButton_ColorTemper.Text = "色温";
            this.toolStripButton_ColorTemper.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_ColorTemper.Visible = false;
            this.toolStripButton_ColorTemper.Click += new System.EventHandler(this.toolStripButton_ColorTemper_Click);
            // 
            // toolStripButton_selfTest
            // 
            this.toolStripButton_selfTest.Image = global::Nova.GigabitController.Properties.Resources.main;
            this.toolStripButton_selfTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_selfTest.Name = "toolStripButton_selfTest";
            this.toolStripButton_selfTest.Text = "自检";
            this.toolStripButton_selfTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_selfTest.Visible = false;
            this.toolStripButton_selfTest.Click += new System.EventHandler(this.toolStripButton_selfTest_Click);
            // 
            // groupBox_connectInfo
            // 
            this.groupBox_connectInfo.Controls.Add(this.panel_Asyn);
            this.groupBox_connectInfo.Controls.Add(this.panel_Syn);
            this.groupBox_connectInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_connectInfo.Height = 88;
            this.groupBox_connectInfo.Name = "groupBox_connectInfo";
            this.groupBox_connectInfo.TabIndex = 2;
            this.groupBox_connectInfo.TabStop = false;
            this.groupBox_connectInfo.Text = "连接信息";
            // 
            // panel_Syn
            // 
            this.panel_Syn.Controls.Add(this.label_OtherDeviceCount);
            this.panel_Syn.Controls.Add(this.label_OtherDeviceTitle);
            this.panel_Syn.Controls.Add(this.label_ControlSystemCount);
            this.panel_Syn.Controls.Add(this.label_ControlSystemTitle);
            this.panel_Syn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Syn.Name = "panel_Syn";
            this.panel_Syn.TabIndex = 3;
            // 
            // label_ControlSystemTitle
            // 
            this.label_ControlSystemTitle.AutoSize = true;
            this.label_ControlSystemTitle.Location = new System.Drawing.Point(12, 10);
            this.label_ControlSystemTitle.Name = "label_ControlSystemTitle";
            this.label_ControlSystemTitle.TabIndex = 4;
            this.label_ControlSystemTitle.Text = "控制系统数:";
            // 
            // label_ControlSystemCount
            // 
            this.label_ControlSystemCount.AutoSize = true;
            this.label_ControlSystemCount.Location = new System.Drawing.Point(110, 10);
            this.label_ControlSystemCount.Name = "label_ControlSystemCount";
            this.label_ControlSystemCount.TabIndex = 5;
            this.label_ControlSystemCount.Text = "0";
            // 
            // label_OtherDeviceTitle
            // 
            this.label_OtherDeviceTitle.AutoSize = true;
            this.label_OtherDeviceTitle.Location = new System.Drawing.Point(12, 36);
            this.label_OtherDeviceTitle.Name = "label_OtherDeviceTitle";
            this.label_OtherDeviceTitle.TabIndex = 6;
            this.label_OtherDeviceTitle.Text = "其他设备数:";
            // 
            // label_OtherDeviceCount
            // 
            this.label_OtherDeviceCount.AutoSize = true;
            this.label_OtherDeviceCount.Location = new System.Drawing.Point(110, 36);
            this.label_OtherDeviceCount.Name = "label_OtherDeviceCount";
            this.label_OtherDeviceCount.TabIndex = 7;
            this.label_OtherDeviceCount.Text = "0";
            // 
            // panel_Asyn
            // 
            this.panel_Asyn.Controls.Add(this.linkLabel_DetailInfo);
            this.panel_Asyn.Controls.Add(this.label_AsynTypeCountInfo);
            this.panel_Asyn.Controls.Add(this.label_AsynTypeCountTitle);
            this.panel_Asyn.Controls.Add(this.label_connectedStatus);
            this.panel_Asyn.Controls.Add(this.label_connectedStatusTitle);
            this.panel_Asyn.Controls.Add(this.label_remoteAddr);
            this.panel_Asyn.Controls.Add(this.label_remoteAddrTitle);
            this.panel_Asyn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Asyn.Visible = false;
            this.panel_Asyn.Name = "panel_Asyn";
            this.panel_Asyn.TabIndex = 8;
            // 
            // label_remoteAddrTitle
            // 
            this.label_remoteAddrTitle.AutoSize = true;
            this.label_remoteAddrTitle.Location = new System.Drawing.Point(12, 10);
            this.label_remoteAddrTitle.Name = "label_remoteAddrTitle";
            this.label_remoteAddrTitle.TabIndex = 9;
            this.label_remoteAddrTitle.Text = "远程系统:";
            // 
            // label_remoteAddr
            // 
            this.label_remoteAddr.AutoSize = true;
            this.label_remoteAddr.Location = new System.Drawing.Point(110, 10);
            this.label_remoteAddr.Name = "label_remoteAddr";
            this.label_remoteAddr.TabIndex = 10;
            this.label_remoteAddr.Text = "";
            // 
            // label_connectedStatusTitle
            // 
            this.label_connectedStatusTitle.AutoSize = true;
            this.label_connectedStatusTitle.Location = new System.Drawing.Point(12, 36);
            this.label_connectedStatusTitle.Name = "label_connectedStatusTitle";
            this.label_connectedStatusTitle.TabIndex = 11;
            this.label_connectedStatusTitle.Text = "连接状态:";
            // 
            // label_connectedStatus
            // 
            this.label_connectedStatus.AutoSize = true;
            this.label_connectedStatus.Location = new System.Drawing.Point(110, 36);
            this.label_connectedStatus.Name = "label_connectedStatus";
            this.label_connectedStatus.TabIndex = 12;
            this.label_connectedStatus.Text = "";
            // 
            // label_AsynTypeCountTitle
            // 
            this.label_AsynTypeCountTitle.AutoSize = true;
            this.label_AsynTypeCountTitle.Location = new System.Drawing.Point(330, 10);
            this.label_AsynTypeCountTitle.Name = "label_AsynTypeCountTitle";
            this.label_AsynTypeCountTitle.TabIndex = 13;
            this.label_AsynTypeCountTitle.Text = "控制器数:";
            // 
            // label_AsynTypeCountInfo
            // 
            this.label_AsynTypeCountInfo.AutoSize = true;
            this.label_AsynTypeCountInfo.Location = new System.Drawing.Point(420, 10);
            this.label_AsynTypeCountInfo.Name = "label_AsynTypeCountInfo";
            this.label_AsynTypeCountInfo.TabIndex = 14;
            this.label_AsynTypeCountInfo.Text = "";
            // 
            // linkLabel_DetailInfo
            // 
            this.linkLabel_DetailInfo.AutoSize = true;
            this.linkLabel_DetailInfo.Location = new System.Drawing.Point(330, 36);
            this.linkLabel_DetailInfo.Name = "linkLabel_DetailInfo";
            this.linkLabel_DetailInfo.TabIndex = 15;
            this.linkLabel_DetailInfo.Text = "详细信息";
            this.linkLabel_DetailInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_DetailInfo_LinkClicked);
            // 
            // groupBox_MonitorInfo
            // 
            this.groupBox_MonitorInfo.Controls.Add(this.linkLabel_LastCtrlInfo);
            this.groupBox_MonitorInfo.Controls.Add(this.panel_noScreenInfo);
            this.groupBox_MonitorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_MonitorInfo.Name = "groupBox_MonitorInfo";
            this.groupBox_MonitorInfo.TabIndex = 16;
            this.groupBox_MonitorInfo.TabStop = false;
            this.groupBox_MonitorInfo.Text = "监控信息";
            // 
            // panel_noScreenInfo
            // 
            this.panel_noScreenInfo.Controls.Add(this.linkLabel_SearchPlutoSystem);
            this.panel_noScreenInfo.Controls.Add(this.label_noScreenInfo);
            this.panel_noScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_noScreenInfo.Name = "panel_noScreenInfo";
            this.panel_noScreenInfo.TabIndex = 17;
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.AutoSize = true;
            this.label_noScreenInfo.Location = new System.Drawing.Point(20, 30);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.TabIndex = 18;
            this.label_noScreenInfo.Text = "未读取到显示屏信息，请检查连接或搜索Pluto系统";
            this.label_noScreenInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_noScreenInfo_LinkClicked);
            // 
            // linkLabel_SearchPlutoSystem
            // 
            this.linkLabel_SearchPlutoSystem.AutoSize = true;
            this.linkLabel_SearchPlutoSystem.Location = new System.Drawing.Point(20, 60);
            this.linkLabel_SearchPlutoSystem.Name = "linkLabel_SearchPlutoSystem";
            this.linkLabel_SearchPlutoSystem.TabIndex = 19;
            this.linkLabel_SearchPlutoSystem.Text = "搜索Pluto系统";
            this.linkLabel_SearchPlutoSystem.Click += new System.EventHandler(this.linkLabel_SearchPlutoSystem_Click);
            // 
            // linkLabel_LastCtrlInfo
            // 
            this.linkLabel_LastCtrlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkLabel_LastCtrlInfo.Visible = false;
            this.linkLabel_LastCtrlInfo.Name = "linkLabel_LastCtrlInfo";
            this.linkLabel_LastCtrlInfo.TabIndex = 20;
            this.linkLabel_LastCtrlInfo.Text = "";
            this.linkLabel_LastCtrlInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LastCtrlInfo_LinkClicked);
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_ServerStatus});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 539);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Size = new System.Drawing.Size(784, 22);
            this.statusStrip_Main.TabIndex = 21;
            // 
            // toolStripStatusLabel_ServerStatus
            // 
            this.toolStripStatusLabel_ServerStatus.Name = "toolStripStatusLabel_ServerStatus";
            this.toolStripStatusLabel_ServerStatus.Spring = true;
            this.toolStripStatusLabel_ServerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_countDown
            // 
            this.timer_countDown.Interval = 1000;
            this.timer_countDown.Tick += new System.EventHandler(this.timer_countDown_Tick);
            // 
            // timer_CheckIP
            // 
            this.timer_CheckIP.Enabled = true;
            this.timer_CheckIP.Interval = 5000;
            this.timer_CheckIP.Tick += new System.EventHandler(this.timer_CheckIP_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.groupBox_MonitorInfo);
            this.Controls.Add(this.groupBox_connectInfo);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.toolStrip_Main);
            this.Controls.Add(this.menuStrip_Main);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip_Main;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LED显示屏控制系统";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Click += new System.EventHandler(this.FormMain_Click);
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.groupBox_connectInfo.ResumeLayout(false);
            this.groupBox_connectInfo.PerformLayout();
            this.panel_Syn.ResumeLayout(false);
            this.panel_Syn.PerformLayout();
            this.panel_Asyn.ResumeLayout(false);
            this.panel_Asyn.PerformLayout();
            this.groupBox_MonitorInfo.ResumeLayout(false);
            this.groupBox_MonitorInfo.PerformLayout();
            this.panel_noScreenInfo.ResumeLayout(false);
            this.panel_noScreenInfo.PerformLayout();
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_system;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LocalSystem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SearchPlutoSystem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SearchSiteByIP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_system;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SoftwareConfig;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_control;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_screenConfig;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_brightness;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_calibration;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_graphicControl;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_monitor;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_funcCard;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_globalParams;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_pointDetect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_prestorePicture;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_colorRestore;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_combineManager;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_libManage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MainBoardPower;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetParamer;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_debugPage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_setting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ClientSet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NetConfig;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RefreshConfig;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayLang;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayKey;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MAC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dataBase;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CreateDB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_selectDB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_managerLib;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Reconnect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_enterDemo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_tools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CommuMessageList;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_hwInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_testTool;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_caculator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_plugIn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_netCommunication;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_user;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AdvanceLogin;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AdvanceLogout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_debugerLogin;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_language;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_china_zhcn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_english_en;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_userDocument;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_aboutFrom;
        private System.Windows.Forms.ToolStrip toolStrip_Main;
        private System.Windows.Forms.ToolStripButton toolStripButton_LED;
        private System.Windows.Forms.ToolStripButton toolStripButton_Brightness;
        private System.Windows.Forms.ToolStripButton toolStripButton_dataBaseManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_correction;
        private System.Windows.Forms.ToolStripButton toolStripButton_correction;
        private System.Windows.Forms.ToolStripButton toolStripButton_screenCotrol;
        private System.Windows.Forms.ToolStripButton toolStripButton_sysMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButton_functionCard;
        private System.Windows.Forms.ToolStripButton toolStripButton_globalControl;
        private System.Windows.Forms.ToolStripButton toolStripButton_MainBoardPower;
        private System.Windows.Forms.ToolStripButton toolStripButton_pointDetect;
        private System.Windows.Forms.ToolStripButton toolStripButton_ColorTemper;
        private System.Windows.Forms.ToolStripButton toolStripButton_selfTest;
        private System.Windows.Forms.GroupBox groupBox_connectInfo;
        private System.Windows.Forms.Panel panel_Syn;
        private System.Windows.Forms.Label label_ControlSystemTitle;
        private System.Windows.Forms.Label label_ControlSystemCount;
        private System.Windows.Forms.Label label_OtherDeviceTitle;
        private System.Windows.Forms.Label label_OtherDeviceCount;
        private System.Windows.Forms.Panel panel_Asyn;
        private System.Windows.Forms.Label label_remoteAddrTitle;
        private System.Windows.Forms.Label label_remoteAddr;
        private System.Windows.Forms.Label label_connectedStatusTitle;
        private System.Windows.Forms.Label label_connectedStatus;
        private System.Windows.Forms.Label label_AsynTypeCountTitle;
        private System.Windows.Forms.Label label_AsynTypeCountInfo;
        private System.Windows.Forms.LinkLabel linkLabel_DetailInfo;
        private System.Windows.Forms.GroupBox groupBox_MonitorInfo;
        private System.Windows.Forms.Panel panel_noScreenInfo;
        private System.Windows.Forms.LinkLabel label_noScreenInfo;
        private System.Windows.Forms.LinkLabel linkLabel_SearchPlutoSystem;
        private System.Windows.Forms.LinkLabel linkLabel_LastCtrlInfo;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ServerStatus;
        private System.Windows.Forms.Timer timer_countDown;
        private System.Windows.Forms.Timer timer_CheckIP;
    }
}
