/*
 * Shows one tab per LED display, each holding a UC_GlobalSetting, or a notice label when there are
 * no displays. The display list, server proxy and port name come from the constructor or the
 * write-only properties and are read only in the Load handler, so they must be set before the form
 * is shown. The language file names and lookup tables are static and shared by every instance;
 * UpdateLanguage sets the file names, reloads the tables and pushes them to the window title, the
 * tab captions and each per-screen control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 全局参数设置窗口.
    /// </summary>
    public class Frm_GlobalSetting : Form, ILCTFunctionForm
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl_screenTabCtrl;
        private Label label_LEDListNullNotice;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call (disposing true), not
        /// from the finalizer path.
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
        /// The notice label and the tab control overlap in the designer layout; the Load handler
        /// decides which of the two is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_screenTabCtrl = new TabControl();
            this.label_LEDListNullNotice = new Label();
            this.SuspendLayout();
            // 
            // tabControl_screenTabCtrl
            // 
            this.tabControl_screenTabCtrl.Location = new Point(12, 12);
            this.tabControl_screenTabCtrl.Name = "tabControl_screenTabCtrl";
            this.tabControl_screenTabCtrl.SelectedIndex = 0;
            this.tabControl_screenTabCtrl.Size = new Size(200, 100);
            this.tabControl_screenTabCtrl.TabIndex = 0;
            // 
            // label_LEDListNullNotice
            // 
            this.label_LEDListNullNotice.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_LEDListNullNotice.Location = new Point(27, 60);
            this.label_LEDListNullNotice.Name = "label_LEDListNullNotice";
            this.label_LEDListNullNotice.Size = new Size(280, 73);
            this.label_LEDListNullNotice.TabIndex = 2;
            this.label_LEDListNullNotice.Text = "    当前无屏体信息,请在退出该页面后到显示屏配置页面配置显示屏!";
            // 
            // Frm_GlobalSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(334, 192);
            this.Controls.Add(this.label_LEDListNullNotice);
            this.Controls.Add(this.tabControl_screenTabCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_GlobalSetting";
            this.Text = "全局参数设置";
            this.Load += new EventHandler(this.Frm_GlobalSetting_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Read only in the Load handler, so assigning it after the form has loaded adds no tabs.
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList = null;

        /// <summary>
        /// 获取设置LED显示屏的信息列表（默认设置为null）.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            set
            {
                this._ledDisplayInfoList = value;
            }
        }

        /// <summary>
        /// Passed unchanged to every UC_GlobalSetting created at load.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 获取设置LCT server代理对象（默认设置为null）.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                this._serverProxy = value;
            }
        }

        private string _selectedPortName = "";

        /// <summary>
        /// 获取设置选择端口名称（串口线连接设备）（默认设置为""）.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedPortName
        {
            set
            {
                this._selectedPortName = value;
            }
        }

        /// <summary>
        /// Holds the per-screen controls in tab order, so entry i belongs to tab i and
        /// UpdateLanguage can reach each one.
        /// </summary>
        private List<UC_GlobalSetting> _globalSettingUIList = new List<UC_GlobalSetting>();

        private bool _isDemoMode = false; 
        /// <summary>
        /// 获取或设置当前功能是否为演示模式（默认设置为false）.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsDemoMode 
        {
            // The title is rebuilt from _windowText each time this is set, so assigning it again
            // refreshes the title after _windowText changes; for example, true with the default
            // text gives "全局参数设置(No Hardware)".
            set 
            {
                this._isDemoMode = value;

                if (this._isDemoMode)
                {
                    this.Text = this._windowText + "(No Hardware)";
                }
                else
                {
                    this.Text = this._windowText;
                }
            }
        }
        private string _windowText = "全局参数设置";

        /// <summary>
        /// 构造函数.
        /// </summary>
        public Frm_GlobalSetting()
        {
            InitializeComponent();
        }

        public Frm_GlobalSetting(List<ILEDDisplayInfo> ledDisplayInfoList, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();

            this._ledDisplayInfoList = ledDisplayInfoList;
            this._serverProxy = serverProxy;
            this._selectedPortName = selectedPortName;
        }

        /// <summary>
        /// These hold whatever UpdateLanguage last set and start out empty; a form loaded before
        /// any UpdateLanguage call reads its resources with these initial values.
        /// </summary>
        private static string LanguageFileName = String.Empty;
        private static string ProtocalLangFileName = String.Empty;
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
        private void Frm_GlobalSetting_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.ReadLanguageResource(LanguageFileName, "FormMain_String", ref _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(ProtocalLangFileName, "ProtocolEnum_Interface", ref _hsProtocalTable);

            bool result = CustomTransform.GetLanguageString("FrmGlobalSettingText", _hsLangTable, out this._windowText);
            // Falls back to the built-in title when the key is missing from the table.
            if (!result) { this._windowText = "全局参数设置"; }

            // A null list and an empty list are treated alike: only the notice label is shown.
            if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
            {
                tabControl_screenTabCtrl.Visible = false;
                label_LEDListNullNotice.Visible = true;
            }
            else
            {
                label_LEDListNullNotice.Visible = false;
                //自适应大小
                tabControl_screenTabCtrl.Dock = DockStyle.Fill;

                String str_Screen = string.Empty;
                result = CustomTransform.GetLanguageString("Screen", _hsLangTable, out str_Screen);
                if (!result) { str_Screen = "显示屏"; }

                for (int i = 0; i < _ledDisplayInfoList.Count; i++)
                {
                    // Captions are 1-based; with "显示屏" as the prefix, the tab for i = 2 is
                    // captioned "显示屏3".
                    TabPage tpTemp = new TabPage( str_Screen + (i+1).ToString());
                    // Each control receives the whole list together with its own index i, not just
                    // one display entry.
                    UC_GlobalSetting ucGlobalSetting = new UC_GlobalSetting(_ledDisplayInfoList, _serverProxy, _selectedPortName, i);
                    ucGlobalSetting.UpdateLaguage(_hsLangTable, _hsProtocalTable);
                    ucGlobalSetting.Dock = DockStyle.Fill;
                    tpTemp.Controls.Add(ucGlobalSetting);
                    tabControl_screenTabCtrl.TabPages.Add(tpTemp);
                    _globalSettingUIList.Add(ucGlobalSetting);
                }
            }
            MultiLanguageUtils.UpdateLanguage(LanguageFileName, this);
        }

        /// <summary>
        /// 界面语言更换
        /// </summary>
        /// <param name="langFileName">语言文件名.</param>
        /// <param name="proxyLangName">协议语言文件名.</param>
        /// <returns></returns>
        public bool UpdateLanguage(String langFileName, String proxyLangName)
        {
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;

            MultiLanguageUtils.ReadLanguageResource(LanguageFileName, "FormMain_String", ref _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(ProtocalLangFileName, "ProtocolEnum_Interface", ref _hsProtocalTable);

            bool result = CustomTransform.GetLanguageString("FrmGlobalSettingText", _hsLangTable, out this._windowText);
            if (!result) { this._windowText = "全局参数设置"; }

            String str_Screen = string.Empty;
            result = CustomTransform.GetLanguageString("Screen", _hsLangTable, out str_Screen);
            if (!result) { str_Screen = "显示屏"; }

            // Retitles only the tabs that already exist, so it does nothing before load or when
            // there were no displays.
            for (int i = 0; i < tabControl_screenTabCtrl.TabPages.Count; i++)
            {
                tabControl_screenTabCtrl.TabPages[i].Text = str_Screen + (i + 1).ToString();
            }

            // Reassigning the current value rebuilds the title from the newly read _windowText
            // while keeping the demo suffix.
            IsDemoMode = _isDemoMode;

            if (_globalSettingUIList != null)
            {
                for (int i = 0; i < _globalSettingUIList.Count; i++)
                {
                    // Pushes the reloaded tables to each control created at load.
                    _globalSettingUIList[i].UpdateLaguage(_hsLangTable, _hsProtocalTable);
                }
            }
            MultiLanguageUtils.UpdateLanguage(LanguageFileName, this);
            return true;
        }

        /// <summary>
        /// 界面字体更换
        /// </summary>
        /// <param name="font">字体对象.</param>
        /// <returns></returns>
        public bool UpdateFont(Font font)
        {
            // The font is ignored and true is returned regardless of the argument.
            return true;
        }
    }
}
