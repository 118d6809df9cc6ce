/*
 * Lets the user pick, per screen, whether a prestored picture is enabled and which image file it
 * uses, then writes that picture and an on/off flag into every receiving card of each screen. On
 * Load the grid is filled from the communication-port screen dictionary and the config dictionary,
 * and each row is tagged with its port name and screen. The store click commits the edit, records
 * each row's settings in the config dictionary and builds index-aligned lists of ports and jobs,
 * which RunJob processes with Store. The _isStoring flag, cleared in the completion callback,
 * keeps the window open meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 画面预存：把各显示屏选定的图片(缩放到显示屏大小)按接收卡区域存入接收卡并开启，无视频信号时显示；
    /// 未启用的显示屏关闭预存画面。各屏的设置保存在程序配置中
    /// </summary>
    public partial class FrmStoreSetting : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 接收卡预存画面开关(1字节)：1无信号时显示预存画面，0不显示
        /// </summary>
        public const int PRESTORE_ENABLE_ADDR = 0x11000000;
        /// <summary>
        /// 接收卡预存画面：按行，每点R、G、B各1字节
        /// </summary>
        public const int PRESTORE_PICTURE_ADDR = 0x11010000;
        #endregion

        #region 字段
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// The setter replaces this with the caller's dictionary, so settings saved on store land
        /// in that object.
        /// </summary>
        private SerializableDictionary<string, PicturePrestoreConfig> _configDict = new SerializableDictionary<string, PicturePrestoreConfig>();
        private Dictionary<string, List<ILEDDisplayInfo>> _allPortScreens = new Dictionary<string, List<ILEDDisplayInfo>>();
        private bool _isStoring = false;
        #endregion

        public FrmStoreSetting()
        {
            InitializeComponent();
        }

        #region 属性
        public ILCTServerBaseProxy ServerProxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// 各显示屏(按“通信口-序号”)的画面预存设置，即程序配置中的那一份
        /// </summary>
        public SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict
        {
            set { _configDict = value; }
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set { _allPortScreens = value ?? new Dictionary<string, List<ILEDDisplayInfo>>(); }
        }

        /// <summary>
        /// 没有在存储时允许关闭
        /// </summary>
        public bool IsAllowCloseWin
        {
            get { return !_isStoring; }
        }
        #endregion

        #region 界面
        /// <summary>
        /// 列出各显示屏及其预存设置
        /// </summary>
        private void FrmStoreSetting_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in _allPortScreens)
            {
                for (int i = 0; i < port.Value.Count; i++)
                {
                    string key = HWRequest.ScreenKey(port.Key, i);
                    PicturePrestoreConfig config;
                    if (!_configDict.TryGetValue(key, out config))
                    {
                        config = new PicturePrestoreConfig();
                    }
                    // A screen without saved settings shows the defaults of a new
                    // PicturePrestoreConfig; the size column reads like 128×64.
                    int row = dataGridView_screen.Rows.Add(key, port.Value[i].Width + "×" + port.Value[i].Height, config.IsEnabled, config.PictureFile);
                    dataGridView_screen.Rows[row].Tag = new KeyValuePair<string, ILEDDisplayInfo>(port.Key, port.Value[i]);
                }
            }
        }

        private void crystalButton_browse_Click(object sender, EventArgs e)
        {
            // The chosen file goes into the current row, so nothing happens when no row is
            // current.
            if (dataGridView_screen.CurrentRow == null)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*.bmp;*.jpg;*.png|*.bmp;*.jpg;*.png";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    dataGridView_screen.CurrentRow.Cells[3].Value = dialog.FileName;
                }
            }
        }

        private void FrmStoreSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused for as long as a store is running.
            e.Cancel = _isStoring;
        }
        #endregion

        #region 存储
        private void crystalButton_store_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox or path still being edited, so the values read below are
            // the ones shown.
            dataGridView_screen.EndEdit();
            if (dataGridView_screen.Rows.Count == 0)
            {
                ShowMessage("NoScreen", "没有显示屏，请先配置显示屏！");
                return;
            }
            List<KeyValuePair<ILEDDisplayInfo, string>> jobs = new List<KeyValuePair<ILEDDisplayInfo, string>>();
            List<string> ports = new List<string>();
            foreach (DataGridViewRow row in dataGridView_screen.Rows)
            {
                // An empty cell gives false or an empty path, since Convert returns false and an
                // empty string for null.
                PicturePrestoreConfig config = new PicturePrestoreConfig
                {
                    IsEnabled = Convert.ToBoolean(row.Cells[2].Value),
                    PictureFile = Convert.ToString(row.Cells[3].Value)
                };
                // Rows are processed in order, so rows before a missing file have already been
                // written into the config dictionary when the click returns.
                if (config.IsEnabled && !File.Exists(config.PictureFile))
                {
                    ShowMessage("PictureNotExist", "图片文件不存在！");
                    return;
                }
                _configDict[(string)row.Cells[0].Value] = config;
                KeyValuePair<string, ILEDDisplayInfo> screen = (KeyValuePair<string, ILEDDisplayInfo>)row.Tag;
                ports.Add(screen.Key);
                // A disabled row keeps its path in the config but gets a null job, which makes
                // Store switch the picture off.
                jobs.Add(new KeyValuePair<ILEDDisplayInfo, string>(screen.Value, config.IsEnabled ? config.PictureFile : null));
            }
            _isStoring = true;
            crystalButton_store.Enabled = false;
            label_status.Text = GetText("Storing", "正在存储预存画面...");
            // ToList runs Store for every screen before All checks the results, so one failed
            // screen does not skip the rest.
            RunJob(() => jobs.Select((job, i) => Store(ports[i], job.Key, job.Value)).ToList().All(ok => ok), ok =>
            {
                _isStoring = false;
                crystalButton_store.Enabled = true;
                label_status.Text = ok ? GetText("StoreSucceed", "预存画面存储成功") : GetText("StoreFailed", "预存画面存储失败！");
                if (!ok)
                {
                    ShowMessage("StoreFailed", "预存画面存储失败！");
                }
            });
        }

        /// <summary>
        /// 把图片存入一块显示屏的各接收卡并开启预存画面；pictureFile为null时关闭预存画面
        /// </summary>
        private bool Store(string portName, ILEDDisplayInfo screen, string pictureFile)
        {
            byte[] rgb = null;
            if (pictureFile != null)
            {
                try
                {
                    // Any failure to load or scale the image returns false before any card is
                    // written.
                    rgb = ReadPicture(pictureFile, screen.Width, screen.Height);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            foreach (ScanBoardRegion card in HWRequest.Cards(screen))
            {
                // Each card receives its part of the picture, cut from rgb by HWRequest.CardBlock,
                // before its enable flag is set.
                if (rgb != null && !HWRequest.Write(_proxy, portName, card, PRESTORE_PICTURE_ADDR,
                                                    HWRequest.CardBlock(rgb, 0, screen, card, 3), "SetPrestorePicture"))
                {
                    return false;
                }
                // The flag is 1 with a picture and 0 without; the first failing write returns
                // false and leaves later cards unchanged.
                if (!HWRequest.Write(_proxy, portName, card, PRESTORE_ENABLE_ADDR, new byte[] { (byte)(rgb != null ? 1 : 0) }, "SetPrestoreEnable"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读图片并缩放到显示屏大小，按行取出每点的R、G、B
        /// </summary>
        private static byte[] ReadPicture(string pictureFile, int width, int height)
        {
            // Three bytes per point: a 128×64 screen needs 24576 bytes.
            byte[] rgb = new byte[width * height * 3];
            // The Bitmap constructor scales the image to the screen's width and height, whatever
            // the file's own size.
            using (Image image = Image.FromFile(pictureFile))
            using (Bitmap bitmap = new Bitmap(image, width, height))
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color color = bitmap.GetPixel(x, y);
                        // Points are stored row by row: with width 128, point (2, 1) starts at (1
                        // × 128 + 2) × 3 = 390, so R, G and B sit at 390, 391 and 392.
                        int i = (y * width + x) * 3;
                        rgb[i] = color.R;
                        rgb[i + 1] = color.G;
                        rgb[i + 2] = color.B;
                    }
                }
            }
            return rgb;
        }
        #endregion
    }
}
