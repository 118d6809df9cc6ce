/*
 * A dialog that collects the criteria for finding a client, by IP address, by name, or both, with
 * a case-sensitivity option for the name. On Load it copies any preset SearchInfo into the
 * controls, and each "by" checkbox enables or disables its own input. Clicking Next validates the
 * inputs and raises SearchClientInfoEvent with a new SearchClientInfo built from the current
 * control values. The form stays open after that, and the Exit button acts as its cancel button.
 * Validation messages come from a static string table that UpdateLanguage fills, with built-in
 * Chinese text used when a lookup fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Nova.Resource.Language;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 搜索客户端窗口
    /// </summary>
    public class Frm_SearchClient : Form, ILCTFunctionForm
    {
        #region Designer
        private Nova.Control.CrystalButton crystalButton_Exit;
        private System.Windows.Forms.Label label_ByName;
        private System.Windows.Forms.TextBox textBox_Name;
        private IPAddressControlLib.IPAddressControl TextBox_IP;
        private System.Windows.Forms.Label label_ByIP;
        private System.Windows.Forms.CheckBox checkBox_Upper;
        private System.Windows.Forms.CheckBox checkBox_ByIP;
        private System.Windows.Forms.CheckBox checkBox_ByName;
        private Nova.Control.CrystalButton crystalButton_Next;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.label_ByName = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_IP = new IPAddressControlLib.IPAddressControl();
            this.label_ByIP = new System.Windows.Forms.Label();
            this.checkBox_Upper = new System.Windows.Forms.CheckBox();
            this.checkBox_ByIP = new System.Windows.Forms.CheckBox();
            this.checkBox_ByName = new System.Windows.Forms.CheckBox();
            this.crystalButton_Next = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // crystalButton_Exit
            // 
            this.crystalButton_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Exit.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Exit.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Exit.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Exit.ButtonCornorRadius = 3;
            this.crystalButton_Exit.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Exit.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Exit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Exit.IsButtonFoucs = false;
            this.crystalButton_Exit.Location = new System.Drawing.Point(237, 148);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(69, 30);
            this.crystalButton_Exit.TabIndex = 8;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            // 
            // label_ByName
            // 
            this.label_ByName.AutoSize = true;
            this.label_ByName.Location = new System.Drawing.Point(28, 113);
            this.label_ByName.Name = "label_ByName";
            this.label_ByName.Size = new System.Drawing.Size(35, 12);
            this.label_ByName.TabIndex = 10;
            this.label_ByName.Text = "名称:";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Enabled = false;
            this.textBox_Name.Location = new System.Drawing.Point(69, 110);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(237, 21);
            this.textBox_Name.TabIndex = 11;
            // 
            // TextBox_IP
            // 
            this.TextBox_IP.AllowInternalTab = false;
            this.TextBox_IP.AutoHeight = true;
            this.TextBox_IP.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_IP.Enabled = false;
            this.TextBox_IP.Location = new System.Drawing.Point(69, 29);
            this.TextBox_IP.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_IP.Name = "TextBox_IP";
            this.TextBox_IP.ReadOnly = false;
            this.TextBox_IP.Size = new System.Drawing.Size(237, 21);
            this.TextBox_IP.TabIndex = 12;
            this.TextBox_IP.Text = "...";
            // 
            // label_ByIP
            // 
            this.label_ByIP.AutoSize = true;
            this.label_ByIP.Location = new System.Drawing.Point(28, 34);
            this.label_ByIP.Name = "label_ByIP";
            this.label_ByIP.Size = new System.Drawing.Size(29, 12);
            this.label_ByIP.TabIndex = 13;
            this.label_ByIP.Text = "IP：";
            // 
            // checkBox_Upper
            // 
            this.checkBox_Upper.AutoSize = true;
            this.checkBox_Upper.Location = new System.Drawing.Point(69, 88);
            this.checkBox_Upper.Name = "checkBox_Upper";
            this.checkBox_Upper.Size = new System.Drawing.Size(84, 16);
            this.checkBox_Upper.TabIndex = 14;
            this.checkBox_Upper.Text = "区分大小写";
            this.checkBox_Upper.UseVisualStyleBackColor = true;
            // 
            // checkBox_ByIP
            // 
            this.checkBox_ByIP.AutoSize = true;
            this.checkBox_ByIP.Location = new System.Drawing.Point(12, 7);
            this.checkBox_ByIP.Name = "checkBox_ByIP";
            this.checkBox_ByIP.Size = new System.Drawing.Size(72, 16);
            this.checkBox_ByIP.TabIndex = 15;
            this.checkBox_ByIP.Text = "按IP查找";
            this.checkBox_ByIP.UseVisualStyleBackColor = true;
            this.checkBox_ByIP.CheckedChanged += new System.EventHandler(this.checkBox_ByIP_CheckedChanged);
            // 
            // checkBox_ByName
            // 
            this.checkBox_ByName.AutoSize = true;
            this.checkBox_ByName.Location = new System.Drawing.Point(12, 66);
            this.checkBox_ByName.Name = "checkBox_ByName";
            this.checkBox_ByName.Size = new System.Drawing.Size(84, 16);
            this.checkBox_ByName.TabIndex = 16;
            this.checkBox_ByName.Text = "按名称查找";
            this.checkBox_ByName.UseVisualStyleBackColor = true;
            this.checkBox_ByName.CheckedChanged += new System.EventHandler(this.checkBox_ByName_CheckedChanged);
            // 
            // crystalButton_Next
            // 
            this.crystalButton_Next.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Next.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Next.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Next.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Next.ButtonCornorRadius = 3;
            this.crystalButton_Next.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Next.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Next.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Next.IsButtonFoucs = false;
            this.crystalButton_Next.Location = new System.Drawing.Point(135, 148);
            this.crystalButton_Next.Name = "crystalButton_Next";
            this.crystalButton_Next.Size = new System.Drawing.Size(69, 30);
            this.crystalButton_Next.TabIndex = 17;
            this.crystalButton_Next.Text = "查找下一个";
            this.crystalButton_Next.Transparency = 50;
            this.crystalButton_Next.UseVisualStyleBackColor = false;
            this.crystalButton_Next.Click += new System.EventHandler(this.crystalButton_Next_Click);
            // 
            // Frm_SearchClient
            // 
            this.AcceptButton = this.crystalButton_Next;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.crystalButton_Exit;
            this.ClientSize = new System.Drawing.Size(318, 187);
            this.Controls.Add(this.crystalButton_Next);
            this.Controls.Add(this.checkBox_ByName);
            this.Controls.Add(this.checkBox_ByIP);
            this.Controls.Add(this.checkBox_Upper);
            this.Controls.Add(this.TextBox_IP);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.crystalButton_Exit);
            this.Controls.Add(this.label_ByName);
            this.Controls.Add(this.label_ByIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SearchClient";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "终端搜索条件";
            this.Load += new System.EventHandler(this.Frm_SearchClient_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer

        #region Attribute
        /// <summary>
        /// 搜索条件
        /// </summary>
        private SearchClientInfo _searchInfo = null;
        /// <summary>
        /// 多语言资源表
        /// </summary>
        private static Hashtable _hsLangTable = null;
        #endregion Attribute

        #region Property
        /// <summary>
        /// 获取或设置搜索条件
        /// </summary>
        public SearchClientInfo SearchInfo
        {
            get { return _searchInfo; }
            // The stored value is read only in Load, so setting it after the form is shown does
            // not refresh the controls, and Next never writes back to it.
            set { _searchInfo = value; }
        }
        #endregion Property

        #region Delegate
        /// <summary>
        /// 选择搜索条件事件
        /// </summary>
        public event SearchClientInfoEventHandler SearchClientInfoEvent;
        #endregion Delegate

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SearchClient()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Method
        /// <summary>
        /// 设置当前窗口多语言
        /// </summary>
        /// <param name="langFileName">语言档名称</param>
        /// <returns>bool</returns>
        public bool UpdateLanguage(string langFileName)
        {
            // This first applies the language file to the form's own controls.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // This then loads the strings for this window into the static _hsLangTable, which
            // every instance of the form shares. The validation messages in
            // crystalButton_Next_Click look up their text here.
            MultiLanguageUtils.ReadLanguageResource(langFileName,
                CLanguage.GetWindowNodeName(GetType().Name),
                                                    ref _hsLangTable);

            // Returns true whatever the language calls did.
            return true;
        }

        /// <summary>
        /// 发送搜索客户端信息事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">搜索条件</param>
        private void OnSearchClientInfoEvent(object sender, SearchClientInfo e)
        {
            // When nothing is subscribed, raising the event does nothing.
            if (SearchClientInfoEvent != null) SearchClientInfoEvent(sender, e);
        }
        #endregion Method

        #region EventHandler

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数</param>
        private void Frm_SearchClient_Load(object sender, EventArgs e)
        {
            // With no preset, the designer defaults stay: both search modes are unchecked and
            // their inputs are disabled. Setting Checked to true fires CheckedChanged, which
            // enables the matching input, so preset values appear editable.
            if (_searchInfo != null)
            {
                checkBox_ByIP.Checked = _searchInfo.IsByIP;
                checkBox_ByName.Checked = _searchInfo.IsByName;
                checkBox_Upper.Checked = _searchInfo.IsUpper;
                TextBox_IP.Text = _searchInfo.IP;
                textBox_Name.Text = _searchInfo.Name;
            }
        }

        /// <summary>
        /// 查找下一个客户端控件单击事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数</param>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            string strText = "";
            //判断搜索条件
            bool bResult = checkBox_ByIP.Checked || checkBox_ByName.Checked;
            // If neither mode is chosen, a message is shown and no event is raised.
            if (!bResult)
            {
                bResult = CustomTransform.GetLanguageString("SelectSearchWay", _hsLangTable, out strText);
                if (!bResult) strText = "请至少选择一种搜索方式!";
                CustomMessageBox.ShowCustomMessageBox(this, strText);
            }
            else
            {
                bResult = checkBox_ByIP.Checked;
                if (bResult)
                {
                    // The IP control shows "..." when empty, so the dots are stripped before the
                    // emptiness test. For example, "..." becomes "" and is rejected, while a
                    // partly filled "10.." becomes "10" and passes.
                    bResult = TextBox_IP.Text.Replace(".", "").Trim() == "";
                    if (bResult)
                    {
                        bResult = CustomTransform.GetLanguageString("IPIsNull", _hsLangTable, out strText);
                        if (!bResult) strText = "查找的IP不能为空!";
                        CustomMessageBox.ShowCustomMessageBox(this, strText);
                        return;
                    }
                }
                
                // The IP check runs first and returns early, so when both inputs are empty only
                // the IP message appears.
                bResult = checkBox_ByName.Checked;
                if (bResult)
                {
                    // A whitespace-only name is rejected, but the untrimmed text is what goes into
                    // the event.
                    bResult = textBox_Name.Text.Trim() == "";
                    if (bResult)
                    {
                        bResult = CustomTransform.GetLanguageString("NamIsNull", _hsLangTable, out strText);
                        if (!bResult) strText = "查找的名称不能为空!";
                        CustomMessageBox.ShowCustomMessageBox(this, strText);
                        return;
                    }
                }
                //发送搜索条件
                OnSearchClientInfoEvent(this, new SearchClientInfo(checkBox_ByIP.Checked, 
                                                                   checkBox_ByName.Checked,
                                                                   checkBox_Upper.Checked,
                                                                   TextBox_IP.Text, 
                                                                   textBox_Name.Text));
            }
        }

        /// <summary>
        /// 按IP查找,选择事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数</param>
        private void checkBox_ByIP_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box keeps its text, and that text is still copied into the
            // SearchClientInfo sent by Next.
            if (checkBox_ByIP.Checked)
            {
                TextBox_IP.Enabled = true;             
            }
            else
            {
                TextBox_IP.Enabled = false;         
            }
        }

        /// <summary>
        /// 按名称查找,选择事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">参数</param>
        private void checkBox_ByName_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ByName.Checked)
            {
                textBox_Name.Enabled = true;
                // The case-sensitivity option is enabled and disabled together with the name box.
                checkBox_Upper.Enabled = true;
            }
            else
            {
                textBox_Name.Enabled = false;
                checkBox_Upper.Enabled = false;
            }
        }
        #endregion EventHandler

        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font windowFont)
        {
            // The requested font is ignored, and the method reports success.
            return true;
        }

        #endregion

        #region ILCTFunctionForm 成员


        /// <summary>
        /// This overload does nothing; the single-argument UpdateLanguage does the actual language
        /// loading.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 搜索终端客户端事件委托
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">搜索条件</param>
    public delegate void SearchClientInfoEventHandler(object sender, SearchClientInfo e);
}
