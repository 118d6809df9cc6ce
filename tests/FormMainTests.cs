using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.Diagnostics;
using MarsServerProvider;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;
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
        /// Closes FormMain as its FormClosing does after the question, but without ending the test host
        /// (Environment.Exit), and takes its crash handlers off the static exception events.
        /// </summary>
        public static void Close(FormMain form)
        {
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "FormMain_FormClosing");
            Call(form, "FinallyClearResource");
            Call(form, "StopMonitor");
            ExceptionHandle.UIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcess");
            ExceptionHandle.NonUIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcessNonUI");
            form.Dispose();
        }

        public static object Call(FormMain form, string method, params object[] args)
        {
            return typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static ToolStripStatusLabel Status(FormMain form)
        {
            return Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_ServerStatus");
        }

        [Fact]
        public void LocalSystemConnectsCountsTheControllersAndReadsTheScreensBack()
        {
            FormMain form = Open();
            MarsServer server = null;
            try
            {
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                WaitUntil(() => Status(form).Text == "未连接到底层服务，请打开服务！");

                // the reconnect timer registers as soon as the server is there; a screen is stored on COM3
                server = new MarsServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarsServerProvider.ini"));
                server.Start(20100);
                LCTServerMessageProxy proxy = MessageProxyTests.Register(new LCTServerMessageProxy { ServerProviderPort = 20100 }, server);
                ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
                screen.ScanBoardRegionList.Add(new ScanBoardRegion { Width = 128, Height = 64 });
                bool saved = false;
                new ScreenInfoAccessor(proxy, NSCardType.SENDER_CARD_S2, "COM3")
                    .SaveDviScreenInfoToHW(new List<ILEDDisplayInfo> { screen }, (s, e) => saved = true);
                WaitUntil(() => saved);
                proxy.Terminate();

                WaitUntil(() => !Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.Equal("1", Field<Label>(form, "label_ControlSystemCount").Text);
                Assert.Equal("1", Field<Label>(form, "label_OtherDeviceCount").Text);
                Assert.Equal("已连接控制卡", Status(form).Text);
            }
            finally
            {
                Close(form);
                if (server != null)
                {
                    server.Stop();
                }
            }
        }

        [Fact]
        public void DemoModeReadsTheDemoScreensAndLeavesForTheSystemBefore()
        {
            DemoProxyTests.PointAtTheDemoData();
            FormMain form = Open();
            try
            {
                ToolStripMenuItem demo = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_enterDemo");
                demo.PerformClick();
                WaitUntil(() => !Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.EndsWith("--演示模式", form.Text);
                Assert.Equal("退出演示模式", demo.Text);

                demo.PerformClick();
                WaitUntil(() => Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.DoesNotContain("演示模式", form.Text);
                Assert.True(Field<Panel>(form, "panel_Asyn").Visible);
            }
            finally
            {
                Close(form);
            }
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
