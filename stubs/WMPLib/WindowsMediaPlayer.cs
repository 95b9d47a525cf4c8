// Stand-in for the Windows Media Player COM interop (WMPLib). There is no sound device here:
// play() takes the file's length from Stubs.MediaFile (WAV, MIDI, MP3, M4A, WMA) as the playing
// time, then ends with wmppsMediaEnded and wmppsStopped. PlayStateChange is raised on the UI
// thread through a WinForms timer, as the real control raises it. A file it cannot read ends at
// once.
// It prints one line when a file starts and one when it ends.
using System;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

    public interface IWMPSettings
    {
        int volume { get; set; }
        bool mute { get; set; }
    }

    public interface IWMPControls
    {
        void play();
        void stop();
    }

    public class WindowsMediaPlayer : IWMPSettings, IWMPControls
    {
        private readonly Timer endTimer = new Timer();
        private WMPPlayState state = WMPPlayState.wmppsUndefined;
        private int volume = 100;
        private bool mute;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public WindowsMediaPlayer()
        {
            endTimer.Tick += endTimer_Tick;
        }

        public string URL { get; set; }

        public WMPPlayState playState
        {
            get { return state; }
        }

        public IWMPSettings settings
        {
            get { return this; }
        }

        public IWMPControls controls
        {
            get { return this; }
        }

        int IWMPSettings.volume
        {
            get { return volume; }
            set { volume = value; }
        }

        bool IWMPSettings.mute
        {
            get { return mute; }
            set { mute = value; }
        }

        void IWMPControls.play()
        {
            endTimer.Stop();
            int length = Stubs.MediaFile.GetLength(URL);
            Console.WriteLine("[WMP] start {0} ({1} ms) volume={2} mute={3}", URL, length, volume, mute);
            ChangeState(WMPPlayState.wmppsPlaying);
            endTimer.Interval = Math.Max(length, 1);
            endTimer.Start();
        }

        void IWMPControls.stop()
        {
            endTimer.Stop();
            if (state != WMPPlayState.wmppsStopped && state != WMPPlayState.wmppsUndefined)
            {
                Console.WriteLine("[WMP] stop {0} volume={1} mute={2}", URL, volume, mute);
                ChangeState(WMPPlayState.wmppsStopped);
            }
        }

        private void endTimer_Tick(object sender, EventArgs e)
        {
            endTimer.Stop();
            Console.WriteLine("[WMP] end {0} volume={1} mute={2}", URL, volume, mute);
            ChangeState(WMPPlayState.wmppsMediaEnded);
            ChangeState(WMPPlayState.wmppsStopped);
        }

        private void ChangeState(WMPPlayState newState)
        {
            state = newState;
            if (PlayStateChange != null)
            {
                PlayStateChange((int)newState);
            }
        }
    }
}
