/*
 * Password dialog. OK compares the typed text with the constructor's password and closes with
 * DialogResult.OK on a match; otherwise it shows an error box and keeps the dialog open.
 * UpdateLanguage loads the translated control texts and this window's string table, which supplies
 * the error message.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.Common.LoginWindow
{
    /// <summary>
    /// 用户登录窗口：输入的密码与给定密码相同时以DialogResult.OK关闭，否则提示密码错误
    /// </summary>
    public partial class Frm_UserLogin : Form
    {
        /// <summary>
        /// 该级别用户的密码
        /// </summary>
        private readonly string _password;
        /// <summary>
        /// Stays null until UpdateLanguage runs, in which case the Chinese fallback message is
        /// shown.
        /// </summary>
        private Hashtable _hsLangTable = null;

        public Frm_UserLogin(string password)
        {
            InitializeComponent();
            _password = password;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, CLanguage.GetWindowNodeName(GetType().Name), ref _hsLangTable);
            // Always returns true.
            return true;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // String == is an ordinal, case-sensitive comparison.
            if (textBox_Password.Text == _password)
            {
                // Setting DialogResult on a modally shown form closes it.
                DialogResult = DialogResult.OK;
                return;
            }
            string text;
            if (!CustomTransform.GetLanguageString("PasswordError", _hsLangTable, out text))
            {
                text = "密码错误！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            // Selecting the text lets the next keystrokes replace the wrong password.
            textBox_Password.SelectAll();
            textBox_Password.Focus();
        }
    }
}
