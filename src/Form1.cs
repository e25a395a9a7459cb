/*
 * Runs a match-display control panel built on a stopwatch, a wall clock, two panels of per-label
 * counters and a three-checkbox image selector. The shared `clock` string holds stopwatch time.
 * `timer1` advances that string, and `timer2` refreshes the wall-clock reading; the radio buttons
 * choose which of the two `label1` shows. Counter buttons find their label by matching `Tag`
 * values, change its number, then call `total`. `total` sums the labels into two totals and passes
 * a summary to `systemLog`. The checkbox handler picks one of eight resource images and copies it
 * to `Form2` and `Form3` when those forms are open; the radio handler also toggles
 * `Form2.pictureBox3`.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Xml.Serialization;
using WMPLib;
using IxtaRia.Properties;

namespace IxtaRia
{
    public partial class Form1 : Form
    {
        #region variables
        private byte level;
        private string UpperHead;
        /// <summary>
        /// Stopwatch time kept as "HH:mm:ss" text, not as a number. `timer1_Tick` parses it, adds
        /// one second and formats it again, and `button2_Click` resets it. Because only the time of
        /// day is formatted, "23:59:59" rolls over to "00:00:00".
        /// </summary>
        private string clock = "00:00:00";

        public int dataforfont;

        byte whichPicture;
        string toplam;
        public bool registration;
        int deger;
        #endregion

        #region controls
        /// <summary>
        /// In `panel1` and `panel4`, each counter `Label` shares its `Tag` with an increment and a
        /// decrement button. The handlers and `total` find labels only through these tags, so the
        /// tags must stay in step with each other.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Button button2;
        private Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        public TextBox textBox1;
        public TextBox textBox27;
        private Label label90;
        private Panel panel1;
        private Button button21;
        private Label label11;
        private Button button22;
        private Button button19;
        private Label label10;
        private Button button20;
        private Button button16;
        private Label label9;
        private Button button14;
        private Button button17;
        private Label label8;
        private Button button15;
        private Button button12;
        private Label label7;
        private Button button13;
        private Button button10;
        private Label label6;
        private Button button11;
        private Button button8;
        private Label label5;
        private Button button9;
        private Button button6;
        private Label label4;
        private Button button7;
        private Button button4;
        private Label label3;
        private Button button5;
        private Button button18;
        private Button button3;
        private Button button23;
        private Label label12;
        private Button button24;
        private Button button25;
        private Label label13;
        private Button button26;
        private Button button27;
        private Label label14;
        private Button button28;
        private Button button29;
        private Label label15;
        private Button button30;
        private Button button31;
        private Label label16;
        private Button button32;
        private Button button33;
        private Label label17;
        private Button button34;
        private Button button35;
        private Label label18;
        private Button button36;
        private Button button37;
        private Label label19;
        private Button button38;
        private Button button39;
        private Label label20;
        private Button button40;
        private Button button41;
        private Label label21;
        private Button button42;
        private Button button43;
        private Label label31;
        private Button button44;
        private Button button45;
        private Label label32;
        private Button button46;
        private Button button47;
        private Label label33;
        private Button button48;
        private Button button49;
        private Label label34;
        private Button button50;
        private Button button51;
        private Label label35;
        private Button button52;
        private Button button53;
        private Label label36;
        private Button button54;
        private Button button55;
        private Label label37;
        private Button button56;
        private Button button57;
        private Label label38;
        private Button button58;
        private Button button59;
        private Label label39;
        private Button button60;
        private Button button61;
        private Label label40;
        private Button button62;
        private Panel panel4;
        private Button button63;
        private Label label50;
        private Button button64;
        private Button button65;
        private Label label51;
        private Button button66;
        private Button button67;
        private Label label52;
        private Button button68;
        private Button button69;
        private Label label53;
        private Button button70;
        private Button button71;
        private Label label54;
        private Button button72;
        private Button button73;
        private Label label55;
        private Button button74;
        private Button button75;
        private Label label56;
        private Button button76;
        private Button button77;
        private Label label57;
        private Button button78;
        private Button button79;
        private Label label58;
        private Button button80;
        private Button button81;
        private Label label59;
        private Button button82;
        private Panel panel6;
        private Panel panel5;
        private Panel panel7;
        private Button button89;
        private Label label66;
        private Button button90;
        private Button button87;
        private Label label65;
        private Button button88;
        public TextBox textBox4;
        private Button button85;
        private Label label64;
        private Button button86;
        private Button button83;
        private Label label61;
        private Button button84;
        public TextBox textBox3;
        public TextBox textBox2;
        private Panel panel8;
        private Button button95;
        private Button button96;
        public TextBox textBox7;
        private Button button93;
        private Button button94;
        public TextBox textBox6;
        private Button button91;
        private Label label67;
        private Button button92;
        public TextBox textBox5;
        private Panel panel9;
        public TextBox textBox9;
        private Button button97;
        private Button button98;
        public TextBox textBox8;
        private Label label72;
        private PictureBox pictureBox1;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        public TextBox textBox10;
        private Button button99;
        private Label label71;
        private TabControl tabControl3;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TabPage tabPage11;
        private TextBox textBox11;
        private CheckBox checkBox5;
        private System.Windows.Forms.Timer timer5;
        private GroupBox groupBox29;
        private Panel panel15;
        private Button button100;
        private Button button101;
        private Label label144;
        private Label label145;
        private Panel panel14;
        private Label label143;
        private Button button102;
        private Button button103;
        private Button button104;
        public PictureBox pictureBox15;
        public PictureBox pictureBox14;
        private Label label108;
        private Label label107;
        private GroupBox groupBox12;
        private PictureBox pictureBox48;
        private RadioButton radioButton4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private RadioButton radioButton8;
        private RadioButton radioButton9;
        private Button button105;
        public PictureBox pictureBox4;
        private Label label73;
        private GroupBox groupBox2;
        private Button button107;
        private Button button106;
        private TextBox textBox35;
        private Label label74;
        private ColorDialog colorDialog1;
        private Button button108;
        private TextBox textBox12;
        private Label label75;
        private Button button109;
        private TextBox textBox13;
        private Label label76;
        private Button button110;
        private TextBox textBox14;
        private Label label77;
        private Button button111;
        private TextBox textBox15;
        private Label label78;
        private Button button112;
        private TextBox textBox16;
        private Label label79;
        private Button button113;
        private TextBox textBox17;
        private Label label80;
        private OpenFileDialog openFileDialog1;
        private Panel panel3;
        private Panel panel2;
        private GroupBox groupBox40;
        private Label label122;
        public Button button114;
        public Button button115;
        public CheckBox checkBox12;
        private TabPage tabPage12;
        private Button button116;
        private Button button117;
        private Button button118;
        private Label label94;
        private Button button119;
        private Button button120;
        private TextBox textBox67;
        private Label label81;
        private ListBox listBox1;
        private OpenFileDialog openFileDialog3;
        public Label label63;
        public Label label62;
        public Label label69;
        public Label label68;
        public Label label70;
        private Button button121;
        private Button button122;
        private Button button129;
        private Button button130;
        private Button button127;
        private Button button128;
        private Button button125;
        private Button button126;
        private Button button123;
        private Button button124;
        private Button button131;
        private Button button132;
        private Button button140;
        private Button button133;
        private Button button139;
        private Button button134;
        private Button button138;
        private Button button135;
        private Button button137;
        private Button button136;
        private Label label2;
        private Label label22;
        public Label label23;
        private Button button141;
        private TextBox textBox18;
        private Label label24;
        public Panel panel10;
        private Button button142;
        private Label label95;
        private RichTextBox richTextBox2;
        private SaveFileDialog saveFileDialog2;
        private PictureBox pictureBox5;
        private Label label25;
        private Label label26;
        private Button button143;
        private Label label105;
        private Panel panel13;
        private Label label27;
        private Panel panel12;
        private Label label28;
        private Panel panel16;
        private Label label29;
        private Panel panel17;
        private Button button144;
        private Label label30;
        private TextBox textBox36;
        private Label label82;
        private TextBox textBox37;
        private Label label41;
        private Label label83;
        private Panel panel18;
        private Label label42;
        private Panel panel19;
        private Panel panel20;
        private Label label123;
        private Button button146;
        private Button button145;
        private TextBox textBox38;
        private Label label84;
        private Panel panel11;
        private Button button147;
        private Button button148;
        private Label lblEntry;
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Creates and lays out the controls. It must run before any handler, because every handler
        /// reads control fields directly.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the button's own caption as the running/paused state. Any other caption than
        /// "Start" counts as running, so `button2_Click` puts "Start" back to keep the toggle in
        /// step with `timer1`.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (button1.Text == "Start")
            {
                button1.Text = "Pause";
                timer1.Start();
            }
            else
            {
                button1.Text = "Start";
                timer1.Stop();
            }
        }

        /// <summary>
        /// Each tick adds exactly one second whatever the timer interval is, so the shown time
        /// counts ticks. For example, "00:00:59" becomes "00:01:00".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            clock = DateTime.Parse(clock).AddSeconds(1).ToString("HH:mm:ss");

            // The stopwatch keeps counting while another mode is shown, so switching back to
            // `radioButton1` shows the time that has run on meanwhile.
            if (radioButton1.Checked)
                label1.Text = clock;
        }

        /// <summary>
        /// Checks all three radio buttons in turn and acts for whichever is selected. Mode 1 shows
        /// the stopwatch and mode 2 the current time, and both hide `Form2.pictureBox3`. Mode 3
        /// leaves `label1` to `timer2` and shows that picture.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                label1.Text = clock;
                try
                {
                    // `OpenForms["Form2"]` yields null when no form of that name is open. The cast
                    // of null succeeds, but the next line then throws, and the empty catch drops
                    // it. So `Form2` is updated only while it is open.
                    Form2 form2show = (Form2)Application.OpenForms["Form2"];
                    form2show.pictureBox3.Visible = false;
                }
                catch { };
            }
            if (radioButton2.Checked)
            {
                label1.Text = DateTime.Now.ToString("HH:mm:ss");
                try
                {
                    Form2 form2show = (Form2)Application.OpenForms["Form2"];
                    form2show.pictureBox3.Visible = false;
                }
                catch { };
            }
            // `label1` is not set here for mode 3. `timer2_Tick` fills it with the current time on
            // its next tick, because it covers modes 2 and 3.
            if (radioButton3.Checked)
            {
                try
                {
                    Form2 form2show = (Form2)Application.OpenForms["Form2"];
                    form2show.pictureBox3.Visible = true;
                }
                catch { };
            }
        }

        /// <summary>
        /// Keeps the wall-clock reading current for modes 2 and 3. Mode 1 is left to `timer1_Tick`,
        /// so the two timers never write `label1` in the same mode.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (radioButton2.Checked || radioButton3.Checked)
                label1.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Full stopwatch reset: stops counting, restores the "Start" caption `button1_Click` tests
        /// for, zeroes `clock` and shows it at once, whatever mode is selected.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            button1.Text = "Start";
            clock = "00:00:00";
            label1.Text = clock;
        }
        /// <summary>
        /// Recomputes both totals from scratch on each call instead of adjusting them, so they
        /// cannot drift from the labels. Labels tagged 1–10 in `panel1` and 21–30 in `panel4` add
        /// to the first total; 11–20 and 31–40 add to the second. Labels with other tags are
        /// ignored. Example: `panel1` labels tagged "1"=3, "2"=4 and "11"=5, with all of `panel4`
        /// at 0, give `label62` "7" and `label63` "5".
        /// </summary>
        private void total()
        {
            int first = 0;
            int second = 0;

            foreach (Control item in panel1.Controls)
            {

                // Every `Label` on the panel needs a non-null `Tag`, since `Tag.ToString()` is
                // called on each one. Its text must be a whole number, or `Convert.ToInt32`
                // throws.
                if (item is Label)
                {

                    // Compares the tag as text against each number in the range, which works as a
                    // range check. A tag such as "05" matches nothing and is left out of the
                    // totals.
                    for (int i = 1; i <= 10; i++)
                    {
                        if (item.Tag.ToString() == i.ToString())
                        {
                            first += Convert.ToInt32(item.Text);
                        }
                    }

                    for (int i = 11; i <= 20; i++)
                    {
                        if (item.Tag.ToString() == i.ToString())
                        {
                            second += Convert.ToInt32(item.Text);
                        }
                    }
                }
            }

            foreach (Control item in panel4.Controls)
            {

                if (item is Label)
                {

                    for (int i = 21; i <= 30; i++)
                    {
                        if (item.Tag.ToString() == i.ToString())
                        {
                            first += Convert.ToInt32(item.Text);
                        }
                    }

                    for (int i = 31; i <= 40; i++)
                    {
                        if (item.Tag.ToString() == i.ToString())
                        {
                            second += Convert.ToInt32(item.Text);
                        }
                    }
                }
            }
            // `label62` is the total paired with `textBox27`, and `label63` the one paired with
            // `textBox1`, as the log message below shows.
            label62.Text = first.ToString();
            label63.Text = second.ToString();


            // Sends one summary line per recount in the form "Score change. Runs= <textBox27>:
            // <first> <textBox1>: <second>".
            systemLog("Score change. Runs= " + textBox27.Text + ": " + label62.Text + " " + textBox1.Text + ": "
                + label63.Text);
        }
        /// <summary>
        /// Written for any button whose `Tag` equals a `panel1` label's `Tag`, since it reads the
        /// tag from `sender`. The matching label goes up by one, for example "2" to "3", and the
        /// totals are then rebuilt. A button with a null `Tag` throws here.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            foreach (Control item in panel1.Controls)
            {
                // Only labels are compared, so the buttons in the same panel, which share the tag,
                // are not changed.
                if (item is Label)
                    if (button.Tag.ToString() == item.Tag.ToString())
                    {
                        item.Text =
                        (Convert.ToInt32(item.Text) + 1).ToString();
                    }
            }

            total();
        }

        /// <summary>
        /// The decrement partner of `button18_Click` for `panel1`. It matches labels by the
        /// sender's `Tag` and lowers the number by one.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            foreach (Control item in panel1.Controls)
            {
                if (item is Label)
                    if (button.Tag.ToString() == item.Tag.ToString())
                    {
                        // Stops at zero: a label showing "0" is left alone, so this handler never
                        // makes a count negative.
                        if (item.Text != "0")
                        {
                            item.Text =
                            (Convert.ToInt32(item.Text) - 1).ToString();
                        }
                    }

            }
            // Totals are rebuilt even when nothing changed at zero, so the log gets a line on
            // every click.
            total();
        }

        private void button42_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same increment logic as `button18_Click`, but for the labels in `panel4`, whose tags
        /// 21–40 feed the second pair of ranges in `total`.
        /// </summary>
        private void button81_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            foreach (Control item in panel4.Controls)
            {
                if (item is Label)
                    if (button.Tag.ToString() == item.Tag.ToString())
                    {
                        item.Text =
                        (Convert.ToInt32(item.Text) + 1).ToString();
                    }
            }

            total();
        }

        /// <summary>
        /// Same floor-at-zero decrement as `button3_Click`, applied to `panel4`.
        /// </summary>
        private void button82_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            foreach (Control item in panel4.Controls)
            {
                if (item is Label)
                    if (button.Tag.ToString() == item.Tag.ToString())
                    {
                        if (item.Text != "0")
                        {
                            item.Text =
                            (Convert.ToInt32(item.Text) - 1).ToString();
                        }
                    }

            }
            total();
        }

        private void button61_Click(object sender, EventArgs e)
        {

        }
        private void button62_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reads the three checkboxes as one of eight combinations and shows the matching image,
        /// `Resources._0` through `_7`. No box gives `_0`, box 1 `_1`, box 3 `_2`, box 2 `_3`,
        /// boxes 1+3 `_4`, 2+3 `_5`, 1+2 `_6` and all three `_7`. The eight conditions cover every
        /// state and never overlap, so exactly one image is assigned each time.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // `&` on bools evaluates all three operands with no short-circuiting. The result is
            // the same as `&&` here, because reading `Checked` has no side effects.
            if (checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                pictureBox1.Image = Resources._7;

            if (!checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                pictureBox1.Image = Resources._0;
            if (checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                pictureBox1.Image = Resources._1;
            if (!checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                pictureBox1.Image = Resources._2;
            if (!checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                pictureBox1.Image = Resources._3;
            if (checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                pictureBox1.Image = Resources._4;
            if (!checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                pictureBox1.Image = Resources._5;
            if (checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                pictureBox1.Image = Resources._6;

            // Copies the same choice to `Form2.pictureBox4`. If `Form2` is not open, the null form
            // throws on first use and the empty catch swallows it.
            try
            {
                Form2 form2show = (Form2)Application.OpenForms["Form2"];

                if (checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._7;

                if (!checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._0;
                if (checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._1;
                if (!checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._2;
                if (!checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._3;
                if (checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._4;
                if (!checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._5;
                if (checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                    form2show.pictureBox4.Image = Resources._6;
            }
            catch { };
            // Kept in its own try block, so `Form3.pictureBox1` is still updated when `Form2` is
            // closed and the block above bailed out.
            try
            {
                Form3 form3show = (Form3)Application.OpenForms["Form3"];

                if (checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._7;

                if (!checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._0;
                if (checkBox1.Checked & !checkBox2.Checked & !checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._1;
                if (!checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._2;
                if (!checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._3;
                if (checkBox1.Checked & !checkBox2.Checked & checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._4;
                if (!checkBox1.Checked & checkBox2.Checked & checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._5;
                if (checkBox1.Checked & checkBox2.Checked & !checkBox3.Checked)
                    form3show.pictureBox1.Image = Resources._6;
            }
            catch { };
        }
    }
}
