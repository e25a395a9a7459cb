/*
 * Checks how settings persist in settings.ini under Scoreboard.Settings. The tests cover the
 * IniFile read and write rules, the defaults written on a first start, values that must survive
 * closing and reopening the form, and the fallback when a stored colour does not parse. Fresh
 * deletes the whole folder first, so each test that calls it starts as a first run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxtaRia.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Deletes recursively but creates nothing, so the form's first start must create the
        /// folder itself.
        /// </summary>
        static string Fresh()
        {
            if (Directory.Exists(Scoreboard.Settings))
                Directory.Delete(Scoreboard.Settings, true);
            return Path.Combine(Scoreboard.Settings, "settings.ini");
        }

        [Fact]
        public void IniFileKeepsTheProfileRules()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), file = Path.Combine(folder, "a.ini");
            Ini.IniFile ini = new Ini.IniFile(file);
            ini.IniWriteValue("S", "k", "v");
            // Writing to a file in a missing folder creates neither the folder nor the file, and
            // reading then yields "".
            Assert.False(Directory.Exists(folder));
            Assert.Equal("", ini.IniReadValue("S", "k"));

            Directory.CreateDirectory(folder);
            // The seed has a comment line, a spaced "Top = 1" entry and a blank line, to show what
            // rewriting keeps.
            File.WriteAllLines(file, new[] { "; note", "[Color]", "Top = 1", "", "[Other]", "Top=2" });
            ini.IniWriteValue("color", "top", "3");
            ini.IniWriteValue("Color", "Bottom", "4");
            ini.IniWriteValue("New", "Key", "5");
            // Section and key names match ignoring case. An existing key is rewritten in place
            // with the caller's spelling and no spaces ("top=3"). A new key goes after the
            // section's last key, before the blank line. A new section is appended at the end.
            Assert.Equal(new[] { "; note", "[Color]", "top=3", "Bottom=4", "", "[Other]", "Top=2", "[New]", "Key=5" }, File.ReadAllLines(file));
            // Reads also ignore case, and a missing key or section yields "".
            Assert.Equal("3", ini.IniReadValue("COLOR", "Top"));
            Assert.Equal("2", ini.IniReadValue("Other", "top"));
            Assert.Equal("", ini.IniReadValue("Color", "Missing"));
            Assert.Equal("", ini.IniReadValue("Missing", "Top"));
        }

        [Fact]
        public void FirstStartWritesTheDefaults()
        {
            string file = Fresh();
            using (Scoreboard s = new Scoreboard())
            {
                Assert.Equal("FREE TEXT FIELD", s.Get<TextBox>("textBox11").Text);
                Assert.Equal("-14671840", s.Get<TextBox>("textBox35").Text);
                Assert.True(s.Get<RadioButton>("radioButton4").Checked);
                // A first start selects tabPage4.
                Assert.Same(s.Get<TabPage>("tabPage4"), s.Get<TabControl>("tabControl1").SelectedTab);
            }
            // After the form closes, usesettings=true marks that the defaults were written.
            Assert.Equal("true", new Ini.IniFile(file).IniReadValue("Entrance", "usesettings"));
        }

        [Fact]
        public void HeaderFontColourAndLogoSurviveARestart()
        {
            Fresh();
            // A 4x4 blank PNG serves as the logo file.
            string logo = Path.Combine(Path.GetTempPath(), "logo.png");
            using (Bitmap b = new Bitmap(4, 4))
                b.Save(logo);
            using (Scoreboard s = new Scoreboard())
            {
                s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPage2");
                s.Get<TextBox>("textBox11").Focus();
                s.Get<TextBox>("textBox11").Text = "CITY CUP";
                // Focus leaves textBox11 after the edit, as it does when a user tabs out.
                s.Get<CheckBox>("checkBox5").Focus();
                s.Get<RadioButton>("radioButton9").Checked = true;
                s.Get<ColorDialog>("colorDialog1").Color = Color.Red;
                // The preset Color is what the dialog returns when "OK" is pressed.
                s.Click("button106", "OK");
                // A cancelled colour dialog changes and saves nothing.
                s.Get<ColorDialog>("colorDialog1").Color = Color.Green;
                s.Click("button106", "Cancel");
                // textBox35 keeps the colour as a decimal ARGB string, so Red stays after the
                // cancelled Green.
                Assert.Equal(Color.Red.ToArgb().ToString(), s.Get<TextBox>("textBox35").Text);
                s.Click("button104");
                s.ChooseFile("openFileDialog1", logo);
                s.Get<ColorDialog>("colorDialog1").Color = Color.Blue;
                s.Click("button101", "OK");
            }
            using (Scoreboard s = new Scoreboard())
            {
                Assert.Equal("CITY CUP", s.Get<TextBox>("textBox11").Text);
                Assert.True(s.Get<RadioButton>("radioButton9").Checked);
                // dataforfont 1 follows from radioButton9 being checked before the restart.
                Assert.Equal(1, s.Form.dataforfont);
                Assert.Equal(Color.Red.ToArgb().ToString(), s.Get<TextBox>("textBox35").Text);
                Assert.NotNull(s.Get<PictureBox>("pictureBox14").Image);
                Assert.Equal(Color.Blue.ToArgb(), s.Get<Panel>("panel2").BackColor.ToArgb());
                // With no home logo or colour, the main picture and the away colour still come back.
                s.Click("button103");
                s.Click("button105");
                s.ChooseFile("openFileDialog1", logo);
                s.Get<ColorDialog>("colorDialog1").Color = Color.Blue;
                s.Click("button100", "OK");
            }
            using (Scoreboard s = new Scoreboard())
            {
                // After button103, the third start has no home logo, but the main picture and the
                // away colour saved by button105 and button100 are restored.
                Assert.Null(s.Get<PictureBox>("pictureBox14").Image);
                Assert.NotNull(s.Get<PictureBox>("pictureBox4").Image);
                Assert.Equal(Color.Blue.ToArgb(), s.Get<Panel>("panel3").BackColor.ToArgb());
            }
        }

        [Fact]
        public void AColourThatDoesNotParseFallsBackToTheDefaults()
        {
            string file = Fresh();
            Directory.CreateDirectory(Scoreboard.Settings);
            // BackgroundTop holds a valid integer, while BackgroundBottom holds "red", which does
            // not parse.
            File.WriteAllLines(file, new[] { "[Entrance]", "usesettings=true", "[Color]", "BackgroundTop=-65536", "BackgroundBottom=red" });
            using (Scoreboard s = new Scoreboard())
            {
                // Both boxes show the first-start values, not -65536, even though that entry is a
                // valid integer.
                Assert.Equal("-14671840", s.Get<TextBox>("textBox35").Text);
                Assert.Equal("-16777216", s.Get<TextBox>("textBox12").Text);
            }
        }
    }
}
