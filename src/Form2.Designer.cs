using System.Drawing;
using System.Windows.Forms;

namespace IxtaRia
{
    partial class Form2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new System.Windows.Forms.Timer(components) { Interval = 500 };
            timer1.Tick += timer1_Tick;

            // Header: the logos at the sides, the header line over the clock between them.
            pictureBox5 = new PictureBox { Dock = DockStyle.Left, Width = 52, SizeMode = PictureBoxSizeMode.Zoom };
            pictureBox6 = new PictureBox { Dock = DockStyle.Right, Width = 52, SizeMode = PictureBoxSizeMode.Zoom };
            label54 = new Label { Dock = DockStyle.Bottom, Height = 20, Text = "00:00:00" };
            label50 = new Label { Dock = DockStyle.Fill };
            panel4 = new Panel { Dock = DockStyle.Top, Height = 52 };
            panel4.Controls.AddRange(new Control[] { label50, label54, pictureBox6, pictureBox5 });

            // Line score, added row by row (panel5_Resize places the cells in this order).
            label52 = new Label { Text = "INNING", Tag = "62" };
            label27 = new Label { Text = "1", Tag = "41" };
            label28 = new Label { Text = "2", Tag = "42" };
            label29 = new Label { Text = "3", Tag = "43" };
            label30 = new Label { Text = "4", Tag = "44" };
            label31 = new Label { Text = "5", Tag = "45" };
            label32 = new Label { Text = "6", Tag = "46" };
            label33 = new Label { Text = "7", Tag = "47" };
            label34 = new Label { Text = "8", Tag = "48" };
            label35 = new Label { Text = "9", Tag = "49" };
            label36 = new Label { Text = "10", Tag = "50" };
            label37 = new Label { Text = "R", Tag = "53" };
            label38 = new Label { Text = "H", Tag = "54" };
            label39 = new Label { Text = "E", Tag = "55" };
            label90 = new Label { Tag = "51" };
            label91 = new Label { Text = "0", Tag = "1" };
            label92 = new Label { Text = "0", Tag = "2" };
            label93 = new Label { Text = "0", Tag = "3" };
            label94 = new Label { Text = "0", Tag = "4" };
            label95 = new Label { Text = "0", Tag = "5" };
            label96 = new Label { Text = "0", Tag = "6" };
            label97 = new Label { Text = "0", Tag = "7" };
            label98 = new Label { Text = "0", Tag = "8" };
            label99 = new Label { Text = "0", Tag = "9" };
            label100 = new Label { Text = "0", Tag = "10" };
            label11 = new Label { Text = "0", Tag = "56" };
            label12 = new Label { Text = "0", Tag = "57" };
            label13 = new Label { Text = "0", Tag = "58" };
            label1 = new Label { Tag = "52" };
            label101 = new Label { Text = "0", Tag = "11" };
            label102 = new Label { Text = "0", Tag = "12" };
            label103 = new Label { Text = "0", Tag = "13" };
            label104 = new Label { Text = "0", Tag = "14" };
            label105 = new Label { Text = "0", Tag = "15" };
            label106 = new Label { Text = "0", Tag = "16" };
            label107 = new Label { Text = "0", Tag = "17" };
            label108 = new Label { Text = "0", Tag = "18" };
            label109 = new Label { Text = "0", Tag = "19" };
            label110 = new Label { Text = "0", Tag = "20" };
            label16 = new Label { Text = "0", Tag = "59" };
            label15 = new Label { Text = "0", Tag = "60" };
            label14 = new Label { Text = "0", Tag = "61" };
            panel5 = new Panel { Dock = DockStyle.Fill };
            panel5.Resize += panel5_Resize;
            panel5.Controls.AddRange(new Control[]
            {
                label52, label27, label28, label29, label30, label31, label32, label33, label34, label35, label36, label37, label38, label39,
                label90, label91, label92, label93, label94, label95, label96, label97, label98, label99, label100, label11, label12, label13,
                label1, label101, label102, label103, label104, label105, label106, label107, label108, label109, label110, label16, label15, label14
            });

