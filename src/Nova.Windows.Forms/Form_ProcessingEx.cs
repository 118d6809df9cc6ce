/*
 * A fixed dialog that shows a text line, a marquee progress bar and an optional cancel button; the
 * caller shows and closes it, and the cancel button, hidden by default, carries
 * DialogResult.Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 进度窗口：显示正在处理的提示及滚动进度条，由调用者关闭；可显示“取消”按钮让用户关闭
    /// </summary>
    public partial class Form_ProcessingEx : Form
    {
        public Form_ProcessingEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否显示“取消”按钮
        /// </summary>
        public bool IsShowCancelButton
        {
            get { return button_Cancel.Visible; }
            set { button_Cancel.Visible = value; }
        }

        /// <summary>
        /// 处理提示文字
        /// </summary>
        public string ProcessText
        {
            get { return label_Process.Text; }
            set { label_Process.Text = value; }
        }

        public void UpdateUIFont(Font font)
        {
            // A null font leaves the designer font in place; child controls without their own font
            // take on the form's font.
            if (font != null)
            {
                Font = font;
            }
        }
    }
}
