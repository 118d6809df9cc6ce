/*
 * Lists every screen of every communication port in a grid with its receiving card count and a
 * detection threshold, then starts point detection on each receiving card and shows the summed
 * bad-point count per screen. LoadConfigFile builds the rows and tags each one with its port name
 * and screen. Clicking detect validates all thresholds and writes them into the static
 * PointDetectConfigDict. It then hands the per-screen work to RunJob with a completion callback
 * that fills the result column. The _isDetecting flag, set before the job and cleared in the
 * callback, blocks reloading the grid and closing the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 点检测：让各显示屏的接收卡按检测阈值检测LED坏点，汇总各屏的坏点数；各屏的阈值保存在程序配置中
    /// </summary>
    public partial class FrmPointDetect : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 接收卡点检测命令(2字节)：1开始检测、检测阈值
        /// </summary>
        public const int POINT_DETECT_CMD_ADDR = 0x0E000000;
        /// <summary>
        /// 接收卡点检测结果(2字节，小端)：坏点数，0xFFFF为没有结果
        /// </summary>
        public const int POINT_DETECT_RESULT_ADDR = 0x0E000010;
        /// <summary>
        /// 没有配置的显示屏的检测阈值
        /// </summary>
        public const int DEFAULT_THRESHOLD = 128;
        #endregion

        #region 字段
        private ILCTServerBaseProxy _proxy = null;
        private Dictionary<string, List<ILEDDisplayInfo>> _allPortScreens = new Dictionary<string, List<ILEDDisplayInfo>>();
        /// <summary>
        /// True from the start of a detection until its completion callback runs; LoadConfigFile,
        /// IsAllowCloseWin and FormClosing all check it.
        /// </summary>
        private bool _isDetecting = false;
        /// <summary>
        /// Lets FormClosing close the window even during a detection.
        /// </summary>
        private bool _isCloseWindow = false;
        #endregion

        #region 事件
        /// <summary>
        /// 开始检测(界面线程)
        /// </summary>
        public event EventHandler BeginDetectEvent;
        /// <summary>
        /// 检测结束(界面线程)
        /// </summary>
        public event EventHandler CompletedDetectEvent;
        #endregion

        #region 静态数据
        /// <summary>
        /// 芯片固有属性
        /// </summary>
        public static Dictionary<ChipType, ChipInfo> ChipInherentDict { get; set; }
        /// <summary>
        /// 各显示屏(按“通信口-序号”)的点检测配置，即程序配置中的那一份
        /// </summary>
        public static SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict { get; set; }
        #endregion

        public FrmPointDetect()
        {
            InitializeComponent();
        }

        #region 属性
        public ILCTServerBaseProxy ServerProxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// A null value is replaced by an empty dictionary, so LoadConfigFile then lists no rows.
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set { _allPortScreens = value ?? new Dictionary<string, List<ILEDDisplayInfo>>(); }
        }

        /// <summary>
        /// 没有在检测时允许关闭
        /// </summary>
        public bool IsAllowCloseWin
        {
            get { return !_isDetecting; }
        }

        /// <summary>
        /// true时即使正在检测也关闭窗口(程序退出)
        /// </summary>
        public bool IsCloseWindow
        {
            set { _isCloseWindow = value; }
        }
        #endregion

        #region 检测
        /// <summary>
        /// 列出各显示屏及其配置的检测阈值(正在检测时不变)
        /// </summary>
        public void LoadConfigFile()
        {
            if (_isDetecting)
            {
                return;
            }
            // Rows are rebuilt in dictionary order; the detect click and its callback rely on row
            // i, threshold i and result i referring to the same screen.
            dataGridView_screen.Rows.Clear();
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in _allPortScreens)
            {
                for (int i = 0; i < port.Value.Count; i++)
                {
                    string key = HWRequest.ScreenKey(port.Key, i);
                    PointDetectConfig config = null;
                    bool hasConfig = PointDetectConfigDict != null && PointDetectConfigDict.TryGetValue(key, out config);
                    // A screen with no saved config shows DEFAULT_THRESHOLD, 128, and the result
                    // cell starts empty.
                    int row = dataGridView_screen.Rows.Add(key, HWRequest.Cards(port.Value[i]).Count,
                                                           hasConfig ? config.Threshold : DEFAULT_THRESHOLD, "");
                    // The tag keeps the port name with the screen, so detection needs no lookup by
                    // key.
                    dataGridView_screen.Rows[row].Tag = new KeyValuePair<string, ILEDDisplayInfo>(port.Key, port.Value[i]);
                }
            }
        }

        private void crystalButton_detect_Click(object sender, EventArgs e)
        {
            if (dataGridView_screen.Rows.Count == 0)
            {
                ShowMessage("NoScreen", "没有显示屏，请先配置显示屏！");
                return;
            }
            List<byte> thresholds = new List<byte>();
            // All thresholds are checked before any is saved, so one bad cell aborts without
            // changing the stored config: "300", "-1" or an empty cell fail byte.TryParse.
            foreach (DataGridViewRow row in dataGridView_screen.Rows)
            {
                byte threshold;
                if (!byte.TryParse(Convert.ToString(row.Cells[2].Value), out threshold))
                {
                    ShowMessage("ThresholdError", "检测阈值应为0～255的整数！");
                    return;
                }
                thresholds.Add(threshold);
            }
            List<KeyValuePair<string, ILEDDisplayInfo>> screens = new List<KeyValuePair<string, ILEDDisplayInfo>>();
            for (int i = 0; i < thresholds.Count; i++)
            {
                DataGridViewRow row = dataGridView_screen.Rows[i];
                // Thresholds are saved to the program config before detection starts, so they are
                // kept even if detection fails.
                SaveThreshold((string)row.Cells[0].Value, thresholds[i]);
                // The screens and thresholds are copied out of the grid here, so the detection
                // work reads only these lists.
                screens.Add((KeyValuePair<string, ILEDDisplayInfo>)row.Tag);
                row.Cells[3].Value = "";
            }
            _isDetecting = true;
            crystalButton_detect.Enabled = false;
            if (BeginDetectEvent != null)
            {
                BeginDetectEvent(this, EventArgs.Empty);
            }
            // Detect returns -1 for a failed screen, and the callback shows that as a failure text
            // instead of a number.
            RunJob(() => screens.Select((screen, i) => Detect(screen.Key, screen.Value, thresholds[i])).ToList(), results =>
            {
                for (int i = 0; i < results.Count; i++)
                {
                    dataGridView_screen.Rows[i].Cells[3].Value = results[i] < 0 ? GetText("DetectFailed", "检测失败") : results[i].ToString();
                }
                _isDetecting = false;
                crystalButton_detect.Enabled = true;
                if (CompletedDetectEvent != null)
                {
                    CompletedDetectEvent(this, EventArgs.Empty);
                }
            });
        }

        private static void SaveThreshold(string key, byte threshold)
        {
            // With no config dictionary the threshold is used for this run only and is not kept.
            if (PointDetectConfigDict == null)
            {
                return;
            }
            PointDetectConfig config;
            // A missing entry is created once and then updated in place on later runs.
            if (!PointDetectConfigDict.TryGetValue(key, out config))
            {
                config = new PointDetectConfig();
                PointDetectConfigDict[key] = config;
            }
            config.Threshold = threshold;
        }

        /// <summary>
        /// 检测一块显示屏
        /// </summary>
        /// <returns>坏点数；有接收卡检测失败时为-1</returns>
        private int Detect(string portName, ILEDDisplayInfo screen, byte threshold)
        {
            int total = 0;
            // Cards are handled one after another: a start command [1, threshold], then a 2-byte
            // read of the result.
            foreach (ScanBoardRegion card in HWRequest.Cards(screen))
            {
                byte[] result = null;
                if (HWRequest.Write(_proxy, portName, card, POINT_DETECT_CMD_ADDR, new byte[] { 1, threshold }, "StartPointDetect"))
                {
                    result = HWRequest.Read(_proxy, portName, card, POINT_DETECT_RESULT_ADDR, 2, "ReadPointDetectResult");
                }
                // A failed write leaves result null; either that or the 0xFFFF no-result value
                // returns -1 at once, so later cards are not detected.
                if (result == null || BitConverter.ToUInt16(result, 0) == 0xFFFF)
                {
                    return -1;
                }
                // Counts add across cards: cards reporting 3 and 5 give 8, and a screen with no
                // cards returns 0.
                total += BitConverter.ToUInt16(result, 0);
            }
            return total;
        }
        #endregion

        private void FrmPointDetect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while detecting unless IsCloseWindow was set to true.
            if (_isDetecting && !_isCloseWindow)
            {
                e.Cancel = true;
            }
        }
    }
}
