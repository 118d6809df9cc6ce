using System.Collections;
using Nova.GigabitController;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Language files under Lang\&lt;culture&gt;\: a string table read, and a window translated.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void ReadsAStringSectionAndTranslatesAWindow()
        {
            Hashtable table = null;
            Assert.True(MultiLanguageUtils.ReadLanguageResource(LangFile("en"), "FormMain_String", ref table));
            string text;
            Assert.True(CustomTransform.GetLanguageString("Succeed", table, out text));
            Assert.Equal("succeeded!", text);
            Assert.False(CustomTransform.GetLanguageString("NoSuchKey", table, out text));

            using (Frm_ConfigIP form = new Frm_ConfigIP())
            {
                Assert.True(MultiLanguageUtils.UpdateLanguage(LangFile("en"), form));
                Assert.Equal("IP Settings", form.Text);
                Assert.Equal("Send", Field<System.Windows.Forms.Button>(form, "button_SendIPInfo").Text);
            }
        }

        [Fact]
        public void MissingLanguageFileLeavesTheWindowAsDesigned()
        {
            Hashtable table = null;
            Assert.False(MultiLanguageUtils.ReadLanguageResource(LangFile("xx"), "FormMain_String", ref table));
            string text;
            Assert.False(CustomTransform.GetLanguageString("Succeed", table, out text));

            using (Frm_ConfigIP form = new Frm_ConfigIP())
            {
                Assert.False(MultiLanguageUtils.UpdateLanguage(LangFile("xx"), form));
                Assert.Equal("发送", Field<System.Windows.Forms.Button>(form, "button_SendIPInfo").Text);
            }
        }
    }
}
