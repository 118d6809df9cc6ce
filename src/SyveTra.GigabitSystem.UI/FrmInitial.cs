using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 启动画面：主窗口载入期间显示，底部显示当前的载入状态
    /// </summary>
    public partial class FrmInitial : Form
    {
        public FrmInitial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示载入状态(载入在界面线程进行，立即重绘)
        /// </summary>
        public void SetStatus(string status)
        {
            label_Status.Text = status;
            label_Status.Refresh();
        }
    }
}
