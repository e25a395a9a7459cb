/*
 * Tests the update check against a local Python server, and the registration page against the
 * machine's ProductId registry value. WithUpdateServer starts update_server.py with a version and
 * a message and reads the port it prints. It points WebRequest's default proxy there while the
 * check runs, then restores Scoreboard.NoUpdateServer and kills the process. ProductId sets or
 * deletes the registry value before each registration test opens the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace IxtaRia.Tests
{
    public class UpdateAndRegistrationTests
    {
        /// <summary>
        /// The script is found four folders above the test binaries' directory.
        /// </summary>
        static readonly string Stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "update_server.py"));

        /// <summary>Runs the check with the update server's stand-in serving this version.</summary>
        static void WithUpdateServer(string version, Action check)
        {
            IWebProxy none = Scoreboard.NoUpdateServer;
            using (Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Stub + "\" " + version + " \"Play ball\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // ReadLine blocks until the server prints its port; the proxy then routes the
                    // form's request to it.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.StandardOutput.ReadLine());
                    check();
                }
                finally
                {
                    // Restored in finally, so a failed check still leaves later forms meeting a
                    // closed port.
                    WebRequest.DefaultWebProxy = none;
                    server.Kill();
                }
            }
        }

        [Fact]
        public void UpdateCheckTellsCurrentFromNewAndSurvivesNoServer()
        {
            // The version the program compares: its own, with no source revision appended.
            string version = typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            // The server is given this same string, so the program must report itself current.
            Assert.Equal("1.0.0", version);
            WithUpdateServer(version, () =>
            {
                using (Scoreboard s = new Scoreboard())
                {
                    Assert.True(Notice(s).Visible);
                    Assert.Equal("You are using the latest version.", Notice(s).Text);
                    // button143's message joins the notice, a blank line and the server's message.
                    Assert.Equal(new[] { "You are using the latest version.\n\nPlay ball" }, s.Click("button143"));
                }
            });
            WithUpdateServer("9.9.9", () =>
            {
                using (Scoreboard s = new Scoreboard())
                {
                    Assert.StartsWith("New version is ready.", Notice(s).Text);
                    // A newer served version turns the notice red.
                    Assert.Equal(Color.Red, Notice(s).BackColor);
                    Assert.StartsWith("New version is ready.", s.Click("button143")[0]);
                }
            });
            using (Scoreboard s = new Scoreboard())
            {
                Assert.False(Notice(s).Visible);
                // With no server, the notice stays hidden and button143 shows exactly one failure
                // message.
                Assert.StartsWith("Update check failed.", Assert.Single(s.Click("button143")));
            }
        }

        static Label Notice(Scoreboard s)
        {
            // The page must be selected first, because WinForms reports Visible as false for
            // controls on a hidden page.
            s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPage5");
            Application.DoEvents();
            return s.Get<Label>("label105");
        }

        static void ProductId(string value)
        {
            // Writes the 64-bit view of HKLM, which requires write access to that hive.
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion"))
            {
                // null deletes the value; passing false to DeleteValue means an absent value
                // raises no error.
                if (value == null)
                    key.DeleteValue("ProductId", false);
                else
                    key.SetValue("ProductId", value);
            }
        }

        [Fact]
        public void RequestCodeComesFromTheProductIdAndAWrongCodeKeepsTheNotice()
        {
            ProductId("00371-22334-45566-AA123");
            using (Scoreboard s = new Scoreboard())
            {
                s.Click("button99");
                Form2 board = Scoreboard.Board;
                // While unregistered, button99 opens Form2 with the notice labels and panel shown
                // and timer1 running.
                Assert.True(board.label82.Visible && board.label83.Visible && board.panel19.Visible);
                Assert.True(board.timer1.Enabled);

                // Selecting the registration page may open a message box, so Dialogs closes any
                // that appear.
                Scoreboard.Dialogs(() => s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPage6"));
                // The expected request code is "BB10" followed by 1140601: 371223 + 6733 = 377956,
                // times 3 is 1133868, plus 6733.
                Assert.Equal("BB10" + ((371223 + 6733) * 3 + 6733), s.Get<TextBox>("textBox36").Text);
                s.Get<TextBox>("textBox38").Text = "BB10123456";
                // A wrong code shows one message, leaves registration false and keeps the board's
                // notice running.
                Assert.Equal(new[] { "Wrong code.Please Check." }, s.Click("button145"));
                Assert.False(s.Form.registration);
                Assert.True(board.timer1.Enabled);
                Assert.True(board.panel19.Visible);
            }
        }

        [Fact]
        public void WithoutAProductIdTheRegistrationPageReportsCode102()
        {
            ProductId(null);
            using (Scoreboard s = new Scoreboard())
            {
                // With no ProductId, selecting the page opens a single "Code-102:" message and
                // leaves the request code empty.
                var dialogs = Scoreboard.Dialogs(() => s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPage6"));
                Assert.StartsWith("Code-102:", Assert.Single(dialogs));
                Assert.Equal("", s.Get<TextBox>("textBox36").Text);
            }
        }
    }
}
