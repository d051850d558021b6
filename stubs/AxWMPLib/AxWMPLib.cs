// Plain stand-in for AxWMPLib, the Windows Media Player control (a media device and host that
// cannot be had here): a blank control over WMPLib's stand-in that raises PlayStateChange as the
// play state changes. No sound is made. Only the members the program calls.
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control
    {
        readonly WindowsMediaPlayerClass player = new WindowsMediaPlayerClass();

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            player.StateChanged += () =>
            {
                if (PlayStateChange != null)
                    PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)player.playState));
            };
        }

        public string URL
        {
            get { return player.URL; }
            set { player.URL = value; }
        }

        public WMPPlayState playState { get { return player.playState; } }
        public IWMPControls Ctlcontrols { get { return player.controls; } }
        public IWMPPlaylist currentPlaylist { get { return player.currentPlaylist; } }

        public void close()
        {
            player.close();
        }
    }
}
