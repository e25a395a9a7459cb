using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IxtaRia.Tests
{
    /// <summary>
    /// The console as Program starts it, used as a person would: pages are selected before a
    /// click, and every window a click opens modally (message box, colour or file dialog) is
    /// closed and its text kept.
    /// </summary>
    sealed class Scoreboard : IDisposable
    {
        public static readonly string Settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Eguasoft Baseball Scoreboard");
        public readonly Form1 Form;

        /// <summary>The update check runs at every load: without its stand-in it meets a closed local port.</summary>
        public static readonly IWebProxy NoUpdateServer;

        static Scoreboard()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            NoUpdateServer = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            WebRequest.DefaultWebProxy = NoUpdateServer;
        }

        public Scoreboard()
        {
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public static Form2 Board { get { return (Form2)Application.OpenForms["Form2"]; } }
        public static Form3 FillIn { get { return (Form3)Application.OpenForms["Form3"]; } }

        public T Get<T>(string name) { return Field<T>(Form, name); }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Selects the pages that hold the button, clicks it, and returns the texts of the dialogs
        /// it opened; each dialog is closed, or answered with the button named by press.
        /// </summary>
        public List<string> Click(string button, string press = null) { return Click(Get<Button>(button), press); }

        public List<string> Click(Control button, string press = null)
        {
            return Dialogs(() =>
            {
                for (Control c = button; c != null; c = c.Parent)
                    if (c is TabPage)
                        ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                ((Button)button).PerformClick();
                Application.DoEvents();
            }, press);
        }

        /// <summary>The up ("+") or down ("-") button of the counter with this Tag in a panel.</summary>
        public Button Counter(string panel, string tag, string direction)
        {
            return Get<Panel>(panel).Controls.OfType<Button>().Single(b => b.Tag.ToString() == tag && b.Text == direction);
        }

        public static Label Cell(Form2 board, string tag)
        {
            return board.panel5.Controls.OfType<Label>().Single(l => l.Tag.ToString() == tag);
        }

        /// <summary>Raises a file dialog's FileOk as its OK button does, for the file given.</summary>
        public void ChooseFile(string dialog, string file)
        {
            FileDialog chooser = Get<FileDialog>(dialog);
            chooser.FileName = file;
            typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chooser, new object[] { new CancelEventArgs() });
        }

        public static List<string> Dialogs(Action action, string press = null)
        {
            List<string> texts = new List<string>();
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null)
                {
                    FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(text == null ? modal.Text : (string)text.GetValue(modal));
                    Button answer = modal.Controls.OfType<Button>().FirstOrDefault(b => b.Text == press);
                    if (answer != null)
                        answer.PerformClick();
                    else
                        modal.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                closer.Dispose();
            }
            return texts;
        }

        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                f.Close();
            Application.DoEvents();
        }
    }
}
