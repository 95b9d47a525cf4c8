/*
 * Plays audio either as one file or as a three-part sequence from a Contents object: start chime,
 * voice, then end chime. Text and SSML files go to the speech engine and all others to the media
 * player. Both players report completion through one shared handler, which uses playingIndex to
 * decide between raising PlayEnd and starting the timer for the configured blank before the next
 * part. PlayPart skips parts with empty file names and raises PlayEnd once the index passes 2.
 * Volume is recomputed from the on-air and content values on every change and pushed to both
 * players.
 */
using System;
using System.Windows.Forms;
using WMPLib;
using System.IO;

namespace AirTime
{
    //音声の再生を行うクラス
    public class SoundPlayer
    {
        //二種類の音声再生クラスへの参照
        private MediaPlayer mediaPlayer;
        private TextSpeaker textSpeaker;

        //On-Air音のボリューム
        private int onAirVolume = 50;

        //Content音のボリューム
        private int contentVolume = 50;

        //ミュートフラグ
        private Boolean mute;

        //再生ステータス
        private WMPPlayState playState;

        //再生中のコンテント
        private Contents contents;

        //0:サウンド鳴り出し 1:ボイス 2:終了 9:単独再生
        private int playingIndex;

        //再生間隔が設定されている場合のタイマー
        private Timer timer;


        //On-Air音のボリュームを指定
        public int OnAirVolume
        {
            set
            {
                onAirVolume = value;
                SetVolume();
            }
        }

        //Contenteのボリュームを指定
        public int ContentVolume
        {
            set
            {
                contentVolume = value;
                SetVolume();
            }
        }

        //ミュートのオン/オフを指定
        public Boolean Mute
        {
            get
            {
                return mute;
            }
            set
            {
                mute = value;
                SetVolume();
            }
        }

        //アイテムを再生中かどうかを返す
        public bool Playing { get { return mediaPlayer.Playing || textSpeaker.Playing; } }

        //再生終了時に発生するイベント
        public EventHandler PlayEnd;

        //SoundPlayerを初期化
        public SoundPlayer()
        {
            mediaPlayer = new MediaPlayer();
            textSpeaker = new TextSpeaker();
            // Both players share this handler, so playingIndex, not the sender, decides what
            // happens next.
            mediaPlayer.Stoped += new EventHandler(soundPlayer_Stoped);
            textSpeaker.Stoped += new EventHandler(soundPlayer_Stoped);
            timer = new Timer();
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void soundPlayer_Stoped(object sender, EventArgs e)
        {
            // Index 9 marks single-file play or a stop request, so completion ends playback
            // instead of scheduling another part.
            if (playingIndex != 9)
            {
                int playBlank = 0;
                if (playingIndex == 0) playBlank = contents.StartChimeBlank;
                if (playingIndex == 1) playBlank = contents.VoiceBlank;
                if (playingIndex == 2) playBlank = contents.EndChimeBlank;
                // Blanks are given in seconds, so a blank of 3 waits 3000 ms; zero or a negative
                // blank still waits 100 ms before the next part.
                timer.Interval = playBlank > 0 ? playBlank * 1000 : 100;
                timer.Start();
            }
            else
            {
                if (PlayEnd != null) PlayEnd(this, new EventArgs());
            }
        }

        private static int seed;

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires once per part.
            timer.Stop();
            playingIndex++;
            PlayPart();
        }

        //指定したファイルを再生
        public void PlayFile(string fileName, int playVolume, int contentVolume)
        {
            onAirVolume = playVolume;
            this.contentVolume = contentVolume;
            SetVolume();
            // With index 9 set before starting, the Stoped handler raises PlayEnd instead of
            // advancing a sequence.
            playingIndex = 9;

            //テキストファイルは音声再生クラスで再生
            if (fileName.EndsWith(".txt", true, null) || fileName.EndsWith(".sml", true, null))
            {
                textSpeaker.PlayFile(fileName);
            }
            //それ以外のファイルはメディア再生クラスで再生
            else
            {
                mediaPlayer.PlayFile(fileName);
            }
        }

        /// <summary>
        /// contents must not be null, since PlayPart reads its file names. Only the on-air volume
        /// is taken here because each part sets its own content volume.
        /// </summary>
        public void PlayContents(Contents contents, int playVolume)
        {
            onAirVolume = playVolume;
            this.contents = contents;
            playingIndex = 0;
            PlayPart();
        }

        public void Stop()
        {
            timer.Stop();
            // When nothing is playing, no Stoped event will arrive, so PlayEnd is raised here
            // directly.
            if (!mediaPlayer.Playing && !textSpeaker.Playing)
            {
                if (PlayEnd != null) PlayEnd(this, EventArgs.Empty);
                return;
            }
            // Index 9 is set before stopping so the resulting Stoped call raises PlayEnd rather
            // than scheduling the next part.
            playingIndex = 9;
            mediaPlayer.Stop();
            textSpeaker.Stop();
        }

        //コンテントを再生
        private void PlayPart()
        {
            // Empty names are skipped. If only the voice name is empty, the index moves from 1 to
            // 2 and the end chime starts at once, without the voice blank.
            while ((playingIndex == 0 && contents.StartChimeFileName == "") ||
                   (playingIndex == 1 && contents.VoiceFileName == "") ||
                   (playingIndex == 2 && contents.EndChimeFileName == ""))
            {
                playingIndex++;
            }

            // With all three names empty, PlayEnd is raised right away, inside PlayContents
            // itself.
            if (playingIndex > 2)
            {
                if (PlayEnd != null) PlayEnd(this, new EventArgs());
                return;
            }

            string fileName = "";
            switch (playingIndex)
            {
                case 0:
                    // Chimes come from the chime folder and voice files from the voice folder,
                    // each joined to the name stored in the contents.
                    fileName = Path.Combine(MyApplication.Setting.FullChimeFolder, contents.StartChimeFileName);
                    contentVolume = contents.StartChimeVolume;
                    break;
                case 1:
                    fileName = Path.Combine(MyApplication.Setting.FullVoiceFolder, contents.VoiceFileName);
                    contentVolume = contents.VoiceVolume;
                    break;
                case 2:
                    fileName = Path.Combine(MyApplication.Setting.FullChimeFolder, contents.EndChimeFileName);
                    contentVolume = contents.EndChimeVolume;
                    break;
            }

            SetVolume();

            //テキストファイルは音声再生クラスで再生
            if (fileName.EndsWith(".txt", true, null) || fileName.EndsWith(".sml", true, null))
            {
                textSpeaker.PlayFile(fileName);
            }
            //それ以外のファイルはメディア再生クラスで再生
            else
            {
                mediaPlayer.PlayFile(fileName);
            }
        }

        //ボリュームを指定
        private void SetVolume()
        {
            // 50 is the neutral content volume. On-air 60 with content 50 gives 60, content 25
            // gives 30, and content 100 gives 120, which the next line caps at 100.
            int volume = (int)(onAirVolume * (contentVolume / 50d));
            volume = Math.Min(volume, 100);
            mediaPlayer.SetVolume(volume, mute);

            // Speech volume scales the already capped media volume by a configured ratio and is
            // capped again. For example, a ratio of 1.5 on 80 gives 120, which becomes 100.
            int speechVolume = (int)(volume * MyApplication.Setting.SpeechVolumeRatio);
            speechVolume = Math.Min(speechVolume, 100);
            textSpeaker.SetVolume(speechVolume, mute);
            Console.WriteLine($"{onAirVolume} + {contentVolume} = {volume} {speechVolume}");
        }
    }
}
