using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace velveTo.Tests.Support
{
    /// <summary>
    /// Answers the dialogs a job opens, as a user would: a watcher finds the open form and runs
    /// the given answer on that form's own thread.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Texts of the message boxes answered so far.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Handles the next form that matches; the returned event is set once it was answered.
        /// </summary>
        public static ManualResetEvent Expect(Func<Form, bool> match, Action<Form> answer, int timeoutMs = 20000)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            Thread watcher = new Thread(() =>
            {
                DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
                while (DateTime.Now < end)
                {
                    Form found = null;
                    try
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.Visible && f.IsHandleCreated && match(f)) { found = f; break; }
                    }
                    catch (InvalidOperationException) { }
                    if (found != null)
                    {
                        Thread.Sleep(200);
                        found.Invoke(new MethodInvoker(() => answer(found)));
                        done.Set();
                        return;
                    }
                    Thread.Sleep(100);
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            return done;
        }

        /// <summary>
        /// Answers the next form of type T.
        /// </summary>
        public static ManualResetEvent Expect<T>(Action<T> answer) where T : Form
        {
            return Expect(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// Answers the next message box with result and records its text.
        /// </summary>
        public static ManualResetEvent MessageBox(DialogResult result)
        {
            return Expect(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (Messages)
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                // Mono makes the active form its owner and never disposes it; its finalizer then lays out
                // that owner when the test domain unloads, whose fonts are gone by then (GDI+ error, exit 1).
                f.Owner = null;
                f.DialogResult = result;
            });
        }
    }
}
