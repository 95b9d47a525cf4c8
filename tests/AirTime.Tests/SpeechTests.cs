/*
 * Checks how MyApplication.GetPlayTime measures sound and text files, and that SoundPlayer plays a
 * contents to its end. The constructor makes a fresh data folder and sets up text speech, which
 * the text lengths and the spoken voice need. Lengths are whole seconds: a wave written with
 * length 2500 is expected to give 2, and a file that is not a valid wave gives 0.
 */
using System;
using System.IO;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class SpeechTests
    {
        public SpeechTests()
        {
            TestData.NewDataFolder();
            MyApplication.SetTextSpeech();
        }

        [Fact]
        public void PlayTimeOfAWaveFileAndOfAText()
        {
            string folder = MyApplication.Setting.FullVoiceFolder;
            TestData.WriteWave(Path.Combine(folder, "two.wav"), 2500);
            File.WriteAllText(Path.Combine(folder, "notice.txt"), "これから朝の会を始めます。皆さん、席に着いてください。");
            // The same sentence saved in Shift_JIS must give the same time as the UTF-8 copy that
            // File.WriteAllText writes by default.
            File.WriteAllText(Path.Combine(folder, "sjis.txt"), "これから朝の会を始めます。皆さん、席に着いてください。", System.Text.Encoding.GetEncoding("shift_jis"));
            File.WriteAllText(Path.Combine(folder, "broken.wav"), "not a wave file");

            Assert.True(MyApplication.TextSpeechEnabled);
            Assert.Equal(2, MyApplication.GetPlayTime(folder, "two.wav"));
            // Spoken time depends on the installed voice, so only a range is checked.
            Assert.InRange(MyApplication.GetPlayTime(folder, "notice.txt"), 2, 20);
            Assert.Equal(MyApplication.GetPlayTime(folder, "notice.txt"), MyApplication.GetPlayTime(folder, "sjis.txt"));
            Assert.Equal(0, MyApplication.GetPlayTime(folder, "broken.wav"));
        }

        [Fact]
        public void PlayTimeOfAnMp3AndOfAMidiFileWithATempoChange()
        {
            string folder = MyApplication.Setting.FullChimeFolder;
            // The mp3 is copied from the Data folder beside the test assembly.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(SpeechTests).Assembly.Location), "Data", "three-seconds.mp3"), Path.Combine(folder, "three.mp3"));
            // Format 1, 480 ticks a quarter: 4 quarters at 0.5 s, then a tempo change to 1 s a
            // quarter; the second track's note ends 3 quarters later, at 5 s.
            File.WriteAllBytes(Path.Combine(folder, "five.mid"), new byte[]
            {
                0x4d, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 1, 0, 2, 0x01, 0xe0,
                0x4d, 0x54, 0x72, 0x6b, 0, 0, 0, 0x13, 0, 0xff, 0x51, 3, 0x07, 0xa1, 0x20,
                0x8f, 0, 0xff, 0x51, 3, 0x0f, 0x42, 0x40, 0, 0xff, 0x2f, 0,
                0x4d, 0x54, 0x72, 0x6b, 0, 0, 0, 0x0d, 0, 0x90, 0x3c, 0x40, 0x9a, 0x20, 0x80, 0x3c, 0, 0, 0xff, 0x2f, 0
            });

            Assert.Equal(3, MyApplication.GetPlayTime(folder, "three.mp3"));
            // The tempo change must be taken into account; a length counted at the first tempo
            // alone would come out different.
            Assert.Equal(5, MyApplication.GetPlayTime(folder, "five.mid"));
        }

        [Fact]
        public void AContentsWithATextVoicePlaysToItsEnd()
        {
            File.WriteAllText(Path.Combine(MyApplication.Setting.FullVoiceFolder, "hello.txt"), "Good morning.");
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "end.wav"), 200);
            SoundPlayer player = new SoundPlayer();
            bool ended = false;
            player.PlayEnd += (sender, e) => ended = true;

            // Playing is already true when this call returns, so the playing goes on while the
            // test waits.
            player.PlayContents(new Contents { VoiceFileName = "hello.txt", EndChimeFileName = "end.wav" }, 50);

            Assert.True(player.Playing);
            // Pump keeps messages flowing until PlayEnd fires, and Playing is false once it has.
            Assert.True(TestData.Pump(() => ended));
            Assert.False(player.Playing);
        }
    }
}
