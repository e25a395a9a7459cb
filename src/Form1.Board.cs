/*
 * Runs the main scoreboard form's link to a separate display form, Form2, and to Form3. button99
 * opens Form2, styles it from colour and picture controls on this form, then moves it between a
 * small dialog and full screen. The TextChanged handlers push each edited name or count onto the
 * matching Form2 label, and some also onto Form3. SyncFormLabels copies the per-column score rows
 * onto Form2 and blanks columns after the current one. Form1_Load loads the INI settings, runs the
 * registration check and compares the version with a remote XML file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Security.Principal;
using System.Xml;

namespace IxtaRia
 {
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cycles the display window through three states held in level: 0 means no display is
        /// open, 1 is a 300x300 fixed dialog, and 2 is borderless and maximised. Each click moves
        /// to the next state, and state 2 returns to 1. A closed display starts again at 0.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            // A closed Form2 drops out of OpenForms, so this check restarts the cycle even when
            // level still says 1 or 2.
            if (Application.OpenForms["Form2"] == null) level = 0;
            if (level == 0)
            {
                // Builds a fresh display. Every colour comes from a text box on this form holding
                // a packed ARGB integer. A text that Convert.ToInt32 cannot parse throws before
                // f2.Show, so the form is never shown and level stays 0.
                Form2 f2 = new Form2();
                f2.Width = 300;
                f2.Height = 300;
                f2.FormBorderStyle = FormBorderStyle.FixedDialog;
                f2.MaximizeBox = false;
                f2.MinimizeBox = false;
                checkBox12.Enabled = true;
                label122.Visible = false;
                f2.data = dataforfont;
                f2.pictureBox5.Image = pictureBox14.Image;
                f2.pictureBox6.Image = pictureBox15.Image;
                f2.pictureBox3.Image = pictureBox4.Image;
                f2.label50.Text = textBox11.Text;
                // textBox35 colours panel4 and textBox12 colours panel1. textBox13 and textBox14
                // are the back and fore colours of the named score labels and of the panel5 cells.
                f2.panel4.BackColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
                f2.panel1.BackColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
                f2.label40.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label43.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label44.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label46.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label48.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label11.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label12.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label13.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label14.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label15.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                f2.label16.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));

                // panel5 cells are picked by Tag. Labels tagged "1" to "20" get the textBox13
                // background, and the inner loop compares the tag against each number in that
                // range as a string.
                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        // A tag outside 1..20 matches no iteration and keeps its designer colour.
                        // For example, a label tagged "45" is left to the 41..50 pass below.
                        for (int a = 1; a <= 20; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                c.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                            }
                        }
                    }
                }

                // Same tag range as the background pass, now with the textBox14 text colour.
                f2.label40.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label43.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label44.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label46.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label48.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label11.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label12.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label13.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label14.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label15.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                f2.label16.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));

                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        for (int a = 1; a <= 20; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                            }
                        }
                    }
                }

                // textBox15 and textBox16 are the second colour pair. They style label49, the
                // panel5 cells tagged 41 to 50, the panel1 and panel2 labels tagged "a", and
                // label55, label56 and label58.
                f2.label49.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));

                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        for (int a = 41; a <= 50; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                c.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                            }
                        }
                    }
                }

                // In panel1 and panel2 only labels whose Tag is exactly "a" take the colour. Other
                // labels in those panels keep what they have.
                foreach (Control c in f2.panel2.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                        }
                    }
                }

                foreach (Control c in f2.panel1.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                        }
                    }
                }

                f2.label55.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                f2.label56.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                f2.label58.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                // The textBox16 fore colour pass runs twice with identical targets. The second run
                // rewrites the same values, so the result matches a single pass.
                f2.label49.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        for (int a = 41; a <= 50; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                            }
                        }
                    }
                }

                foreach (Control c in f2.panel2.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }

                foreach (Control c in f2.panel1.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }

                f2.label55.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                f2.label56.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                f2.label58.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                f2.label49.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        for (int a = 41; a <= 50; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                            }
                        }
                    }
                }

                foreach (Control c in f2.panel2.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }

                foreach (Control c in f2.panel1.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag.ToString() == "a")
                        {
                            c.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }

                f2.label55.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                f2.label56.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                f2.label58.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                // textBox17 colours the text of label50, the header set from textBox11, and of
                // label54.
                f2.label50.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
                f2.label54.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));

                

                // Show comes before SyncFormLabels because that method finds the display through
                // Application.OpenForms, which lists only forms that have been shown.
                f2.Show();
                level = 1;
                // Fills the new display's score cells from the current counts. Without this call
                // Form2 would show its designer values until a tracked label next changes.
                SyncFormLabels();
            }
            else if (level == 1)
            {
                // Once full screen is on, the button's caption offers the way back. The level 2
                // branch sets it to "Full Screen" again.
                button99.Text = "Minimize";
                // Looks the display up by form name. A closed display never gets here: the click
                // has set level back to 0 and opened a new one.
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.panel20.Visible = false;
                // Hiding panel20 and dropping the border before maximising lets the display fill
                // the whole screen. The level 2 branch does not make panel20 visible again.
                f2.FormBorderStyle = FormBorderStyle.None;
                f2.WindowState = FormWindowState.Maximized;
                level = 2;
                tabControl1.SelectedTab = tabPage1;
            }
            else if (level == 2)
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                // Restores the border first and then the Normal state, and resets the 300x300 size
                // because the maximised bounds do not carry over.
                f2.FormBorderStyle = FormBorderStyle.FixedDialog;
                f2.WindowState = FormWindowState.Normal;
                f2.Width = 300;
                f2.Height = 300;
                level = 1;
                button99.Text = "Full Screen";
            }

        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Keeps this form above other windows from its first display on, including above a
            // maximised Form2.
            TopMost = true;
        }

        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            // Form2 and Form3 each have their own try. When Form2 is closed, OpenForms returns
            // null and the member access throws, and the catch must not stop Form3 from updating.
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label51.Text = textBox27.Text;
                f2.label90.Text = textBox27.Text;

            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                // Form3 gets at most the first three characters. Math.Min keeps Substring in range
                // for shorter text: "AB" stays "AB" and "" gives "".
                f3.textBox1.Text = textBox27.Text.Substring(0, Math.Min(3, textBox27.Text.Length));
            }
            catch { }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label53.Text = textBox1.Text;
                f2.label1.Text = textBox1.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                // Same three-character cut as textBox27. A text of "Visitors" reaches Form3 as
                // "Vis".
                f3.textBox2.Text = textBox1.Text.Substring(0, Math.Min(3, textBox1.Text.Length));
            }
            catch { }
        }

        /// <summary>
        /// The plain one-to-one mirrors below copy a text box into one Form2 label and do nothing
        /// when Form2 is not open.
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label41.Text = textBox5.Text;
            }
            catch { }
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label42.Text = textBox6.Text;
            }
            catch { }
        }

        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label45.Text = textBox7.Text;
            }
            catch { }
        }

        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label47.Text = textBox8.Text;
            }
            catch { }
        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label49.Text = textBox9.Text;
            }
            catch { }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label37.Text = textBox2.Text;
            }
            catch { }
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label38.Text = textBox3.Text;
            }
            catch { }
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label39.Text = textBox4.Text;
            }
            catch { }
        }

        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label48.Text = textBox10.Text;
            }
            catch { }
        }

        private void button91_Click(object sender, EventArgs e)
        {
            // The clicked button's Tag names the counter. This handler may be shared by several
            // buttons, each tagged like one label in panel8.
            Button b = (Button)sender;
            foreach (Control c in panel8.Controls)
            {
                // A label whose Tag equals the button's Tag is incremented. If two labels share a
                // tag, both change and each change writes its own log line.
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        // The label text must parse as an integer, or Convert.ToInt32 throws out
                        // of the click handler. Setting Text fires that label's TextChanged, which
                        // forwards the value to Form2 and Form3.
                        c.Text = (Convert.ToInt32(c.Text) + 1).ToString();
                        // Written after the change, so the log shows the new value of all four
                        // panel8 counters, each after its caption from textBox5 to textBox8.
                        systemLog("Change= " + textBox5.Text + ": " + label67.Text + " " + textBox6.Text + ": " + label68.Text + " " + textBox7.Text + ": " + label69.Text + " " + textBox8.Text + ": " + label70.Text);
                    }
            }
        }

        private void button92_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in panel8.Controls)
            {
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        // Counters stop at zero. A label showing "0" is left alone and nothing is
                        // logged, so no negative value reaches the display.
                        if (c.Text != "0")
                        {
                            c.Text = (Convert.ToInt32(c.Text) - 1).ToString();
                            systemLog("Change= " + textBox5.Text + ": " + label67.Text + " " + textBox6.Text + ": " + label68.Text + " " + textBox7.Text + ": " + label69.Text + " " + textBox8.Text + ": " + label70.Text);
                        }
                    }
            }
        }

        /// <summary>
        /// Same tag-matched counter step for panel6. The log line starts with textBox3 and pairs
        /// the two team texts with label61 and label64.
        /// </summary>
        private void button83_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in panel6.Controls)
            {
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        c.Text = (Convert.ToInt32(c.Text) + 1).ToString();
                        // The textBox27 and textBox1 texts here are the team names, which are also
                        // mirrored onto Form2 and Form3 above.
                        systemLog(textBox3.Text + " change= " + textBox27.Text + ": " + label61.Text + " " + textBox1.Text + ": " + label64.Text);
                    }
            }
        }

        private void button84_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in panel6.Controls)
            {
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        if (c.Text != "0")
                        {
                            c.Text = (Convert.ToInt32(c.Text) - 1).ToString();
                            systemLog(textBox3.Text + " change= " + textBox27.Text + ": " + label61.Text + " " + textBox1.Text + ": " + label64.Text);
                        }
                    }
            }
        }

        /// <summary>
        /// Same tag-matched step for panel7, logged with textBox4 and the label65 and label66
        /// values.
        /// </summary>
        private void button87_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in panel7.Controls)
            {
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        c.Text = (Convert.ToInt32(c.Text) + 1).ToString();
                        systemLog(textBox4.Text + " change= " + textBox27.Text + ": " + label65.Text + " " + textBox1.Text + ": " + label66.Text);
                    }
            }
        }

        private void button88_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in panel7.Controls)
            {
                if (c is Label)
                    if (b.Tag.ToString() == c.Tag.ToString())
                    {
                        if (c.Text != "0")
                        {
                            c.Text = (Convert.ToInt32(c.Text) - 1).ToString();
                            systemLog(textBox4.Text + " change= " + textBox27.Text + ": " + label65.Text + " " + textBox1.Text + ": " + label66.Text);
                        }
                    }
            }
        }

        /// <summary>
        /// Copies one set of ten score columns onto the Form2 grid and relabels the column headers.
        /// It then blanks the columns after the current one that still show 0 for both rows. Every
        /// step is inside a catch, so with no Form2 open only label71's visibility changes.
        /// </summary>
        private void SyncFormLabels()
        {
            // Any LimeGreen button on tabPage8 selects the second set: panel4 values and headers
            // 11 to 20. Otherwise panel1 values are used with headers 1 to 10.
            bool extra = false;
            foreach (Control c in tabPage8.Controls)
            {
                if (c is Button)
                {
                    if (c.BackColor == Color.LimeGreen)
                        extra = true;
                }
            }
            if (extra)
            {
                label71.Visible = true;
                try
                {
                    Form2 f2 = (Form2)Application.OpenForms["Form2"];
                    // Maps panel4 labels onto panel5 by tag offset. A panel4 label tagged "23"
                    // goes to the panel5 label tagged "3", because 3 + 20 = 23.
                    foreach (Control c in panel4.Controls)
                    {
                        if (c is Label)
                        {
                            foreach (Control cc in f2.panel5.Controls)
                            {
                                if (cc is Label)
                                {
                                    // Every panel5 label tag is parsed here. A tag that is not an
                                    // integer throws, and the catch skips the rest of this block,
                                    // including the header texts below.
                                    if (c.Tag.ToString() == (Convert.ToInt32(cc.Tag.ToString()) + 20).ToString())
                                    {
                                        cc.Text = c.Text;
                                    }
                                }

                            }
                        }
                    }
                    // With the second set shown, the ten header labels read 11 to 20, so the same
                    // grid cells stand for later columns.
                    f2.label27.Text = "11";
                    f2.label28.Text = "12";
                    f2.label29.Text = "13";
                    f2.label30.Text = "14";
                    f2.label31.Text = "15";
                    f2.label32.Text = "16";
                    f2.label33.Text = "17";
                    f2.label34.Text = "18";
                    f2.label35.Text = "19";
                    f2.label36.Text = "20";
                }
                catch { }
            }
            else
            {
                label71.Visible = false;
                try
                {
                    Form2 f2 = (Form2)Application.OpenForms["Form2"];
                    // The first set copies panel1 labels straight onto panel5 labels with the same
                    // tag, with no offset.
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is Label)
                        {
                            foreach (Control cc in f2.panel5.Controls)
                            {
                                if (cc is Label)
                                    if (c.Tag.ToString() == cc.Tag.ToString())
                                    {
                                        cc.Text = c.Text;
                                    }
                            }
                        }
                    }
                    // Resets the headers to 1 to 10, undoing the 11 to 20 labels left by the other
                    // branch.
                    f2.label27.Text = "1";
                    f2.label28.Text = "2";
                    f2.label29.Text = "3";
                    f2.label30.Text = "4";
                    f2.label31.Text = "5";
                    f2.label32.Text = "6";
                    f2.label33.Text = "7";
                    f2.label34.Text = "8";
                    f2.label35.Text = "9";
                    f2.label36.Text = "10";
                }
                catch { }
            }
            try
            {
                // The current column is the text of a LimeGreen button, starting at "1" when none
                // is green. tabPage8 is scanned after tabPage7, so a green button there wins.
                string currentinning = "1";
                foreach (Control c in tabPage7.Controls)
                {
                    if (c is Button)
                    {
                        if (c.BackColor == Color.LimeGreen)
                            currentinning = c.Text;
                    }
                }
                // If several buttons are green, the last one found in control order sets the
                // value.
                foreach (Control c in tabPage8.Controls)
                {
                    if (c is Button)
                    {
                        if (c.BackColor == Color.LimeGreen)
                            currentinning = c.Text;
                    }
                }
                int sayi = Convert.ToInt32(currentinning);
                // Columns 11 to 20 reuse the same ten cells. For example, "13" becomes 3, matching
                // the offset used in the copy above.
                if (sayi > 10) sayi -= 10;
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                foreach (Control c in f2.panel5.Controls)
                {
                    if (c is Label)
                    {
                        // Only columns after the current one are checked. With sayi = 3, columns 4
                        // to 10 are compared with their partner cells tagged 14 to 20. With sayi =
                        // 10 the loop does not run at all.
                        for (int a = sayi + 1; a <= 10; a++)
                        {
                            if (c.Tag.ToString() == a.ToString())
                            {
                                foreach (Control cc in f2.panel5.Controls)
                                {
                                    if (cc is Label)
                                    {
                                        if (cc.Tag.ToString() == (a + 10).ToString())
                                        {
                                            // Both rows must read "0" before either is cleared, so
                                            // a later column that already has a score stays
                                            // visible. Cleared cells read "" and no longer match
                                            // on later calls.
                                            if (c.Text == "0" & cc.Text == "0")
                                            {
                                                c.Text = "";
                                                cc.Text = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// label90 is one of the values tracked on this form. Any change to it rebuilds the Form2
        /// score grid and the blank columns.
        /// </summary>
        private void label90_TextChanged(object sender, EventArgs e)
        {
            SyncFormLabels();            
        }


        /// <summary>
        /// These handlers fire whenever the counter buttons change a label. Each forwards the new
        /// value to its fixed Form2 label, and all but label67 also to a Form3 text box.
        /// </summary>
        private void label67_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label40.Text = label67.Text;
            }
            catch { }
        }

        /// <summary>
        /// Form3 gets the full value here, not the three-character cut used for the team names.
        /// </summary>
        private void label68_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label43.Text = label68.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                f3.textBox5.Text = label68.Text;
            }
            catch { }
        }

        private void label69_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label44.Text = label69.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                f3.textBox6.Text = label69.Text;
            }
            catch { }
        }

        private void label70_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label46.Text = label70.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                f3.textBox7.Text = label70.Text;
            }
            catch { }
        }

        /// <summary>
        /// label62 and label63 go to Form3's textBox3 and textBox4 as well as to Form2 label11 and
        /// label16.
        /// </summary>
        private void label62_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label11.Text = label62.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                f3.textBox3.Text = label62.Text;
            }
            catch { }
        }

        private void label63_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label16.Text = label63.Text;
            }
            catch { }
            try
            {
                Form3 f3 = (Form3)Application.OpenForms["Form3"];
                f3.textBox4.Text = label63.Text;
            }
            catch { }
        }

        /// <summary>
        /// label61, label64, label65 and label66 only reach Form2. Each one goes to a single label,
        /// with no Form3 copy.
        /// </summary>
        private void label61_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label12.Text = label61.Text;
            }
            catch { }
        }

        private void label64_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label15.Text = label64.Text;
            }
            catch { }
        }

        private void label65_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label13.Text = label65.Text;
            }
            catch { }
        }

        private void label66_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 f2 = (Form2)Application.OpenForms["Form2"];
                f2.label14.Text = label66.Text;
            }
            catch { }
        }

        /// <summary>
        /// Settings live in a settings.ini under the user's Personal (Documents) folder.
        /// IniReadValue returns "" for a key that is not there.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Eguasoft Baseball Scoreboard\\settings.ini");           
            // An empty "usesettings" value means first run. The folder is created and default
            // values are written before AyarlariAl reads them, so the header text box starts with
            // a value.
            if (iniFile.IniReadValue("Entrance", "usesettings") == "")
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Eguasoft Baseball Scoreboard");
                iniFile.IniWriteValue("Entrance", "usesettings", "true");
                iniFile.IniWriteValue("Labels", "upperhead", "FREE TEXT FIELD");
            }
            RenkAl();
            // AyarlariAl fills the header text, font choice, pictures and team colours from the
            // INI file that the block above has just ensured exists.
            AyarlariAl();
            
                tabControl1.SelectedTab = tabPage4;
                label25.Text = "ver." + Application.ProductVersion;



            // Sets the registration field before the check below. Whatever the check throws is
            // caught inside it, so a failed check just leaves the field as it was.
            CheckRegistration();
            if (registration)
            {
                tabPage6.Text = "Registered";
            }
            else
            {
                // The admin check runs only when the copy is not registered. If the user is in the
                // Administrators role, panel20 is hidden.
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                bool hasAdministrativeRight = principal.IsInRole(WindowsBuiltInRole.Administrator);
                if (hasAdministrativeRight)
                {
                    panel20.Visible = false;
                }
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                // DTD processing is prohibited so the remote document cannot pull in a DTD. The
                // download runs synchronously during Load, so the form waits until it completes or
                // fails.
                using (XmlReader reader = XmlReader.Create("http://www.evvidex.example/versionbaseball.xml", readerSettings))
                {
                    xmldoc.Load(reader);
                }
                XmlNodeList versionlist = xmldoc.GetElementsByTagName("version");
                XmlNodeList messagelist = xmldoc.GetElementsByTagName("message");
                // Compares the version text with the first version element. If there is none,
                // versionlist[0] is null and the NullReferenceException is caught, which leaves
                // label105 unchanged.
                if (Application.ProductVersion == versionlist[0].InnerText)
                {
                    label105.Visible = true;
                }
                else
                {
                    label105.Visible = true;
                    label105.Text = "New version is ready.Check www.evvidex.example\nNew app will be activated automatically";
                    label105.BackColor = System.Drawing.Color.Red;
                    label105.ForeColor = System.Drawing.Color.White;
                }
            }
            catch { }


        }

        /// <summary>
        /// Compares a number taken from the Windows ProductId with a number taken from a stored key
        /// value. If they match it sets registration to true. Any failure leaves registration as it
        /// was.
        /// </summary>
        private void CheckRegistration()
        {
            try
            {
                RegistryKey localKey = null;
                // Opens the registry view that matches the OS bitness, so a 32-bit process on
                // 64-bit Windows still reads the 64-bit keys.
                if (Environment.Is64BitOperatingSystem)
                {
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }

                RegistryKey key = localKey.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
                string s = key.GetValue("ProductId").ToString();

                // Collects only the digits of ProductId into the toplam field, in order. toplam is
                // a string, so += joins the digits rather than adding them.
                for (int a = 0; a < s.Length; a++)
                {
                    if (char.IsNumber(s[a]))
                    {
                        toplam += s[a].ToString();
                    }
                }
                // Drops leading zeros by cutting at the first non-zero digit. For example,
                // "00123456789" becomes "123456789".
                for (int a = 0; a < toplam.Length; a++)
                {
                    if (toplam.Substring(a, 1) != "0")
                    {
                        toplam = toplam.Substring(a, (toplam.Length - a));
                        break;
                    }
                }
                // Keeps the first six digits, so "123456789" gives 123456. With fewer than six
                // digits Substring throws and the catch skips the comparison.
                toplam = toplam.Substring(0, 6);
                int ddd = Convert.ToInt32(toplam);

                RegistryKey localKey1 = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    localKey1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    localKey1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }

                // A missing key makes key1 null, and GetValue then throws into the catch, so
                // registration is not set.
                RegistryKey key1 = localKey1.OpenSubKey(@"SOFTWARE\\Evvidex\\Baseball");

                string newkey = key1.GetValue("Key").ToString();

                // The stored value loses its first four characters. The rest must parse as an
                // integer and go through the fixed arithmetic below, with integer division, before
                // it is compared with ddd.
                int aa = (newkey.Length - 4);
                newkey = newkey.Substring(4, aa);


                int bbb = Convert.ToInt32(newkey);
                bbb = ((bbb - 3851) / 2) - 3851;
                if (ddd == bbb)
                {
                    registration = true;
                }
            }
            catch
            {
            }
            // Runs on success and on failure alike. toplam is a field that += builds on, so a
            // later call would otherwise start with leftover digits.
            toplam = "";
        }


        /// <summary>
        /// Loads the saved header text, font choice, pictures and team colours into this form's
        /// controls, reading from the same settings.ini as Form1_Load.
        /// </summary>
        private void AyarlariAl()
        {
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Eguasoft Baseball Scoreboard\\settings.ini");
            textBox11.Text = iniFile.IniReadValue("Labels", "upperhead");
            // A "1" checks radioButton8 and a "2" checks radioButton9. Any other value, including
            // an empty one, checks radioButton4, which acts as the default.
            if (iniFile.IniReadValue("Font", "fonttype") == "1")
            {
                radioButton8.Checked = true;
            }
            else if (iniFile.IniReadValue("Font", "fonttype") == "2")
            {
                radioButton9.Checked = true;
            }
            else
                radioButton4.Checked = true;

            // Each image has its own try, so a missing or unreadable file (an unset one reads as
            // "") skips only that image.
            try
            {
                pictureBox14.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Home"));
            }
            catch { }
            try
            {
                pictureBox15.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Away"));
            }
            catch { }
            try
            {
                pictureBox4.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Main"));
            }
            catch { }

            // The colours are stored as packed ARGB integers. A value that fails to parse skips
            // only its own team's colour.
            try
            {
                panel14.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Home Color")));
                panel2.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Home Color")));
            }
            catch { }
            try
            {
                panel15.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Away Color")));
                panel3.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Away Color")));
            }
            catch { }
        }

    }

}
