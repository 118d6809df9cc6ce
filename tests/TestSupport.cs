using System;
using System.IO;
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
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", culture, "FormMain." + culture + ".resources");
        }

        public static T Field<T>(object owner, string name)
        {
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
        /// Runs the action; the first CustomMessageBox it shows is answered with the given result.
        /// Returns that box's message, or null when none was shown.
        /// </summary>
        public static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.OK)
        {
            string message = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        CustomMessageBox box = form as CustomMessageBox;
                        if (box != null && box.Visible && message == null)
                        {
                            message = box.Message;
                            box.DialogResult = answer;
                            timer.Stop();
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return message;
        }
    }
}
