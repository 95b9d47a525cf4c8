// Stand-in for the .NET Framework's System.Speech.Synthesis, which Mono lacks. It hands the
// speech on to Debian's espeak-ng: its Japanese voice (ja) and its US English voice (en-us).
// There is no sound device here, so an announcement is rendered to a temporary WAV file and
// its length counts as the speaking time. It prints one line per announcement.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking,
        Paused
    }

    /// <summary>
    /// Has only State; the library's version also carries PreviousState.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        private readonly SynthesizerState state;

        internal StateChangedEventArgs(SynthesizerState state)
        {
            this.state = state;
        }

        public SynthesizerState State
        {
            get { return state; }
        }
    }

    public class VoiceInfo
    {
        private readonly string name;
        private readonly CultureInfo culture;
        internal readonly string EspeakVoice;

        internal VoiceInfo(string name, CultureInfo culture, string espeakVoice)
        {
            this.name = name;
            this.culture = culture;
            EspeakVoice = espeakVoice;
        }

        public string Name
        {
            get { return name; }
        }

        public CultureInfo Culture
        {
            get { return culture; }
        }
    }

    public class InstalledVoice
    {
        private readonly VoiceInfo voiceInfo;

        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            this.voiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo
        {
            get { return voiceInfo; }
        }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly VoiceInfo[] knownVoices = {
            new VoiceInfo("eSpeak NG Japanese", new CultureInfo("ja-JP"), "ja"),
            new VoiceInfo("eSpeak NG English (US)", new CultureInfo("en-US"), "en-us")
        };

        private readonly Timer endTimer = new Timer();
        private SynthesizerState state = SynthesizerState.Ready;
        private string outputFile;
        private string playingFile;
        private VoiceInfo voice = knownVoices[0];
        private int rate;
        private int volume = 100;

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public SpeechSynthesizer()
        {
            endTimer.Tick += endTimer_Tick;
        }

        public void Dispose()
        {
            endTimer.Dispose();
        }

        public SynthesizerState State
        {
            get { return state; }
        }

        /// <summary>
        /// -10 (slowest) to 10 (fastest); 0 is espeak-ng's usual 175 words a minute.
        /// </summary>
        public int Rate
        {
            // Write-only in this stub, while the library's Rate and Volume can also be read.
            set { rate = Math.Max(-10, Math.Min(10, value)); }
        }

        /// <summary>
        /// 0 to 100, passed on as espeak-ng's amplitude.
        /// </summary>
        public int Volume
        {
            set { volume = Math.Max(0, Math.Min(100, value)); }
        }

        /// <summary>
        /// The voices of espeak-ng that are installed, of those this stand-in knows.
        /// </summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            List<InstalledVoice> voices = new List<InstalledVoice>();
            string listing;
            try
            {
                listing = RunEspeak("--voices", null);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return voices.AsReadOnly();
            }
            foreach (VoiceInfo info in knownVoices)
            {
                foreach (string line in listing.Split('\n'))
                {
                    string[] columns = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (columns.Length > 1 && columns[1] == info.EspeakVoice)
                    {
                        voices.Add(new InstalledVoice(info));
                        break;
                    }
                }
            }
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (VoiceInfo info in knownVoices)
            {
                if (info.Name == name)
                {
                    voice = info;
                    return;
                }
            }
            throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", "name");
        }

        public void SetOutputToWaveFile(string path)
        {
            outputFile = path;
        }

        public void SetOutputToNull()
        {
            outputFile = null;
        }

        /// <summary>
        /// With no wave file set, which is the default here, Speak runs nothing and returns at
        /// once, whereas the library speaks to the default audio device.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            Render(textToSpeak, false, outputFile);
        }

        public void SpeakSsml(string textToSpeak)
        {
            Render(textToSpeak, true, outputFile);
        }

        /// <summary>
        /// Returns nothing here, not the library's Prompt. It also ignores SetOutputToWaveFile and
        /// always renders to its own temporary file.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            Play(textToSpeak, false);
        }

        public void SpeakSsmlAsync(string textToSpeak)
        {
            Play(textToSpeak, true);
        }

        public void SpeakAsyncCancelAll()
        {
            if (state == SynthesizerState.Speaking)
            {
                Console.WriteLine("[Speech] cancel");
                Finish();
            }
        }

        private void Play(string text, bool ssml)
        {
            endTimer.Stop();
            if (playingFile != null)
            {
                File.Delete(playingFile);
            }
            playingFile = Path.GetTempFileName();
            Render(text, ssml, playingFile);
            int length = Stubs.WaveFile.GetLength(playingFile);
            Console.WriteLine("[Speech] speak voice={0} rate={1} volume={2} ({3} ms): {4}",
                voice.EspeakVoice, rate, volume, length, text.Replace('\n', ' '));
            ChangeState(SynthesizerState.Speaking);
            endTimer.Interval = Math.Max(length, 1);
            endTimer.Start();
        }

        private void endTimer_Tick(object sender, EventArgs e)
        {
            Finish();
        }

        private void Finish()
        {
            endTimer.Stop();
            File.Delete(playingFile);
            playingFile = null;
            ChangeState(SynthesizerState.Ready);
        }

        private void ChangeState(SynthesizerState newState)
        {
            state = newState;
            if (StateChanged != null)
            {
                StateChanged(this, new StateChangedEventArgs(newState));
            }
        }

        /// <summary>
        /// Writes the speech to a WAV file; with no file it is spoken to nothing.
        /// </summary>
        private void Render(string text, bool ssml, string waveFile)
        {
            if (waveFile == null)
            {
                return;
            }
            int speed = Math.Max(80, Math.Min(450, (int)(175 * Math.Pow(3, rate / 10.0))));
            string arguments = string.Format("-v {0} -s {1} -a {2} {3}-w \"{4}\" --stdin",
                voice.EspeakVoice, speed, volume, ssml ? "-m " : "", waveFile);
            RunEspeak(arguments, text);
        }

        private static string RunEspeak(string arguments, string input)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("espeak-ng", arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.StandardOutputEncoding = Encoding.UTF8;
            using (Process process = Process.Start(startInfo))
            {
                using (StreamWriter writer = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false)))
                {
                    writer.Write(input ?? "");
                }
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
