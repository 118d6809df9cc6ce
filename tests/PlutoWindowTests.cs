/*
 * Tests drive the resolution and language windows against a locally started network proxy and a
 * PlutoPlayer connected to it, the same way the main window would open them. The constructor
 * starts the proxy on a free port, connects and registers the player, and points the language
 * folder at the test output directory. Each test assigns that proxy to a window, shows it, reaches
 * its private controls through Field, and waits for asynchronous reads with WaitUntil.
 * AnswerMessageBox clicks through the dialogs a window raises and returns their text. Dispose
 * stops the proxy before disconnecting the player.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Nova.GigabitController;
using PlutoTerminal;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// The Pluto player windows against the PlutoTerminal stand-in, as FormMain opens them.
    /// </summary>
    public class PlutoWindowTests : IDisposable
    {
        private readonly LCTServerNetProxy _proxy;
        private readonly PlutoPlayer _player;

        public PlutoWindowTests()
        {
            // The last argument is passed through unchanged; ServerPort is read back afterwards
            // because the player must connect to the port the proxy actually listens on.
            _proxy = new LCTServerNetProxy("127.0.0.1", NetProxyTests.FreePort(), 10);
            _proxy.Initalize();
            _player = new PlutoPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoTerminal.ini"));
            // Connect has to come before Register, since registration is asserted to succeed
            // against this same host and port.
            _player.Connect("127.0.0.1", _proxy.ServerPort);
            Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));
            // The trailing backslash is kept because the path is stored as a folder prefix rather
            // than a bare directory name.
            FormMain.APPLICATION_LANG_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang") + "\\";
        }

        public void Dispose()
        {
            _proxy.Terminate();
            _player.Disconnect();
        }

        [Fact]
        public void ResolutionIsReadAndSetOnThePlayer()
        {
            using (Frm_ResolutionSetting form = new Frm_ResolutionSetting())
            {
                form.Proxy = _proxy;
                form.GraphicsDVIInfo = new GraphicsDVIPortInfo();
                form.Show();
                Label current = Field<Label>(form, "label_CurResolution");
                // The label alone is not enough: Set only becomes enabled once the initial read
                // has finished, and clicking it earlier would not reach the player.
                WaitUntil(() => current.Text != "" && Field<Button>(form, "crystalButton_Set").Enabled);
                string before = current.Text;

                ComboBox resolutions = Field<ComboBox>(form, "comboBox_SetResolution");
                // The last entry is chosen, so the value written can be checked against setting
                // (2, 10) on the player below.
                resolutions.SelectedIndex = resolutions.Items.Count - 1;
                int chosen = ((ResolutionComboBoxData)resolutions.SelectedItem).Value;
                // The first dialog is the confirmation; answering OK lets the change go through,
                // and a second dialog follows within 5000 ms.
                string confirm = AnswerMessageBox(() => Field<Button>(form, "crystalButton_Set").PerformClick(), DialogResult.OK);
                Assert.Equal("终端分辨率改变后，系统会进行重启,确认继续?", confirm);
                Assert.Equal("设置终端分辨率成功!", AnswerMessageBox(() => { }, DialogResult.OK, 5000));
                Assert.Equal(chosen.ToString(), _player.GetSetting(2, 10));

                Field<Button>(form, "crystalButton_Read").PerformClick();
                // Read is taken as working only if the label moves away from the value shown
                // before the change.
                WaitUntil(() => current.Text != before);
            }
        }

        [Fact]
        public void PlayerLanguageIsReadAndALanguageWithoutPlayerFileIsRefused()
        {
            using (Frm_ClientLangUpdate form = new Frm_ClientLangUpdate())
            {
                form.Proxy = _proxy;
                form.Show();
                Label current = Field<Label>(form, "label_CurLang");
                // The label must end up showing exactly what the player holds as setting (2, 11).
                WaitUntil(() => current.Text == _player.GetSetting(2, 11));

                ComboBox languages = Field<ComboBox>(form, "comboBox_SetLang");
                // The selection is cleared first so the typed text is not replaced by a list
                // entry; DoEvents then lets the combo box process the new text before Set is
                // clicked.
                languages.SelectedIndex = -1;
                languages.Text = "Klingon(tlh)";
                Application.DoEvents();
                Assert.Equal("选择的语言类型不存在终端语言文件，设置失败!",
                             AnswerMessageBox(() => Field<Button>(form, "crystalButton_Set").PerformClick(), DialogResult.OK, 3000));
                // The refused language must not have reached the player's setting.
                Assert.NotEqual("tlh", _player.GetSetting(2, 11));
            }
            // without a connected player (no Pluto proxy) there is nothing to read or set
            using (Frm_ClientLangUpdate form = new Frm_ClientLangUpdate())
            {
                form.Show();
                Assert.False(Field<Button>(form, "crystalButton_Read").Enabled);
                Assert.False(Field<Button>(form, "crystalButton_Set").Enabled);
            }
        }

        [Fact]
        public void WindowsCloseWhenThePlayerGoesAway()
        {
            using (Frm_ResolutionSetting form = new Frm_ResolutionSetting())
            {
                form.Proxy = _proxy;
                form.GraphicsDVIInfo = new GraphicsDVIPortInfo();
                form.Show();
                // The label leaving "????" shows the first read has completed, so the form is
                // fully connected before the player goes away.
                WaitUntil(() => Field<Label>(form, "label_CurResolution").Text != "????");
                _player.Disconnect();
                // Disconnecting is enough to hide the form; Dispose later disconnects the player a
                // second time.
                WaitUntil(() => !form.Visible);
            }
        }
    }
}
