/*
 * Reads the Lang resource files through MultiLanguageUtils and CustomTransform. One string section
 * is looked up by key and a window is translated in place. A missing culture makes both lookups
 * fail and leaves the window's designer text as it is. The zh-CN and en folders are also checked
 * to hold the same files with the same keys.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using Nova.GigabitController;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Language files under Lang\&lt;culture&gt;\: a string table read, a window translated, and both cultures alike.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void ReadsAStringSectionAndTranslatesAWindow()
        {
            // The table is passed by ref so the reader can fill it. On the missing-file path it
            // stays null, and the lookup on that null table must then return false.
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
                // The button keeps the Chinese text set by the designer.
                Assert.Equal("发送", Field<System.Windows.Forms.Button>(form, "button_SendIPInfo").Text);
            }
        }

        [Fact]
        public void EveryLanguageFileHasTheSameKeysInBothCultures()
        {
            // a key in one culture only shows the Chinese fallback (or the other language) in the other
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
            string[] zhFiles = Directory.GetFiles(Path.Combine(folder, "zh-CN"), "*.resources");
            // Equal counts, together with the existence check for each file below, mean that no en
            // file lacks a zh-CN counterpart.
            Assert.Equal(zhFiles.Length, Directory.GetFiles(Path.Combine(folder, "en"), "*.resources").Length);
            foreach (string zhFile in zhFiles)
            {
                // Names differ only in the culture part, so X.zh-CN.resources becomes
                // X.en.resources.
                string enFile = Path.Combine(folder, "en", Path.GetFileName(zhFile).Replace(".zh-CN.", ".en."));
                Assert.True(File.Exists(enFile), enFile);
                Assert.Equal(Keys(zhFile), Keys(enFile));
            }
        }

        private static string[] Keys(string file)
        {
            using (ResourceReader reader = new ResourceReader(file))
            {
                // The keys are sorted ordinally so that the comparison does not depend on the
                // order in which the reader yields its entries.
                return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k, StringComparer.Ordinal).ToArray();
            }
        }
    }
}
