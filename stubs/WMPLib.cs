// Stand-in for WMPLib, Windows Media Player's COM library, which does not exist here. It loads a .wpl
// playlist, reads each track's title, artist and length with TagLibSharp and keeps a play clock whose
// state changes are raised one at a time from the message loop. It renders nothing and makes no sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsTransitioning = 9,
        wmppsReady = 10
    }

    public delegate void PlayStateChangeEventHandler(int NewState);
    public delegate void MediaErrorEventHandler(object pMediaObject);

    public interface IWMPMedia
    {
        string name { get; }
        string sourceURL { get; }
        double duration { get; }
        string durationString { get; }
        string getItemInfo(string attribute);
    }

    public interface IWMPPlaylist
    {
        int count { get; }
        IWMPMedia get_Item(int index);
        void removeItem(IWMPMedia item);
        string get_attributeName(int index);
    }

    class Media : IWMPMedia
    {
        private readonly string artist = "";
        internal readonly bool broken;

        public Media(string path)
        {
            sourceURL = path;
            name = Path.GetFileNameWithoutExtension(path);
            try
            {
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    if (!string.IsNullOrEmpty(file.Tag.Title)) name = file.Tag.Title;
                    artist = file.Tag.FirstPerformer ?? "";
                    duration = file.Properties.Duration.TotalSeconds;
                }
            }
            catch (Exception) { broken = true; } // missing, or no media file
        }

        public string name { get; }
        public string sourceURL { get; }
        public double duration { get; }
        public string durationString => PlayerControls.Format(duration);
        /// <summary>
        /// Only the Artist attribute gives a value in this stub, and every other name, such as
        /// Title or Author, gives an empty string, whereas Windows Media Player's getItemInfo
        /// answers those from the media's tags.
        /// </summary>
        public string getItemInfo(string attribute) => attribute == "Artist" ? artist : "";
    }

    class Playlist : IWMPPlaylist
    {
        private static readonly string[] attributes = { "Name", "SourceURL" };
        internal readonly List<IWMPMedia> items = new List<IWMPMedia>();

        public Playlist(string url)
        {
            if (!File.Exists(url)) return;
            string folder = Path.GetDirectoryName(Path.GetFullPath(url));
            foreach (XElement media in XDocument.Load(url).Descendants("media"))
                items.Add(new Media(Path.Combine(folder, (string)media.Attribute("src"))));
        }

        public int count => items.Count;
        public IWMPMedia get_Item(int index) => items[index];
        public void removeItem(IWMPMedia item) => items.Remove(item);
        public string get_attributeName(int index) => index >= 0 && index < attributes.Length ? attributes[index] : "";
    }

    public class PlayerSettings
    {
        public int volume { get; set; } = 50;
        public bool mute { get; set; }
    }

    public class PlayerControls
    {
        private readonly WindowsMediaPlayer player;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;
        private double position;
        private DateTime since;

        internal PlayerControls(WindowsMediaPlayer player) { this.player = player; }

        internal static string Format(double seconds) => TimeSpan.FromSeconds(seconds).ToString(@"m\:ss");

        public double currentPosition
        {
            get
            {
                if (state != WMPPlayState.wmppsPlaying) return position;
                return Math.Min(player.currentMedia.duration, position + (DateTime.Now - since).TotalSeconds);
            }
            set { position = value; since = DateTime.Now; }
        }

        public string currentPositionString => Format(currentPosition);

        public void play()
        {
            if (state == WMPPlayState.wmppsPaused)
            {
                since = DateTime.Now;
                Change(WMPPlayState.wmppsPlaying);
            }
            else if (player.currentMedia != null) Begin(player.currentMedia);
        }

        public void pause()
        {
            if (state != WMPPlayState.wmppsPlaying) return;
            position = currentPosition;
            Change(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            position = 0;
            Change(WMPPlayState.wmppsStopped);
        }

        public void next()
        {
            List<IWMPMedia> items = ((Playlist)player.currentPlaylist).items;
            int index = items.IndexOf(player.currentMedia) + 1;
            if (index < items.Count) playItem(items[index]);
            else stop();
        }

        public void playItem(IWMPMedia item)
        {
            Change(WMPPlayState.wmppsTransitioning);
            Begin(item);
        }

        private void Begin(IWMPMedia item)
        {
            player.currentMedia = item;
            currentPosition = 0;
            if (((Media)item).broken) player.Raise(() => player.OnMediaError(item));
            else Change(WMPPlayState.wmppsPlaying);
        }

        private void Change(WMPPlayState newState)
        {
            state = newState;
            player.Raise(() => player.OnPlayStateChange(newState));
        }

        internal void Follow()
        {
            if (state != WMPPlayState.wmppsPlaying || currentPosition < player.currentMedia.duration) return;
            Change(WMPPlayState.wmppsMediaEnded);
            next();
        }
    }

    public class WindowsMediaPlayer
    {
        private readonly Queue<Action> pending = new Queue<Action>();
        private readonly Timer clock = new Timer();
        private IWMPPlaylist playlist;
        private bool raising;

        public event PlayStateChangeEventHandler PlayStateChange;
        public event MediaErrorEventHandler MediaError;

        public WindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
            clock.Interval = 100;
            clock.Tick += new EventHandler(clock_Tick);
            clock.Start();
        }

        public PlayerSettings settings { get; } = new PlayerSettings();
        public PlayerControls controls { get; }
        public IWMPMedia currentMedia { get; internal set; }

        public IWMPPlaylist currentPlaylist
        {
            get { return playlist; }
            // Setting a playlist here only makes its first item the current media and starts
            // nothing, whereas Windows Media Player, with settings.autoStart at its default of
            // true, starts playing it.
            set
            {
                playlist = value;
                currentMedia = value.count > 0 ? value.get_Item(0) : null;
            }
        }

        /// <summary>
        /// The name argument is ignored in this stub, whereas Windows Media Player gives the new
        /// playlist that name.
        /// </summary>
        public IWMPPlaylist newPlaylist(string name, string url) => new Playlist(url);

        internal void Raise(Action change) => pending.Enqueue(change);
        internal void OnPlayStateChange(WMPPlayState newState) => PlayStateChange?.Invoke((int)newState);
        internal void OnMediaError(IWMPMedia item) => MediaError?.Invoke(item);

        // One change a tick, and none while a handler of the last one still runs (a dialog it shows pumps messages).
        // A track ends only once every change before it has been raised.
        private void clock_Tick(object sender, EventArgs e)
        {
            if (pending.Count == 0) controls.Follow();
            if (raising || pending.Count == 0) return;
            raising = true;
            try { pending.Dequeue()(); }
            finally { raising = false; }
        }
    }
}
