using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Radio.Tests
{
    /// <summary>
    /// Runs the program's main window as Program.Main does, on a UI thread of its own, and lets a
    /// test act on it as a user would: menus, keys, and the modal dialogs they open.
    /// </summary>
    static class Ui
    {
        internal static readonly FrmMain Main;

        static Ui()
        {
            ManualResetEventSlim shown = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                Instances.frmMain.Shown += (s, e) => shown.Set();
                Application.Run(Instances.frmMain);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!shown.Wait(60000)) throw new TimeoutException("the main window did not show");
            Main = Instances.frmMain;
        }

        internal static void Do(Action action) => Main.Invoke(action);

        internal static T Get<T>(Func<T> func) => (T)Main.Invoke(func);

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        internal static ToolStripItem Menu(string name) => Menu(Main.MainMenuStrip.Items, name);

        private static ToolStripItem Menu(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripItem found = item.Name == name ? item : item is ToolStripMenuItem menu ? Menu(menu.DropDownItems, name) : null;
                if (found != null) return found;
            }
            return null;
        }

        internal static string Status(string name) => Get(() => ((StatusStrip)Main.Controls.Find("statusStrip1", true)[0]).Items[name].Text);

        /// <summary>
        /// Raises a control's event as Windows Forms does, through its protected On... method.
        /// </summary>
        internal static void Raise(object target, string method, EventArgs e)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null);
                if (m != null) { m.Invoke(target, new object[] { e }); return; }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// Starts an action that opens a modal dialog, and returns the dialog once it shows.
        /// </summary>
        internal static Form Open(Action action, int seconds = 10)
        {
            List<Form> before = Get(() => Application.OpenForms.Cast<Form>().ToList());
            Main.BeginInvoke(action);
            return Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f)), seconds);
        }

        /// <summary>
        /// Starts an action that may open a modal dialog, without waiting for it.
        /// </summary>
        internal static void Start(Action action) => Main.BeginInvoke(action);

        /// <summary>
        /// Waits for a message box and closes it; its text, as Mono's message box form keeps it.
        /// </summary>
        internal static string Message(int seconds = 10)
        {
            Form box = Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"), seconds);
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Do(box.Close);
            return text;
        }

        /// <summary>
        /// Types a path into a file dialog and accepts it (on the UI thread).
        /// </summary>
        internal static void ChooseFile(Form dialog, string path)
        {
            dialog.ActiveControl.Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        internal static void WaitClosed(Form form, int seconds = 10)
        {
            Wait(() => form.Visible ? null : form, seconds);
        }

        internal static T Wait<T>(Func<T> probe, int seconds = 10) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                T found = Get(probe);
                if (found != null) return found;
                Thread.Sleep(50);
            }
            throw new TimeoutException("nothing came within " + seconds + " s");
        }
    }
}
