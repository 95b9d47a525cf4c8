/*
 * Wraps a SpeechSynthesizer to speak plain text files or SSML documents asynchronously, raising
 * Stoped when the synthesizer returns to the Ready state. Each public method returns at once when
 * text speech is disabled, so PlayFile then starts no speech.
 */
using System;
using System.Speech.Synthesis;
using System.Xml;

namespace AirTime
{
    //音声の再生を行うクラス
    public class TextSpeaker
    {
        //再生終了時に発生するイベント
        public EventHandler Stoped;

        //再生中かどうか
        public bool Playing { get { return synthesizer.State == SynthesizerState.Speaking; } }

        //音声の再生に使用するクラスのインスタンス
        private SpeechSynthesizer synthesizer;

        //音声再生クラスを初期化
        public TextSpeaker()
        {
            synthesizer = new SpeechSynthesizer();
            synthesizer.StateChanged += synthesizer_StateChanged;
        }

        //再生ステータスが変わった時に呼ばれるイベントハンドラ
        private void synthesizer_StateChanged(object sender, StateChangedEventArgs args)
        {
            // Only the change to Ready is reported; other state changes are ignored.
            if (args.State == SynthesizerState.Ready && Stoped != null) Stoped(this, EventArgs.Empty);
        }

        //ボリュームを指定
        public void SetVolume(int volume, bool mute)
        {
            if (!MyApplication.TextSpeechEnabled) return;

            // Mute sets the synthesizer volume to 0, and the passed volume takes effect again on
            // the next call with mute off.
            if (mute) synthesizer.Volume = 0;
            else synthesizer.Volume = volume;
        }

        //指定したファイルを再生
        public void PlayFile(string fileName)
        {
            if (!MyApplication.TextSpeechEnabled) return;

            // Only .txt is read as plain text; any other name, such as .sml, is loaded as XML and
            // spoken as SSML.
            if (fileName.EndsWith(".txt", true, null))
            {
                string text = TextFile.Read(fileName);
                // The text is converted before IsEnglish picks the voice, so the voice is chosen
                // on the converted text.
                text = MyApplication.alphaToHankaku(text);
                synthesizer.Rate = MyApplication.Setting.SpeechRate;
                synthesizer.SelectVoice(MyApplication.IsEnglish(text) ? MyApplication.Setting.EnglishVoiceName : MyApplication.Setting.JapaneseVoiceName);
                synthesizer.SpeakAsync(text);
            }
            else
            {
                XmlDocument document = new XmlDocument();
                // A null resolver keeps the load from fetching external entities or DTDs
                // referenced by the file.
                document.XmlResolver = null;
                document.Load(fileName);
                XmlElement root = document.DocumentElement;
                // Only the root element's outer XML is passed, so any XML declaration is dropped.
                if (root != null) synthesizer.SpeakSsmlAsync(root.OuterXml);
            }
        }

        //停止
        public void Stop()
        {
            if (!MyApplication.TextSpeechEnabled) return;
            // Cancels both the current speech and any queued speech.
            synthesizer.SpeakAsyncCancelAll();
        }
    }
}
