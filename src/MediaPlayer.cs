/*
 * Wraps a Windows Media Player COM object so callers can play a file, stop it, and set volume and
 * mute. The Stoped event tells callers when playback enters the stopped state.
 */
using System;
using System.Windows.Forms;
using WMPLib;

namespace AirTime
{
    public class MediaPlayer
    {
        private WindowsMediaPlayer mediaPlayer; //Dllを参照する
        public EventHandler Stoped;

        public MediaPlayer()
        {
            mediaPlayer = new WindowsMediaPlayer();
            mediaPlayer.PlayStateChange += mediaPlayer_PlayStateChange;
        }

        /// <summary>
        /// True only in the playing state; paused or buffering read as false.
        /// </summary>
        public bool Playing
        {
            get { return mediaPlayer.playState == WMPPlayState.wmppsPlaying; }
        }

        /// <summary>
        /// Only the stopped state raises Stoped; paused, media-ended and other transitions are
        /// ignored. The null check skips raising when nobody has subscribed.
        /// </summary>
        private void mediaPlayer_PlayStateChange(int newState)
        {
            if (newState == (int)WMPPlayState.wmppsStopped)
            {
                if (Stoped != null)
                {
                    Stoped(this, EventArgs.Empty);
                }
            }
        }

        public void SetVolume(int volume, bool mute)
        {
            mediaPlayer.settings.volume = volume;
            mediaPlayer.settings.mute = mute;
        }
        
        public void PlayFile(string fileName)
        {
            mediaPlayer.URL = fileName;
            mediaPlayer.controls.play();
        }
        
        public void Stop()
        {
            mediaPlayer.controls.stop();
        }

    }
}
