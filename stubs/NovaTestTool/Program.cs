// Stand-in for NovaTestTool.exe, the external test tool that the program starts from
// <program folder>\NovaTestTool\ with its language flag (e.g. zh-CN) as the only argument.
// It shows a window that says which language flag it was given.
using System;
using System.Windows.Forms;

namespace NovaTestTool
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (Form form = new Form())
            {
                form.Text = "NovaTestTool";
                form.Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Text = "NovaTestTool (stand-in)\nLanguage: " + (args.Length > 0 ? args[0] : "")
                });
                Application.Run(form);
            }
        }
    }
}
