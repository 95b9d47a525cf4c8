// Shared by the stand-ins for Windows Media Player and System.Speech: reads the playing time
// of a WAV file from its header. There is no sound device here, so that time stands for playing.
using System;
using System.IO;
using System.Text;

namespace Stubs
{
    internal static class WaveFile
    {
        /// <summary>
        /// The length in milliseconds, or -1 when the file is not a readable WAV file.
        /// </summary>
        public static int GetLength(string fileName)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    long fileLength = reader.BaseStream.Length;
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                    {
                        return -1;
                    }
                    reader.ReadInt32();
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                    {
                        return -1;
                    }
                    int byteRate = 0;
                    while (reader.BaseStream.Position + 8 <= fileLength)
                    {
                        string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        long size = reader.ReadUInt32();
                        long start = reader.BaseStream.Position;
                        if (id == "fmt ")
                        {
                            reader.ReadBytes(8);
                            byteRate = reader.ReadInt32();
                        }
                        else if (id == "data")
                        {
                            // A writer that streams may leave the size unset; the rest of the
                            // file is the data then.
                            size = Math.Min(size, fileLength - start);
                            return byteRate > 0 ? (int)(size * 1000 / byteRate) : -1;
                        }
                        reader.BaseStream.Position = start + size + (size & 1);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (ArgumentException)
            {
            }
            return -1;
        }
    }
}
