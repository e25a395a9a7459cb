// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the
// WMPLib types it hands out), which cannot run under Mono. It plays nothing: it keeps the clip,
// the mute flag and whether it plays, and shows them as text where the player stands.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public class Settings
    {
        internal AxWMPLib.AxWindowsMediaPlayer player;
        private bool muted;

        public bool mute
        {
            get { return muted; }
            set { muted = value; player.ShowState(); }
        }
    }

    public class Controls
    {
        internal AxWMPLib.AxWindowsMediaPlayer player;
        public bool Playing { get; private set; }

        public void play()
        {
            Playing = player.URL != "";
            player.ShowState();
        }

        public void stop()
        {
            Playing = false;
            player.ShowState();
        }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Label
    {
        private string url = "";
        public WMPLib.Settings settings = new WMPLib.Settings();
        public WMPLib.Controls Ctlcontrols = new WMPLib.Controls();

        public AxWindowsMediaPlayer()
        {
            settings.player = this;
            Ctlcontrols.player = this;
            BackColor = Color.Black;
            ForeColor = Color.White;
            TextAlign = ContentAlignment.BottomCenter;
            ShowState();
        }

        public string URL
        {
            get { return url; }
            set { url = value; Ctlcontrols.stop(); }
        }

        internal void ShowState()
        {
            Text = url == "" ? "No clip" : Path.GetFileName(url) + (Ctlcontrols.Playing ? " - playing" : " - stopped") + (settings.mute ? " (muted)" : "");
        }
    }
}
