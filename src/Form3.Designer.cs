using System.Drawing;
using System.Windows.Forms;

namespace IxtaRia
{
    partial class Form3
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
            // One strip: first team and runs, second team and runs, the three counts, the inning,
            // the bases.
            textBox1 = new TextBox { Location = new Point(4, 14), Width = 62, MaxLength = 3, TextAlign = HorizontalAlignment.Center };
            textBox3 = new TextBox { Location = new Point(68, 14), Width = 40, TextAlign = HorizontalAlignment.Center };
            textBox2 = new TextBox { Location = new Point(118, 14), Width = 62, MaxLength = 3, TextAlign = HorizontalAlignment.Center };
            textBox4 = new TextBox { Location = new Point(182, 14), Width = 40, TextAlign = HorizontalAlignment.Center };
            textBox5 = new TextBox { Location = new Point(232, 14), Width = 34, TextAlign = HorizontalAlignment.Center };
            textBox6 = new TextBox { Location = new Point(268, 14), Width = 34, TextAlign = HorizontalAlignment.Center };
            textBox7 = new TextBox { Location = new Point(304, 14), Width = 34, TextAlign = HorizontalAlignment.Center };
            textBox8 = new TextBox { Location = new Point(348, 14), Width = 44, TextAlign = HorizontalAlignment.Center };
            pictureBox1 = new PictureBox { Location = new Point(400, 2), Size = new Size(56, 56), SizeMode = PictureBoxSizeMode.Zoom };

            Font = new Font(FontFamily.GenericSansSerif, 16F, FontStyle.Bold);
            ClientSize = new Size(460, 60);
            Controls.AddRange(new Control[] { textBox1, textBox3, textBox2, textBox4, textBox5, textBox6, textBox7, textBox8, pictureBox1 });
            Name = "Form3";
            Text = "Fill-in";
            Load += Form3_Load;
            FormClosed += Form3_FormClosed;
        }

        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox textBox3;
        public TextBox textBox4;
        public TextBox textBox5;
        public TextBox textBox6;
        public TextBox textBox7;
        public TextBox textBox8;
        public PictureBox pictureBox1;
    }
}
