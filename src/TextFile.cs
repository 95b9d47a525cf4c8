/*
 * Reads a whole text file and chooses its encoding. A byte order mark decides first, then a count
 * of byte patterns for the Japanese encodings and UTF-8, and UTF-8 is used when neither gives an
 * answer. DetectEncodingFromBOM is public and can also be used on its own.
 */
using System.IO;
using System.Text;

namespace AirTime
{
	class TextFile
	{
		public static string Read(string fileName)
		{
			byte[] bytes;
			using (var reader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				bytes = new byte[reader.Length];
				reader.Read(bytes, 0, bytes.Length);
			}
			// Checking the byte order mark first gives it precedence over the content scan.
			Encoding encoding = DetectEncodingFromBOM(bytes);
			if (encoding == null)
			{
				encoding = GetEncoding(bytes);
				if (encoding == null) encoding = Encoding.UTF8;
			}
			return encoding.GetString(bytes);
		}

		/// <summary>
		/// Scores the bytes for each encoding and returns the clear winner, or null. Each scheme
		/// adds the byte length of a matched character and sets a counter so that its trailing
		/// bytes are skipped rather than scored again as lead bytes. The last six bytes are never
		/// start positions, which keeps the reads at i+1 to i+5 in range; with fewer than seven
		/// bytes nothing is scanned and the result is null.
		/// </summary>
		private static Encoding GetEncoding(byte[] bytes)
		{
			int codeNone = 0;
			int codeUTF8 = 0, codeUTF16 = 0;
			int codeSJIS = 0, codeEUC = 0;
			int SJISCount = 0;
			int EUCCount = 0;
			int UTF8Count = 0;
			for (int i = 0; i < bytes.Length - 6; i++)
			{
				byte byte0 = bytes[i];
				byte byte1 = bytes[i + 1];
				byte byte2 = bytes[i + 2];
				byte byte3 = bytes[i + 3];
				byte byte4 = bytes[i + 4];
				byte byte5 = bytes[i + 5];

				// UTF16
				if (byte0 <= 0x7F && byte1 == 0x00)
				{
					codeUTF16++;
				}

				// Any of these bytes makes the final result UTF-16 little-endian or null, whatever
				// the other scores are. The UTF-16 count above runs first, so a 0x00 that follows
				// an ASCII byte is still counted.
				if (byte0 <= 0x06 || byte0 == 0x7F || byte0 == 0xFF)
				{
					codeNone++;
					continue;
				}
				else if ((byte0 == 0x1B))
				{
					// JIS
					if (byte1 >= 0x80)
					{
						// An escape byte ends the scan as soon as one of the listed sequences
						// follows it; any other escape falls through to the scoring below.
						return Encoding.ASCII;
					}
					else if (byte1 == 0x24 && byte2 == 0x40)
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
					else if (byte1 == 0x24 && byte2 == 0x42)
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
					else if (byte1 == 0x26 && byte2 == 0x40 && byte3 == 0x1B && byte4 == 0x24 && byte5 == 0x42)
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
					else if (byte1 == 0x24 && byte2 == 0x28 && byte3 == 0x44)
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
					else if (byte1 == 0x28 && (byte2 == 0x42 || byte2 == 0x4A))
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
					else if (byte1 == 0x28 && byte2 == 0x49)
					{
						return Encoding.GetEncoding("iso-2022-jp");
					}
				}

				// An SJISCount above zero means this byte was the trailing byte of a scored
				// character, so it is skipped.
				if (SJISCount == 0)
				{
					if (((byte0 >= 0x81 && byte0 <= 0x9F) || (byte0 >= 0xE0 && byte0 <= 0xFC)) &&
						((byte1 >= 0x40 && byte1 <= 0x7E) || (byte1 >= 0x80 && byte1 <= 0xFC)))
					{
						codeSJIS += 2;
						SJISCount = 1;
					}
				}
				else
				{
					SJISCount--;
				}

				if (EUCCount == 0)
				{
					if ((byte0 >= 0xA1 && byte0 <= 0xFE && byte1 >= 0xA1 && byte1 <= 0xFE) ||
						(byte0 == 0x8E && byte1 >= 0xA1 && byte1 <= 0xDF))
					{
						codeEUC += 2;
						EUCCount = 1;
					}
					else if (byte0 == 0x8E && byte1 >= 0xA1 && byte1 <= 0xFE && byte2 >= 0xA1 && byte2 <= 0xFE)
					{
						// The three-byte 0x8E form is tried only when the two-byte tests fail, and
						// it skips two trailing bytes.
						codeEUC += 3;
						EUCCount = 2;
					}
				}
				else
				{
					EUCCount--;
				}

				if (UTF8Count == 0)
				{
					if ((byte0 >= 0xC0 && byte0 <= 0xDF) && (byte1 >= 0x80 && byte1 <= 0xBF))
					{
						codeUTF8 += 2;
						UTF8Count = 1;
					}
					else if ((byte0 >= 0xE0 && byte0 <= 0xEF) && (byte1 >= 0x80 && byte1 <= 0xBF) && (byte2 >= 0x80 && byte2 <= 0xBF))
					{
						codeUTF8 += 3;
						UTF8Count = 2;
					}
				}
				else
				{
					UTF8Count--;
				}
			}

			// Only a strict lead wins. For example, scores of SJIS 4, EUC 4 and UTF-8 0 tie, so
			// null is returned and Read falls back to UTF-8.
			if (codeNone > 0)
			{
				return (codeUTF16 > 0) ? Encoding.Unicode : null;
			}
			else if (codeEUC > codeSJIS && codeEUC > codeUTF8)
			{
				return Encoding.GetEncoding("euc-jp");
			}
			else if (codeSJIS > codeEUC && codeSJIS > codeUTF8)
			{
				return Encoding.GetEncoding("shift_jis");
			}
			else if (codeUTF8 > codeEUC && codeUTF8 > codeSJIS)
			{
				return Encoding.UTF8;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Tests the byte order marks with length checks in between, returning null when too few
		/// bytes remain. FF FE is checked for a following 00 00, so that UTF-32 little-endian is
		/// not taken for UTF-16.
		/// </summary>
		public static Encoding DetectEncodingFromBOM(byte[] bytes)
		{
			if (bytes.Length < 2)
			{
				return null;
			}
			else if (bytes[0] == 0xFE && bytes[1] == 0xFF)
			{
				return new UnicodeEncoding(true, true);
			}
			else if (bytes[0] == 0xFF && bytes[1] == 0xFE)
			{
				if (4 <= bytes.Length && bytes[2] == 0x00 && bytes[3] == 0x00)
				{
					return new UTF32Encoding(false, true);
				}
				else
				{
					return new UnicodeEncoding(false, true);
				}
			}
			else if (bytes.Length < 3)
			{
				return null;
			}
			else if (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
			{
				return new UTF8Encoding(true, true);
			}
			else if (bytes.Length < 4)
			{
				return null;
			}
			else if (bytes[0] == 0x00 && bytes[1] == 0x00 && bytes[2] == 0xFE && bytes[3] == 0xFF)
			{
				return new UTF32Encoding(true, true);
			}
			else
			{
				return null;
			}
		}
	}
}
