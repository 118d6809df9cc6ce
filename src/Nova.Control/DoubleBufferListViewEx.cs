using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 双缓冲、自绘的列表：ProgressColumIndex列的文字为百分数时画成进度条
    /// </summary>
    public class DoubleBufferListViewEx : ListView
    {
        public DoubleBufferListViewEx()
        {
            DoubleBuffered = true;
        }

        #region 属性
        /// <summary>
        /// 进度条的颜色
        /// </summary>
        public Color ProgressColor { get; set; } = Color.Red;

        /// <summary>
        /// 画成进度条的列，-1为无
        /// </summary>
        public int ProgressColumIndex { get; set; } = -1;

        /// <summary>
        /// 进度条上文字的颜色
        /// </summary>
        public Color ProgressTextColor { get; set; } = Color.Black;
        #endregion

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            int percent;
            if (e.ColumnIndex != ProgressColumIndex || !int.TryParse(e.SubItem.Text.TrimEnd('%'), out percent))
            {
                e.DrawDefault = true;
                base.OnDrawSubItem(e);
                return;
            }
            Rectangle bar = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, (e.Bounds.Width - 2) * System.Math.Max(0, System.Math.Min(100, percent)) / 100, e.Bounds.Height - 2);
            e.DrawBackground();
            using (SolidBrush brush = new SolidBrush(ProgressColor))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, ProgressTextColor);
            base.OnDrawSubItem(e);
        }
    }
}
