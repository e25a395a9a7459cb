/*
 * Drives the scoreboard's main window through Scoreboard with a fresh form per test, and checks
 * what a user would see: the clock, the run, hit, error and count labels, the inning buttons, the
 * event log in richTextBox2 and its saved file. Each test selects pages and clicks buttons through
 * Scoreboard.Click, then reads the form's private fields by name, so these names must match the
 * form's fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxtaRia.Tests
{
    public class GameTests
    {
        [Fact]
        public void GameClockStartsPausesResetsAndGivesWayToTimeOfDay()
        {
            // Disposing closes every open form, so the next test starts with none left over.
            using (Scoreboard s = new Scoreboard())
            {
                Label clock = s.Get<Label>("label1");
                // button1 toggles, and its text names the next action: "Pause" while running,
                // "Start" while stopped.
                s.Click("button1");
                Assert.Equal("Pause", s.Get<Button>("button1").Text);
                // Wait pumps messages so the form's timer can tick; a plain sleep would block it
                // and the clock would stay at zero.
                Scoreboard.Wait(2300);
                s.Click("button1");
                Assert.Equal("Start", s.Get<Button>("button1").Text);
                string paused = clock.Text;
                // Any of 1 to 3 seconds is accepted after the 2.3 s run, which allows for timer
                // granularity.
                Assert.Contains(paused, new[] { "00:00:01", "00:00:02", "00:00:03" });
                Scoreboard.Wait(1200);
                Assert.Equal(paused, clock.Text);

                // radioButton2 shows time of day, which must parse and lie within 3 seconds of
                // now.
                s.Get<RadioButton>("radioButton2").Checked = true;
                Assert.True(Math.Abs((DateTime.Parse(clock.Text) - DateTime.Now).TotalSeconds) < 3);
                s.Get<RadioButton>("radioButton1").Checked = true;
                // Returning to radioButton1 restores the paused game time unchanged.
                Assert.Equal(paused, clock.Text);

                s.Click("button2");
                Assert.Equal("00:00:00", clock.Text);
            }
        }

        [Fact]
        public void RunsPerInningAddUpToTotalsWithAZeroFloorOnBothPages()
        {
            using (Scoreboard s = new Scoreboard())
            {
                // Counters are found by panel and Tag: tags 1 and 11 feed label62 (2 + 1 = 3), and
                // tags 21 and 40 feed label63 (1 + 1 = 2).
                s.Click(s.Counter("panel1", "1", "+"));
                s.Click(s.Counter("panel1", "1", "+"));
                s.Click(s.Counter("panel1", "11", "+"));
                s.Click(s.Counter("panel4", "21", "+"));
                s.Click(s.Counter("panel4", "40", "+"));
                Assert.Equal("3", s.Get<Label>("label62").Text);
                Assert.Equal("2", s.Get<Label>("label63").Text);

                // Tag 12 is still 0, so this decrement leaves both it and the total unchanged;
                // only the tag 1 decrement lowers label62 to 2.
                s.Click(s.Counter("panel1", "12", "-"));
                s.Click(s.Counter("panel1", "1", "-"));
                s.Click(s.Counter("panel4", "40", "-"));
                // The second decrement of tag 40 meets the zero floor, so label63 ends at 2 - 1 =
                // 1.
                s.Click(s.Counter("panel4", "40", "-"));
                Assert.Equal("2", s.Get<Label>("label62").Text);
                Assert.Equal("1", s.Get<Label>("label63").Text);
                Assert.Equal("0", s.Get<Panel>("panel4").Controls.OfType<Label>().Single(l => l.Tag.ToString() == "40").Text);
                // Each score change appends a line with both totals, home first.
                Assert.EndsWith("Score change. Runs= HOME: 2 AWAY: 1\n", s.Get<RichTextBox>("richTextBox2").Text);
            }
        }

        [Fact]
        public void HitsErrorsAndCountsStepUpAndDownToZeroAndAreLogged()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click(s.Counter("panel6", "2", "+"));
                s.Click(s.Counter("panel7", "1", "+"));
                s.Click(s.Counter("panel7", "1", "+"));
                s.Click(s.Counter("panel7", "1", "-"));
                s.Click(s.Counter("panel8", "3", "+"));
                s.Click(s.Counter("panel8", "4", "-"));
                s.Click(s.Counter("panel6", "1", "-"));
                // One decrement of an already-zero counter in panel6 and one in panel8 must leave
                // these labels unchanged.
                Assert.Equal(new[] { "0", "1", "1", "0", "0", "0", "1", "0" },
                    new[] { "label61", "label64", "label65", "label66", "label67", "label68", "label69", "label70" }.Select(n => s.Get<Label>(n).Text));
                string log = s.Get<RichTextBox>("richTextBox2").Text;
                Assert.Contains("H change= HOME: 0 AWAY: 1", log);
                Assert.Contains("E change= HOME: 1 AWAY: 0", log);
                Assert.Contains("Change= PITCH: 0 BALL: 0 STRIKE: 1 OUT: 0", log);
                // Seven clicks leave five newline-terminated lines; Split returns one extra empty
                // element after the last '\n', hence the minus one.
                Assert.Equal(5, log.Split('\n').Length - 1);
            }
        }

        [Fact]
        public void InningButtonsMarkTheCurrentInningAndExtraInnings()
        {
            using (Scoreboard s = new Scoreboard())
            {
                // The 3 and 13 buttons sit on different pages; Click selects each button's page
                // before pressing it.
                Button third = s.Get<TabPage>("tabPage7").Controls.OfType<Button>().Single(b => b.Text == "3");
                Button thirteenth = s.Get<TabPage>("tabPage8").Controls.OfType<Button>().Single(b => b.Text == "13");
                s.Click(third);
                Assert.Equal("3", s.Get<Label>("label23").Text);
                Assert.Equal(System.Drawing.Color.LimeGreen, third.BackColor);
                Assert.False(s.Get<Label>("label71").Visible);
                s.Click(thirteenth);
                Assert.Equal("13", s.Get<Label>("label23").Text);
                // Choosing another inning resets the previous button to White, so only the current
                // one stays LimeGreen.
                Assert.Equal(System.Drawing.Color.White, third.BackColor);
                Assert.True(s.Get<Label>("label71").Visible);
            }
        }

        [Fact]
        public void LogIsSavedAsRtf()
        {
            using (Scoreboard s = new Scoreboard())
            {
                s.Click(s.Counter("panel1", "1", "+"));
                // A unique path without an extension; the form saves it with ".rtf" appended.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // ChooseFile raises FileOk directly, so no dialog window opens during the test.
                s.ChooseFile("saveFileDialog2", file);
                Assert.Equal(s.Get<RichTextBox>("richTextBox2").Text, File.ReadAllText(file + ".rtf"));
                Assert.Contains("Runs= HOME: 1 AWAY: 0", File.ReadAllText(file + ".rtf"));
            }
        }
    }
}
