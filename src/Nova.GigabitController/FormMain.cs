/*
 * Main window of the LED display controller. It holds the state that the toolbar and menu dialogs
 * are built from: the proxy to the separate server process, the sender and scan-board properties,
 * the display and redundancy collections, the open dialogs and each dialog's language file path.
 * The constructor builds the window title, resolves executable and help-file paths under the
 * startup folder, and hooks the menu and tool strips to a click helper and the font adjuster.
 * InitScanBDProp writes default scan-board values, and CreateScreenConfigDialog passes the shared
 * state to a hidden, pre-created screen configuration dialog and subscribes to its events.
 * Exceptions are appended to a daily log and shown in an error notice, and the cross-thread
 * helpers use Invoke to move status text and toolbar enabling onto the UI thread.
 */
using Nova.Control.Assist;
using Nova.Control.ModuleCabinetControl;
using Nova.Diagnostics;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.EDID;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Updater;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Nova.GigabitController{
/// <summary>
    /// 主程序控制及主界面业务通信
    /// 该类主要包括点击工具栏或菜单进入显示设置,屏体设置,实时调节,校正设置,屏体控制,
    /// 系统监控,功能卡管理相应的对话框，并与SyveTraServerProvider进行通信（该程序通过消息机制
    /// 与主界面控件进行消息传递，SyveTraServerProvider为控制器程序中独立的消息服务器程序）
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 定义常量及全局变量区域

        /// <summary>
        /// 控制器的主程序，自动更新的名称
        /// </summary>
        private readonly string SERVER_NAME = "MarsServerProvider";
        /// <summary>
        /// 主程序，正在运行的唯一性控制符
        /// </summary>
        private readonly string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
        /// <summary>
        /// 测试工具插件名称
        /// </summary>
        private readonly string PLUG_IN_NAME = "NovaTestTool.exe";
        /// <summary>
        /// Culture name for simplified Chinese, written in the standard language-region form used
        /// by .NET culture names.
        /// </summary>
        private readonly string STR_LANG_ZHCN = "zh-CN";
        /// <summary>
        /// Password strings for the advanced and debugger user levels, held as readonly instance
        /// fields beside the other fixed names.
        /// </summary>
        private readonly string ADVANCED_USER_PW = "<advanced-user-password>";
        private readonly string DEBUGER_USER_PW = "<debugger-user-password>";

        /// <summary>
        /// 窗体标题
        /// </summary>
        private string _windowsName = string.Empty;
        /// <summary>
        /// 关于对话框类型标示
        /// </summary>
        private int _currentIndex = 0;
        private int _currentIndexP = 0;
        private int _currentIndexP1 = 0;
        private bool _isCurShowSelfTest = false;
        //编辑EDID的密码的索引
        private int _curEdidPWIndex = 0;
        //查看mac地址的密码的索引
        private int _curmacPWIndex = 0;
        //播放授权密钥用的
        private int _curPlayKeyIndex = 0;
        private bool _isCurShowPlayKey = false;
        /// <summary>
        /// 定时器，定时检测当前LCT在网口发出广播监听的次数
        /// </summary>
        private System.Threading.Timer _reRegisterTimer = null;
        /// <summary>
        /// 是否已经读取了显示屏信息的开关
        /// </summary>
        private bool _isReadScreenInfo = false;

        /// <summary>
        /// 自动更新另开的窗体对象
        /// </summary>
        private Frm_ProgramUpdate _frmDownLoad = null;
        /// <summary>
        /// 与SyveTraServerProvider通信接口类对象
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// 扫描模组配置属性类对象
        /// </summary>
        private ScanBoardProperty _scanBoardProp = new ScanBoardProperty();
        /// <summary>
        /// 发送卡配置属性类对象
        /// </summary>
        private SenderProperty _senderProp = new SenderProperty();
        /// <summary>
        /// 显示屏参数信息集合
        /// </summary>
        private List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> _ledDisplayInfoList = new List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>();

        /// <summary>
        /// 保存所有型号的亮灯配置文件中的配置信息
        /// </summary>
        private Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> _allCommPortLedDisplayDic = new Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>>();

        /// <summary>
        /// 临时保存“加载亮灯文件”里的所有型号的配置信息
        /// </summary>
        private Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> _tempCommPortLedDisplayDict = null;

        /// <summary>
        /// 物理显示屏参数信息集合
        /// </summary>
        private List<PhysicalDisplayInfo> _phyDisplayInfoList = new List<PhysicalDisplayInfo>();
        /// <summary>
        /// 所有端口的双备份信息,用一个字典，存端口号
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
        /// <summary>
        /// 临时保存“加载亮灯文件”里的所有型号的配置信息
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _tempRedundancyDict = null;

        /// <summary>
        /// 所有后台系统，读取信息的通用临时变量
        /// </summary>
        private List<ReadSysCOMInfo> _sysCOMReadList = null;
        /// <summary>
        /// Null until a read of the back-end systems begins, like the read list above, and keyed by
        /// string to one SenderProperty per entry.
        /// </summary>
        private Dictionary<string, SenderProperty> _sysCOMSenderDict = null;
        /// <summary>
        /// 所有可见的COM口列表，不包含空格
        /// </summary>
        private List<string> _sysCOMNameList = null;
        /// <summary>
        /// 当前读取的发送卡的索引
        /// </summary>
        private int _curReadSenderIndex = 0;
        /// <summary>
        /// 当前读取的COM口的索引
        /// </summary>
        private int _curReadComIndex = 0;
        /// <summary>
        /// 双备份关系
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        /// <summary>
        /// 项目数据库对象
        /// </summary>
        private ModuleCabinetDataBase _moduleCabinetDB = null;

        /// <summary>
        /// DVI信息（包括端口数、端口号、端口坐标、端口宽高、连接信息、链接对象、序号、显卡信息、图像处理芯片信息）
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDVIPortInfo = new GraphicsDVIPortInfo();

        /// <summary>
        /// 服务器软件的版本
        /// </summary>
        private string _serverVersion = "";

        /// <summary>
        /// 是否连接到了LCTServerProvider上
        /// </summary>
        private bool _isConnectServer = false;

        /// <summary>
        /// 程序启动的进程Process的集合
        /// </summary>
        private List<Process> _myStartProcessList = new List<Process>();

        /// <summary>
        /// 控制器配置信息访问器
        /// </summary>
        private ScreenInfoAccessor _screenInfoAccessor = null;

        /// <summary>
        /// 控制器配置信息访问器
        /// </summary>
        private SenderPropertyAccessor _senderPropAccessor = null;

        /// <summary>
        /// 上一次打开的控制器设备的SN序列号
        /// </summary>
        private string _lastDeviceSN = "SS";
        /// <summary>
        /// 当前控制器设备的SN序列号
        /// </summary>
        private string _curDeviceSN = string.Empty;
        /// <summary>
        /// Copied into the screen configuration dialog's IsDemoMode only when that dialog is
        /// created, so a later change here does not reach a dialog that already exists.
        /// </summary>
        private bool _isDemoMode = false;
        /// <summary>
        /// 第三方调节器的客户端回调对象
        /// </summary>
        private SyveTra.GigabitSystem.BrightAdjustTool.MsgBrightAdjustClient _brightAdjustClient = new SyveTra.GigabitSystem.BrightAdjustTool.MsgBrightAdjustClient(5000);
        /// <summary>
        /// 拼接屏的监视管理器
        /// </summary>
        private CombineDisplayFileWatcher _combineFileMonitorWatcher = null;
        /// <summary>
        /// 项目数据库打开时的密码窗体
        /// </summary>
        private Form_ModuleCabinet _dataBaseManager = null;
        /// <summary>
        /// 端口匹配的管理器
        /// </summary>
        private SyveTra.GigabitSystem.Common.SerialPortMatch _serialPortMatch = null;
        /// <summary>
        /// 屏体配置弹出窗体
        /// </summary>
        private Form_LEDScreenConfig _ledScreenConfig = null;
        /// <summary>
        /// 查看通信窗体
        /// </summary>
        private Form_CommunicationMessage _commuMessageForm = null;
        /// <summary>
        /// 实时调节窗体
        /// </summary>
        private FrmMain_DisplayAdjustment _displayAdjustment = null;
        /// <summary>
        /// 字体自动调节器
        /// </summary>
        private FontAdjuster _fontAdjust = new FontAdjuster();
        /// <summary>
        /// 是否成功发送了系统文件
        /// </summary>
        private bool _sendSystemFileSuccess = false;
        /// <summary>
        /// 校正配置窗体
        /// </summary>
        private Frm_CorrectionConfig _correctionFrm = null;
        /// <summary>
        /// 屏幕控制窗体
        /// </summary>
        private Frm_ScreenCtrl _screenCtrl = null;
        /// <summary>
        /// 功能卡管理窗体
        /// </summary>
        private Nova.FuncCard.UI.Frm_FuncCardManagement _frmFuncCard = null;
        /// <summary>
        /// 监控故障信息窗体
        /// </summary>
        private UC_ErrInfo _uc_MonitorInfo = null;
        /// <summary>
        /// 监控显示窗体(非模态窗口)
        /// </summary>
        private Frm_MonitorStatusDisplay _frmMonitor = null;
        /// <summary>
        /// 全局设置窗体
        /// </summary>
        private Frm_GlobalSetting _frmGlobalSetting = null;
        /// <summary>
        /// 点位检测窗体
        /// </summary>
        private FrmPointDetect _frmPointDetect = null;
        /// <summary>
        /// 厂家其他功能界面
        /// </summary>
        private FrmStoreSetting _frmStroeSetting = null;
        /// <summary>
        /// 厂家调试窗体
        /// </summary>
        private FrmDebuger _frmDebuger = null;

        /// <summary>
        /// 编辑EDID窗体
        /// </summary>
        private Form_WriteEDID _frmWriteEDID = null;

        /// <summary>
        /// 显示硬件设备的信息
        /// </summary>
        private Frm_HWInfo _frmHwInfo = null;

        /// <summary>
        /// 显示屏之间拼接调节窗体
        /// </summary>
        private Frm_ConfigCombineDisplay _frmCombineManager = null;

        /// <summary>
        /// 颜色恢复窗体
        /// </summary>
        private Frm_ColorRestore _frmColorRestore = null;
        

        //对话框名称
        private string STR_SCREEN_CONFIG = "LEDScreenConfig";
        /// <summary>
        /// Name keys for the dialogs, one per child window. They are plain instance strings rather
        /// than constants, so code can reassign them at run time.
        /// </summary>
        private string STR_DISPLAY_ADJUST = "Frm_DisplayAdjustment";
        private string STR_DATABASE = "Form_ModuleCabinet";
        private string STR_PROTOCAL = "Protocal";
        private string STR_CORRECTION = "Correction";
        private string STR_SCREEN_CONTROL = "ScreenControl";
        private string STR_MONITOR = "Frm_MonitorStatusDisplay";
        private string STR_FUNC_CARD = "Frm_FuncCardManagement";
        private string STR_FORMMAIN = "FormMain";
        private string STR_USER_LOGIN = "Frm_UserLogin";
        private string STR_HWINFO = "Frm_HWInfo";
        private string STR_COMMUNICATION = "CommunicationMessageForm";
        private string STR_EDID = "EDID";
        private string STR_SCREENMANAGER = "Frm_ConfigCombineDisplay";
        private string STR_POINTDETECT = "PointDetect";
        private string STR_STORESETTING = "FrmStoreSetting";
        private string STR_COLORRESTORE = "Frm_ColorRestore";
        private string STR_NOVATEST = "NovaTest";

        /// <summary>
        /// A field initializer cannot read instance members, so APPLICATION_LANG_PATH must be
        /// static or const for this concatenation to compile. The path is therefore fixed when the
        /// form object is created.
        /// </summary>
        private string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";
        /// <summary>
        /// 子窗体的多语言文件
        /// </summary>
        private string _ledScreenConfigLangFile = "";
        /// <summary>
        /// All language file paths start empty. CreateScreenConfigDialog passes the screen-config
        /// and protocol paths straight to UpdateLanguage, so they must be filled in before that
        /// dialog is built, or the dialog receives empty paths.
        /// </summary>
        private string _displayAdjustLangFile = "";
        private string _databaseLangFile = "";
        private string _protocalLangFile = "";
        private string _correctionLangFile = "";
        private string _screenCtrlLangFile = "";
        private string _frmScreenManagerLangFile = "";
        private string _frmMainLangFile = "";
        private string _monitorStatusLangFile = "";
        private string _frmFuncCardLangFile = "";
        private string _frmUserLoginLangFile = "";
        private string _frmHWInfoLangFile = "";
        private string _frmGlobalLangFile = "";
        private string _frmCommunicationLangFile = "";
        private string _frmWriteEDIDLangFile = "";
        private string _frmPointDetectLangFile = "";
        private string _frmStroeSettingFile = "";
        private string _frmColorRestoreFile = "";
        private string _frmtestToolsLangFile = "";
        private string _testToolsLangFlag = "";

        /// <summary>
        /// 每种类型驱动芯片属性的字典
        /// </summary>
        private Dictionary<SyveTra.GigabitSystem.Common.ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<SyveTra.GigabitSystem.Common.ChipType, ChipInfo>();

        /// <summary>
        /// Initial values for the refresh rate and screen size start at 60 and 1024 by 768 until
        /// real values are read and stored.
        /// </summary>
        private bool _bShowMessageForm = false;
        private SelfTest _selfTestFrm = null;
        private int _lastRefreshRate = 60;
        private Size _lastDPI = new Size(1024, 768);
        /// <summary>
        /// Countdown length used with the counter and message box below. The counter starts at
        /// zero, and one CustomMessageBox instance is created with the form and reused.
        /// </summary>
        private int TOTAL_COUNTDOWN = 5;
        private int _currentCount = 0;
        private CustomMessageBox _countdownForm = new CustomMessageBox();
        private DateTime _curCtrlTime = DateTime.Now;
        private Dictionary<int, List<IMonitorCtrlRes>> _ctrlResDic = null;
        private ProgramConfig _programConfig = null;
        private Form_ProcessingEx _processForm = null;
        /// <summary>
        /// The current and previous system types both start as Synchronized, so the two compare
        /// equal until the current type is changed.
        /// </summary>
        private SystemType _curSystemType = SystemType.Synchronized;
        private SystemType _lastSystemType = SystemType.Synchronized;
        private string _asySystemIP = "";
        /// <summary>
        /// Default port for the asynchronous system. The IP string beside it stays empty until it
        /// is set.
        /// </summary>
        private int _asySystemPort = 9966;
        /// <summary>
        /// The executable's configuration file is opened while the form object is being
        /// constructed, before the constructor body runs. Any exception from ConfigurationManager
        /// surfaces during form creation.
        /// </summary>
        private Configuration _appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        private UserLoginInfo _userLoginInfo = new UserLoginInfo();
        private string _productCompany = "Example Display Co.";
        private string _productCopyRight = "CopyRight (C) Example Display Co. 2012";
        private string _companyURLAddress = "www.vendor.example";
        private bool _isUpdateSoftware = true;
        /// <summary>
        /// Created in the constructor with this form as owner, then given both the main menu strip
        /// and the main tool strip.
        /// </summary>
        private MenuToolStripClicker _menuToolStripClicker = null;
        private int _stripBtLockState = 0;
        private int _interlocked = 1;
        private Form _curForm = null;
        private bool _isMainDeactivated = false;
        private int _controlSystemCount = 0;
        private int _otherDeviceCount = 0;
        private FrmConnectInfo _frmConnectInfo = new FrmConnectInfo();
        private Font _softwareFont = null;
        /// <summary>
        /// Default local endpoint for network use. The file port is the message port plus one
        /// (11298 and 11299).
        /// </summary>
        private string _localIP = "192.168.0.97";
        private int _localPort = 11298;
        private int _localFilePort = 11299;
        private string _plutoSystemIP = "";
        private string _plutoSystemInfo = "";
        private Form_PlutoDisplayTest _displayTest = null;
        private bool _bExistScanBoard = false;
        private bool _bRegisterEnd = true;
        private bool _frmClose = false;
        /// <summary>
        /// Lock object for network work. It is readonly in practice, since it is assigned once here
        /// and never replaced in the code shown.
        /// </summary>
        private object _lockNet = new object();
        /// <summary>
        /// default(NSCardType) is the enum's zero value. This value is passed into every screen
        /// configuration dialog created by CreateScreenConfigDialog.
        /// </summary>
        private NSCardType _hwCardType = default(NSCardType);
        private string _selectedPortName = string.Empty;
        private bool _bPsdTXonly = false;
        private bool _bDeputyChannel = false;
        /// <summary>
        /// Designer container field, null here and left for the designer-generated partial to use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数及窗体初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMain()
        {
            // InitializeComponent must run first: the title, the menu strip and the tool strip
            // used below are all created by it.
            InitializeComponent();
            Version ver = new Version(Application.ProductVersion); //Control.ProductVersion
            _windowsName = this.Text + " Ver" + ver.Major + "." + ver.Minor;

            #region 各类文件路径初始化区域

            // The server executable path is built as StartupPath\MarsServerProvider\ plus
            // SERVER_NAME plus ".exe", so the folder and file names must match the installed
            // layout.
            SERVER_PATH = Application.StartupPath + "\\MarsServerProvider\\" + SERVER_NAME + ".exe";
            PLUG_IN_PATH = Application.StartupPath + "\\NovaTestTool\\" + PLUG_IN_NAME;
            // The calculator path comes from the Windows system folder, not from the startup
            // folder.
            CACULATOR_PATH = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\calc.exe";
            // The correction dialog's static product-info path is set from this form's value
            // before any correction dialog is built, so every instance reads the same file.
            Frm_CorrectionConfig.PRODUCT_INFOFILE = PRODUCT_INFOFILE;

            // Both manuals and both notes files sit in the help folder under the startup path,
            // with one English and one Chinese file for each.
            HELP_FILE_PATH = Application.StartupPath + "\\help\\";
            MANUAL_FILE_NAME_EN = HELP_FILE_PATH + "Nova M3 LED Display Control System User Manual.pdf";
            MANUAL_FILE_NAME_ZHCN = HELP_FILE_PATH + "Nova M3系列控制系统使用手册.pdf";
            NOTE_FILE_NAME_EN = HELP_FILE_PATH + "SyveTra-Mars Points Of Attention.pdf";
            NOTE_FILE_NAME_ZHCH = HELP_FILE_PATH + "SyveTra-Mars注意事项.pdf";
            // FormTitle takes the designer title without the version suffix, since _windowsName is
            // not assigned back to Text here.
            FormTitle = this.Text;

            #endregion

            // The clicker is created before the strips are added so that both strips register with
            // the same instance.
            _menuToolStripClicker = new MenuToolStripClicker(this);
            _menuToolStripClicker.AddMenuStrip(menuStrip_Main);
            _menuToolStripClicker.AddToolStrip(toolStrip_Main);

            //字体自动调节器
            _fontAdjust.Attach(this);

        }
        #region 异常捕获……

        //捕获异常信息并处理
        private void OnExceptionProcess(object sender, Exception ex, string exText)
        {
            // The log is written before any dialog appears, so the exception is kept even if the
            // user aborts and the process is killed.
            SaveExceptionLog(ex);
            Nova.Diagnostics.Form_ErrorNotice errorNoticeWnd;
            // true marks the notice as an alert for UI-thread exceptions. The non-UI handler
            // passes false.
            InitErrorWindow(exText, true, out errorNoticeWnd);

            // The dialog is shown modally with this form as owner. Only an Abort result leads to
            // cleanup; any other result returns and lets the program go on.
            if (errorNoticeWnd.ShowDialog(this) == DialogResult.Abort)
            {
                // Resources are released before Kill, because Kill ends the process at once
                // without running any further managed code.
                FinallyClearResource();
                Process.GetCurrentProcess().Kill();
            }
        }

        //捕获非UI线程异常信息并处理
        private void OnExceptionProcessNonUI(object sender, Exception ex, string exText)
        {
            // Same logging as the UI handler, but the dialog has no owner and its result is
            // ignored, so this path never ends the process.
            SaveExceptionLog(ex);
            Form_ErrorNotice errorNoticeWnd;
            InitErrorWindow(exText, false, out errorNoticeWnd);
            errorNoticeWnd.ShowDialog();
        }

        //异常邮件
        private void InitErrorWindow(string ExceptionMsg, bool isAlert, out Nova.Diagnostics.Form_ErrorNotice errorNotifyWnd)
        {
            // The notice window is fully set up here and returned through the out parameter; both
            // handlers decide how to show it.
            Form_ErrorNotice errorNoticeWnd = new Form_ErrorNotice();

            errorNoticeWnd.bAlert = isAlert;
            errorNoticeWnd.ExceptionMsg = ExceptionMsg;
            errorNoticeWnd.SoftwareName = this.Text;
            // Three fixed report recipients are added to the notice's recipient list.
            errorNoticeWnd.RecipientEmailList.Add("error-report-a@mail.example");
            errorNoticeWnd.RecipientEmailList.Add("error-report-b@mail.example");
            errorNoticeWnd.RecipientEmailList.Add("error-report-c@mail.example");
            // The version comes from the executing assembly's metadata, not from
            // Application.ProductVersion used in the title, so the two can differ.
            errorNoticeWnd.SoftVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();//当前版本

            // The notice's text comes from _errorHashTable, which must be loaded before an
            // exception arrives for the notice to show localized strings.
            errorNoticeWnd.LoadLanguageResource(_errorHashTable);
            errorNotifyWnd = errorNoticeWnd;
        }

        //log记录异常
        private void SaveExceptionLog(Exception ex)
        {
            // Logs go under the user's documents path in LCT\ErrorLog. The folder is created on
            // first use.
            string logpath = ConstValue.MYDOCUMENT_PATH + "\\LCT\\ErrorLog\\";

            if (!Directory.Exists(logpath))
            {
                Directory.CreateDirectory(logpath);
            }

            // One file per day, named by a two-digit year, month and day. For example, an
            // exception on 5 March 2024 goes to 24-03-05.log.
            string curFileName = logpath + DateTime.Now.ToString("yy-MM-dd") + ".log";
            // OpenOrCreate with a seek to the end appends to the day's file. FileShare.None makes
            // a second concurrent writer fail with an IOException instead of mixing entries.
            using (FileStream fs = new FileStream(curFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                fs.Seek(0, SeekOrigin.End);
                TextWriter tw = new StreamWriter(fs);
                string partSeperatedLine = "--------------------------------------------------";
                // Each entry opens with a dashed line around a date and time stamp. The hh
                // specifier gives the hour in 12-hour form with no AM/PM marker.
                string seperatedLine = partSeperatedLine + DateTime.Now.ToString("yyyy-MM-dd(hh:mm:ss)") + partSeperatedLine;
                tw.WriteLine(seperatedLine);
                tw.WriteLine("Source:" + ex.Source);  //异常Message
                // ex.ToString() includes the type, the message, the stack trace and any inner
                // exceptions, so the Source line above adds only the source name.
                tw.WriteLine(ex.ToString());    //异常调用栈
                tw.WriteLine(partSeperatedLine + partSeperatedLine);
                // Three blank lines separate one entry from the next in the same file.
                for (int i = 0; i < 3; i++)
                {
                    tw.WriteLine("");
                }
                // The writer is flushed and closed inside the using block, and closing it also
                // closes the FileStream.
                tw.Flush();
                tw.Close();
            }
        }
        #endregion

        /// <summary>
        /// 保存Log
        /// </summary>
        /// <param name="info"></param>
        private void SaveLogInfo(string info)
        {
            // Writes to Debug\Test.txt under the startup folder, creating the Debug folder if
            // needed.
            string filepath = Application.StartupPath + "\\" + "Debug" + "\\" + "Test.txt";
            if (!Directory.Exists(Path.GetDirectoryName(filepath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
            }

            // Each call opens a new listener on the file, writes one line and closes it, so the
            // file is not held open between calls.
            TextWriterTraceListener tw = new TextWriterTraceListener(filepath, "Log");
            // The line carries only the long time string without a date, followed by " -- " and
            // the text.
            string str = DateTime.Now.ToLongTimeString() + " -- " + info;
            tw.WriteLine(str);
            tw.Flush();
            tw.Close();
        }

        /// <summary>
        /// 初始化扫描模组的配置信息
        /// </summary>
        /// <param name="scanBDProp">扫描模组属性</param>
        
        private void InitScanBDProp(ScanBoardProperty scanBDProp)
        {
            // Defaults are written in two passes. Assignments in the second block, from the
            // DataGroup line onward, override several earlier ones: chip type Common becomes
            // MBI5024, GrayDepth goes from 8 to 13, SubFields from 4 to 1, LightTime from 40920 to
            // 5000 and DclkPhase from 5 to 6.
            scanBDProp.GammaValue = 28;
            //默认配置属性
            scanBDProp.Brightness = 120;
            scanBDProp.RedBright = 120;
            scanBDProp.GreenBright = 120;
            scanBDProp.BlueBright = 120;

            //2011.12.20 线性可调电压
            scanBDProp.VRedBright = 120;

            scanBDProp.StandardLedModuleProp.DataDirectType = SyveTra.GigabitSystem.Common.DataDirectionType.RightToLeft;
            scanBDProp.StandardLedModuleProp.ModulePixelCols = 32;
            scanBDProp.StandardLedModuleProp.ModulePixelRows = 16;
            scanBDProp.StandardLedModuleProp.DriverChipType = SyveTra.GigabitSystem.Common.ChipType.Common;
            scanBDProp.StandardLedModuleProp.ScanType = ScanType.OneScanTwo;
            scanBDProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Active_High;
            scanBDProp.StandardLedModuleProp.DecType = SyveTra.GigabitSystem.Common.DecodeType.Decode_ABCD;
            scanBDProp.StandardLedModuleProp.DataGroup = 2;
            // Data group order is identity, so entry i holds i.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.DataGroupSequence.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.DataGroupSequence[i] = (byte)i;
            }
            scanBDProp.ModuleCols = 1;
            scanBDProp.ModuleRows = 1;
            // Width and height follow one module of 32 by 16 pixels, because ModuleCols and
            // ModuleRows are both 1.
            scanBDProp.Width = scanBDProp.StandardLedModuleProp.ModulePixelCols;
            scanBDProp.Height = scanBDProp.StandardLedModuleProp.ModulePixelRows;
            scanBDProp.PhysicalDataGroupNum = 2;
            scanBDProp.ModCascadeType = ModuleCascadeDiretion.LeftToRight;
            scanBDProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBDProp.PointNumberPerDriver = 128;
            scanBDProp.IsIrRegular = false;
            scanBDProp.LogicalDataGroupNum = 8;
            scanBDProp.DriverFucntion = 0;
            scanBDProp.GrayDepth = 8;
            scanBDProp.GrayMode = GrayModeType.SYNC_MODE;
            scanBDProp.GrayRealize = GrayRealizeType.REALIZE_WITH_CLOCK;
            scanBDProp.RefNumPerVs = 1;
            scanBDProp.IsLightFrom1stGray = false;
            scanBDProp.GhostRemoveType = GhostRemoveModeType.NONE;
            scanBDProp.BlankUnitNumPerScan = 15;
            scanBDProp.RowChangePoint = 3;
            scanBDProp.ABCDRollOver = false;
            scanBDProp.GclkNumPerScan = 4096;
            scanBDProp.LightTimeRatio = 100;
            scanBDProp.ShiftUnitNum = 128;
            scanBDProp.TotalUnitNum = 128;
            scanBDProp.LightTime = 40920;
            scanBDProp.DclkUnitCycle = 10;
            scanBDProp.DclkPhase = 5;
            scanBDProp.DclkHigh = 5;
            scanBDProp.CtrlEndPoint = 13;
            scanBDProp.DclkHighRatio = 50;
            scanBDProp.GCLKRate = 10;
            scanBDProp.GCLKPhase = 5;
            scanBDProp.GCLKDuty = 5;
            scanBDProp.SubFields = 4;
            // Four sub-field parts are set to match SubFields = 4 at this point. They are not
            // reset when SubFields later becomes 1.
            scanBDProp.SubFieldPart[0] = 5;
            scanBDProp.SubFieldPart[1] = 5;
            scanBDProp.SubFieldPart[2] = 5;
            scanBDProp.SubFieldPart[3] = 4;
            // Every data group is given 8 controlled rows.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 8;
            }
            scanBDProp.TotalGclkUnitNumPerScan = 4096;
            scanBDProp.IsEnableCalibration = false;
            scanBDProp.CoefSourceType = CoefficientSourceType.NONE;
            scanBDProp.OfflineFrame = ShowTypeWhenPortDisconnected.BLACK;
            // Each code entry takes one 4-bit nibble of 0xF0, lowest first: i = 0 gives 0, i = 1
            // gives 15, and every later index gives 0.
            ulong hexcode = 0xF0;
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.ScanABCDCode.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.ScanABCDCode[i] = (byte)((hexcode >> (4 * i)) & 0x0F);
            }
            // Each RGB entry takes one 2-bit field of 0xE4 (binary 11100100), lowest first:
            // indices 0 to 3 get 0, 1, 2 and 3, and any index from 4 up gets 0.
            byte hexcode1 = 0xE4;
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RGBCode.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RGBCode[i] = (byte)((hexcode1 >> (2 * i)) & 0x03);
            }

            // i % 5 == 0 selects indices 0, 5, 10, 15 and so on. In a row-major matrix with four
            // columns these are the diagonal entries, which are set to 2047 while every other
            // coefficient becomes 0.
            for (int i = 0; i < scanBDProp.ColorMatrix.Length; i++)
            {
                //对角线上的系数默认置为2047，其余置为0
                if (i % 5 == 0)
                {
                    scanBDProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBDProp.ColorMatrix[i] = 0;
                }
            }
            scanBDProp.SmartSetMode = SmartSetMode.NormalMode;

            scanBDProp.StandardLedModuleProp.DataGroup = 2;
            scanBDProp.StandardLedModuleProp.DecType = DecodeType.Decode_ABCD;
            scanBDProp.StandardLedModuleProp.DriverChipType = ChipType.MBI5024;
            scanBDProp.StandardLedModuleProp.ModulePixelCols = 32;
            scanBDProp.StandardLedModuleProp.ModulePixelRows = 16;
            scanBDProp.StandardLedModuleProp.ScanType = ScanType.OneScanTwo;

            scanBDProp.GCLKDuty = 5;
            scanBDProp.GCLKPhase = 5;
            scanBDProp.GCLKRate = 10;
            scanBDProp.GrayDepth = 13;
            scanBDProp.GrayRealize = GrayRealizeType.REALIZE_WITH_CLOCK;
            // Height and Width are written again with the literals 16 and 32, which equal the
            // module pixel rows and columns set just above.
            scanBDProp.Height = 16;
            scanBDProp.Width = 32;
            scanBDProp.DclkUnitCycle = 10;
            scanBDProp.DclkHigh = 5;
            scanBDProp.DclkPhase = 6;
            scanBDProp.X = 0;
            scanBDProp.Y = 0;
            scanBDProp.SubFields = 1;
            scanBDProp.LightTime = 5000;
            scanBDProp.LowGrayCompensation = 0;
            scanBDProp.LowGrayQuery = LowGrayQueryMode.FAST;
            scanBDProp.AddrExtend = 5;
            scanBDProp.TwentyDataGroupEnable = false;

            scanBDProp.GroupSwapEnable = false;
            // A new 32-entry array replaces any existing swap table, and it is filled with
            // identity order so that swapping leaves groups in place while GroupSwapEnable is
            // false.
            scanBDProp.GroupSwapInfo = new byte[32];
            for (int i = 0; i < scanBDProp.GroupSwapInfo.Length; i++)
            {
                scanBDProp.GroupSwapInfo[i] = (byte)i;
            }
        }

        /// <summary>
        /// 创建LED屏显示窗体
        /// </summary>
        private void CreateScreenConfigDialog(List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> ledDisplayInfoList, string selectedPortName, List<SenderRedundancyInfo> senderReduList)
        {
            // The dialog receives the form's shared objects (proxy, sender and scan-board
            // properties, database, DVI info, chip dictionary, card type, program config) along
            // with the list, port name and redundancy list passed in. Changes the dialog makes to
            // those objects are visible here.
            _ledScreenConfig = new Form_LEDScreenConfig(_proxy, _senderProp, _scanBoardProp, _moduleCabinetDB, _graphicsDVIPortInfo,
                ledDisplayInfoList, _chipInherentPropertyDict, _hwCardType, selectedPortName, _programConfig);
            // Language and font are applied before the first Show so the pre-created window
            // already has the right text and font.
            _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            _ledScreenConfig.UpdateFont(_softwareFont);
            _ledScreenConfig.SenderReduInfoList = senderReduList;

            //Logo板子的灯亮配置窗口显示位置及显示规则
            _ledScreenConfig.StartPosition = FormStartPosition.CenterParent;
            _ledScreenConfig.ShowInTaskbar = false;

            _ledScreenConfig.IsDemoMode = _isDemoMode;
            // Each creation subscribes these handlers to the new dialog. A new dialog assigned to
            // the field gets its own subscriptions, and the old dialog keeps its handlers.
            _ledScreenConfig.VisibleChanged += OnReShowMessageForm;
            _ledScreenConfig.DataBaseChangeEvent += OnDataBaseChangeEvent;//数据库
            _ledScreenConfig.ScreenInfoChangedEvent += OnScreenInfoChangedEvent;
            _ledScreenConfig.ReduInformationChangeEvent += OnReduInformationChangeEvent;
            _ledScreenConfig.BeginLoadProgramEvent += OnScreenInfoBeginLoadProgramEvent;
            _ledScreenConfig.EndLoadProgramEvent += OnScreenInfoEndLoadProgramEvent;
            _ledScreenConfig.BeginSendLEDDisplayInfo += OnBeginSendLEDDisplayInfo;
            _ledScreenConfig.CompleteSendLEDDisplayInfo += OnCompleteSendLEDDisplayInfo;
            _ledScreenConfig.BeginSendScanBoardProp += OnBeginSendScanBoardProp;
            _ledScreenConfig.CompleteSendScanBoardProp += OnCompleteSendScanBoardProp;

            //屏蔽掉Logo板子的灯亮配置窗口首次运行时的闪动效果
            _ledScreenConfig.Opacity = 0d;
            // This overrides the CenterParent set above, so the dialog is centred on the screen.
            _ledScreenConfig.StartPosition = FormStartPosition.CenterScreen;
            _ledScreenConfig.Show();
            _ledScreenConfig.Hide();
            _ledScreenConfig.Opacity = 1d;
        }
        #endregion
        #region 跨线程...
        /// <summary>
        /// 改变连接状态
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="clr"></param>
        private void ChangeProcessStatus(string strMsg, Color clr)
        {
            // Invoke runs this same method on the UI thread and blocks the caller until it
            // returns. On that pass InvokeRequired is false, so the else branch updates the label.
            if (this.InvokeRequired == true)
            {
                try
                {
                    ChangeProcessStatusDele proDele = ChangeProcessStatus;
                    this.Invoke(proDele, new object[] { strMsg, clr });
                }
                catch (Exception ex)
                {
                    // A failed Invoke, for example after the form's handle is gone, is logged
                    // only, and the status text is left unchanged.
                    OutPutDebugInfo("ChangeProcessStatus Exception：" + ex.ToString());
                }
            }
            else
            {
                this.toolStripStatusLabel_ServerStatus.Text = strMsg;
                this.toolStripStatusLabel_ServerStatus.ForeColor = clr;
            }
        }
        #endregion
        #region 跨线程、使能
        //修改工具栏上的“设置所有控制器”的 enabled 属性
        private void EnabledControl(bool enable)
        {
            // Same marshalling pattern as ChangeProcessStatus, through the EnabledControlDele
            // delegate.
            if (this.InvokeRequired == true)
            {
                try
                {
                    EnabledControlDele proDele = EnabledControl;
                    this.Invoke(proDele, new object[] { enable });
                }
                catch (Exception ex)
                {
                    OutPutDebugInfo("EnabledControl Exception：" + ex.ToString());
                }
            }
            else
            {
                // Every listed toolbar button and menu item takes the same enabled state.
                this.toolStripButton_Brightness.Enabled = enable;
                this.toolStripButton_LED.Enabled = enable;
                this.toolStripButton_dataBaseManager.Enabled = enable;
                this.toolStripButton_correction.Enabled = enable;
                this.toolStripButton_screenCotrol.Enabled = enable;
                this.toolStripButton_MainBoardPower.Enabled = enable;//2016-7-8 陪同整机测试的产线需求
                this.toolStripMenuItem_control.Enabled = enable;
                this.ToolStripMenuItem_MainBoardPower.Enabled = enable;
                //2016-7-8 陪同整机测试的产线需求
                if (_curSystemType == SystemType.Asynchronous)
                {
                    this.ToolStripMenuItem_combineManager.Visible = false;

                }
                else
                {
                    this.ToolStripMenuItem_combineManager.Visible = true;
                }
                this.toolStripButton_sysMonitor.Enabled = enable;
                this.toolStripButton_functionCard.Enabled = enable;
                this.toolStripButton_globalControl.Enabled = enable;
                this.ToolStripMenuItem_ClientSet.Enabled = enable;
                this.ToolStripMenuItem_PlayKey.Enabled = enable;
                this.ToolStripMenuItem_testTool.Enabled = enable;
            }

        }

        //修改工具栏上的“屏体配置”的 enabled 属性
        private void EnabledScrnConfig(bool enable)
        {
            // Reuses EnabledControlDele, since it has the same bool-parameter signature as this
            // method.
            if (this.InvokeRequired == true)
            {
                try
                {
                    EnabledControlDele proDele = EnabledScrnConfig;
                    this.Invoke(proDele, new object[] { enable });
                }
                catch (Exception ex)
                {
                    // The log text names EnabledControl even though it is written from this
                    // method.
                    OutPutDebugInfo("EnabledControl Exception：" + ex.ToString());
                }
            }
            else
            {
                //灯亮窗体断开屏体启动搜索屏体的启动按钮使能
                this.toolStripButton_LED.Enabled = enable;
                // Only the screen-config toolbar button and menu item change here, and the other
                // buttons keep their current state.
                this.ToolStripMenuItem_screenConfig.Enabled = enable;

            }
        }
        #endregion
    }
}
