/*
 * Drives the console through the Scoreboard helper and checks what reaches the board (Form2) and
 * the fill-in window (Form3). The tests cover values copied when a board opens mid-game, every
 * mirror while it is open, innings pages with blank unplayed innings, base pictures, the fill-in
 * window's hand-back on close, and the video preview and board player. Each test opens its own
 * Scoreboard in a using block and reaches the open windows through Scoreboard.Board and
 * Scoreboard.FillIn. Board cells are named by the Tag strings of Form2's designer: 1 to 10 for the
 * first team's innings, 11 to 20 for the second's.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxtaRia.Tests
{
    public class BoardTests
    {
        [Fact]
        public void BoardOpensMidGameWithColoursAndScoresThenGoesFullScreenAndBack()
        {
            using (Scoreboard s = new Scoreboard())
            {
                // The first team's name is set before the board exists, so it can reach label90
                // only through Form2_Load's copy from textBox27.
                s.Get<TextBox>("textBox27").Text = "Tigers";
                s.Click(s.Counter("panel1", "2", "+"));
                // The first click of button99 opens the board with a fixed dialog border.
                s.Click("button99");
                Form2 board = Scoreboard.Board;
                Assert.Equal(FormBorderStyle.FixedDialog, board.FormBorderStyle);
                Assert.Equal("Tigers", board.label90.Text);
                Assert.Equal("AWAY", board.label1.Text);
                Assert.Equal("1", board.label11.Text);
                // Tag 2 is the first team's second inning, so the one run shows there and also in
                // the run total label11 (Tag 56).
                Assert.Equal("1", Scoreboard.Cell(board, "2").Text);
                Assert.Equal(s.Get<TextBox>("textBox11").Text, board.label50.Text);
                Assert.Equal(Color.FromArgb(-14671840), board.panel4.BackColor);
                Assert.Equal(Color.FromArgb(-256), board.label11.ForeColor);
                Assert.Equal(Color.FromArgb(-256), Scoreboard.Cell(board, "41").BackColor);
                Assert.True(s.Get<CheckBox>("checkBox12").Enabled);
                // After radioButton9 is checked, every figure in the three panels must measure no
                // wider than its label, which is what label_Fit's shrinking loop works towards.
                s.Get<RadioButton>("radioButton9").Checked = true;
                foreach (Label figure in new[] { board.panel5, board.panel2, board.panel1 }.SelectMany(p => p.Controls.OfType<Label>()))
                    Assert.True(TextRenderer.MeasureText(figure.Text, figure.Font).Width <= figure.Width, figure.Text + " wraps");

                // The second click makes the board borderless, and SetBoundsCore then gives it its
                // screen's bounds, which the bounds check below relies on; the full-screen hint
                // strip panel20 is hidden.
                s.Click("button99");
                Assert.Equal(FormBorderStyle.None, board.FormBorderStyle);
                Assert.False(board.panel20.Visible);
                Assert.Same(s.Get<TabPage>("tabPage1"), s.Get<TabControl>("tabControl1").SelectedTab);
                Assert.Equal(Screen.FromControl(board).Bounds, board.Bounds);
                // The third click restores the bordered 300 by 300 board and the button's caption.
                s.Click("button99");
                Assert.Equal(FormWindowState.Normal, board.WindowState);
                Assert.Equal(new Size(300, 300), board.Size);
                Assert.Equal("Full Screen", s.Get<Button>("button99").Text);

                // A board closed by its own window opens again.
                board.Close();
                // A board that was closed is replaced by a new instance rather than the closed
                // one.
                s.Click("button99");
                Assert.NotNull(Scoreboard.Board);
                Assert.NotSame(board, Scoreboard.Board);
            }
        }

        [Fact]
        public void EveryMirrorReachesTheOpenBoard()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click("button99");
                Form2 board = Scoreboard.Board;
                // textBox2 to textBox10 feed the R H E captions, the strip captions and the free
                // value, and each gets a distinct text so that a crossed mirror would show.
                for (int i = 2; i <= 10; i++)
                    s.Get<TextBox>("textBox" + i).Text = "c" + i;
                s.Get<TextBox>("textBox1").Text = "Bears";
                s.Get<TextBox>("textBox11").Text = "FINAL";
                // Each counter below is clicked once, so each mirror in the assert that follows
                // reads 1; panel1's counter 11 lands in cell 11, the second team's first inning.
                s.Click(s.Counter("panel1", "11", "+"));
                s.Click(s.Counter("panel6", "1", "+"));
                s.Click(s.Counter("panel6", "2", "+"));
                s.Click(s.Counter("panel7", "1", "+"));
                s.Click(s.Counter("panel7", "2", "+"));
                for (int i = 1; i <= 4; i++)
                    s.Click(s.Counter("panel8", i.ToString(), "+"));
                s.Click(s.Get<TabPage>("tabPage7").Controls.OfType<Button>().Single(b => b.Text == "5"));
                s.Click("button1");
                Scoreboard.Wait(1500);

                Assert.Equal(new[] { "c2", "c3", "c4", "c5", "c6", "c7", "c8", "c9", "c10" },
                    new[] { board.label37, board.label38, board.label39, board.label41, board.label42, board.label45, board.label47, board.label49, board.label48 }.Select(l => l.Text));
                Assert.Equal("Bears", board.label1.Text);
                Assert.Equal("Bears", board.label53.Text);
                Assert.Equal("FINAL", board.label50.Text);
                Assert.Equal(new[] { "1", "1", "1", "1", "1", "1", "1", "1", "1", "1" },
                    new[] { board.label16, board.label12, board.label15, board.label13, board.label14, board.label40, board.label43, board.label44, board.label46, Scoreboard.Cell(board, "11") }.Select(l => l.Text));
                Assert.Equal("5", board.label58.Text);
                // After button1 and the 1.5 second wait, the board's clock label54 must match the
                // console's label1 and no longer read 00:00:00.
                Assert.Equal(s.Get<Label>("label1").Text, board.label54.Text);
                Assert.NotEqual("00:00:00", board.label54.Text);

                s.Get<RadioButton>("radioButton3").Checked = true;
                Assert.True(board.pictureBox3.Visible);
                // Form2_Resize starts pictureBox3 at the header's height, so the main picture
                // never covers the clock docked at the header's bottom; at the designer height of
                // 261 that is 261 / 5 = 52.
                Assert.False(board.pictureBox3.RectangleToScreen(board.pictureBox3.ClientRectangle).IntersectsWith(board.label54.RectangleToScreen(board.label54.ClientRectangle)));
                s.Get<RadioButton>("radioButton1").Checked = true;
                Assert.False(board.pictureBox3.Visible);

                s.Click(s.Counter("panel1", "3", "+"));
                Assert.Equal("1", Scoreboard.Cell(board, "3").Text);
                // With the page for innings 11 to 20 in use, panel4's counter 33 lands in cell 13,
                // the third column of the second team's row.
                s.Click(s.Get<TabPage>("tabPage8").Controls.OfType<Button>().Single(b => b.Text == "12"));
                s.Click(s.Counter("panel4", "33", "+"));
                Assert.Equal("1", Scoreboard.Cell(board, "13").Text);
            }
        }

        [Fact]
        public void BoardShowsTheInningsPageInUseAndBlanksUnplayedInnings()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click("button99");
                Form2 board = Scoreboard.Board;
                s.Click(s.Counter("panel1", "2", "+"));
                s.Click(s.Get<TabPage>("tabPage7").Controls.OfType<Button>().Single(b => b.Text == "3"));
                // With inning 3 current, played innings show their runs and later cells are blank:
                // the first team's second inning holds its one run, while innings 4 to 10 read
                // empty.
                Assert.Equal(new[] { "0", "1", "0", "", "" }, new[] { "1", "2", "3", "4", "10" }.Select(t => Scoreboard.Cell(board, t).Text));
                Assert.Equal(new[] { "0", "0", "0", "", "" }, new[] { "11", "12", "13", "14", "20" }.Select(t => Scoreboard.Cell(board, t).Text));
                Assert.Equal("1", board.label27.Text);

                s.Click(s.Counter("panel4", "32", "+"));
                // Choosing inning 12 turns the page: the header reads 11 to 20, columns 1 and 2
                // stand for innings 11 and 12, column 3 is unplayed and blank, and panel4's
                // counter 32 lands in cell 12.
                s.Click(s.Get<TabPage>("tabPage8").Controls.OfType<Button>().Single(b => b.Text == "12"));
                Assert.Equal(new[] { "11", "20" }, new[] { board.label27.Text, board.label36.Text });
                Assert.Equal(new[] { "0", "0", "", "1", "" }, new[] { "1", "2", "3", "12", "13" }.Select(t => Scoreboard.Cell(board, t).Text));
            }
        }

        [Fact]
        public void BasePicturesChangeOnConsoleBoardAndFillInWindow()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click("button99");
                s.Get<CheckBox>("checkBox12").Checked = true;
                // The base picture is shown in three places: the console, the board's values strip
                // and the fill-in window.
                PictureBox[] pictures = { s.Get<PictureBox>("pictureBox1"), Scoreboard.Board.pictureBox4, Scoreboard.FillIn.pictureBox1 };
                // checkBox1 is toggled twice and checkBox3 once, and each toggle must put a new
                // Image object in all three boxes rather than keep the previous one.
                foreach (string box in new[] { "checkBox1", "checkBox3", "checkBox1" })
                {
                    Image[] before = pictures.Select(p => p.Image).ToArray();
                    s.Get<CheckBox>(box).Checked = !s.Get<CheckBox>(box).Checked;
                    for (int i = 0; i < 3; i++)
                    {
                        Assert.NotNull(pictures[i].Image);
                        Assert.NotSame(before[i], pictures[i].Image);
                    }
                }
            }
        }

        [Fact]
        public void FillInWindowMirrorsTheGameAndHandsBackItsControlsWhenClosed()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click("button99");
                s.Get<TextBox>("textBox27").Text = "Tigers";
                s.Get<CheckBox>("checkBox12").Checked = true;
                Form3 fillIn = Scoreboard.FillIn;
                // Form3_Load cuts team names to three letters, so Tigers becomes Tig and the
                // default AWAY becomes AWA.
                Assert.Equal("Tig", fillIn.textBox1.Text);
                Assert.Equal("AWA", fillIn.textBox2.Text);
                s.Get<TextBox>("textBox1").Text = "Al";
                s.Click(s.Counter("panel1", "1", "+"));
                s.Click(s.Counter("panel8", "2", "+"));
                s.Click(s.Get<TabPage>("tabPage7").Controls.OfType<Button>().Single(b => b.Text == "4"));
                Assert.Equal(new[] { "Al", "1", "0", "1", "0", "0", "4" },
                    new[] { fillIn.textBox2, fillIn.textBox3, fillIn.textBox4, fillIn.textBox5, fillIn.textBox6, fillIn.textBox7, fillIn.textBox8 }.Select(t => t.Text));

                // button115 makes the fill-in window borderless and button114 gives it its border
                // back.
                s.Click("button115");
                Assert.Equal(FormBorderStyle.None, fillIn.FormBorderStyle);
                s.Click("button114");
                Assert.Equal(FormBorderStyle.FixedDialog, fillIn.FormBorderStyle);
                s.Get<ColorDialog>("colorDialog1").Color = Color.Navy;
                s.Click("button141", "OK");
                // Colours are compared as ARGB values because Color.Navy is a named colour, and
                // Color equality also compares names.
                Assert.Equal(Color.Navy.ToArgb(), fillIn.BackColor.ToArgb());

                // Form3_FormClosed switches button114, button115 and panel10 off and unchecks
                // checkBox12 itself; DoEvents lets the close finish before the checks.
                fillIn.Close();
                Application.DoEvents();
                Assert.Null(Scoreboard.FillIn);
                Assert.False(s.Get<CheckBox>("checkBox12").Checked);
                Assert.False(s.Get<Button>("button114").Enabled || s.Get<Button>("button115").Enabled || s.Get<Panel>("panel10").Enabled);
            }
        }

        [Fact]
        public void VideoClipsArePreviewedMutedPlayedOnTheBoardAndStopped()
        {
            using (Scoreboard s = new Scoreboard())
            {
                // Before any clip is chosen, button118 is expected to answer only with the request
                // to pick a video.
                Assert.Equal(new[] { "Select a video from list" }, s.Click("button118"));
                s.Click("button99");
                string first = Path.Combine(Path.GetTempPath(), "first.mp4"), second = Path.Combine(Path.GetTempPath(), "second.mp4");
                s.ChooseFile("openFileDialog3", first);
                s.ChooseFile("openFileDialog3", second);
                s.Get<ListBox>("listBox1").SelectedIndex = 1;
                Assert.Equal(second, s.Get<TextBox>("textBox67").Text);

                AxWMPLib.AxWindowsMediaPlayer preview = s.Get<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1"), onBoard = Scoreboard.Board.axWindowsMediaPlayer1;
                // The preview plays muted, and its text follows ShowState's form of file name,
                // state and then (muted); the board's player stays hidden.
                s.Click("button118");
                Assert.Equal("second.mp4 - playing (muted)", preview.Text);
                Assert.False(onBoard.Visible);
                // button117 stops the preview and plays the same clip on the board, unmuted and
                // now visible.
                s.Click("button117");
                Assert.Equal("second.mp4 - stopped (muted)", preview.Text);
                Assert.Equal(second, onBoard.URL);
                Assert.True(onBoard.Visible);
                Assert.Equal("second.mp4 - playing", onBoard.Text);
                s.Click("button116");
                Assert.False(onBoard.Visible);
                Assert.False(onBoard.Ctlcontrols.Playing);

                // button119 removes the selected clip, leaving only the first one, and clears the
                // path box.
                s.Click("button119");
                Assert.Equal(new object[] { first }, s.Get<ListBox>("listBox1").Items.Cast<object>());
                Assert.Equal("", s.Get<TextBox>("textBox67").Text);
            }
        }
    }
}
