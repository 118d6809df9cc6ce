/*
 * A modal dialog for choosing the local IP and the command and file TCP ports to listen on, filled
 * from the caller's values. Callers read the choice back through the Cur properties after an OK
 * result. OK is refused with a localized warning while no IP is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 软件侦听设置窗口：选择本机侦听终端连接的IP及TCP命令端口、文件端口
    /// </summary>
    public partial class Frm_ConfigNetListenInfo : Form
    {
        private Hashtable _hsLangTable = null;

        /// <param name="localIpList">本机可用的IP</param>
        /// <param name="currentIp">当前侦听的IP</param>
        /// <param name="cmdPort">当前命令端口</param>
        /// <param name="filePort">当前文件端口</param>
        public Frm_ConfigNetListenInfo(List<string> localIpList, string currentIp, int cmdPort, int filePort)
        {
            InitializeComponent();
            comboBox_IP.Items.AddRange(localIpList.ToArray());
            comboBox_IP.SelectedIndex = localIpList.Contains(currentIp) ? localIpList.IndexOf(currentIp) : (localIpList.Count > 0 ? 0 : -1);
            // There is no clamping here, so callers must pass ports within 1024–65535 or the Value
            // setter throws.
            numericUpDown_CmdPort.Value = cmdPort;
            numericUpDown_FilePort.Value = filePort;
        }

        #region 属性
        /// <summary>
        /// 选中的侦听IP
        /// </summary>
        public string CurSeletedIP
        {
            // With the DropDownList style the text equals the selected item, or is empty when
            // nothing is selected.
            get { return comboBox_IP.Text; }
        }

        /// <summary>
        /// 命令端口
        /// </summary>
        public int CurCmdPort
        {
            get { return (int)numericUpDown_CmdPort.Value; }
        }

        /// <summary>
        /// 文件端口
        /// </summary>
        public int CurFilePort
        {
            get { return (int)numericUpDown_FilePort.Value; }
        }
        #endregion

        /// <summary>
        /// 更新界面语言
        /// </summary>
        public bool UpdateLanaguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Loads the FormMain_String table used for the warning text. If the lookup fails, the
            // built-in Chinese message is shown instead.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            string text;
            // With no IP selected, the warning is shown and the dialog stays open because
            // DialogResult is not set.
            if (comboBox_IP.SelectedIndex < 0)
            {
                if (!CustomTransform.GetLanguageString("SelectListenIP", _hsLangTable, out text))
                {
                    text = "请选择侦听IP!";
                }
                CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
