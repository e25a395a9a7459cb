using System;
using System.Windows.Forms;

namespace IxtaRia
{
    /// <summary>
    /// The fill-in window: a small score strip that Form1 keeps up to date while checkBox12 is
    /// checked.
    /// </summary>
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Starts from the console's current values; team names are cut to three letters as
            // Form1's mirror does.
            Form1 f1 = (Form1)Application.OpenForms["Form1"];
            if (f1 == null)
                return;
            string s = f1.textBox27.Text;
            textBox1.Text = s.Substring(0, Math.Min(3, s.Length));
            s = f1.textBox1.Text;
            textBox2.Text = s.Substring(0, Math.Min(3, s.Length));
            textBox3.Text = f1.label62.Text;
            textBox4.Text = f1.label63.Text;
            textBox5.Text = f1.label68.Text;
            textBox6.Text = f1.label69.Text;
            textBox7.Text = f1.label70.Text;
            textBox8.Text = f1.label23.Text;
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hands the console back. checkBox12's handler looks this window up by name to close
            // it; Mono has already dropped it from OpenForms here, .NET only when it is disposed,
            // so the name is cleared first and the handler finds nothing to close on either.
            // That handler then skips switching the buttons and panel10 off, so it is done here.
            Form1 f1 = (Form1)Application.OpenForms["Form1"];
            if (f1 == null)
                return;
            Name = "";
            f1.button114.Enabled = false;
            f1.button115.Enabled = false;
            f1.panel10.Enabled = false;
            f1.checkBox12.Checked = false;
        }
    }
}
