/*
 * Busy indicator drawn as eight dots on a circle. A 100 ms WinForms timer advances a head position
 * and repaints, and OnPaint fades each dot by how many steps it trails the head. Start and Stop
 * only toggle the timer; while it is stopped, all dots are drawn at one faint alpha.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgressControls
{
    /// <summary>
    /// 忙碌指示：一圈圆点，运行时亮点沿圆周转动
    /// </summary>
    public class ProgressIndicator : UserControl
    {
        private const int DOT_COUNT = 8;
        private readonly Timer _timer = new Timer();
        private int _position = 0;

        public ProgressIndicator()
        {
            DoubleBuffered = true;
            _timer.Interval = 100;
            // Timer ticks run on the UI thread, so _position needs no locking; it wraps within
            // 0..7.
            _timer.Tick += (s, e) => { _position = (_position + 1) % DOT_COUNT; Invalidate(); };
        }

        /// <summary>
        /// 圆点的颜色
        /// </summary>
        public Color CircleColor { get; set; } = Color.DarkGray;

        /// <summary>
        /// 开始转动
        /// </summary>
        public void Start()
        {
            _timer.Start();
        }

        /// <summary>
        /// 停止转动
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
            // Repaints once so the dots switch to the faint stopped look.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The dot diameter is a fifth of the shorter side, and the radius keeps the outer dot
            // edges inside the control; for example, 50x50 gives dot 10 and radius 20.
            float dot = Math.Min(Width, Height) / 5f;
            float radius = Math.Min(Width, Height) / 2f - dot / 2f;
            for (int i = 0; i < DOT_COUNT; i++)
            {
                // Age 0 is the head dot and rises by one per step behind it; adding DOT_COUNT
                // keeps the remainder non-negative.
                int age = (_position - i + DOT_COUNT) % DOT_COUNT;
                // Alpha drops 25 per step of age: age 0 gives 255 and age 7 gives 255 - 175 = 80.
                int alpha = _timer.Enabled ? 255 - age * 200 / DOT_COUNT : 60;
                // Angle 0 is at the right, and because screen y grows downward, increasing i moves
                // clockwise.
                double angle = 2 * Math.PI * i / DOT_COUNT;
                float x = Width / 2f + radius * (float)Math.Cos(angle) - dot / 2f;
                float y = Height / 2f + radius * (float)Math.Sin(angle) - dot / 2f;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, CircleColor)))
                {
                    e.Graphics.FillEllipse(brush, x, y, dot, dot);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
