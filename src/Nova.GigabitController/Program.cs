/*
 * Starts the controller as a single instance. Configuration and language strings are read first,
 * so the warning shown when another copy is already running can be localized. That other copy is
 * then restored and brought to the front. Otherwise the main form starts, unless the firewall
 * settings call for administrator rights. In that case the program relaunches itself elevated.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary> 程序的主入口函数。
    /// </summary>
    static class Program
    {
        #region API - Set Program show in top
        /// <summary>
        /// Show command passed to ShowWindowAsync; in Win32 this value displays and activates the
        /// window and restores it if it is minimized.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Used to attach this thread's input to the thread that owns the other instance's window,
        /// so that SetForegroundWindow is accepted from this process.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("User32.dll")]
        private static extern uint GetWindowThreadProcessId(int hwnd, ref uint procID);
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();
        [DllImport("User32.dll")]
        private static extern bool FlashWindow(int hwnd, bool bInvert);

        #endregion

        /// <summary>
        /// The main entry point for the application
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set before any dialog is created, so that the duplicate-instance warning also
            // appears above other windows.
            CustomMessageBox.IsShowTopMost = true;

            // Must run before the instance check, because the warning text in the else branch is
            // looked up in _hsLangTable, which is filled here.
            ReadConfigFile();


            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            // A null result means no other process is running from this same executable path.
            System.Diagnostics.Process instancePro = RunningInstance(currentProcess);

            if (instancePro == null)
            {
                // 处理线程异常
                Nova.Diagnostics.ExceptionHandle.InitializeUIThreadExceptionHandler();

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // When elevation is needed, the program restarts itself with the "runas" verb and
                // this copy opens no form. If that start throws, for example because the user
                // declines the elevation prompt, it falls back to running unelevated.
                if (IsNeedAdminPrivilege())
                {
                    try
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = Application.ExecutablePath;
                        startInfo.Verb = "runas";    // run as administrator!
                        System.Diagnostics.Process.Start(startInfo);
                        Application.Exit();
                    }
                    catch (Exception)
                    {
                        Application.Run(new FormMain());
                    }
                }
                else
                {
                    Application.Run(new FormMain());
                }
            }
            else
            {
                string strInfo = "";
                // If the key is missing from the loaded language table, the built-in Chinese text
                // is used instead.
                if (CustomTransform.GetLanguageString("ProgramHasStart", _hsLangTable, out strInfo) == false)
                {
                    strInfo = "程序已经启动！";
                }

                using (CustomMessageBox msgBox = new CustomMessageBox())
                {
                    msgBox.Message = strInfo;
                    msgBox.MessageType = MessageBoxIconType.Warning;
                    msgBox.Buttons = MessageBoxButtons.OK;
                    msgBox.StartPosition = FormStartPosition.CenterScreen;
                    msgBox.ShowDialog();
                } 
                              

                // Runs only after the user closes the warning, and then brings the existing
                // instance's window forward.
                HandleRunningInstance(instancePro, currentProcess);
                return;
            }
        }

        /// <summary>
        /// Returns the first other process (by Id) that has the same process name and whose main
        /// module path exactly equals this assembly's location with '/' turned into '\'. Process
        /// objects that are not returned are disposed. Returns null when none match.
        /// </summary>
        public static Process RunningInstance(Process current)
        {
            Process[] processes = Process.GetProcessesByName(current.ProcessName);  
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        return process;
                    }
                }
                process.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Finds the thread that owns the running instance's main window, attaches input to it,
        /// shows the window normally and sets it to the foreground. It then detaches input and
        /// flashes the window once. The return values are stored but not checked.
        /// </summary>
        public static void HandleRunningInstance(Process instance, Process current)
        {
            uint curThreadID = GetCurrentThreadId();
            uint insPro = 0;
            uint runThreadId = GetWindowThreadProcessId((int)instance.MainWindowHandle, ref insPro);
            bool b = AttachThreadInput(curThreadID, runThreadId, true);
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            b = SetForegroundWindow(instance.MainWindowHandle);
            b = AttachThreadInput(curThreadID, runThreadId, false);

            FlashWindow((int)instance.MainWindowHandle, true);
        }



        #region 读取配置信息
        /// <summary>
        /// Filled by ReadConfigFile with the loaded settings, or with a default config whose
        /// resolution is set to the default.
        /// </summary>
        private static ProgramConfig _programConfig = null;

        private static readonly string STR_LANG_ZHCN = "zh-CN";
        /// <summary>
        /// Each language has its own subfolder here, named by its culture code.
        /// </summary>
        private static string APPLICATION_LANG_PATH = Application.StartupPath + "\\Lang\\";//语言文件根目录。
        private static string STR_FORMMAIN = "FormMain";

        /// <summary>
        /// Language strings for the FormMain section; Main reads the "ProgramHasStart" text from
        /// it.
        /// </summary>
        private static Hashtable _hsLangTable = null;

        /// <summary>
        /// A missing config file and a failed load both lead to the same default config. An empty
        /// LastLangExtern selects zh-CN. For example, "en-US" resolves to
        /// StartupPath\Lang\en-US\FormMain.en-US.resources.
        /// </summary>
        public static void ReadConfigFile()
        {           
            if (!System.IO.File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
            {
                _programConfig = new ProgramConfig();
                _programConfig.SetDefaultResolution();
            }
            else
            {
                bool b = ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, out _programConfig);
                if (!b)
                {
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
            }

            string strLang = STR_LANG_ZHCN;
            if (_programConfig.LastLangExtern != "")
            {
                strLang = _programConfig.LastLangExtern;
            }
           
            string strLangPath = APPLICATION_LANG_PATH + strLang + "\\";
            string strLangFile = strLangPath + STR_FORMMAIN + "." + strLang + ".resources";

            // The same resource file is handed to CustomMessageBox, so its own button texts use
            // the same language.
            MultiLanguageUtils.ReadLanguageResource(strLangFile, STR_FORMMAIN + "_String", ref _hsLangTable);
            CustomMessageBox.LangFileName = strLangFile;
        }

        #endregion

        #region 权限检查

        /// <summary> 意图是以管理员方式启动 
        /// 1.防火墙是开启状态
        /// 2.指定的应用程序没有添加到防火墙例外列表
        /// 3.防火墙没有允许ICMP协议入站请求
        /// 4.防火墙例外程序添加开关没有开启
        /// </summary>
        private static bool IsNeedAdminPrivilege()
        {
            // Any exception while checking the firewall or the user's role means no elevation is
            // attempted.
            try
            {
                if (true == IsNeedModifyFirewall())
                {
                    System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
                    // A user who is already an administrator never triggers the relaunch, which
                    // avoids restarting again and again after elevation.
                    if (true == principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
                    {
                        // already has elevated privileges.
                        return false;
                    }
                    return true;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Chooses a firewall implementation by OS version. A disabled firewall returns false.
        /// Otherwise it returns true if this program is not in the exception list, inbound ICMP
        /// echo is not allowed, or adding exceptions is switched off.
        /// </summary>
        private static bool IsNeedModifyFirewall()
        {
            Nova.Systems.Firewall.WindowsOSType eOSType = Nova.Systems.Firewall.WindowsOSVersionGetter.GetCurrentOSVertion();
            Nova.Systems.Firewall.IWindowsFirewall firewall = Nova.Systems.Firewall.WindowsFirewallFactory.GetWindowsFirewallByOSType(eOSType);
            if (firewall.IsFirewallEnabled() == true)
            {
                string strApplicationName = System.AppDomain.CurrentDomain.FriendlyName;
                string strApplicationDir = System.AppDomain.CurrentDomain.BaseDirectory;
                // 设置程序启动路径，注意strApplicationPath和strApplicationName必须字母大小写完全相同，否则无效
                string strApplicationPath = System.IO.Path.Combine(strApplicationDir, strApplicationName);

                // The || chain stops at the first failed check, so the later firewall queries run
                // only when the earlier ones pass.
                if (!firewall.SpecificAppHasAdd2FirewallException(strApplicationName, strApplicationPath)
                    || !firewall.IsICMPInboundEchoRequestEnabled()
                    || !firewall.IsFirewallExceptionListEnabled())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion 权限检查
    }
}
