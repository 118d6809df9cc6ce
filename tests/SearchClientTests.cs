/*
 * Checks the find-next-terminal window: that the search window's client list opens it from its
 * context menu, that Next raises its event with exactly the criteria ticked, and that missing
 * criteria or an empty name only warn. Open shows the window in Chinese and routes the raised info
 * into a one-element array the tests inspect.
 */
using System.Windows.Forms;
using Nova.GigabitController;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Frm_SearchClient: the criteria of "find next terminal".
    /// </summary>
    public class SearchClientTests
    {
        private static Frm_SearchClient Open(out SearchClientInfo[] found)
        {
            // A lambda cannot capture an out parameter, so the handler writes into this array and
            // the caller gets the same array through found.
            SearchClientInfo[] result = new SearchClientInfo[1];
            found = result;
            Frm_SearchClient form = new Frm_SearchClient();
            form.UpdateLanguage(LangFile("zh-CN"));
            form.SearchClientInfoEvent += (s, e) => result[0] = e;
            form.Show();
            return form;
        }

        [Fact]
        public void TheSearchWindowsVisibleListOffersFindClient()
        {
            using (Form_SearchPlutoSystem search = ConfigIPTests.SearchWindow())
            {
                // The first context-menu item must be the find-client item itself; clicking it
                // shows the find window, which is closed at once.
                ToolStripItem findClient = Field<DataGridView>(search, "dataGridView_ClientList").ContextMenuStrip.Items[0];
                Assert.Same(Field<ToolStripMenuItem>(search, "ToolStripMenuItem_FindClient"), findClient);
                AnswerDialog<Frm_SearchClient>(() => findClient.PerformClick(), form => form.Close());
            }
        }

        [Fact]
        public void FindNextSendsTheCriteriaTicked()
        {
            SearchClientInfo[] found;
            using (Frm_SearchClient form = Open(out found))
            {
                Field<CheckBox>(form, "checkBox_ByName").Checked = true;
                Field<CheckBox>(form, "checkBox_Upper").Checked = true;
                Field<TextBox>(form, "textBox_Name").Text = "Hall A";

                // Valid criteria show no message box, so the answer is null.
                Assert.Null(AnswerMessageBox(() => Field<Button>(form, "crystalButton_Next").PerformClick()));

                Assert.False(found[0].IsByIP);
                Assert.True(found[0].IsByName);
                Assert.True(found[0].IsUpper);
                Assert.Equal("Hall A", found[0].Name);
            }
        }

        [Fact]
        public void FindNextWithoutCriteriaOrNameWarnsAndSendsNothing()
        {
            SearchClientInfo[] found;
            using (Frm_SearchClient form = Open(out found))
            {
                Button next = Field<Button>(form, "crystalButton_Next");
                Assert.Equal("请至少选择一种搜索方式!", AnswerMessageBox(() => next.PerformClick()));

                Field<CheckBox>(form, "checkBox_ByName").Checked = true;
                Assert.Equal("查找的名称不能为空!", AnswerMessageBox(() => next.PerformClick()));
                // Neither warning raised the event, so nothing was stored.
                Assert.Null(found[0]);
            }
        }
    }
}
