/*
 * Keeps a set of controls sharing one font. UpdateFont records a font and applies it to every
 * attached control, and Attach gives a newly attached control the last recorded font. A control
 * removes itself from the set when it is disposed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Drawing
{
    /// <summary>
    /// 字体调整器：把主窗口字体应用到附加的窗口上
    /// </summary>
    public class FontAdjuster
    {
        private readonly List<System.Windows.Forms.Control> _attachedControls = new List<System.Windows.Forms.Control>();
        /// <summary>
        /// 最近一次UpdateFont的字体
        /// </summary>
        private Font _font = null;

        /// <summary>
        /// 附加一个窗口：取最近一次UpdateFont的字体，之后的UpdateFont也对其生效
        /// </summary>
        public void Attach(System.Windows.Forms.Control ctrl)
        {
            // Null and already-attached controls are ignored, so each control gets exactly one
            // Disposed handler.
            if (ctrl != null && !_attachedControls.Contains(ctrl))
            {
                _attachedControls.Add(ctrl);
                ctrl.Disposed += (s, e) => _attachedControls.Remove((System.Windows.Forms.Control)s);
                if (_font != null)
                {
                    ctrl.Font = _font;
                }
            }
        }

        /// <summary>
        /// 更新附加窗口的字体
        /// </summary>
        public void UpdateFont(Font font)
        {
            // A null font is ignored, and the previously recorded font is kept.
            if (font == null)
            {
                return;
            }
            _font = font;
            // The loop iterates a copy so that a Disposed handler removing a control cannot
            // invalidate the enumeration.
            foreach (System.Windows.Forms.Control ctrl in _attachedControls.ToArray())
            {
                ctrl.Font = font;
            }
        }
    }
}
