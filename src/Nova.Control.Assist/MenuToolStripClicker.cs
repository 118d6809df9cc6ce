using System;
using System.Windows.Forms;

namespace Nova.Control.Assist
{
    /// <summary>
    /// 菜单栏及工具栏的单击助手：窗口未激活时，第一次单击菜单项或工具栏按钮即生效
    /// (ToolStrip缺省把激活窗口的那次单击吞掉，要点两次)
    /// </summary>
    public class MenuToolStripClicker
    {
        #region 常量及字段
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_ACTIVATE = 1;
        private const int MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// 菜单栏及工具栏所在的窗口
        /// </summary>
        private readonly Form _owner;
        #endregion

        public MenuToolStripClicker(Form owner)
        {
            _owner = owner;
        }

        public void AddMenuStrip(MenuStrip menuStrip)
        {
            AddToolStrip(menuStrip);
        }

        public void AddToolStrip(ToolStrip toolStrip)
        {
            ClickThroughWindow window = new ClickThroughWindow(this);
            if (toolStrip.IsHandleCreated)
            {
                window.AssignHandle(toolStrip.Handle);
            }
            toolStrip.HandleCreated += (s, e) => window.AssignHandle(((ToolStrip)s).Handle);
        }

        /// <summary>
        /// 截获工具栏的WM_MOUSEACTIVATE：窗口可用时把“激活并吞掉单击”改为“激活”，单击照常送到工具栏
        /// </summary>
        private class ClickThroughWindow : NativeWindow
        {
            private readonly MenuToolStripClicker _clicker;

            public ClickThroughWindow(MenuToolStripClicker clicker)
            {
                _clicker = clicker;
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT && _clicker._owner.Enabled)
                {
                    m.Result = (IntPtr)MA_ACTIVATE;
                }
            }
        }
    }
}
