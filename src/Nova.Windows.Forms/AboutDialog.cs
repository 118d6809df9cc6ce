/*
 * Shows product, version and company details in a fixed dialog whose properties write straight
 * through to the designer's labels, picture box and link label. Clicking the link opens its text
 * through Process.Start, and any error is reported with CustomMessageBox.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// “关于”对话框：图片、产品名称(含版本)、两行附加信息、版权、公司名称及公司网址
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 窗口标题
        /// </summary>
        public string FormTextTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string OkButtonText
        {
            get { return button_OK.Text; }
            set { button_OK.Text = value; }
        }

        /// <summary>
        /// 图片文件，文件不存在时不显示图片(先读入字节再解码：Mono下带"\"的路径也能读)
        /// </summary>
        public string AboutPicturePath
        {
            // File.Exists(null) is false, so null clears the picture; the image decodes from an
            // in-memory copy of the bytes, so the file itself is not held open.
            set { pictureBox_About.Image = File.Exists(value) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(value))) : null; }
        }

        /// <summary>
        /// 产品名称(含版本)
        /// </summary>
        public new string ProductName
        {
            // 'new' hides Control.ProductName, so only references typed as AboutDialog reach the
            // label; through a Form reference the assembly's product name comes back.
            get { return label_ProductName.Text; }
            set { label_ProductName.Text = value; }
        }

        /// <summary>
        /// 附加信息1(如控制器软件版本)
        /// </summary>
        public string Reserved1Info
        {
            get { return label_Reserved1.Text; }
            set { label_Reserved1.Text = value; }
        }

        /// <summary>
        /// 附加信息2(如控制器操作系统版本)
        /// </summary>
        public string Reserved2Info
        {
            get { return label_Reserved2.Text; }
            set { label_Reserved2.Text = value; }
        }

        public string CopyRight
        {
            get { return label_CopyRight.Text; }
            set { label_CopyRight.Text = value; }
        }

        public new string CompanyName
        {
            // Same hiding as ProductName, here over Control.CompanyName.
            get { return label_CompanyName.Text; }
            set { label_CompanyName.Text = value; }
        }

        /// <summary>
        /// 公司网址，点击时用浏览器打开
        /// </summary>
        public string CompanyURLAddress
        {
            get { return linkLabel_URL.Text; }
            set { linkLabel_URL.Text = value; }
        }
        #endregion

        private void linkLabel_URL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = linkLabel_URL.Text;
            try
            {
                Process.Start(url.Contains("://") ? url : "http://" + url);
            }
            catch (Exception ex)
            {
                // The empty caption keeps the message box's default title.
                CustomMessageBox.ShowCustomMessageBox(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
    }
}
