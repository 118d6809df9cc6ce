using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Diagnostics;
using Nova.GigabitController;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// FormMain, the main window: built and loaded as Program.Main runs it.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Builds and shows FormMain (its Load runs); fails on an exception that Load raises.
        /// </summary>
        public static FormMain Open()
        {
            // The language files lie beside the program; in a test run Application.StartupPath is the test host's folder.
            FormMain.APPLICATION_LANG_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang") + "\\";
            Exception loadError = null;
            ThreadExceptionEventHandler onError = (s, e) => loadError = e.Exception;
            Application.ThreadException += onError;
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            Application.ThreadException -= onError;
            Assert.Null(loadError);
            return form;
        }

        /// <summary>
        /// Closes FormMain without ending the test host (closing the main window ends the program with
        /// Environment.Exit), and takes its crash handlers off the static exception events.
        /// </summary>
        public static void Close(FormMain form)
        {
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "FormMain_FormClosing");
            ExceptionHandle.UIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcess");
            ExceptionHandle.NonUIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcessNonUI");
            form.Dispose();
        }

        [Fact]
        public void MainWindowLoadsAndAsksBeforeClosing()
        {
            FormMain form = Open();
            try
            {
                Assert.Equal(new[] { "en", "zh-CN" },
                             Field<ToolStripMenuItem>(form, "ToolStripMenuItem_language").DropDownItems.Cast<ToolStripItem>()
                                 .Select(item => (string)item.Tag).OrderBy(tag => tag));
                Assert.False(Field<ToolStripButton>(form, "toolStripButton_LED").Enabled);
                Assert.True(Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.NotEqual("", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_ServerStatus").Text);

                Assert.Equal("正在退出程序：是否将参数固化到硬件？", AnswerMessageBox(() => form.Close(), DialogResult.Cancel));
                Assert.True(form.Visible);
            }
            finally
            {
                Close(form);
            }
        }
    }
}
