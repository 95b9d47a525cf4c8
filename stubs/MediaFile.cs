// Shared by the stand-ins for Windows Media Player and the Windows Shell: the playing time of a
// sound file. There is no sound device here, so that time stands for playing. A WAV file's
// comes from its header, a MIDI file's from the winmm stand-in through mciSendString, and an
// MP3, M4A or WMA file's from TagLibSharp.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Stubs
{
    internal static class MediaFile
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

        /// <summary>
        /// The length in milliseconds, or -1 when the file cannot be read.
        /// </summary>
        public static int GetLength(string fileName)
        {
            int length = WaveFile.GetLength(fileName);
            if (length >= 0)
            {
                return length;
            }
            if (mciSendString("open \"" + fileName + "\" alias music", null, 0, IntPtr.Zero) == 0)
            {
                StringBuilder buffer = new StringBuilder(30);
                mciSendString("set music time format milliseconds", null, 0, IntPtr.Zero);
                int error = mciSendString("status music length", buffer, buffer.Capacity, IntPtr.Zero);
                mciSendString("close music", null, 0, IntPtr.Zero);
                if (error == 0)
                {
                    return int.Parse(buffer.ToString());
                }
            }
            try
            {
                using (TagLib.File file = TagLib.File.Create(fileName))
                {
                    return (int)file.Properties.Duration.TotalMilliseconds;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
