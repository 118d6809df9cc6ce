/*
 * Reads language strings from a .resources file whose keys have the form section.name. ReadSection
 * collects one section by key prefix, or returns null when the file is missing or unreadable.
 * ReadLanguageResource copies such a section into a caller's table. UpdateLanguage takes the
 * section named after a control's runtime type and sets the title from "$this". It then uses
 * reflection to match every field name in the type chain against the section and pushes matching
 * text into that field's UI element.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    /// <summary>
    /// 多语言工具：读取语言文件(Lang\&lt;culture&gt;\&lt;名称&gt;.&lt;culture&gt;.resources)
    /// 语言文件中的键为“节点名.名称”：
    ///   窗口节点(窗口类名)下是控件名，值为控件文字，“$this”为窗口标题；
    ///   字符串节点(如FormMain_String)下是字符串键。
    /// </summary>
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// 窗口标题在窗口节点中的名称
        /// </summary>
        private const string FORM_TEXT_NAME = "$this";

        /// <summary>
        /// 读取语言文件中一个节点的全部字符串
        /// </summary>
        /// <param name="langFileName">语言文件</param>
        /// <param name="sectionName">节点名</param>
        /// <param name="table">读出的“名称-字符串”表</param>
        /// <returns>文件存在并读取成功返回true</returns>
        public static bool ReadLanguageResource(string langFileName, string sectionName, ref Hashtable table)
        {
            // The table is created before the file is read, so the caller holds a non-null table
            // even when reading fails.
            if (table == null)
            {
                table = new Hashtable();
            }
            Hashtable section = ReadSection(langFileName, sectionName);
            if (section == null)
            {
                return false;
            }
            // The table is cleared only after a successful read, so a failed read keeps the
            // previous strings. A successful read drops keys absent from the new section.
            table.Clear();
            foreach (DictionaryEntry entry in section)
            {
                table[entry.Key] = entry.Value;
            }
            return true;
        }

        /// <summary>
        /// 按语言文件更新窗口(或用户控件)及其所有子控件、菜单项、列的文字
        /// </summary>
        /// <param name="langFileName">语言文件</param>
        /// <param name="ctrl">窗口或用户控件，节点名为其类名</param>
        /// <returns>文件存在并读取成功返回true</returns>
        public static bool UpdateLanguage(string langFileName, System.Windows.Forms.Control ctrl)
        {
            if (ctrl == null)
            {
                return false;
            }
            // The section is the runtime type's Name without its namespace. For Frm_PowerAdjust,
            // keys look like "Frm_PowerAdjust.label_Power".
            Hashtable section = ReadSection(langFileName, ctrl.GetType().Name);
            if (section == null)
            {
                return false;
            }
            if (section.ContainsKey(FORM_TEXT_NAME))
            {
                ctrl.Text = (string)section[FORM_TEXT_NAME];
            }
            // The loop walks from the runtime type up through its base classes and stops at Form
            // or UserControl, so the framework's own fields are not matched. DeclaredOnly makes
            // each type list only its own fields, so none is visited twice.
            for (Type type = ctrl.GetType(); type != null && type != typeof(Form) && type != typeof(UserControl); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    // A missing key yields null, and so does a non-string resource value, because
                    // ReadSection stores values with "as string". Both are skipped.
                    string text = section[field.Name] as string;
                    if (text != null)
                    {
                        // A null field value or an unhandled type falls through every branch of
                        // SetText and is ignored.
                        SetText(field.GetValue(ctrl), text);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 设置一个界面元素的文字
        /// </summary>
        private static void SetText(object item, string text)
        {
            // Control is tested first. A DataGridViewColumn gets its HeaderText rather than Text.
            if (item is System.Windows.Forms.Control)
            {
                ((System.Windows.Forms.Control)item).Text = text;
            }
            else if (item is ToolStripItem)
            {
                ((ToolStripItem)item).Text = text;
            }
            else if (item is DataGridViewColumn)
            {
                ((DataGridViewColumn)item).HeaderText = text;
            }
            else if (item is ColumnHeader)
            {
                ((ColumnHeader)item).Text = text;
            }
        }

        /// <summary>
        /// 读取语言文件中一个节点，文件不存在或损坏时返回null
        /// </summary>
        private static Hashtable ReadSection(string langFileName, string sectionName)
        {
            // A missing or unnamed file returns null instead of throwing, and both public methods
            // turn this into false.
            if (string.IsNullOrEmpty(langFileName) || !File.Exists(langFileName))
            {
                return null;
            }
            // The trailing dot stops one section name from matching another that merely starts
            // with it. For example, section "Frm" does not take "Frm_PowerAdjust.x".
            string prefix = sectionName + ".";
            Hashtable section = new Hashtable();
            try
            {
                using (ResourceReader reader = new ResourceReader(langFileName))
                {
                    foreach (DictionaryEntry entry in reader)
                    {
                        string key = (string)entry.Key;
                        if (key.StartsWith(prefix, StringComparison.Ordinal))
                        {
                            // Only the prefix is removed, so "FormMain_String.PlayKeyIsNull" is
                            // stored as "PlayKeyIsNull".
                            section[key.Substring(prefix.Length)] = entry.Value as string;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable or corrupt file is treated like a missing one.
                return null;
            }
            return section;
        }
    }
}
