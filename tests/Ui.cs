using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives a form as the user would: handlers and boxes by reflection, modal boxes from a Timer.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Calls a private method; an event handler gets the form as sender and empty event args.</summary>
        public static object Call(object form, string method)
        {
            MethodInfo called = form.GetType().GetMethod(method, All);
            return called.Invoke(form, called.GetParameters().Length == 0 ? null : new object[] { form, EventArgs.Empty });
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, All).GetValue(form);
        }

        public static string Text(object form, string box) { return Get<Control>(form, box).Text; }

        public static void SetText(object form, string box, string text) { Get<Control>(form, box).Text = text; }

        /// <summary>
        /// Runs the action while a Timer reads and closes every message box that opens, answers a file
        /// dialog with fileName (or cancels it when none is given) and hands any other modal form to
        /// onDialog; returns the messages in order.
        /// </summary>
        public static List<string> Run(Action action, string fileName = null, Action<Form> onDialog = null)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    string kind = box.GetType().Name;
                    if (kind == "MessageBoxForm")
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", All).GetValue(box));
                        box.Close();
                    }
                    else if (kind == "DialogForm")
                    {
                        if (fileName == null) { box.Close(); continue; }
                        Controls(box).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        // Clicked after this Tick, so that a box the dialog itself opens is closed too.
                        Button open = Controls(box).OfType<Button>().First(b => b.Text == "Open");
                        box.BeginInvoke((Action)open.PerformClick);
                    }
                    else if (box.Modal && onDialog != null)
                        onDialog(box);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c)) yield return inner;
            }
        }
    }

    /// <summary>
    /// Gives each test an empty working folder. It is always the same folder, so that the file dialog,
    /// which reopens in the last folder it was used in, never starts in one that is gone.
    /// </summary>
    public abstract class InTempFolder : IDisposable
    {
        readonly string previous = Directory.GetCurrentDirectory();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "EM38Air.Tests");

        protected InTempFolder()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public virtual void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
        }
    }
}
