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
            File.WriteAllText(Path.Combine(folder, "sjis.txt"), "これから朝の会を始めます。皆さん、席に着いてください。", System.Text.Encoding.GetEncoding("shift_jis"));
            File.WriteAllText(Path.Combine(folder, "broken.wav"), "not a wave file");

            Assert.True(MyApplication.TextSpeechEnabled);
            Assert.Equal(2, MyApplication.GetPlayTime(folder, "two.wav"));
            Assert.InRange(MyApplication.GetPlayTime(folder, "notice.txt"), 2, 20);
            Assert.Equal(MyApplication.GetPlayTime(folder, "notice.txt"), MyApplication.GetPlayTime(folder, "sjis.txt"));
            Assert.Equal(0, MyApplication.GetPlayTime(folder, "broken.wav"));
        }

        [Fact]
        public void AContentsWithATextVoicePlaysToItsEnd()
        {
            File.WriteAllText(Path.Combine(MyApplication.Setting.FullVoiceFolder, "hello.txt"), "Good morning.");
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "end.wav"), 200);
            SoundPlayer player = new SoundPlayer();
            bool ended = false;
            player.PlayEnd += (sender, e) => ended = true;

            player.PlayContents(new Contents { VoiceFileName = "hello.txt", EndChimeFileName = "end.wav" }, 50);

            Assert.True(player.Playing);
            Assert.True(TestData.Pump(() => ended));
            Assert.False(player.Playing);
        }
    }
}
