/*
 * Handles the app's information and registration tab: checking for updates, opening web pages,
 * restarting with administrator rights, and registering the app. GetRegistrationCode and the
 * activate handler both read the Windows ProductId from the registry and reduce it to a six-digit
 * number, using the shared field toplam as scratch space. GetRegistrationCode shows a code derived
 * from that number. The activate handler checks the user's entered code against the same number,
 * stores it in the registry and sets the registration field. tabControl1_Selected uses that field
 * to send registered users away from the registration tab.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml;
using System.Security.Principal;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO.Ports;
using System.Security.Cryptography;
namespace IxtaRia
{
    public partial class Form1 : Form
    {
        private void button143_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to load the XML or find the nodes ends in the catch below. This
                // includes a missing "version" or "message" element, where indexing [0] yields
                // null and its InnerText throws.
                var xml = new XmlDocument();

                xml.Load("http://www.evvidex.com/versionbaseball.xml");

                XmlNodeList lver = xml.GetElementsByTagName("version");

                XmlNodeList lmes = xml.GetElementsByTagName("message");

                // This is an exact string comparison, so any difference in format from the product
                // version counts as a new version.
                if (Application.ProductVersion == lver[0].InnerText)
                {
                    MessageBox.Show("You are using the latest version.\n\n" + lmes[0].InnerText);


                }
                else
                {
                    MessageBox.Show("New version is ready. Check www.evvidex.com\nNew app will be activated automatically\n\n" + lmes[0].InnerText);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update check failed.\n\n" + ex.Message);
            }
            
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void button144_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the shell, such as having no default browser, are ignored.
                Process.Start("http://evvidex.com");
            }
            catch { }
        }


        private void button146_Click(object sender, EventArgs e)
        {
            // If the process already runs as administrator, the click does nothing.
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool hasAdministrativeRight = principal.IsInRole(WindowsBuiltInRole.Administrator);

            if (!hasAdministrativeRight)
            {
                // The current instance closes only when the elevated copy was started, so
                // declining the prompt leaves the app open.
                if (RunElevated(Application.ExecutablePath))
                {
                    Close();
                    Application.Exit();
                }
            }



        }

        private static bool RunElevated(string fileName)
        {
            System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();

            // The "runas" verb asks Windows to start the program elevated, which shows a consent
            // prompt.
            processInfo.Verb = "runas";
            processInfo.FileName = fileName;

            //Start the process
            try
            {
                Process.Start(processInfo);
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }

            // Reached when Process.Start throws Win32Exception, for example when the user cancels
            // the elevation prompt.
            return false;
        }

        private void button145_Click(object sender, EventArgs e)
        {
            try
            {
                RegistryKey localKey = null;
                // Opening the base key with an explicit view lets a 32-bit process read the 64-bit
                // hive on a 64-bit system.
                if (Environment.Is64BitOperatingSystem) localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey rk = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                string pr = rk.GetValue("ProductId").ToString();

                // Collects only the digits of the ProductId, appended to toplam.
                for (int i = 0; i < pr.Length; i++)
                {
                    if (Char.IsNumber(pr[i]))
                        toplam += pr[i].ToString();
                }

                // Drops leading zeros by cutting toplam at its first non-zero digit.
                for (int i = 0; i < toplam.Length; i++)
                {
                    if (toplam.Substring(i, 1) != "0")
                    {
                        toplam = toplam.Substring(i, toplam.Length - i);
                        break;
                    }
                }

                // Throws when fewer than six digits remain, which the outer catch reports as a
                // general error.
                toplam = toplam.Substring(0, 6);

                int sayi = Convert.ToInt32(toplam);
                string kod = textBox38.Text;
                int uzunluk = kod.Length - 4;
                // The first four characters of the entered code are skipped and the rest must
                // parse as an Int32. A shorter or non-numeric code throws into the outer catch.
                kod = kod.Substring(4, uzunluk);
                int kod2 = Convert.ToInt32(kod);
                // Integer division truncates here before the entered value is compared with the
                // six-digit number.
                kod2 = ((kod2 - 3851) / 2) - 3851;

                if (sayi == kod2)
                {

                    try
                    {
                        RegistryKey localKey2 = null;
                        if (Environment.Is64BitOperatingSystem) localKey2 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        else localKey2 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                        // Writing under LocalMachine usually needs administrator rights, and the
                        // catch below reports that case.
                        RegistryKey rk2 = localKey2.CreateSubKey(@"SOFTWARE\\Evvidex\\Baseball");
                        rk2.SetValue("Key", textBox38.Text);
                        tabPage6.Text = "Registered";
                        registration = true;

                        MessageBox.Show("You have activated successfully.Thanks.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabControl1.SelectedTab = tabPage1;

                    }
                    catch
                    {
                        MessageBox.Show("Code-102: An error occured while accessing WinRegistry.\nCheck administrative privileges =>\n(for the first time, close app, right click exe file\nand select Run as administrator; then, enter code again)");
                    }

                    try
                    {

                        // When Form2 is not open, f is null and the exception is swallowed, so
                        // registration still succeeds.
                        Form2 f = (Form2)Application.OpenForms["Form2"];
                        f.timer1.Stop();
                        f.label82.Visible = false;
                        f.label83.Visible = false;
                        f.panel19.Visible = false;
                    }
                    catch { }

                }
                else
                {
                    MessageBox.Show("Wrong code.Please Check.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                MessageBox.Show("An Error Occured!");
            }




        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Once registered, the registration tab cannot stay selected and the user is moved to
            // the first tab.
            if (registration && tabControl1.SelectedTab == tabPage6)
            {
                tabControl1.SelectedTab = tabPage1;
            }

            // After a redirect SelectedTab is tabPage1, so the code is built only when the
            // registration tab really stays selected.
            if (tabControl1.SelectedTab == tabPage6) GetRegistrationCode();

        }

        private void GetRegistrationCode()
        {

            try
            {
                RegistryKey localKey = null;
                if (Environment.Is64BitOperatingSystem) localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey rk = localKey.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
                string pr = rk.GetValue("ProductId").ToString();

                // Uses the same digit reduction as the activate handler, so both work from one
                // six-digit number.
                for (int i = 0; i < pr.Length; i++)
                {
                    if (Char.IsNumber(pr[i]))
                        toplam += pr[i].ToString();
                }

                for (int i = 0; i < toplam.Length; i++)
                {
                    if (toplam.Substring(i, 1) != "0")
                    {
                        toplam = toplam.Substring(i, toplam.Length - i);
                        break;
                    }
                }

                toplam = toplam.Substring(0, 6);

                deger = Convert.ToInt32(toplam);
                // For example, the number 123456 becomes (123456 + 6733) * 3 + 6733 = 397300,
                // which is shown as "BB10397300".
                deger = ((deger + 6733) * 3) + 6733;
                toplam = "BB10" + deger.ToString();

                textBox36.Text = toplam;
            }
            catch
            {
                MessageBox.Show("Code-102: An error occured while accessing WinRegistry.\nCheck administrative privileges =>\n(for the first time, close app, right click exe file\nand select Run as administrator; then, enter code again)");
            }
            // Clearing toplam runs after success or failure, so the next call starts from an empty
            // string.
            toplam = "";
        }

        private void button148_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.google.com/search?q=extend+these+displays");
            }
            catch { }
        }

        private void button147_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.evvidex.com/tips.html"); ;
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
