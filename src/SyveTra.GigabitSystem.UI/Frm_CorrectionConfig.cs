/*
 * Reads and writes the receiving cards' 3-byte correction switch and uploads a per-pixel
 * coefficient file to each card of a chosen screen. Control changes reach the hardware only after
 * IsInitialize is set to true, so InitialForm should run before that or its control updates would
 * be written back. Each switch change broadcasts all three bytes; an upload checks the file
 * against the screen size, then writes each card's slice in turn. Both jobs run through RunJob,
 * whose callback updates the status label and raises the form's events. The disabled upload button
 * blocks closing meanwhile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 逐点校正：校正开关、低灰色度校正及校正方式(写入通信口上的全部接收卡)，
    /// 把校正系数文件按接收卡区域上传到显示屏的各接收卡
    /// </summary>
    public partial class Frm_CorrectionConfig : LCTFunctionForm
    {
        #region 寄存器地址
        /// <summary>
        /// 接收卡校正开关(3字节)：开启校正、低灰色度校正、校正方式(CorrectionModeType)
        /// </summary>
        public const int CORRECTION_SWITCH_ADDR = 0x0B000000;
        /// <summary>
        /// 接收卡校正系数：按行，每点R、G、B各1字节
        /// </summary>
        public const int CORRECTION_COEF_ADDR = 0x0C000000;
        /// <summary>
        /// 系数文件头：显示屏宽、高(各2字节，小端)，其后为整屏的逐点系数(每点R、G、B各1字节)
        /// </summary>
        public const int COEF_FILE_HEADER_LENGTH = 4;
        #endregion

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;
        /// <summary>
        /// Replaced by AllCommPortLedDisplayDic and read again in crystalButton_upload_Click, so
        /// the selected combo index maps to the same screens the combo was filled from.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allPortScreens = new Dictionary<string, List<ILEDDisplayInfo>>();
        /// <summary>
        /// Starts false, so switch changes made while the form is being filled are not written to
        /// the cards.
        /// </summary>
        private bool _isInitialize = false;
        #endregion

        #region 事件
        /// <summary>
        /// 开始上传校正系数(界面线程)
        /// </summary>
        public event EventHandler BeginUploadCoefsEvent;
        /// <summary>
        /// 校正系数上传结束，成功或失败(界面线程)
        /// </summary>
        public event EventHandler EndUploadCoefsEvent;
        /// <summary>
        /// 校正开关已写入接收卡(界面线程)
        /// </summary>
        public event CorrectionSwitchChangeEventHandler CorrectionSwitchChangeEvent;
        #endregion

        #region 静态数据
        /// <summary>
        /// 芯片固有属性
        /// </summary>
        public static Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        /// <summary>
        /// 发送卡属性
        /// </summary>
        public static SenderProperty SenderProp { get; set; }
        /// <summary>
        /// 产品信息文件
        /// </summary>
        public static string PRODUCT_INFOFILE = "";
        #endregion

        /// <param name="displays">该通信口的显示屏(AllCommPortLedDisplayDic设置后以其为准)</param>
        /// <param name="cardType">控制系统机种</param>
        /// <param name="portName">通信口</param>
        public Frm_CorrectionConfig(ILCTServerBaseProxy proxy, List<ILEDDisplayInfo> displays, NSCardType cardType, string portName)
        {
            InitializeComponent();
            _proxy = proxy;
            _portName = portName;
            // Goes through the property setter to fill the screen combo; _portName must be set
            // first because the setter filters by it. A null port name becomes the empty key,
            // since a Dictionary key cannot be null.
            AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { portName ?? "", displays } };
        }

        #region 属性
        /// <summary>
        /// false时界面控件的改变不写入硬件(初始化界面期间)
        /// </summary>
        public bool IsInitialize
        {
            set { _isInitialize = value; }
        }

        /// <summary>
        /// 各通信口的显示屏，列出本通信口的显示屏供上传系数
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set
            {
                _allPortScreens = value;
                comboBox_screen.Items.Clear();
                foreach (ILEDDisplayInfo screen in HWRequest.Screens(value, _portName))
                {
                    // Count + 1 is taken before the Add, which gives one-based numbers such as "1
                    // (128×64)".
                    comboBox_screen.Items.Add(string.Format("{0}  ({1}×{2})", comboBox_screen.Items.Count + 1, screen.Width, screen.Height));
                }
                if (comboBox_screen.Items.Count > 0)
                {
                    comboBox_screen.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region 初始化
        public override bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            base.UpdateLanguage(langFileName, proxyLangName);
            bool isInitialize = _isInitialize;
            // Turned off while items are renamed, so any OnSwitchChanged raised meanwhile returns
            // without writing; the previous value is restored afterwards.
            _isInitialize = false;
            // Items are indexed by enum value, which relies on the designer's item order:
            // brightness, then chroma.
            comboBox_correctionMode.Items[(int)CorrectionModeType.Brightness] = GetText("BrightnessCorrection", "亮度校正");
            comboBox_correctionMode.Items[(int)CorrectionModeType.Chroma] = GetText("ChromaCorrection", "色度校正");
            _isInitialize = isInitialize;
            return true;
        }

        /// <summary>
        /// 从通信口的第一张接收卡读出当前的校正开关显示在界面上
        /// </summary>
        public void InitialForm()
        {
            // Reads the 3 switch bytes at addresses 0, 0, 0, the first card on the port.
            byte[] data = HWRequest.Read(_proxy, _portName, DeviceType.Scanner, 0, 0, 0, CORRECTION_SWITCH_ADDR, 3, "ReadCorrectionSwitch");
            // On a failed read the controls keep their current state.
            if (data == null)
            {
                label_status.Text = GetText("ReadCorrectionFailed", "读取校正开关失败");
                return;
            }
            // Only a byte of exactly 1 counts as on; any other value shows as off. Likewise only
            // the Chroma value selects index 1, and anything else selects index 0. Setting these
            // controls raises OnSwitchChanged, which writes only if IsInitialize is already true.
            checkBox_enableCorrection.Checked = data[0] == 1;
            checkBox_lowGrayChroma.Checked = data[1] == 1;
            comboBox_correctionMode.SelectedIndex = data[2] == (byte)CorrectionModeType.Chroma ? 1 : 0;
        }
        #endregion

        #region 校正开关
        private void OnSwitchChanged(object sender, EventArgs e)
        {
            if (!_isInitialize)
            {
                return;
            }
            CorrectionSwitchChangeEventArgs args = new CorrectionSwitchChangeEventArgs(checkBox_enableCorrection.Checked,
                checkBox_lowGrayChroma.Checked, (CorrectionModeType)comboBox_correctionMode.SelectedIndex);
            // Same layout that InitialForm reads: enabled, low-gray off and chroma give {1, 0,
            // (byte)Chroma}. Every change rewrites all three bytes, not just the one that changed.
            byte[] data = { (byte)(args.IsEnable ? 1 : 0), (byte)(args.IsChromaCorrentionLowGray ? 1 : 0), (byte)args.CorrectionMode };
            // Broadcast sender, port and card addresses send one write to every receiving card on
            // this port. The callback gets the write's bool result.
            RunJob(() => HWRequest.Write(_proxy, _portName, DeviceType.Scanner, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                         CORRECTION_SWITCH_ADDR, data, "SetCorrectionSwitch"), ok =>
            {
                if (!ok)
                {
                    label_status.Text = GetText("SetCorrectionFailed", "校正开关设置失败！");
                    ShowMessage("SetCorrectionFailed", "校正开关设置失败！");
                    return;
                }
                label_status.Text = GetText("SetCorrectionSucceed", "校正开关设置成功");
                if (CorrectionSwitchChangeEvent != null)
                {
                    // Subscribers hear only of a successful write, and they get the values that
                    // were written.
                    CorrectionSwitchChangeEvent(this, args);
                }
            });
        }
        #endregion

        #region 上传校正系数
        private void crystalButton_browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_coefFile.Text = dialog.FileName;
                }
            }
        }

        private void crystalButton_upload_Click(object sender, EventArgs e)
        {
            List<ILEDDisplayInfo> screens = HWRequest.Screens(_allPortScreens, _portName);
            // Screens are fetched with the same filter that filled the combo, so the index lines
            // up. The range check also covers an empty combo (index -1).
            if (comboBox_screen.SelectedIndex < 0 || comboBox_screen.SelectedIndex >= screens.Count)
            {
                ShowMessage("NoScreen", "没有显示屏，请先配置显示屏！");
                return;
            }
            ILEDDisplayInfo screen = screens[comboBox_screen.SelectedIndex];
            byte[] coefs = ReadCoefFile(textBox_coefFile.Text, screen);
            if (coefs == null)
            {
                ShowMessage("CoefFileError", "系数文件不存在或与显示屏的尺寸不符！");
                return;
            }
            // The disabled button also marks an upload in progress for OnFormClosing. It is
            // enabled again only in the callback.
            crystalButton_upload.Enabled = false;
            label_status.Text = GetText("Uploading", "正在上传校正系数...");
            if (BeginUploadCoefsEvent != null)
            {
                BeginUploadCoefsEvent(this, EventArgs.Empty);
            }
            // All stops at the first card whose write fails and yields false; a screen with no
            // cards yields true. Each card gets its own block, cut from the coefficients after the
            // 4-byte header at 3 bytes per pixel.
            RunJob(() => HWRequest.Cards(screen).All(card => HWRequest.Write(_proxy, _portName, card, CORRECTION_COEF_ADDR,
                         HWRequest.CardBlock(coefs, COEF_FILE_HEADER_LENGTH, screen, card, 3), "UploadCorrectionCoefs")), ok =>
            {
                crystalButton_upload.Enabled = true;
                if (EndUploadCoefsEvent != null)
                {
                    EndUploadCoefsEvent(this, EventArgs.Empty);
                }
                label_status.Text = ok ? GetText("UploadSucceed", "校正系数上传成功") : GetText("UploadFailed", "校正系数上传失败！");
                ShowMessage(ok ? "UploadSucceed" : "UploadFailed", ok ? "校正系数上传成功" : "校正系数上传失败！");
            });
        }

        /// <summary>
        /// 上传系数期间不关闭窗口(也不发出FormClosing，订阅者不会在上传结束前退订)
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!crystalButton_upload.Enabled)
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 读系数文件，文件不存在、尺寸与显示屏不符或长度不对时返回null
        /// </summary>
        private static byte[] ReadCoefFile(string fileName, ILEDDisplayInfo screen)
        {
            // A missing or blank path returns null here.
            if (!File.Exists(fileName))
            {
                return null;
            }
            byte[] data = File.ReadAllBytes(fileName);
            // Length is checked first so the two ToUInt16 reads cannot run past the array. A
            // 128×64 screen needs header values 128 and 64 and exactly 4 + 128*64*3 = 24580 bytes;
            // one byte more or less rejects the file.
            if (data.Length < COEF_FILE_HEADER_LENGTH || BitConverter.ToUInt16(data, 0) != screen.Width
                || BitConverter.ToUInt16(data, 2) != screen.Height
                || data.Length != COEF_FILE_HEADER_LENGTH + screen.Width * screen.Height * 3)
            {
                return null;
            }
            return data;
        }
        #endregion
    }
}
