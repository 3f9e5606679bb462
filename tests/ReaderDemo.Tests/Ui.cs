using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReaderDemo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReaderDemo.Tests
{
    /// <summary>
    /// The program's window, shown on the test's thread, with the user's hands: it clicks what a user
    /// clicks, answers the dialogs that open in turn and closes every message box, keeping its text.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly MainFrm Form = new MainFrm();
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>The message box with this text is left open for 3 s, as a user reads it, before it is closed.</summary>
        public string Hold;
        readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();

        public Ui()
        {
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        string message = (string)text.GetValue(dialog);
                        if (message == Hold && !opened.ContainsKey(dialog)) opened[dialog] = DateTime.Now;
                        if (message == Hold && DateTime.Now < opened[dialog].AddSeconds(3)) continue;
                        Messages.Add(message);
                        dialog.Close();
                    }
                    else if (answers.Count > 0)
                    {
                        answers.Dequeue()(dialog);
                    }
                }
            };
            timer.Start();
            Form.Show();
            Pump(300);
        }

        /// <summary>What to do with the next dialog that opens (not a message box).</summary>
        public void Answer(Action<Form> answer) { answers.Enqueue(answer); }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static bool Until(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return done();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(MainFrm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        /// <summary>Calls one of the window's own private methods, as its threads do.</summary>
        public void Call(string method, params object[] args)
        {
            typeof(MainFrm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public T Find<T>(string name) where T : Control { return Find<T>(Form, name); }

        public ToolStrip Strip { get { return Form.Controls[0].Controls.OfType<ToolStrip>().Single(); } }

        public void Tab(string text)
        {
            Strip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            Pump(50);
        }

        public ToolStripItem Menu(string text)
        {
            return Strip.Items.OfType<ToolStripDropDownButton>().Single().DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        public string Log { get { return Find<TextBox>("txt_Log").Text; } }

        /// <summary>设备连接 over TCP to the reader stand-in, as a user fills the dialog; then the answers to what follows.</summary>
        public void Connect(int port, string model, string ip = "127.0.0.1", params Action<Form>[] then)
        {
            Answer(dialog =>
            {
                Find<TextBox>(dialog, "txt_ip").Text = ip;
                Find<TextBox>(dialog, "txt_port").Text = port.ToString();
                Find<ComboBox>(dialog, "cbo_reader").SelectedIndex = Array.IndexOf(new[] { "322", "302", "5", "8" }, model);
                Ok(dialog, "btn_ok");
            });
            foreach (Action<Form> answer in then) Answer(answer);
            Menu("设备连接(&C)").PerformClick();
            Pump(100);
        }

        /// <summary>Clicks a dialog's button once the timer's tick is over, so its message boxes are answered too.</summary>
        public static void Ok(Form dialog, string button)
        {
            dialog.BeginInvoke((MethodInvoker)delegate { Find<Button>(dialog, button).PerformClick(); });
        }

        /// <summary>Saves or opens path in the file dialog that opens next.</summary>
        public void FileDialog(string path)
        {
            Answer(dialog =>
            {
                ComboBox name = AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                AllControls(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        /// <summary>Stops what runs, disconnects and closes the window, as a user would.</summary>
        public void Dispose()
        {
            if (Field<bool>("IsRead"))
            {
                Click("btIventoryG2");
                Until(() => Find<Button>("btIventoryG2").Text == "开始询查");
            }
            if (Field<bool>("BlgServer"))
            {
                Find<Button>("btn_real").PerformClick();
            }
            if (Menu("断开连接(&Q)").Enabled)
            {
                Menu("断开连接(&Q)").PerformClick();
            }
            Pump(50);
            Form.Close();
            Form.Dispose();
            timer.Dispose();
            Pump(50);
        }
    }

    /// <summary>The reader stand-in, serving on a free port of this machine.</summary>
    sealed class Device : IDisposable
    {
        public readonly ReaderSim.Reader Reader;
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public Device(string model, params string[] epcs)
        {
            Reader = new ReaderSim.Reader(model, epcs);
            listener.Start();
            new Thread(() => Reader.Serve(listener)) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Dispose() { listener.Stop(); }
    }
}
