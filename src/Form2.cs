using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaRia
{
    /// <summary>
    /// The display board. Form1 finds it by name and writes into its public controls; the board
    /// only lays itself out so that it reads the same at 300x300 and full screen.
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>
        /// The font family of the figures, set by the console: 0 sans serif, 1 serif, 3 monospace.
        /// </summary>
        public int data;

        public Form2()
        {
            InitializeComponent();
            // Board labels centre their text, and their font follows their size and text.
            foreach (Panel p in new Panel[] { panel4, panel5, panel2, panel1, panel19 })
            {
                foreach (Control c in p.Controls)
                {
                    if (c is Label)
                    {
                        ((Label)c).TextAlign = ContentAlignment.MiddleCenter;
                        c.Resize += label_Fit;
                        c.TextChanged += label_Fit;
                    }
                }
            }
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // A board opened mid-game starts from the console's current values.
            Form1 f1 = (Form1)Application.OpenForms["Form1"];
            if (f1 != null)
            {
                label90.Text = f1.textBox27.Text;
                label51.Text = f1.textBox27.Text;
                label1.Text = f1.textBox1.Text;
                label53.Text = f1.textBox1.Text;
                label37.Text = f1.textBox2.Text;
                label38.Text = f1.textBox3.Text;
                label39.Text = f1.textBox4.Text;
                label41.Text = f1.textBox5.Text;
                label42.Text = f1.textBox6.Text;
                label45.Text = f1.textBox7.Text;
                label47.Text = f1.textBox8.Text;
                label49.Text = f1.textBox9.Text;
                label48.Text = f1.textBox10.Text;
                label11.Text = f1.label62.Text;
                label16.Text = f1.label63.Text;
                label43.Text = f1.label68.Text;
                label44.Text = f1.label69.Text;
                label46.Text = f1.label70.Text;
                label58.Text = f1.label23.Text;
            }
            fontSelect();
            if (f1 == null || !f1.registration)
            {
                panel19.Visible = true;
                label82.Visible = true;
                label83.Visible = true;
                timer1.Start();
            }
        }

        /// <summary>
        /// Gives the figures (the labels of panel5, panel2 and panel1) the family chosen by data,
        /// keeping each label's style, and fits them again in the new family.
        /// </summary>
        public void fontSelect()
        {
            FontFamily family = FontFamily.GenericSansSerif;
            if (data == 1)
                family = FontFamily.GenericSerif;
            if (data == 3)
                family = FontFamily.GenericMonospace;
            foreach (Panel p in new Panel[] { panel5, panel2, panel1 })
            {
                foreach (Control c in p.Controls)
                {
                    if (c is Label)
                    {
                        c.Font = new Font(family, c.Font.Size, c.Font.Style, c.Font.Unit);
                        label_Fit(c, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The console makes the board borderless to maximise it. Under Mono that request goes
        /// nowhere (no window manager) or is refused (the fixed border's size hints), so the
        /// borderless board takes its screen's bounds itself.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (FormBorderStyle == FormBorderStyle.None)
            {
                Rectangle screen = Screen.FromControl(this).Bounds;
                MaximumSize = screen.Size;
                base.SetBoundsCore(screen.X, screen.Y, screen.Width, screen.Height, BoundsSpecified.All);
            }
            else
                base.SetBoundsCore(x, y, width, height, specified);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Blinks the unregistered notice.
            label82.Visible = !label82.Visible;
        }

        private void Form2_Resize(object sender, EventArgs e)
        {
            // The header and the two bottom strips take fixed shares of the height; the line
            // score fills the rest, and the main picture all below the header.
            int w = ClientSize.Width, h = ClientSize.Height;
            panel4.Height = h / 5;
            panel2.Height = h / 14;
            panel1.Height = h / 6;
            pictureBox5.Width = panel4.Height;
            pictureBox6.Width = panel4.Height;
            label54.Height = panel4.Height * 2 / 5;
            pictureBox3.SetBounds(0, panel4.Height, w, h - panel4.Height);
            panel19.SetBounds(w / 10, h * 3 / 8, w * 4 / 5, h / 4);
            label83.Height = panel19.Height / 3;
        }

        private void panel5_Resize(object sender, EventArgs e)
        {
            // 14 cells a row, in the order they were added: the team column (three cells wide),
            // ten innings, then R H E.
            float w = panel5.ClientSize.Width / 16f, h = panel5.ClientSize.Height / 3f;
            for (int i = 0; i < panel5.Controls.Count; i++)
            {
                int row = i / 14, col = i % 14;
                if (col == 0)
                    panel5.Controls[i].SetBounds(0, (int)(row * h), (int)(3 * w), (int)h);
                else
                    panel5.Controls[i].SetBounds((int)((col + 2) * w), (int)(row * h), (int)w, (int)h);
            }
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            LayOutStrip(panel1, 0);
        }

        private void panel2_Resize(object sender, EventArgs e)
        {
            LayOutStrip(panel2, 1);
        }

        /// <summary>
        /// Puts the strip's controls side by side, in the order they were added, in a row of nine
        /// equal columns starting at column first, so panel2's captions stand over panel1's values.
        /// </summary>
        private static void LayOutStrip(Panel strip, int first)
        {
            float w = strip.ClientSize.Width / 9f;
            for (int i = 0; i < strip.Controls.Count; i++)
                strip.Controls[i].SetBounds((int)((first + i) * w), 0, (int)w, strip.ClientSize.Height);
        }

        /// <summary>
        /// Sizes a label's font to its height, smaller when the text would not fit its width;
        /// family and style stay.
        /// </summary>
        private void label_Fit(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            float size = Math.Max(1f, l.Height * 0.6f);
            // The measure has padding that does not shrink with the font, so one proportional
            // step can leave the text too wide: shrink again until it fits.
            for (int width = int.MaxValue; width > l.Width && size > 1f; )
            {
                using (Font f = new Font(l.Font.FontFamily, size, l.Font.Style, GraphicsUnit.Pixel))
                    width = TextRenderer.MeasureText(l.Text, f).Width;
                if (width > l.Width)
                    size = Math.Max(1f, Math.Min(size - 1f, size * l.Width / width));
            }
            l.Font = new Font(l.Font.FontFamily, size, l.Font.Style, GraphicsUnit.Pixel);
        }
    }
}
