/*
 * Shows and saves two search settings held in SysConfig.sysData: the number of search rounds and
 * the seconds per round. On load the stored values are clamped into the spinners' ranges. OK
 * writes them back and saves; Cancel closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 搜索设置窗口：搜索终端的轮数及每轮秒数(SysConfig.sysData)
    /// </summary>
    public partial class Form_SearchSetting : Form, ILCTFunctionForm
    {
        public Form_SearchSetting()
        {
            InitializeComponent();
        }

        #region ILCTFunctionForm
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }
        #endregion

        private void Form_SearchSetting_Load(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws if it is set outside Minimum..Maximum, so stored values
            // are clamped first. A stored round count of 0 becomes 1, and 90 seconds becomes 60,
            // the designer maximum.
            numericUpDown_SearchTimes.Value = Math.Max(numericUpDown_SearchTimes.Minimum, Math.Min(numericUpDown_SearchTimes.Maximum, SysConfig.sysData.SystemSearchTimes));
            numericUpDown_SearchSecs.Value = Math.Max(numericUpDown_SearchSecs.Minimum, Math.Min(numericUpDown_SearchSecs.Maximum, SysConfig.sysData.SearchSecTimes));
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            SysConfig.sysData.SystemSearchTimes = (int)numericUpDown_SearchTimes.Value;
            SysConfig.sysData.SearchSecTimes = (int)numericUpDown_SearchSecs.Value;
            // The configuration is saved before DialogResult is set, so the dialog closes only
            // after the new values are persisted.
            SysConfig.SaveInfo();
            DialogResult = DialogResult.OK;
        }
    }
}
