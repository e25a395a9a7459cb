/*
 * Manages the scoreboard's settings: colors, fonts, the scrolling header text, pictures and team
 * colors, a second window (Form3) and video playback. Each change is mirrored onto the board
 * window (Form2), and most changes are also saved to settings.ini in the user's Personal folder.
 * Colors move around as decimal strings of Color.ToArgb: a ColorDialog pick goes into a swatch
 * text box, RenkKaydet saves all seven swatches, and the handler then recolors the matching Form2
 * controls. RenkAl reads the swatches back and falls back to RenkDefault. Form2 and Form3 are
 * found by name in Application.OpenForms inside an empty catch, so when a window is closed its
 * update is skipped while local state and the file still change. whichPicture is set by the
 * picture buttons before the file dialog opens, and the dialog's FileOk handler reads it to pick
 * the slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
namespace IxtaRia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the seven saved colors from the Color section into their swatch text boxes. Each
        /// box keeps the ARGB number as its text and uses that color for both background and text,
        /// so it shows a solid block of the color. If any value fails to parse, Convert.ToInt32
        /// throws and the whole set is replaced by RenkDefault, including boxes already filled. The
        /// fallback is not written back, so the file keeps its old values until a color is picked
        /// or button107 saves the defaults.
        /// </summary>
        private void RenkAl()
        {
            try
            {
                Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                textBox35.Text = iniFile.IniReadValue("Color", "BackgroundTop");
                textBox35.BackColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
                textBox35.ForeColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
                textBox12.Text = iniFile.IniReadValue("Color", "BackgroundBottom");
                textBox12.BackColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
                textBox12.ForeColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
                textBox13.Text = iniFile.IniReadValue("Color", "InputBack");
                textBox13.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                textBox13.ForeColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                textBox14.Text = iniFile.IniReadValue("Color", "InputFore");
                textBox14.BackColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                textBox14.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                textBox15.Text = iniFile.IniReadValue("Color", "LabelBack");
                textBox15.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                textBox15.ForeColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                textBox16.Text = iniFile.IniReadValue("Color", "LabelFore");
                textBox16.BackColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                textBox16.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                textBox17.Text = iniFile.IniReadValue("Color", "Ad");
                textBox17.BackColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
                textBox17.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            }
            catch
            {
                // Reached on the first unreadable entry. For example, an empty InputBack value
                // makes Convert.ToInt32 throw, and then all seven boxes, not only the later ones,
                // are reset to the defaults.
                RenkDefault();
            }
        }
        /// <summary>
        /// Copies label1, which systemLog records as the clock, to label54 on the board whenever it
        /// changes. When the board is closed the lookup gives null and the empty catch skips the
        /// copy.
        /// </summary>
        private void label1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label54.Text = label1.Text;
            }
            catch { }
        }
        /// <summary>
        /// Owner-draws each tab header of tabControl3 for the index in e.Index. The tab's text is
        /// centered in its GetTabRect bounds in 12-pixel bold Arial.
        /// </summary>
        private void tabControl3_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush _textBrush;

            TabPage _tabPage = this.tabControl3.TabPages[e.Index];
            Rectangle _tabBounds = this.tabControl3.GetTabRect(e.Index);

            // The selected style is a gray fill with white text. Other tabs keep the default
            // background and the event's ForeColor.
            if (e.State == DrawItemState.Selected)
            {
                _textBrush = new System.Drawing.SolidBrush(Color.White);
                g.FillRectangle(Brushes.Gray, e.Bounds);
            }
            else
            {
                _textBrush = new System.Drawing.SolidBrush(e.ForeColor);
                e.DrawBackground();
            }

            // The font, the StringFormat and the brush built above are created on every paint and
            // disposed at the end. Brushes.Gray is a shared system brush, so it is left alone.
            Font _tabFont = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);

            StringFormat _stringFlags = new StringFormat();
            _stringFlags.Alignment = StringAlignment.Center;
            _stringFlags.LineAlignment = StringAlignment.Center;
            g.DrawString(_tabPage.Text, _tabFont, _textBrush, _tabBounds, _stringFlags);
            _textBrush.Dispose();
            _tabFont.Dispose();
            _stringFlags.Dispose();
        }
        /// <summary>
        /// Mirrors the header text to label50 on the board and sets its alignment. While scrolling
        /// (checkBox5) is on, text under 27 characters is centered and longer text is left-aligned.
        /// With scrolling off, the text is always centered. The timer rewrites this text on each
        /// tick, so this handler runs on every scroll step as well as on typing.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label50.Text = textBox11.Text;
                // The length includes the five padding spaces added when scrolling starts. For
                // example, a 22-character header is 27 long while scrolling, so it is
                // left-aligned.
                if (checkBox5.Checked)
                {
                    if (textBox11.Text.Length < 27)
                    {
                        go.label50.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        go.label50.TextAlign = ContentAlignment.MiddleLeft;
                    }
                }
                else
                {
                    go.label50.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
            catch { }
        }
        /// <summary>
        /// Saves the header text under Labels/upperhead when the box loses focus, and only then,
        /// not on each keystroke.
        /// </summary>
        private void textBox11_Leave(object sender, EventArgs e)
        {
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
            iniFile.IniWriteValue("Labels", "upperhead", textBox11.Text);
        }
        /// <summary>
        /// Starts or stops the scrolling header. On start, the typed text is saved in UpperHead,
        /// padded, locked against editing and rotated by timer5. On stop, the saved text is
        /// restored and editing is allowed again, so the rotated copy is thrown away.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                UpperHead = textBox11.Text;
                // The five spaces form the gap between the end of the text and its start as it
                // wraps around.
                textBox11.Text = textBox11.Text + "     ";
                textBox11.Enabled = false;
                timer5.Start();
            }
            else
            {
                textBox11.Text = UpperHead;
                textBox11.Enabled = true;
                timer5.Stop();
            }
        }
        /// <summary>
        /// Moves the first character to the end on each tick. For example, "AB  " becomes "B  A"
        /// and then "  AB". Each change goes to the board through textBox11_TextChanged.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            textBox11.Text = textBox11.Text.Substring(1, textBox11.Text.Length - 1)
                       + textBox11.Text.Substring(0, 1);
        }

        /// <summary>
        /// Top background color. After the dialog returns OK, the swatch is updated, all colors are
        /// saved, and the board's panel4 is recolored.
        /// </summary>
        private void button106_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the swatch, the file and the board unchanged.
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox35.Text = colorDialog1.Color.ToArgb().ToString();
            textBox35.BackColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
            textBox35.ForeColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
            // RenkKaydet writes all seven swatch texts, not just this one, so the saved file
            // always matches every box on screen.
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.panel4.BackColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
            }
            catch { }
        }

        /// <summary>
        /// Bottom background color. It follows the same steps as button106 but applies to the
        /// board's panel1.
        /// </summary>
        private void button108_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox12.Text = colorDialog1.Color.ToArgb().ToString();
            textBox12.BackColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
            textBox12.ForeColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.panel1.BackColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
            }
            catch { }
        }

        /// <summary>
        /// Input background color. It recolors a fixed list of eleven board labels and every label
        /// in panel5 whose Tag is a number from 1 to 20.
        /// </summary>
        private void button109_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox13.Text = colorDialog1.Color.ToArgb().ToString();
            textBox13.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
            textBox13.ForeColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label40.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label43.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label44.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label46.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label48.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label11.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label12.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label13.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label14.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label15.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                go.label16.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));

                // Tags are compared as strings against "1" to "20". A label tagged "7" matches
                // once, while a label tagged "07" or "41" is not matched here.
                foreach (Control ctlTamGrup in go.panel5.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        for (int i = 1; i <= 20; i++)
                        {
                            if (ctlTamGrup.Tag.ToString() == i.ToString())
                            {
                                ctlTamGrup.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
                            }
                        }
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Input text color. It goes to the same labels as button109, but sets ForeColor instead of
        /// BackColor.
        /// </summary>
        private void button110_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox14.Text = colorDialog1.Color.ToArgb().ToString();
            textBox14.BackColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
            textBox14.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label40.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label43.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label44.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label46.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label48.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label11.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label12.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label13.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label14.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label15.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                go.label16.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));

                foreach (Control ctlTamGrup in go.panel5.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        for (int i = 1; i <= 20; i++)
                        {
                            if (ctlTamGrup.Tag.ToString() == i.ToString())
                            {
                                ctlTamGrup.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Label background color. It applies to label49, label55, label56 and label58, to panel5
        /// labels tagged "41" to "50", and to labels tagged "a" in panel2 and panel1.
        /// </summary>
        private void button111_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox15.Text = colorDialog1.Color.ToArgb().ToString();
            textBox15.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
            textBox15.ForeColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label49.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                // The range 41 to 50 keeps these labels apart from the 1 to 20 range used for
                // input colors, even though both sets sit in panel5.
                foreach (Control ctlTamGrup in go.panel5.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        for (int i = 41; i <= 50; i++)
                        {
                            if (ctlTamGrup.Tag.ToString() == i.ToString())
                            {
                                ctlTamGrup.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                            }
                        }
                    }
                }
                // In panel2 and panel1, only labels with the Tag "a" are recolored. Labels with
                // other tags keep their colors.
                foreach (Control ctlTamGrup in go.panel2.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        if (ctlTamGrup.Tag.ToString() == "a")
                        {
                            ctlTamGrup.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                        }
                    }
                }
                foreach (Control ctlTamGrup in go.panel1.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        if (ctlTamGrup.Tag.ToString() == "a")
                        {
                            ctlTamGrup.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                        }
                    }
                }
                go.label55.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                go.label56.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
                go.label58.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));

            }
            catch { }
        }

        /// <summary>
        /// Label text color. It goes to the same controls as button111, but sets ForeColor.
        /// </summary>
        private void button112_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox16.Text = colorDialog1.Color.ToArgb().ToString();
            textBox16.BackColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
            textBox16.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label49.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                foreach (Control ctlTamGrup in go.panel5.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        for (int i = 41; i <= 50; i++)
                        {
                            if (ctlTamGrup.Tag.ToString() == i.ToString())
                            {
                                ctlTamGrup.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                            }
                        }
                    }
                }
                foreach (Control ctlTamGrup in go.panel2.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        if (ctlTamGrup.Tag.ToString() == "a")
                        {
                            ctlTamGrup.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }
                foreach (Control ctlTamGrup in go.panel1.Controls)
                {
                    if (ctlTamGrup is Label)
                    {
                        if (ctlTamGrup.Tag.ToString() == "a")
                        {
                            ctlTamGrup.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                        }
                    }
                }
                go.label55.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                go.label56.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
                go.label58.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
            }
            catch { }
        }

        /// <summary>
        /// Ad color. It sets the text color of label50, the header, and label54, the clock mirror,
        /// on the board.
        /// </summary>
        private void button113_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox17.Text = colorDialog1.Color.ToArgb().ToString();
            textBox17.BackColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            textBox17.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            RenkKaydet();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label50.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
                go.label54.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            }
            catch { }
        }
        /// <summary>
        /// Writes all seven swatch texts to the Color section under fixed keys. These are the same
        /// keys RenkAl reads, so any key renamed here must also be renamed there.
        /// </summary>
        private void RenkKaydet()
        {
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
            iniFile.IniWriteValue("Color", "BackgroundTop", textBox35.Text);
            iniFile.IniWriteValue("Color", "BackgroundBottom", textBox12.Text);
            iniFile.IniWriteValue("Color", "InputBack", textBox13.Text);
            iniFile.IniWriteValue("Color", "InputFore", textBox14.Text);
            iniFile.IniWriteValue("Color", "LabelBack", textBox15.Text);
            iniFile.IniWriteValue("Color", "LabelFore", textBox16.Text);
            iniFile.IniWriteValue("Color", "Ad", textBox17.Text);
        }
        /// <summary>
        /// Font option stored as fonttype "1". The internal code is 3 and is set both here
        /// (dataforfont) and on the board before fontSelect is called. The stored number and the
        /// code differ: "1" gives 3, "2" gives 1 and "3" gives 0.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that is being unchecked, so only the newly
            // checked button writes and applies its choice.
            if (radioButton8.Checked)
            {
                Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                iniFile.IniWriteValue("Font", "fonttype", "1");
                dataforfont = 3;
                try
                {
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.data = 3;
                    go.fontSelect();
                }
                catch { }
            }
        }

        /// <summary>
        /// Font option stored as fonttype "2", which gives code 1.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton9.Checked)
            {
                Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                iniFile.IniWriteValue("Font", "fonttype", "2");
                dataforfont = 1;
                try
                {
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.data = 1;
                    go.fontSelect();
                }
                catch { }
            }
        }
        /// <summary>
        /// Font option stored as fonttype "3", which gives code 0.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                iniFile.IniWriteValue("Font", "fonttype", "3");
                dataforfont = 0;
                try
                {
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.data = 0;
                    go.fontSelect();
                }
                catch { }
            }
        }
        /// <summary>
        /// Resets the seven swatches to built-in colors on screen only. Saving is done separately,
        /// for example by button107. The board is not recolored here.
        /// </summary>
        private void RenkDefault()
        {
            // The defaults are stored in the same signed ToArgb decimal form that a dialog pick
            // produces, so they go through the same parsing path.
            textBox35.Text = "-14671840";
            textBox12.Text = "-16777216";
            textBox13.Text = "-16777216";
            textBox14.Text = "-256";
            textBox15.Text = "-256";
            textBox16.Text = "-16777216";
            textBox17.Text = "-10496";

            textBox35.BackColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
            textBox35.ForeColor = Color.FromArgb(Convert.ToInt32(textBox35.Text));
            textBox12.BackColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
            textBox12.ForeColor = Color.FromArgb(Convert.ToInt32(textBox12.Text));
            textBox13.BackColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
            textBox13.ForeColor = Color.FromArgb(Convert.ToInt32(textBox13.Text));
            textBox14.BackColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
            textBox14.ForeColor = Color.FromArgb(Convert.ToInt32(textBox14.Text));
            textBox15.BackColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
            textBox15.ForeColor = Color.FromArgb(Convert.ToInt32(textBox15.Text));
            textBox16.BackColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
            textBox16.ForeColor = Color.FromArgb(Convert.ToInt32(textBox16.Text));
            textBox17.BackColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            textBox17.ForeColor = Color.FromArgb(Convert.ToInt32(textBox17.Text));
            // Reading label40 throws when the board is closed, so the restart notice appears only
            // while the board is open.
            try 
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                string testStr = go.label40.Text;
                MessageBox.Show("To change main board color, reset app");
            }
            catch { }
        }
        /// <summary>
        /// Restores the default colors and then saves them. The order matters: saving first would
        /// store the old values.
        /// </summary>
        private void button107_Click(object sender, EventArgs e)
        {
            RenkDefault();
            RenkKaydet();
        }

        /// <summary>
        /// Selects slot 1 (home picture) before the dialog opens. The dialog's FileOk handler reads
        /// whichPicture to choose the slot.
        /// </summary>
        private void button104_Click(object sender, EventArgs e)
        {
            whichPicture = 1;
            openFileDialog1.ShowDialog();
        }

        private void button102_Click(object sender, EventArgs e)
        {
            whichPicture = 2;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Loads the chosen file into the slot named by whichPicture: 1 is home, 2 is away, and any
        /// other value is main. For each slot it updates the local preview, saves the path under
        /// Pictures, and gives the same image to the board. If Image.FromFile throws, the
        /// assignment and the later steps are skipped, so the old picture and the saved path stay
        /// unchanged.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if (whichPicture == 1)
            {
                try
                {
                    // The preview and the board share one Image instance. The preview and settings
                    // file are updated before the board lookup, so both still change when the
                    // board is closed. Image.FromFile keeps the file open for as long as the image
                    // lives, so the image it replaces is disposed.
                    Image old = pictureBox14.Image;
                    pictureBox14.Image = Image.FromFile(openFileDialog1.FileName);
                    if (old != null) old.Dispose();
                    Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                    iniFile.IniWriteValue("Pictures", "Home", openFileDialog1.FileName);
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.pictureBox5.Image = pictureBox14.Image;
                }
                catch { }
            }
            else if (whichPicture == 2)
            {
                try
                {
                    Image old = pictureBox15.Image;
                    pictureBox15.Image = Image.FromFile(openFileDialog1.FileName);
                    if (old != null) old.Dispose();
                    Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                    iniFile.IniWriteValue("Pictures", "Away", openFileDialog1.FileName);
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.pictureBox6.Image = pictureBox15.Image;
                }
                catch { }
            }
            else
            {
                // Main picture slot, used when whichPicture is 3 (set by button105).
                try
                {
                    Image old = pictureBox4.Image;
                    pictureBox4.Image = Image.FromFile(openFileDialog1.FileName);
                    if (old != null) old.Dispose();
                    Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
                    iniFile.IniWriteValue("Pictures", "Main", openFileDialog1.FileName);
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.pictureBox3.Image = pictureBox4.Image;
                }
                catch { }
            }
        }

        /// <summary>
        /// Home team color. The pick goes to the panel14 swatch and to panel2, and is saved as an
        /// ARGB string under Pictures/Home Color. The board is not updated here.
        /// </summary>
        private void button101_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            panel14.BackColor = colorDialog1.Color;
            panel2.BackColor = panel14.BackColor;
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
            iniFile.IniWriteValue("Pictures", "Home Color", panel2.BackColor.ToArgb().ToString());
        }

        /// <summary>
        /// Away team color. It goes to panel15 and panel3 and is saved under Pictures/Away Color,
        /// in the same way as button101.
        /// </summary>
        private void button100_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            panel15.BackColor = colorDialog1.Color;
            panel3.BackColor = panel15.BackColor;
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
            iniFile.IniWriteValue("Pictures", "Away Color", panel3.BackColor.ToArgb().ToString());
        }

        /// <summary>
        /// Clears all three pictures and both team colors on this form, in the settings file and,
        /// if the board is open, the board's pictures. The settings file is written before the
        /// board lookup, so it is cleared even when the board is closed.
        /// </summary>
        private void button103_Click(object sender, EventArgs e)
        {
            pictureBox14.Image = null;
            pictureBox15.Image = null;
            pictureBox4.Image = null;
            Ini.IniFile iniFile = new Ini.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Eguasoft Baseball Scoreboard\settings.ini");
            // Empty strings are written instead of removing the keys, so the keys stay in the file
            // with empty values.
            iniFile.IniWriteValue("Pictures", "Home", "");
            iniFile.IniWriteValue("Pictures", "Away", "");
            iniFile.IniWriteValue("Pictures", "Home Color", "");
            iniFile.IniWriteValue("Pictures", "Away Color", "");
            iniFile.IniWriteValue("Pictures", "Main", "");
            panel2.BackColor = Color.Transparent;
            panel3.BackColor = Color.Transparent;
            panel14.BackColor = Color.Transparent;
            panel15.BackColor = Color.Transparent;
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.pictureBox5.Image = null;
                go.pictureBox6.Image = null;
                go.pictureBox3.Image = null;
            }
            catch { }
        }

        /// <summary>
        /// Selects the main picture slot before the dialog opens.
        /// </summary>
        private void button105_Click(object sender, EventArgs e)
        {
            whichPicture = 3;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Checking opens a new Form3 as a fixed dialog without maximize or minimize buttons and
        /// enables its border buttons and panel10. Unchecking closes the first open Form3 found by
        /// name.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox12.Checked)
            {
                Form3 frm3 = new Form3();
                frm3.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm3.MaximizeBox = false;
                frm3.MinimizeBox = false;

                frm3.Show();

                button114.Enabled = true;
                button115.Enabled = true;
                panel10.Enabled = true;
            }
            else
            {
                try
                {
                    // The controls are disabled only after Close succeeds. If no Form3 is open,
                    // the lookup gives null, the catch runs, and they stay enabled.
                    Form3 frm3 = (Form3)Application.OpenForms["Form3"];
                    frm3.Close();

                    button114.Enabled = false;
                    button115.Enabled = false;
                    panel10.Enabled = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes Form3's border. This handler has no try and depends on Form3 being open, which
        /// checkBox12 allows by enabling this button only when it opens the window.
        /// </summary>
        private void button115_Click(object sender, EventArgs e)
        {
            Form3 go = (Form3)Application.OpenForms["Form3"];
            go.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Puts Form3's fixed-dialog border back.
        /// </summary>
        private void button114_Click(object sender, EventArgs e)
        {
            Form3 go = (Form3)Application.OpenForms["Form3"];
            go.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        private void button120_Click(object sender, EventArgs e)
        {
            openFileDialog3.ShowDialog();
        }

        /// <summary>
        /// Adds the chosen path to the video list. Items.Add does not check for repeats, so the
        /// same file can appear more than once.
        /// </summary>
        private void openFileDialog3_FileOk(object sender, CancelEventArgs e)
        {
            listBox1.Items.Add(openFileDialog3.FileName);
        }

        /// <summary>
        /// Removes the selected video and clears the path box. With no selection, SelectedItem is
        /// null, the removal throws and is skipped, but the box is still cleared.
        /// </summary>
        private void button119_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing by string takes out the first item equal to the selection. With
                // duplicate paths, that may not be the highlighted row.
                listBox1.Items.Remove(listBox1.SelectedItem.ToString());
            }
            catch { }
            textBox67.Clear();
        }

        /// <summary>
        /// Copies the selected path into textBox67, which the play buttons read. When the selection
        /// becomes empty, the exception is swallowed and the old path stays in the box.
        /// </summary>
        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                textBox67.Text = listBox1.SelectedItem.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Previews the chosen video in this form's player, muted so that only the board plays
        /// sound.
        /// </summary>
        private void button118_Click(object sender, EventArgs e)
        {
            if (textBox67.Text == "")
            {
                MessageBox.Show("Select a video from list");
            }
            else
            {
                try
                {
                    axWindowsMediaPlayer1.URL = textBox67.Text;
                    axWindowsMediaPlayer1.settings.mute = true;
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                catch { }
            }
        }

        /// <summary>
        /// Stops the local preview, then plays the chosen video on the board's player and makes it
        /// visible.
        /// </summary>
        private void button117_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            if (textBox67.Text == "")
            {
                MessageBox.Show("Select a video from list");
            }
            else
            {
                try
                {
                    Form2 go = (Form2)Application.OpenForms["Form2"];
                    go.axWindowsMediaPlayer1.URL = textBox67.Text;
                    go.axWindowsMediaPlayer1.Ctlcontrols.play();
                    go.axWindowsMediaPlayer1.Visible = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Stops both players and hides the board's player again.
        /// </summary>
        private void button116_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.axWindowsMediaPlayer1.Ctlcontrols.stop();
                go.axWindowsMediaPlayer1.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Shared click handler for the buttons on tabPage7 and tabPage8. It turns all of them
        /// white, highlights the clicked one in lime green, and copies its text to label23 before
        /// SyncFormLabels runs.
        /// </summary>
        private void button121_Click(object sender, EventArgs e)
        {
            foreach (Control ctlTamGrup in tabPage7.Controls)
            {
                if (ctlTamGrup is Button)
                {
                    ctlTamGrup.BackColor = Color.White;
                }
            }
            foreach (Control ctlTamGrup in tabPage8.Controls)
            {
                if (ctlTamGrup is Button)
                {
                    ctlTamGrup.BackColor = Color.White;
                }
            }
            // The sender is cast to Button, so this handler must only be wired to Button controls.
            Button go = (Button)sender;
            go.BackColor = Color.LimeGreen;
            label23.Text = go.Text;
            SyncFormLabels();
        }

        /// <summary>
        /// Pushes label23 to label58 on the board and to textBox8 on Form3. The two separate try
        /// blocks let one window update even when the other is closed.
        /// </summary>
        private void label23_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form2 go = (Form2)Application.OpenForms["Form2"];
                go.label58.Text = label23.Text;
            }
            catch { }
            try
            {
                Form3 go = (Form3)Application.OpenForms["Form3"];
                go.textBox8.Text = label23.Text;
            }
            catch { }
        }

        /// <summary>
        /// Form3 background color. It is applied live but not saved, because textBox18 is not among
        /// the keys that RenkKaydet writes.
        /// </summary>
        private void button141_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            textBox18.Text = colorDialog1.Color.ToArgb().ToString();
            textBox18.BackColor = Color.FromArgb(Convert.ToInt32(textBox18.Text));
            textBox18.ForeColor = Color.FromArgb(Convert.ToInt32(textBox18.Text));
            try
            {
                Form3 go = (Form3)Application.OpenForms["Form3"];
                go.BackColor = Color.FromArgb(Convert.ToInt32(textBox18.Text));
            }
            catch { }
        }

        private void button142_Click(object sender, EventArgs e)
        {
            saveFileDialog2.ShowDialog();
        }

        /// <summary>
        /// Saves the log as plain text from richTextBox2.Text, not its RTF markup, with ".rtf"
        /// appended to the chosen name. For example, "game" becomes "game.rtf" and "game.rtf"
        /// becomes "game.rtf.rtf".
        /// </summary>
        private void saveFileDialog2_FileOk(object sender, CancelEventArgs e)
        {
            System.IO.File.WriteAllText(saveFileDialog2.FileName + ".rtf", richTextBox2.Text);
        }

        /// <summary>
        /// Appends one log line of the form "LT: 7:05:12 PM Clock: &lt;label1&gt; -- message". The
        /// time uses the current culture's long time format.
        /// </summary>
        private void systemLog(string incoming)
        {
            richTextBox2.AppendText("LT: " + DateTime.Now.ToLongTimeString() + " Clock: " + label1.Text + " -- " + incoming + "\n");
        }
    }
}
