using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AirTime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AirTime.Tests
{
    /// <summary>
    /// Fresh settings and schedule in a temporary data folder, WAV files, and a message pump
    /// for the WinForms timers that the players run on.
    /// </summary>
    static class TestData
    {
        public static string NewDataFolder()
        {
            string location = Path.Combine(Path.GetTempPath(), "AirTimeTests", Guid.NewGuid().ToString("N"));
            MyApplication.Setting = new InitialSetting();
            MyApplication.Setting.DataLocation = location;
            MyApplication.Setting.DataFolder = "data";
            MyApplication.ScheduleData = new ScheduleData();
            Directory.CreateDirectory(MyApplication.Setting.FullChimeFolder);
            Directory.CreateDirectory(MyApplication.Setting.FullVoiceFolder);
            Directory.CreateDirectory(MyApplication.Setting.FullMusicFolder);
            return MyApplication.Setting.FullDataFolder;
        }

        /// <summary>
        /// A silent 8 kHz mono 8-bit WAV file of the given length.
        /// </summary>
        public static void WriteWave(string fileName, int milliseconds)
        {
            int dataSize = 8 * milliseconds;
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + dataSize);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write("data".ToCharArray());
                writer.Write(dataSize);
                writer.Write(new byte[dataSize]);
            }
        }

        public static bool Pump(Func<bool> done, int timeoutMilliseconds = 8000)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!done())
            {
                if (DateTime.Now > limit)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public static int NowSecond()
        {
            return (int)DateTime.Now.TimeOfDay.TotalSeconds;
        }
    }
}
