using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// What the window tests share: the program's language files, a window's designer fields,
    /// and answering the message box that a job opens.
    /// </summary>
    internal static class TestSupport
    {
        public static string LangFile(string culture)
        {
            // For example, "de" gives Lang\de\FormMain.de.resources beside the test binaries.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", culture, "FormMain." + culture + ".resources");
        }

        /// <summary>
        /// Pumps the window messages until the condition holds (at most 10 s).
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField does not return private fields that a base class declares, so each base
            // type is searched in turn.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action; each window of type T that it opens (the newest first) is handed to the answer,
        /// which closes it, until count windows were answered.
        /// </summary>
        public static void AnswerDialog<T>(Action action, Action<T> answer, int count = 1) where T : Form
        {
            List<T> answered = new List<T>();
            // A WinForms timer ticks on this thread, including inside the modal loop of a dialog
            // the action opens, so it starts first and answers while action() is still blocked.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Already answered windows can still be visible until they close, so they are
                    // skipped, or the same one would be answered twice.
                    T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !answered.Contains(f));
                    if (dialog != null && answered.Count < count)
                    {
                        answered.Add(dialog);
                        answer(dialog);
                    }
                };
                timer.Start();
                action();
                WaitUntil(() => answered.Count == count);
            }
        }

        /// <summary>
        /// Runs the action; the first message box it shows (CustomMessageBox or MessageBox) is answered
        /// with the given result. Returns that box's message, or null when none was shown.
        /// </summary>
        /// <param name="waitMs">how long to wait for a box that the job shows later (on a reply)</param>
        public static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.OK, int waitMs = 0)
        {
            string message = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        CustomMessageBox box = form as CustomMessageBox;
                        // The standard message box window is not a public type, so it is matched
                        // by name and its text is read from its private field.
                        bool isMessageBox = form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
                        if ((box != null || isMessageBox) && form.Visible && message == null)
                        {
                            message = box != null ? box.Message : Field<string>(form, "msgbox_text");
                            form.DialogResult = answer;
                            // Stopping here answers only the first box, even if the action shows
                            // more.
                            timer.Stop();
                            return;
                        }
                    }
                };
                timer.Start();
                action();
                // With waitMs 0 this loop is skipped, so only a box shown while action() runs is
                // answered.
                DateTime end = DateTime.Now.AddMilliseconds(waitMs);
                while (message == null && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            return message;
        }
    }
}
