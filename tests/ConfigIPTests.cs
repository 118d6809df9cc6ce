/*
 * Drives Frm_ConfigIP, the dialog that edits a found player's IP settings, with the zh-CN texts.
 * There are two ways in: Open builds the dialog by itself, and SearchWindow builds the search list
 * with one player and then double-clicks it. The tests play the program's part. They call
 * BeginUDPOperate from the event that a button raises, then call EndUDPOperate with a result code,
 * and check the status text and colour, timer_Percent and the static address group.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Frm_ConfigIP: the IP settings of a Pluto system found by the search, as Form_SearchPlutoSystem drives it.
    /// </summary>
    public class ConfigIPTests
    {
        private static Frm_ConfigIP Open()
        {
            Frm_ConfigIP form = new Frm_ConfigIP();
            // SystemInfo is set before Show, and the first asserts of
            // SendCopiesTheFieldsAndReportsTheOperation find these values in TextBox_IP and
            // label_NACAddr.
            form.SystemInfo = new PlutoSystemIPInfo
            {
                IPAddress = "10.77.0.2", SubnetMask = "255.255.255.0", Gateway = "10.77.0.1",
                DNS = "10.77.0.1", ClientMAC = "00-11-22-33-44-55"
            };
            // The zh-CN file supplies the status texts that the tests compare word for word.
            form.UpdateLanguage(LangFile("zh-CN"));
            form.UpdateFont(SystemFonts.DefaultFont);
            form.Show();
            return form;
        }

        /// <summary>
        /// The search window as FormMain opens it, listing one player found (the search itself is left out: it broadcasts).
        /// </summary>
        internal static Form_SearchPlutoSystem SearchWindow()
        {
            Form_SearchPlutoSystem search = new Form_SearchPlutoSystem();
            search.UpdateLanguage(LangFile("zh-CN"), "");
            search.Initialize(new ServerParameter { ServerIP = "127.0.0.1", ServerUDPPort = 0, ServerMAC = "AA" });
            search.UnInitialize();
            PlutoSystemIPInfo player = new PlutoSystemIPInfo { Name = "Pluto-01", IPAddress = "10.77.0.2", ClientMAC = "02-FC-00-00-0A-02" };
            // AddPlutoInfoToFrm is private, so it is invoked by reflection; the row it adds is the
            // row 0 that the double-click test selects.
            typeof(Form_SearchPlutoSystem).GetMethod("AddPlutoInfoToFrm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { player });
            return search;
        }

        [Fact]
        public void DoubleClickOnTheIPCellOfTheSearchListOpensTheSettings()
        {
            using (Form_SearchPlutoSystem search = SearchWindow())
            {
                DataGridView list = Field<DataGridView>(search, "dataGridView_ClientList");
                // The row is selected first, as a user's click on it would, before the double
                // click is raised on cell (1, 0).
                list.Rows[0].Selected = true;
                PlutoSystemIPInfo shown = null;
                // a double click raises CellDoubleClick (Mono's grid never raises CellContentDoubleClick)
                AnswerDialog<Frm_ConfigIP>(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                                                    .Invoke(list, new object[] { new DataGridViewCellEventArgs(1, 0) }),
                                           configIP =>
                                           {
                                               // SystemInfo is taken before Close, so the assert
                                               // after AnswerDialog can show that the dialog got
                                               // the listed player's address.
                                               shown = configIP.SystemInfo;
                                               configIP.Close();
                                           });
                Assert.Equal("10.77.0.2", shown.IPAddress);
            }
        }

        [Fact]
        public void SendCopiesTheFieldsAndReportsTheOperation()
        {
            using (Frm_ConfigIP form = Open())
            {
                Assert.Equal("10.77.0.2", Field<Control>(form, "TextBox_IP").Text);
                Assert.Equal("00-11-22-33-44-55", Field<Label>(form, "label_NACAddr").Text);
                bool sent = false;
                // The handler only notes the event and calls BeginUDPOperate; that call is what
                // starts the countdown text and timer_Percent checked below.
                form.SetIPParameterEvent += (s, e) => { sent = true; form.BeginUDPOperate(); };
                Field<Control>(form, "TextBox_IP").Text = "10.77.0.9";

                Field<Button>(form, "button_SendIPInfo").PerformClick();

                Assert.True(sent);
                Assert.Equal("10.77.0.9", form.SystemInfo.IPAddress);
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_Info");
                // The countdown starts at 10 seconds in the status text.
                Assert.Equal("正在发送IP参数......( 10 S )", status.Text);
                Assert.True(Field<Timer>(form, "timer_Percent").Enabled);
                // the player's answer, or the timer's 0xFF when none came, tells success from failure
                form.EndUDPOperate(0xFF);
                Assert.Equal("发送IP参数完成:失败!", status.Text);
                Assert.Equal(Color.Red, status.ForeColor);
                // After a failure, a result of 0 still rewrites the status to success and stops
                // timer_Percent, so one operation's result does not stick to the next.
                form.EndUDPOperate(0);
                Assert.Equal("发送IP参数完成:成功!", status.Text);
                Assert.False(Field<Timer>(form, "timer_Percent").Enabled);
            }
        }

        [Fact]
        public void ReadBackShowsSuccessOrFailure()
        {
            using (Frm_ConfigIP form = Open())
            {
                bool asked = false;
                form.ReadIPParameterEvent += (s, e) => { asked = true; form.BeginUDPOperate(); };
                Field<Button>(form, "crystalButton_ReadIPInfo").PerformClick();
                Assert.True(asked);
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_Info");
                Assert.Equal("正在回读IP参数......( 10 S )", status.Text);

                // A code of 1 is reported as a failure in red, as 0xFF is for the send; only 0
                // gives the green success text here.
                form.EndUDPOperate(1);
                Assert.Equal("回读IP参数完成,结果:失败!", status.Text);
                Assert.Equal(Color.Red, status.ForeColor);
                form.EndUDPOperate(0);
                Assert.Equal("回读IP参数完成,结果:成功!", status.Text);
                Assert.Equal(Color.Green, status.ForeColor);
            }
        }

        [Fact]
        public void DhcpDisablesTheStaticAddressFields()
        {
            using (Frm_ConfigIP form = Open())
            {
                // Toggling the check box alone switches groupBox_SystemIP off and on again; no
                // button is pressed.
                Field<CheckBox>(form, "checkBox_DHCP").Checked = true;
                Assert.False(Field<GroupBox>(form, "groupBox_SystemIP").Enabled);
                Field<CheckBox>(form, "checkBox_DHCP").Checked = false;
                Assert.True(Field<GroupBox>(form, "groupBox_SystemIP").Enabled);
            }
        }
    }
}
