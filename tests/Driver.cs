using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AttributesEditor.Tests
{
    /// <summary>
    /// Starts the program's form on a folder of its own, as Main does, and reaches its parts.
    /// </summary>
    internal sealed class Driver : IDisposable
    {
        public readonly string Dir;
        public AttributesEditorForm Form;

        /// <summary>Makes a folder with a.txt, b.log, c.txt and the subfolder sub; the settings go to a folder of their own.</summary>
        public Driver()
        {
            this.Dir = Path.Combine(Path.GetTempPath(), "ae-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(this.Dir, "sub"));
            var t = new DateTime(2024, 1, 2, 3, 4, 5).AddTicks(1234560);
            foreach (var name in new[] { "a.txt", "b.log", "c.txt" })
            {
                string path = Path.Combine(this.Dir, name);
                File.WriteAllText(path, name);
                File.SetLastWriteTime(path, t);
                t = t.AddMinutes(1);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.Dir, "config"));
        }

        public void Start(params string[] args)
        {
            this.Form = new AttributesEditorForm(args.Length == 0 ? new[] { this.Dir } : args);
            this.Form.Show();
            Application.DoEvents();
        }

        /// <summary>Where a test keeps a snapshot: beside the folder, not in it.</summary>
        public string Snapshot { get { return this.Dir + ".xml"; } }

        public T Get<T>(string field)
        {
            return (T)typeof(AttributesEditorForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(AttributesEditorForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.Form, args);
        }

        public ListView List { get { return this.Get<ListView>("listViewFolder"); } }

        public ListViewItem Row(string name)
        {
            return this.List.Items.Cast<ListViewItem>().Single(i => i.Text == name);
        }

        /// <summary>The item that the named row carries.</summary>
        public AttributeItem Item(string name)
        {
            var row = this.Row(name);
            return (AttributeItem)row.GetType().GetProperty("AttributeItem").GetValue(row);
        }

        public string Counter { get { return this.Get<ToolStripStatusLabel>("toolStripStatusLabel_Counter").Text; } }

        /// <summary>Selects the named rows only.</summary>
        public void Select(params string[] names)
        {
            foreach (ListViewItem item in this.List.Items) { item.Selected = names.Contains(item.Text); }
            Application.DoEvents();
        }

        /// <summary>Runs an action (which answers or closes it) on the next modal window, of the given type name if one is given, that opens over the form.</summary>
        public void Answer(Action<Form> act, string typeName = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != this.Form && f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) { return; }
                timer.Stop();
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>Presses a key in the list as the window system would send it.</summary>
        public void Key(Keys key)
        {
            var m = Message.Create(this.List.Handle, 0x0100, (IntPtr)key, IntPtr.Zero); // WM_KEYDOWN
            this.List.WindowTarget.OnMessage(ref m);
            Application.DoEvents();
        }

        /// <summary>Types a full path into a file dialog and presses its button.</summary>
        public static void Choose(Form fileDialog, string path, string button)
        {
            fileDialog.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xml") && !c.Text.Contains("*")).Text = path;
            fileDialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>Answers the next message box, and returns its text once the call that showed it is back.</summary>
        public Func<string> AnswerMessage()
        {
            string text = null;
            this.Answer(f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.Close();
            }, "MessageBoxForm");
            return () => text;
        }

        public void Dispose()
        {
            if (this.Form != null && !this.Form.IsDisposed) { this.Form.Close(); this.Form.Dispose(); }
            foreach (var f in Directory.GetFiles(this.Dir, "*", SearchOption.AllDirectories)) { File.SetAttributes(f, FileAttributes.Normal); }
            Directory.Delete(this.Dir, true);
            File.Delete(this.Snapshot);
        }
    }
}
