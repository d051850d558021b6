// Plain stand-in for WMPLib, the Windows Media Player COM library (a media device and host that
// cannot be had here). It keeps the URL and the play state the program reads; no sound is made.
// Only the members the program calls.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    public interface IWMPControls
    {
        void play();
    }

    public interface IWMPPlaylist
    {
        void clear();
    }

    public interface WindowsMediaPlayer
    {
        string URL { get; set; }
        IWMPControls controls { get; }
    }

    /// <summary>Holds the media a player was given and its play state.</summary>
    public class WindowsMediaPlayerClass : WindowsMediaPlayer, IWMPControls, IWMPPlaylist
    {
        public event System.Action StateChanged;

        public string URL { get; set; }
        public WMPPlayState playState { get; private set; }
        public IWMPControls controls { get { return this; } }
        public IWMPPlaylist currentPlaylist { get { return this; } }

        public void play()
        {
            if (string.IsNullOrEmpty(URL)) return;
            SetState(WMPPlayState.wmppsPlaying);
        }

        public void clear() { }

        public void close()
        {
            URL = null;
            SetState(WMPPlayState.wmppsUndefined);
        }

        void SetState(WMPPlayState state)
        {
            playState = state;
            if (StateChanged != null) StateChanged();
        }
    }
}
