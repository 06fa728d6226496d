using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace T650UV.Tests
{
    // The program's main window, run on its own STA thread as Program.Main runs it.
    static class Ui
    {
        /// <summary>
        /// Set only from the Shown handler, so callers never get a window that has not been
        /// displayed.
        /// </summary>
        private static FormMain main;

        public static FormMain Main
        {
            get
            {
                // Test parallelization is disabled for the assembly, so only one test at a time
                // reaches this check.
                if (main == null)
                {
                    ManualResetEvent shown = new ManualResetEvent(false);
                    // Application.Run blocks until the form closes, so it needs its own thread.
                    // STA is required by Windows Forms. A background thread lets the test host
                    // exit.
                    Thread thread = new Thread(() =>
                    {
                        FormMain form = new FormMain();
                        form.Shown += (s, e) => { main = form; shown.Set(); };
                        Application.Run(form);
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    Assert.True(shown.WaitOne(60000), "the main window did not show");
                }
                return main;
            }
        }

        public static FormSetup Setup
        {
            // The setup form is taken to be the first MDI child and is read on the UI thread.
            get { return (FormSetup)Run(() => Main.MdiChildren[0]); }
        }

        // Runs on the UI thread and waits for the result.
        public static object Run(Func<object> action)
        {
            return Main.Invoke(action);
        }

        public static void Do(Action action)
        {
            Main.Invoke(action);
        }

        // Starts an action that opens a modal window and does not wait for it.
        public static void Start(Action action)
        {
            // BeginInvoke returns at once, so the test thread can find and close the modal window.
            Main.BeginInvoke(action);
        }

        public static T Field<T>(object owner, string name)
        {
            // A wrong name makes GetField return null and fails with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(string menu)
        {
            ToolStripMenuItem item = Field<ToolStripMenuItem>(Main, menu);
            Do(() => item.PerformClick());
        }

        // Waits for an open window of the given kind (a type name part), on the UI thread.
        public static Form WaitForm(string typeName, int seconds = 10)
        {
            // Polls every 50 ms. For example, 10 seconds gives 200 tries.
            for (int i = 0; i < seconds * 20; i++)
            {
                Form found = (Form)Run(() =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name.Contains(typeName) && f.Visible)
                            return f;
                    return null;
                });
                if (found != null)
                    return found;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no " + typeName + " window");
        }

        // Closes the message box that is showing and returns its text.
        public static string CloseMessage(int seconds = 10)
        {
            Form box = WaitForm("MessageBox", seconds);
            return (string)Run(() =>
            {
                FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // A box type without a msgbox_text field gives its caption instead.
                string text = field != null ? (string)field.GetValue(box) : box.Text;
                box.Close();
                return text;
            });
        }
    }
}
