/*
 * Checks a server for a newer build and downloads its installer, driven by one WebClient whose
 * asynchronous calls chain through event handlers. Showing the form starts the text download;
 * OnDownloadStringCompleted parses it, keeps the installer name in _updateFileName and compares
 * versions, enabling the download button only when the server's version is higher. The button
 * starts the file download, whose progress and completion update the same form. Closing cancels
 * and disposes the client, so late completions arrive as cancelled and return early.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.Updater
{
    /// <summary>
    /// 软件在线更新：读取更新服务器上本产品的更新描述(服务器地址 + 产品编码 + ".txt"，
    /// 含行“version=新版本号”及“file=安装包文件名”)，有更新的版本时可把安装包下载到DownLoadSaveFolder
    /// </summary>
    public partial class Frm_ProgramUpdate : Form
    {
        #region 字段
        private const string VERSION_KEY = "version";
        private const string FILE_KEY = "file";

        private readonly string _serverAddr;
        private readonly string _productCode;
        private readonly Version _currentVersion;
        /// <summary>
        /// 是否提示“已是最新版本”(否则没有更新时直接关闭窗口)
        /// </summary>
        private readonly bool _isShowLatestVersion;
        /// <summary>
        /// A WebClient runs one asynchronous operation at a time, so the download button stays
        /// disabled while any other call is pending.
        /// </summary>
        private readonly WebClient _webClient = new WebClient();
        /// <summary>
        /// 新版本安装包的文件名
        /// </summary>
        private string _updateFileName = null;
        private Hashtable _hsLangTable = null;
        #endregion

        #region 构造函数
        /// <param name="serverAddr">更新服务器地址(如http://127.0.0.1:8000/)</param>
        /// <param name="productCode">产品编码</param>
        /// <param name="currentVersion">当前版本(含版本号的文字，如" Ver1.0")</param>
        /// <param name="webProxy">访问服务器使用的代理，null为系统缺省</param>
        /// <param name="isShowLatestVersion">没有更新时是否提示已是最新版本</param>
        public Frm_ProgramUpdate(string serverAddr, string productCode, string currentVersion, IWebProxy webProxy, bool isShowLatestVersion)
        {
            InitializeComponent();
            // Leaves exactly one trailing slash: 'srv' and 'srv//' both become 'srv/' before the
            // product code is appended.
            _serverAddr = serverAddr.TrimEnd('/') + "/";
            _productCode = productCode;
            Match match = Regex.Match(currentVersion ?? "", @"\d+(\.\d+)+");
            _currentVersion = FullVersion(match.Success ? new Version(match.Value) : new Version(0, 0));
            _isShowLatestVersion = isShowLatestVersion;
            _webClient.Encoding = Encoding.UTF8;
            if (webProxy != null)
            {
                _webClient.Proxy = webProxy;
            }
            _webClient.DownloadStringCompleted += OnDownloadStringCompleted;
            // Percentages run 0 to 100, the progress bar's default range; the events come back on
            // the UI thread that started the call, so controls are set directly.
            _webClient.DownloadProgressChanged += (s, e) => progressBar_DownLoad.Value = e.ProgressPercentage;
            _webClient.DownloadFileCompleted += OnDownloadFileCompleted;
        }
        #endregion

        #region 属性及公共方法
        /// <summary>
        /// 安装包的下载文件夹
        /// </summary>
        public static string DownLoadSaveFolder { get; set; }

        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills _hsLangTable from this window's node; each status text set later is looked up
            // in it by key.
            MultiLanguageUtils.ReadLanguageResource(langFileName, CLanguage.GetWindowNodeName(GetType().Name), ref _hsLangTable);
            return true;
        }

        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            if (windowFont != null)
            {
                Font = windowFont;
            }
            return true;
        }
        #endregion

        #region 检查更新
        private void Frm_ProgramUpdate_Shown(object sender, EventArgs e)
        {
            label_Info.Text = CustomTransform.GetLanguageString("Checking", _hsLangTable, "正在检查更新……");
            _webClient.DownloadStringAsync(new Uri(_serverAddr + _productCode + ".txt"));
        }

        /// <summary>
        /// 读到更新描述：比较版本
        /// </summary>
        private void OnDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                label_Info.Text = CustomTransform.GetLanguageString("ServerFailed", _hsLangTable, "无法连接更新服务器：") + e.Error.Message;
                return;
            }
            string versionText = null;
            // Trimming each line also drops a trailing '\r', so CRLF files parse; keys must match
            // exactly, so 'version = 2.0' has key 'version ' and is ignored.
            foreach (string line in e.Result.Split('\n'))
            {
                // At most two parts, so a value may itself contain '='; when a key repeats, the
                // last line wins.
                string[] pair = line.Trim().Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0] == VERSION_KEY)
                {
                    versionText = pair[1];
                }
                else if (pair.Length == 2 && pair[0] == FILE_KEY)
                {
                    _updateFileName = pair[1];
                }
            }
            Version newVersion;
            // A missing version line leaves versionText null, which TryParse rejects; a missing
            // file line leaves _updateFileName null.
            if (!Version.TryParse(versionText, out newVersion) || string.IsNullOrEmpty(_updateFileName))
            {
                label_Info.Text = CustomTransform.GetLanguageString("InvalidUpdateInfo", _hsLangTable, "更新信息无效！");
            }
            else if (FullVersion(newVersion) > _currentVersion)
            {
                label_Info.Text = string.Format(CustomTransform.GetLanguageString("NewVersion", _hsLangTable, "发现新版本V{0}(当前版本V{1})，是否下载？"),
                                                newVersion, _currentVersion);
                button_DownLoad.Enabled = true;
            }
            else if (_isShowLatestVersion)
            {
                label_Info.Text = string.Format(CustomTransform.GetLanguageString("LatestVersion", _hsLangTable, "当前已是最新版本V{0}！"), _currentVersion);
            }
            else
            {
                // An equal or older version closes the window without a message when the
                // latest-version notice is off.
                Close();
            }
        }
        #endregion

        #region 下载
        private void button_DownLoad_Click(object sender, EventArgs e)
        {
            button_DownLoad.Enabled = false;
            Directory.CreateDirectory(DownLoadSaveFolder);
            // 只取服务器所给文件名中的文件名部分，安装包只存入下载文件夹
            string filePath = Path.Combine(DownLoadSaveFolder, Path.GetFileName(_updateFileName.Replace('\\', '/')));
            label_Info.Text = CustomTransform.GetLanguageString("DownLoading", _hsLangTable, "正在下载……");
            // The URL keeps the full server-given name, while the local file uses only its last
            // part (sub\setup.exe is saved as setup.exe); the path travels as user state for the
            // completion message.
            _webClient.DownloadFileAsync(new Uri(_serverAddr + _updateFileName), filePath, filePath);
        }

        private void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                label_Info.Text = CustomTransform.GetLanguageString("DownLoadFailed", _hsLangTable, "下载失败：") + e.Error.Message;
                button_DownLoad.Enabled = true;
                return;
            }
            progressBar_DownLoad.Value = progressBar_DownLoad.Maximum;
            label_Info.Text = CustomTransform.GetLanguageString("DownLoadSucceed", _hsLangTable, "下载完成：") + e.UserState;
        }

        private void Frm_ProgramUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel comes first so a pending download completes as cancelled instead of updating
            // the closed form.
            _webClient.CancelAsync();
            _webClient.Dispose();
        }
        #endregion

        /// <summary>
        /// 四段的版本号(缺的段为0，1.0与1.0.0.0相同)
        /// </summary>
        private static Version FullVersion(Version ver)
        {
            // Version leaves absent parts at -1, which sorts below 0, so without this 1.0 would
            // rank below 1.0.0.
            return new Version(ver.Major, ver.Minor, Math.Max(ver.Build, 0), Math.Max(ver.Revision, 0));
        }
    }
}
