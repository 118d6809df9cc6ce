/*
 * A dialog for choosing an XML library file, either to create a new one or to open an existing
 * one. The constructor can block the create option. Browse opens a save or open dialog depending
 * on the radio button checked at that moment. OK closes the dialog only when a non-blank path has
 * been entered. Callers read IsCreateDataBase and FileName after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择箱体库(灯箱库)文件：新建一个库或打开已有的库
    /// </summary>
    public partial class Frm_SelectDataBase : Form
    {
        /// <summary>
        /// 是否允许新建库
        /// </summary>
        public enum CreateType
        {
            /// <summary>
            /// 可新建或打开
            /// </summary>
            AllowCreate = 0,
            /// <summary>
            /// 只能打开
            /// </summary>
            OnlyOpen
        }

        public Frm_SelectDataBase(CreateType createType)
        {
            InitializeComponent();
            // With OnlyOpen the create radio button is disabled. Open is checked in both cases, so
            // IsCreateDataBase starts out false.
            radioButton_Create.Enabled = createType == CreateType.AllowCreate;
            radioButton_Open.Checked = true;
        }

        /// <summary>
        /// 新建库(true)还是打开已有的库
        /// </summary>
        public bool IsCreateDataBase
        {
            get { return radioButton_Create.Checked; }
        }

        /// <summary>
        /// 库文件
        /// </summary>
        public string FileName
        {
            get { return textBox_File.Text.Trim(); }
        }

        private void crystalButton_Browse_Click(object sender, EventArgs e)
        {
            // The dialog type follows the radio selection at click time. A path picked with the
            // open dialog stays in the box if the user switches to create afterwards.
            using (FileDialog dialog = IsCreateDataBase ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.Filter = "*.xml|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_File.Text = dialog.FileName;
                }
            }
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // FileName is trimmed, so a blank or whitespace-only path keeps the form open. No
            // check is made that the file exists. Setting DialogResult is what closes a modal
            // form.
            if (FileName != "")
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