            // Captions strip, over the values in panel1 (columns 1-7 of nine).
            label41 = new Label { Tag = "a" };
            label42 = new Label { Tag = "a" };
            label45 = new Label { Tag = "a" };
            label47 = new Label { Tag = "a" };
            label49 = new Label { Tag = "a" };
            label55 = new Label { Text = "INNING", Tag = "a" };
            label56 = new Label { Text = "BASES", Tag = "a" };
            panel2 = new Panel { Dock = DockStyle.Bottom, Height = 18 };
            panel2.Resize += panel2_Resize;
            panel2.Controls.AddRange(new Control[] { label41, label42, label45, label47, label49, label55, label56 });

            // Values strip: the team names at the ends, between them the counts, the free value,
            // the current inning and the bases.
            label51 = new Label { Tag = "v" };
            label40 = new Label { Text = "0", Tag = "v" };
            label43 = new Label { Text = "0", Tag = "v" };
            label44 = new Label { Text = "0", Tag = "v" };
            label46 = new Label { Text = "0", Tag = "v" };
            label48 = new Label { Tag = "v" };
            label58 = new Label { Text = "1", Tag = "v" };
            pictureBox4 = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            label53 = new Label { Tag = "v" };
            panel1 = new Panel { Dock = DockStyle.Bottom, Height = 43 };
            panel1.Resize += panel1_Resize;
            panel1.Controls.AddRange(new Control[] { label51, label40, label43, label44, label46, label48, label58, pictureBox4, label53 });

            label84 = new Label { Dock = DockStyle.Fill, Text = "Full screen: press Full Screen on the console", TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 7F) };
            panel20 = new Panel { Dock = DockStyle.Bottom, Height = 16 };
            panel20.Controls.Add(label84);

            // The board itself; the main picture, the video and the notice lie over it.
            panel3 = new Panel { Dock = DockStyle.Fill };
            panel3.Controls.AddRange(new Control[] { panel5, panel2, panel1, panel20, panel4 });

            pictureBox3 = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Visible = false };
            axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer { Dock = DockStyle.Fill, Visible = false };

            label82 = new Label { Dock = DockStyle.Fill, Text = "UNREGISTERED COPY", ForeColor = Color.Red };
            label83 = new Label { Dock = DockStyle.Bottom, Text = "Activate on the console's registration page" };
            panel19 = new Panel { Bounds = new Rectangle(28, 98, 227, 65), BackColor = Color.White, ForeColor = Color.Black, Visible = false };
            panel19.Controls.AddRange(new Control[] { label82, label83 });

            BackColor = Color.Black;
            ForeColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
            ClientSize = new Size(284, 261);
            Controls.AddRange(new Control[] { panel19, axWindowsMediaPlayer1, pictureBox3, panel3 });
            Name = "Form2";
            Text = "Scoreboard";
            Load += Form2_Load;
            Resize += Form2_Resize;
        }

        public System.Windows.Forms.Timer timer1;
        public Panel panel4;
        public PictureBox pictureBox5;
        public PictureBox pictureBox6;
        public Label label50;
        public Label label54;
        public Panel panel5;
        private Label label52;
        public Label label27;
        public Label label28;
        public Label label29;
        public Label label30;
        public Label label31;
        public Label label32;
        public Label label33;
        public Label label34;
        public Label label35;
        public Label label36;
        public Label label37;
        public Label label38;
        public Label label39;
        public Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private Label label100;
        public Label label11;
        public Label label12;
        public Label label13;
        public Label label1;
        private Label label101;
        private Label label102;
        private Label label103;
        private Label label104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Label label108;
        private Label label109;
        private Label label110;
        public Label label16;
        public Label label15;
        public Label label14;
        public Panel panel2;
        public Label label41;
        public Label label42;
        public Label label45;
        public Label label47;
        public Label label49;
        public Label label55;
        public Label label56;
        public Panel panel1;
        public Label label51;
        public Label label40;
        public Label label43;
        public Label label44;
        public Label label46;
        public Label label48;
        public Label label58;
        public PictureBox pictureBox4;
        public Label label53;
        public Panel panel20;
        private Label label84;
        private Panel panel3;
        public PictureBox pictureBox3;
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        public Panel panel19;
        public Label label82;
        public Label label83;
    }
}
