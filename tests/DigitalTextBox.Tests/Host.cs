using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// libgdiplus crashes when two tests draw at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalTextBox.Tests
{
    /// <summary>
    /// What a host form and its user do with the controls: show them, type into them, find their parts.
    /// </summary>
    static class Host
    {
        public static Form Show(params Control[] controls)
        {
            var form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Each character arrives as the WM_CHAR message that a key press sends to the box.
        /// </summary>
        public static void Type(Control box, string keys)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys)
            {
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
            }
        }

        /// <summary>
        /// Runs what opens dialogs and answers each form that opens meanwhile from a timer, as a user would.
        /// </summary>
        public static void Answer(Action<Form> answer, Action open)
        {
            List<Form> answered = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !answered.Contains(f));
                if (dialog != null)
                {
                    answered.Add(dialog);
                    answer(dialog);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && (match == null || match(found)))
                {
                    return found;
                }
                found = Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
