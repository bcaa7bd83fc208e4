using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EltaTor.Tests
{
    /// <summary>
    /// Drives the real window as a user would: finds controls by name, clicks them, and answers
    /// the message boxes and dialogs they open. Mono's message boxes and dialogs are forms in
    /// Application.OpenForms, so a timer on the window's thread can read and answer them.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static MainWindow Open()
        {
            MainWindow window = new MainWindow();
            window.Show();
            Application.DoEvents();
            return window;
        }

        public static T Find<T>(Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true).Single();
        }

        public static object Get(object target, string field)
        {
            return target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>
        /// Clicks the named button and answers what it opens, one reply each: a message box by
        /// the caption of its button, a folder or file dialog by the path to pick. Returns the
        /// message boxes' texts.
        /// </summary>
        public static List<string> Click(Control window, string button, params string[] replies)
        {
            return Reply(() => Find<Button>(window, button).PerformClick(), replies);
        }

        public static List<string> Reply(Action action, params string[] replies)
        {
            List<string> texts = new List<string>();
            Dictionary<Form, Button> answers = new Dictionary<Form, Button>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                List<Form> forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                }
                catch (InvalidOperationException)
                {
                    return; // a form on another thread opened or closed meanwhile: look again
                }
                foreach (Form form in forms)
                {
                    if (!answers.ContainsKey(form) && answers.Count < replies.Length)
                    {
                        string reply = replies[answers.Count];
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)Get(form, "msgbox_text"));
                            List<Button> buttons = All(form).OfType<Button>().ToList();
                            answers[form] = buttons.FirstOrDefault(b => b.Text == reply) ?? buttons.First();
                        }
                        else if (form.GetType().Name == "DialogForm")
                        {
                            Control tree = All(form).FirstOrDefault(c => c.GetType().Name == "FolderBrowserTreeView");
                            if (tree != null)
                                ((FolderBrowserDialog)Get(tree, "parentDialog")).SelectedPath = reply;
                            else
                                All(form).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = reply;
                            answers[form] = All(form).OfType<Button>().Single(b => b.Text == "OK" || b.Text == "Open");
                        }
                    }
                    // Pressed again on each tick until the form has gone, in case a press came
                    // before the form could take it.
                    if (answers.ContainsKey(form))
                        form.BeginInvoke((Action)answers[form].PerformClick);
                }
            };
            timer.Start();
            try
            {
                action();
                WaitFor(() => answers.Count == replies.Length && answers.Keys.All(f => !f.Visible));
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Keeps the window's messages flowing until the condition holds; fails after 20 seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until the background scan that CONVERT started at Relationship Details is done.
        /// </summary>
        public static void WaitForScan(MainWindow window)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)Get(window, "backgroundWorker1");
            WaitFor(() => !worker.IsBusy);
            Application.DoEvents();
        }

        /// <summary>
        /// A mail folder in a new temp folder: two top-level files, Inbox with two, Sent Mail with
        /// one, and an empty folder. Every file holds 10 bytes.
        /// </summary>
        public static string MailFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "EltaTorTests", Guid.NewGuid().ToString("N"), "Mail");
            foreach (string file in new[] { "a.eml", "b.eml", "Inbox/m1.eml", "Inbox/m2.eml", "Sent Mail/s1.eml" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
                File.WriteAllText(Path.Combine(root, file), "0123456789");
            }
            Directory.CreateDirectory(Path.Combine(root, "Empty"));
            return root;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                    yield return grandchild;
            }
        }
    }
}
