/*
 * Edits the screen layout and sender redundancy of one communication port in a window that hides
 * instead of closing, working on serialized copies of the lists it is given. The constructor and
 * the host set properties whose setters fill the combo boxes and labels. ReadFromHardware replaces
 * both copies only when both hardware reads succeed. Screens are built from the current cabinet
 * size and edited in a grid bound to each screen's region list. Sending writes screens first and
 * redundancy only after that succeeds, then hands the sent list to listeners and restarts editing
 * on a fresh copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置窗口：一个通信口的显示屏(各接收卡在视频源中的位置和尺寸)及发送卡冗余关系，
    /// 从硬件读出、编辑、发送到硬件；箱体库中的箱体作为新建显示屏的接收卡尺寸。
    /// 窗口建立一次，关闭时只隐藏(SetCloseWindow(true)后才真正关闭)
    /// </summary>
    public partial class Form_LEDScreenConfig : Form, ILCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 接收卡的箱体尺寸寄存器(4字节，小端)：宽、高(像素)
        /// </summary>
        public const int SCANNER_CABINET_ADDR = 0x02000050;
        /// <summary>
        /// Node name under which UpdateStaticLanguage reads this window's strings from the language
        /// file.
        /// </summary>
        private const string STRING_NODE = "Form_LEDScreenConfig_String";
        #endregion

        #region 静态成员
        /// <summary>
        /// 当前产品类型
        /// </summary>
        public static ProductType CUR_PRODUCT_TYPE = ProductType.DH4K100;
        /// <summary>
        /// 异步系统(Pluto)画面宽
        /// </summary>
        public static int AsyScreenWidth = 800;
        /// <summary>
        /// 异步系统(Pluto)画面高
        /// </summary>
        public static int AsyScreenHeight = 600;

        /// <summary>
        /// Static so that static callers such as ShowDemoModeMsg can use it before any window
        /// exists; stays null until UpdateStaticLanguage runs.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        #endregion

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly Dictionary<ChipType, ChipInfo> _chipDict;
        private readonly NSCardType _cardType;
        private ScanBoardProperty _scanBoardProp;
        private ModuleCabinetDataBase _moduleCabinetDB;
        private GraphicsDVIPortInfo _dviInfo;
        private string _selectedPortName = "";
        /// <summary>
        /// 正在编辑的显示屏(副本，发送成功后才交给主窗口)
        /// </summary>
        private List<ComplexLEDDisplayInfo> _screenList = new List<ComplexLEDDisplayInfo>();
        /// <summary>
        /// Bound to dataGridView_Redundancy, so grid edits land in this list; callers only ever get
        /// copies through SenderReduInfoList.
        /// </summary>
        private BindingList<SenderRedundancyInfo> _reduList;
        private bool _isDemoMode = false;
        /// <summary>
        /// Cleared by default so a user close only hides the window; see OnFormClosing.
        /// </summary>
        private bool _isCloseWindow = false;
        /// <summary>
        /// Untranslated-suffix base title, kept so IsDemoMode can add or remove "(No Hardware)"
        /// without stacking it.
        /// </summary>
        private string _windowText = "";
        #endregion

        #region 事件
        /// <summary>
        /// 打开了另一个箱体库(ModuleCabinetDB已改变)
        /// </summary>
        public event EventHandler DataBaseChangeEvent;
        /// <summary>
        /// 一个通信口的显示屏已发送到硬件
        /// </summary>
        public event EventHandler<ScreenInfoChangedEventArgs> ScreenInfoChangedEvent;
        /// <summary>
        /// 冗余关系已发送到硬件(SenderReduInfoList已改变)
        /// </summary>
        public event EventHandler ReduInformationChangeEvent;
        public event EventHandler BeginLoadProgramEvent;
        public event EventHandler EndLoadProgramEvent;
        public event EventHandler BeginSendLEDDisplayInfo;
        public event EventHandler CompleteSendLEDDisplayInfo;
        public event EventHandler BeginSendScanBoardProp;
        public event EventHandler CompleteSendScanBoardProp;
        #endregion

        /// <param name="programConfig">程序配置(本窗口不使用)</param>
        public Form_LEDScreenConfig(ILCTServerBaseProxy proxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp,
                                    ModuleCabinetDataBase moduleCabinetDB, GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayInfoList,
                                    Dictionary<ChipType, ChipInfo> chipDict, NSCardType cardType, string selectedPortName,
                                    ProgramConfig programConfig)
        {
            // Must run first, because the property setters below write to controls.
            InitializeComponent();
            // Captured before any IsDemoMode call can append the demo suffix to Text.
            _windowText = Text;
            // Assigned before SelectedPortName, whose setter locks on and enumerates the proxy.
            _proxy = proxy;
            // Needed before ScanBoardProp, whose ShowCabinet looks up the chip name here.
            _chipDict = chipDict;
            _cardType = cardType;
            SenderProp = senderProp;
            AsyGraphicsDVIInfo = dviInfo;
            ScanBoardProp = scanBoardProp;
            ModuleCabinetDB = moduleCabinetDB;
            SelectedPortName = selectedPortName;
            LEDDisplayInfo = ledDisplayInfoList;
            // Builds an empty bound list so the SenderReduInfoList getter works before any
            // hardware read.
            SenderReduInfoList = null;
            // Starting at Normal hides the load-program button until the host raises the level.
            CurUserLoginType = UserLoginType.Normal;
        }

        #region 属性
        public SenderProperty SenderProp { get; set; }

        /// <summary>
        /// 发送卡是否只作发送(PSD TX only)，随屏体信息交回主窗口
        /// </summary>
        public bool IsPsdTXonly { get; set; }

        /// <summary>
        /// 打开窗口前是否已发送过系统配置
        /// </summary>
        public bool IsSentScreenInfo
        {
            // Setting false clears the status line rather than leaving an old message.
            set { ShowStatus(value ? GetText("SysConfigSent", "系统配置已发送到硬件") : "", Color.Black); }
        }

        /// <summary>
        /// 是否检测到接收卡
        /// </summary>
        public bool IsExistScanBoard
        {
            set
            {
                // A true value leaves the status line untouched.
                if (!value)
                {
                    ShowStatus(GetText("NoScanBoard", "未检测到接收卡"), Color.Red);
                }
            }
        }

        public bool IsDemoMode
        {
            set
            {
                _isDemoMode = value;
                Text = value ? _windowText + "(No Hardware)" : _windowText;
            }
        }

        /// <summary>
        /// 当前用户级别：高级用户才能加载程序
        /// </summary>
        public UserLoginType CurUserLoginType
        {
            set { crystalButton_LoadProgram.Visible = value != UserLoginType.Normal; }
        }

        public ProductType CurProductType
        {
            set { CUR_PRODUCT_TYPE = value; }
        }

        public GraphicsDVIPortInfo AsyGraphicsDVIInfo
        {
            set
            {
                _dviInfo = value;
                ShowSourceSize();
            }
        }

        /// <summary>
        /// 新建显示屏所用的接收卡(箱体)参数
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            set
            {
                // A null cabinet falls back to a default ScanBoardProperty, so later width/height
                // reads never hit null.
                _scanBoardProp = value ?? new ScanBoardProperty();
                ShowCabinet();
            }
        }

        /// <summary>
        /// 箱体库
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDB
        {
            get { return _moduleCabinetDB; }
            set
            {
                _moduleCabinetDB = value;
                comboBox_Cabinet.Items.Clear();
                // A library that failed to open leaves the list empty, so no cabinet can be chosen
                // from it.
                if (value != null && value.IsOpenDataBase)
                {
                    comboBox_Cabinet.Items.AddRange(value.CabinetNames.ToArray());
                }
            }
        }

        /// <summary>
        /// 正在配置的通信口
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value ?? "";
                comboBox_Port.Items.Clear();
                // The equipment table is read under the proxy's lock; only system-controller ports
                // are offered.
                lock (_proxy.EquimentObject)
                {
                    foreach (KeyValuePair<string, EquipmentInfo> equipment in _proxy.EquipmentTable)
                    {
                        if (CustomTransform.IsSystemController(equipment.Value.ModuleID))
                        {
                            comboBox_Port.Items.Add(equipment.Key);
                        }
                    }
                }
                // The requested port is added even if it is not a listed controller, so it can
                // still be shown as selected.
                if (_selectedPortName != "" && !comboBox_Port.Items.Contains(_selectedPortName))
                {
                    comboBox_Port.Items.Add(_selectedPortName);
                }
                comboBox_Port.SelectedItem = _selectedPortName;
            }
        }

        /// <summary>
        /// 该口的显示屏(窗口编辑其副本)
        /// </summary>
        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            set
            {
                // Only ComplexLEDDisplayInfo entries are kept; other ILEDDisplayInfo types are
                // dropped from the edited copy.
                _screenList = Copy((value ?? new List<ILEDDisplayInfo>()).OfType<ComplexLEDDisplayInfo>().ToList());
                ShowScreens(0);
            }
        }

        /// <summary>
        /// 该口的发送卡冗余关系(窗口编辑其副本)
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            // Returns a copy, so a caller cannot change the list bound to the grid.
            get { return Copy(_reduList.ToList()); }
            set
            {
                _reduList = new BindingList<SenderRedundancyInfo>(Copy(value ?? new List<SenderRedundancyInfo>()));
                dataGridView_Redundancy.DataSource = _reduList;
            }
        }

        /// <summary>
        /// 显示屏、冗余关系的副本
        /// </summary>
        private static List<T> Copy<T>(List<T> list)
        {
            List<T> copy;
            // Serializes to bytes and back, giving a list separate from the one passed in.
            XmlDataSerializer.FromBytes(XmlDataSerializer.ToBytes(list, false), out copy);
            return copy;
        }
        #endregion

        #region 语言和字体
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Refreshed after translation so the demo-mode suffix is added to the new title.
            _windowText = Text;
            UpdateStaticLanguage(langFileName, proxyLangName);
            return true;
        }

        /// <summary>
        /// 窗口未建立时更新本窗口的字符串表(ShowDemoModeMsg使用)
        /// </summary>
        public static void UpdateStaticLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.ReadLanguageResource(langFileName, STRING_NODE, ref _hsLangTable);
        }

        public bool UpdateFont(Font font)
        {
            Font = font;
            return true;
        }

        internal static string GetText(string key, string defaultText)
        {
            return CustomTransform.GetLanguageString(key, _hsLangTable, defaultText);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 提示当前为演示模式(没有硬件)，不能操作硬件
        /// </summary>
        public static void ShowDemoModeMsg()
        {
            CustomMessageBox.ShowCustomMessageBox(null, GetText("DemoModeMsg", "当前为演示模式(没有硬件)，不能操作硬件！"), "",
                                                  MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        /// <summary>
        /// 允许(true)或禁止窗口真正关闭
        /// </summary>
        public void SetCloseWindow(bool isClose)
        {
            _isCloseWindow = isClose;
        }

        /// <summary>
        /// 把发送卡及接收卡的当前参数固化到硬件(各控制系统通信口)
        /// </summary>
        /// <returns>全部成功返回true</returns>
        public bool SaveToHardware()
        {
            List<string> ports;
            lock (_proxy.EquimentObject)
            {
                // Ports are gathered under the lock first, so the lock is not held during the slow
                // hardware calls below.
                ports = _proxy.EquipmentTable.Where(e => CustomTransform.IsSystemController(e.Value.ModuleID)).Select(e => e.Key).ToList();
            }
            bool isOK = true;
            foreach (string port in ports)
            {
                // &= keeps going after a failure, so every port gets both commands; with no
                // controller ports the method returns true.
                isOK &= HWRequest.Send(_proxy, done => TGProtocolParser.SetSaveSendCardsParameters(port, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSaveSendCardsParameters", false, 0, null, done)) != null;
                isOK &= HWRequest.Send(_proxy, done => TGProtocolParser.SetParameterStore2SpiFlash(port, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    "SetParameterStore2SpiFlash", false, 0, null, done)) != null;
            }
            return isOK;
        }
        #endregion

        #region 界面
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide; other close reasons (such as application
            // exit) close the form.
            if (!_isCloseWindow && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private void ShowStatus(string text, Color color)
        {
            label_Status.Text = text;
            label_Status.ForeColor = color;
        }

        private void ShowSourceSize()
        {
            // A network proxy or missing DVI info uses the static 800×600 defaults; otherwise the
            // graphics card size is shown.
            int width = _proxy is LCTServerNetProxy || _dviInfo == null ? AsyScreenWidth : _dviInfo.GraphicsWidth;
            int height = _proxy is LCTServerNetProxy || _dviInfo == null ? AsyScreenHeight : _dviInfo.GraphicsHeight;
            label_Source.Text = GetText("VideoSource", "视频源：") + width + "×" + height;
        }

        private void ShowCabinet()
        {
            ChipInfo chip;
            // The chip name is empty when there is no chip table or the cabinet's driver chip is
            // not in it.
            string chipName = _chipDict != null && _chipDict.TryGetValue(_scanBoardProp.StandardLedModuleProp.DriverChipType, out chip) ? chip.Name : "";
            label_Cabinet.Text = GetText("Cabinet", "箱体：") + _scanBoardProp.Width + "×" + _scanBoardProp.Height + " " + chipName;
        }

        /// <summary>
        /// 列出显示屏并选中一块
        /// </summary>
        private void ShowScreens(int selectedIndex)
        {
            listBox_Screen.Items.Clear();
            for (int i = 0; i < _screenList.Count; i++)
            {
                listBox_Screen.Items.Add(ScreenText(i));
            }
            // The index is clamped to the list: with 2 screens, a request for 2 selects 1; with 0
            // screens the result is -1, selecting nothing.
            listBox_Screen.SelectedIndex = Math.Min(Math.Max(selectedIndex, 0), _screenList.Count - 1);
            if (_screenList.Count == 0)
            {
                // With nothing selected the grid would keep showing a removed screen's regions, so
                // it is cleared here.
                dataGridView_ScanBoard.DataSource = null;
            }
        }

        private string ScreenText(int index)
        {
            ComplexLEDDisplayInfo screen = _screenList[index];
            return GetText("Screen", "显示屏") + (index + 1) + " (" + screen.X + "," + screen.Y + ") " + screen.Width + "×" + screen.Height;
        }

        private void listBox_Screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Screen.SelectedIndex >= 0)
            {
                // BindingList wraps the screen's own region list, so grid edits change the regions
                // inside _screenList directly.
                dataGridView_ScanBoard.DataSource = new BindingList<ScanBoardRegion>(_screenList[listBox_Screen.SelectedIndex].ScanBoardRegionList);
            }
        }

        private void dataGridView_ScanBoard_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (listBox_Screen.SelectedIndex >= 0)
            {
                // Rebuilds the entry's text from the screen's current values after a cell edit.
                listBox_Screen.Items[listBox_Screen.SelectedIndex] = ScreenText(listBox_Screen.SelectedIndex);
            }
        }

        /// <summary>
        /// 新建一块规则显示屏：列×行个当前箱体，接收卡序号接在该口已有接收卡之后
        /// </summary>
        private void crystalButton_AddScreen_Click(object sender, EventArgs e)
        {
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
            // New receiver indexes continue after the highest one on this port: with indexes 0 to
            // 5 in use the first new one is 6; with no screens it starts at 0.
            int scannerIndex = _screenList.SelectMany(s => s.ScanBoardRegionList).Select(r => r.ScannerIndex + 1).DefaultIfEmpty(0).Max();
            // Regions are filled row by row: 2 rows × 3 columns of a 128×128 cabinet give indexes
            // 6 to 11 at X 0, 128, 256 and Y 0, 128.
            for (int row = 0; row < numericUpDown_Rows.Value; row++)
            {
                for (int col = 0; col < numericUpDown_Cols.Value; col++)
                {
                    screen.ScanBoardRegionList.Add(new ScanBoardRegion
                    {
                        ScannerIndex = (ushort)scannerIndex++,
                        X = col * _scanBoardProp.Width,
                        Y = row * _scanBoardProp.Height,
                        Width = _scanBoardProp.Width,
                        Height = _scanBoardProp.Height
                    });
                }
            }
            _screenList.Add(screen);
            ShowScreens(_screenList.Count - 1);
        }

        private void crystalButton_DeleteScreen_Click(object sender, EventArgs e)
        {
            if (listBox_Screen.SelectedIndex >= 0)
            {
                // SelectedIndex still holds the old position here, since the list box is rebuilt
                // only afterwards.
                _screenList.RemoveAt(listBox_Screen.SelectedIndex);
                // After deleting the last of 3 screens, ShowScreens(2) is clamped to 1, selecting
                // the new last screen.
                ShowScreens(listBox_Screen.SelectedIndex);
            }
        }

        private void comboBox_Cabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Cabinet.SelectedIndex >= 0)
            {
                // Goes through the ScanBoardProp setter so a null cabinet gets the default and the
                // cabinet label updates.
                ScanBoardProp = _moduleCabinetDB.GetCabinet((string)comboBox_Cabinet.SelectedItem);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user choice, so setting SelectedItem in the
        /// SelectedPortName setter does not start a hardware read.
        /// </summary>
        private void comboBox_Port_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _selectedPortName = (string)comboBox_Port.SelectedItem;
            ReadFromHardware();
        }
        #endregion

        #region 硬件
        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            ReadFromHardware();
        }

        /// <summary>
        /// 读出该口的显示屏及冗余关系
        /// </summary>
        private void ReadFromHardware()
        {
            if (_isDemoMode)
            {
                ShowDemoModeMsg();
                return;
            }
            // The window is disabled while both blocking reads run, so no edits happen in between.
            Enabled = false;
            CommonInfoCompeleteArgs screenRes = HWRequest.Wait(new ScreenInfoAccessor(_proxy, _cardType, _selectedPortName).LoadDviScreenInfoFromHW);
            CommonInfoCompeleteArgs reduRes = HWRequest.Wait(new RedundancyInfoAccessor(_proxy, _cardType, _selectedPortName).LoadReduInfoFromHW);
            Enabled = true;
            // Both reads must succeed before either copy is replaced; on any failure the current
            // edits are kept.
            if (screenRes == null || screenRes.Result != CommonInfoCompeleteResult.Success
                || reduRes == null || reduRes.Result != CommonInfoCompeleteResult.Success)
            {
                ShowStatus(GetText("ReadFault", "读取屏体信息失败！"), Color.Red);
                return;
            }
            LEDDisplayInfo = ((ScreenDviInfoObj)screenRes.SoftwareSpaceObj).DisplayInfoList;
            SenderReduInfoList = ((RedundancyInfoObject)reduRes.SoftwareSpaceObj).SenderReduInfoList;
            ShowStatus(GetText("ReadSuccess", "读取屏体信息成功"), Color.Black);
        }

        /// <summary>
        /// 把该口的显示屏及冗余关系发送到硬件
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                ShowDemoModeMsg();
                return;
            }
            // Commits a pending redundancy cell edit before the list is copied below.
            dataGridView_Redundancy.EndEdit();
            Enabled = false;
            Raise(BeginSendLEDDisplayInfo);
            // These are the same screen objects as in _screenList; they are detached from further
            // editing after a successful send.
            List<ILEDDisplayInfo> screens = _screenList.Cast<ILEDDisplayInfo>().ToList();
            List<SenderRedundancyInfo> redundancy = SenderReduInfoList;
            CommonInfoCompeleteArgs screenRes = HWRequest.Wait(done => new ScreenInfoAccessor(_proxy, _cardType, _selectedPortName).SaveDviScreenInfoToHW(screens, done));
            bool isScreenOK = screenRes != null && screenRes.Result == CommonInfoCompeleteResult.Success;
            // Redundancy is sent only after the screens succeed; otherwise reduRes stays null and
            // counts as failed.
            CommonInfoCompeleteArgs reduRes = isScreenOK ? HWRequest.Wait(done => new RedundancyInfoAccessor(_proxy, _cardType, _selectedPortName).SaveReduInfoToHW(redundancy, done)) : null;
            bool isReduOK = reduRes != null && reduRes.Result == CommonInfoCompeleteResult.Success;
            Raise(CompleteSendLEDDisplayInfo);
            Enabled = true;
            if (isScreenOK)
            {
                // 发出的显示屏交给主窗口，窗口继续编辑新的副本
                LEDDisplayInfo = screens;
            }

            // Raised after every send attempt; on failure the screen list passed is null.
            if (ScreenInfoChangedEvent != null)
            {
                ScreenInfoChangedEvent(this, new ScreenInfoChangedEventArgs(isScreenOK, _selectedPortName, isScreenOK ? screens : null, IsPsdTXonly));
            }
            if (isReduOK)
            {
                Raise(ReduInformationChangeEvent);
            }
            bool isOK = isScreenOK && isReduOK;
            ShowMessage(isOK ? GetText("SendSuccess", "发送屏体信息成功！") : GetText("SendFault", "发送屏体信息失败！"), isOK);
        }

        /// <summary>
        /// 把箱体尺寸发送到该口的全部接收卡
        /// </summary>
        private void crystalButton_SendScanBoard_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                ShowDemoModeMsg();
                return;
            }
            // Width then height, each cut to 16 bits in the machine's BitConverter byte order:
            // 128×64 on a little-endian machine gives 80 00 40 00.
            byte[] data = BitConverter.GetBytes((ushort)_scanBoardProp.Width).Concat(BitConverter.GetBytes((ushort)_scanBoardProp.Height)).ToArray();
            Enabled = false;
            Raise(BeginSendScanBoardProp);
            bool isOK = HWRequest.Write(_proxy, _selectedPortName, DeviceType.Scanner, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SCANNER_CABINET_ADDR, data, "SetCabinetSize");
            Raise(CompleteSendScanBoardProp);
            Enabled = true;
            ShowMessage(isOK ? GetText("SendCabinetSuccess", "发送箱体参数成功！") : GetText("SendCabinetFault", "发送箱体参数失败！"), isOK);
        }

        private void crystalButton_LoadProgram_Click(object sender, EventArgs e)
        {
            using (LoadProgramsForm loadFrm = new LoadProgramsForm())
            {
                loadFrm.nSCardType = _cardType;
                loadFrm.LCTServerProxy = _proxy;
                loadFrm.ProductTypeID = CUR_PRODUCT_TYPE;
                loadFrm.StartPosition = FormStartPosition.CenterParent;
                // Begin and End events bracket the modal load dialog.
                Raise(BeginLoadProgramEvent);
                loadFrm.ShowDialog(this);
                Raise(EndLoadProgramEvent);
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ShowMessage(string text, bool isOK)
        {
            ShowStatus(text, isOK ? Color.Black : Color.Red);
            CustomMessageBox.ShowCustomMessageBox(this, text, isOK);
        }
        #endregion

        #region 文件
        /// <summary>
        /// 打开或新建箱体库
        /// </summary>
        private void crystalButton_OpenLibrary_Click(object sender, EventArgs e)
        {
            using (Frm_SelectDataBase frm = new Frm_SelectDataBase(Frm_SelectDataBase.CreateType.AllowCreate))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The dialog chooses between creating a new file and opening an existing one.
                ModuleCabinetDataBase db = new ModuleCabinetDataBase(frm.FileName, frm.IsCreateDataBase ? FileMode.Create : FileMode.Open);
                // A library that fails to open does not replace the current one, and no change
                // event is raised.
                if (!db.IsOpenDataBase)
                {
                    ShowMessage(GetText("OpenLibraryFault", "打开灯箱库失败！"), false);
                    return;
                }
                ModuleCabinetDB = db;
                Raise(DataBaseChangeEvent);
            }
        }

        /// <summary>
        /// 把该口的配置(箱体、显示屏、冗余关系)保存为系统配置文件，供FrmSysConfigMode发送
        /// </summary>
        private void crystalButton_SaveFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "*.xml|*.xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Screens are the live edited list; redundancy comes through the getter as a copy.
                FrmSysConfigMode.SysConfigInfo info = new FrmSysConfigMode.SysConfigInfo
                {
                    ScanBoardProp = _scanBoardProp,
                    Screens = _screenList,
                    Redundancy = SenderReduInfoList
                };
                bool isOK = info.Save(dialog.FileName);
                ShowMessage(isOK ? GetText("SaveFileSuccess", "保存配置文件成功！") : GetText("SaveFileFault", "保存配置文件失败！"), isOK);
            }
        }
        #endregion
    }
}
