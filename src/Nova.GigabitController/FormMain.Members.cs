/*
 * Holds FormMain's timing constant, helper paths, typed key sequences, a Win32 window-positioning
 * wrapper and properties over the form's state fields. Most properties are plain pass-throughs,
 * but a few setters cascade. Setting Proxy also hands the proxy to the communication message
 * window. Setting SelectedPortName looks the port up in the proxy's EquipmentTable to refresh the
 * card type, so Proxy must be set first for that lookup to succeed. Assigning
 * AllCommPortLedDisplayDic can reset LEDDisplayInfoList, and that setter switches the no-screen
 * panel on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗体的路径、密钥序列、Win32接口及对已有字段的属性
    /// </summary>
    public partial class FormMain
    {
        #region 常量及路径

        /// <summary>
        /// 重新注册到服务的间隔(ms)，也是与服务握手的间隔
        /// </summary>
        private const int REGISTER_TO_SERVER_INTERVAL = 3000;

        /// <summary>
        /// 服务程序、测试工具、计算器的路径
        /// </summary>
        private string SERVER_PATH = string.Empty;
        /// <summary>
        /// All paths start empty, so any code that launches or opens them has to run after they are
        /// filled in.
        /// </summary>
        private string PLUG_IN_PATH = string.Empty;
        private string CACULATOR_PATH = string.Empty;

        /// <summary>
        /// 帮助文件夹及手册文件
        /// </summary>
        private string HELP_FILE_PATH = string.Empty;
        private string MANUAL_FILE_NAME_EN = string.Empty;
        private string MANUAL_FILE_NAME_ZHCN = string.Empty;
        private string NOTE_FILE_NAME_EN = string.Empty;
        private string NOTE_FILE_NAME_ZHCH = string.Empty;

        /// <summary>
        /// 键入的密钥序列：自检按钮、加载程序窗体(两个)、MAC菜单、EDID窗体。
        /// 不含菜单的访问键(S、C、P、R、D、T、U、L、H)：Mono下这些字母不按Alt也会打开菜单
        /// </summary>
        private readonly string _password = "<examine-key>";
        private readonly string _passwordP = "<bin-image-key>";
        private readonly string _passwordP1 = "<bin-image-key-2>";
        private readonly string _macPW = "<ieee-key>";
        private readonly string _edidPW = "<vga-key>";

        #endregion

        #region Win32接口

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPosWin32(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        /// <summary>
        /// 调整窗口的Z序及位置(Windows以外的系统由窗体库自己管理，不做处理)
        /// </summary>
        public static bool SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            // On any platform other than Win32NT the call returns false without touching
            // user32.dll, which cannot be loaded off Windows. The check must stay ahead of the
            // P/Invoke.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            return SetWindowPosWin32(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
        }

        [DllImport("kernel32.dll")]
        private static extern bool TerminateProcess(int hProcess, int exitCode);

        #endregion

        #region 属性

        /// <summary>
        /// 服务代理；通信信息窗口随之记录新代理的命令包
        /// </summary>
        private ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
            set
            {
                _proxy = value;
                // The message window may not exist yet. In that case only the field is updated,
                // and the window must pick up the proxy itself when it is created.
                if (_commuMessageForm != null)
                {
                    _commuMessageForm.Proxy = value;
                }
            }
        }

        /// <summary>
        /// 发送卡是否只有冗余同步
        /// </summary>
        private bool IsPsdTXonly
        {
            // Plain pass-through with no side effects, unlike the Proxy, SelectedPortName,
            // LEDDisplayInfoList, AllCommPortLedDisplayDic and LocalIP setters.
            get { return _bPsdTXonly; }
            set { _bPsdTXonly = value; }
        }

        /// <summary>
        /// 是否为副通道模式
        /// </summary>
        private bool IsDeputyChannel
        {
            get { return _bDeputyChannel; }
            set { _bDeputyChannel = value; }
        }

        /// <summary>
        /// 当前硬件机种
        /// </summary>
        private NSCardType HWCardType
        {
            get { return _hwCardType; }
            set { _hwCardType = value; }
        }

        /// <summary>
        /// 当前选择的通信口；当前机种随之取该通信口设备的型号
        /// </summary>
        private string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                EquipmentInfo equipment;
                // The null checks come first so that TryGetValue is never reached without a proxy
                // or a key. If the port is not in the table, _hwCardType keeps its previous value
                // rather than being cleared.
                if (_proxy != null && value != null && _proxy.EquipmentTable.TryGetValue(value, out equipment))
                {
                    _hwCardType = CustomTransform.ModelIdToNSCarType(equipment.ModuleID);
                }
            }
        }

        /// <summary>
        /// 当前通信口的显示屏信息；没有显示屏时显示“没有屏体信息”面板
        /// </summary>
        private List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
            set
            {
                _ledDisplayInfoList = value;
                // The flag is computed before marshalling, so the queued lambda captures a bool
                // and not the list. Both null and an empty list show the panel.
                bool noScreenInfo = value == null || value.Count == 0;
                // The setter may run off the UI thread. BeginInvoke only queues the update, so the
                // field changes at once while the panel's visibility changes later.
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)(() => panel_noScreenInfo.Visible = noScreenInfo));
                }
                else
                {
                    panel_noScreenInfo.Visible = noScreenInfo;
                }
            }
        }

        /// <summary>
        /// 所有通信口的显示屏信息；当前通信口不在其中时，当前通信口没有显示屏
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                _allCommPortLedDisplayDic = value;
                // If the current port is missing, for example a dictionary holding only "COM3"
                // while "COM5" is selected, the list becomes empty and the panel appears. If the
                // port is present, the current list is left as it is.
                if (value == null || !value.ContainsKey(_selectedPortName))
                {
                    LEDDisplayInfoList = new List<ILEDDisplayInfo>();
                }
            }
        }

        /// <summary>
        /// 物理显示屏信息
        /// </summary>
        private List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get { return _phyDisplayInfoList; }
            set { _phyDisplayInfoList = value; }
        }

        /// <summary>
        /// 当前通信口的发送卡冗余信息
        /// </summary>
        private List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set { _senderReduInfoList = value; }
        }

        /// <summary>
        /// 所有通信口的发送卡冗余信息
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic
        {
            get { return _senderRedundancyDic; }
            set { _senderRedundancyDic = value; }
        }

        /// <summary>
        /// 接收卡参数
        /// </summary>
        private ScanBoardProperty ScanBoardProp
        {
            get { return _scanBoardProp; }
            set { _scanBoardProp = value; }
        }

        /// <summary>
        /// 本地侦听IP
        /// </summary>
        private string LocalIP
        {
            get { return _localIP; }
            set
            {
                _localIP = value;
                // Keeps SelectLocalIP in step with the field. Writing _localIP directly would skip
                // this.
                SelectLocalIP = value;
            }
        }

        /// <summary>
        /// OE描述项
        /// </summary>
        private static List<OEDiscriptionItem> OEDiscriptionItemList
        {
            // Static, so every FormMain instance shares the same list.
            get { return _oeDiscriptionItemList; }
            set { _oeDiscriptionItemList = value; }
        }

        /// <summary>
        /// 显示器当前的刷新率(Hz)
        /// </summary>
        private int RefreshRate
        {
            // Read-only. The value comes only from _lastRefreshRate.
            get { return _lastRefreshRate; }
        }

        #endregion
    }
}
