/*
 * Holds the program's shared static state, the loaded InitialSetting and ScheduleData, together
 * with start-up guards and the lookups that decide what plays on a date or at a time. Program.Main
 * calls CheckMultipleStart before any window opens. GetCompositionList prefers a date's
 * IrregularData and otherwise tests each composition's ApplyDate rules through IsApplyDate, which
 * GetRegularBGM also uses and which calls IsHoliday for holiday rules. GetPlayTime measures a file
 * in seconds through MCI or the Windows shell. For text files it depends on the voice names and
 * the TextSpeechEnabled flag that SetTextSpeech sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Dongle;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Speech.Synthesis;
using WaveLib.AudioMixer;
using System.IO;
using System.Runtime.InteropServices;

namespace AirTime
{
    class MyApplication
    {

        /// <summary>
        /// Sentinel value: IsApplyDate treats a begin or end bound equal to it as no bound at all.
        /// </summary>
        public static readonly DateTime NullDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// RSA public key in XML form; UserAuthenticate passes it to DongleUtility.VerifyDongle
        /// together with myAuthFileName.
        /// </summary>
        private const string myPublicKey = "<RSAKeyValue>" +
            "<Modulus>xMHmOsyqLtBgJo9ZyAVp9uTNL8XiDNfIBeuZAH3vrHuRuhSs2FMZ/V" +
            "Xheh5tpeq3zageIQSP7A+OwKmzTsBbhRaeWdv3TyFO5nVuvWX7Yf4Je5uCB9AIaBmO" +
            "FrvYSem6ztlDW5f4E7tkSyC0uzGGi3Of/ZwBtxWjCcSAa2qKaws=</Modulus>" +
            "<Exponent>AQAB</Exponent>" +
            "</RSAKeyValue>";
        private const string myAuthFileName = "8eb7536414c44e78ad76e11a10e3f1a2.ath";

        /// <summary>
        /// Also the name of the system-wide mutex in CheckMultipleStart, so changing it changes
        /// which running instances are detected.
        /// </summary>
        public const string ProgramID = "AirTime";
        public const string ProgramTitle = "日課放送システム";

        /// <summary>
        /// Win32 MCI text-command call; GetPlayTime uses it to open, query and close a file, and
        /// treats a return of 0 as success.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(
            string command,
            System.Text.StringBuilder buffer,
            int bufferSize,
            IntPtr hwndCallback);
        /// <summary>
        /// Kept in a static field so the mutex taken in CheckMultipleStart stays referenced, and so
        /// held, while the process runs.
        /// </summary>
        private static System.Threading.Mutex mutex;

        public static InitialSetting Setting = new InitialSetting();
        public static ScheduleData ScheduleData = new ScheduleData();
        /// <summary>
        /// Starts true; in this class only UserAuthenticate changes it.
        /// </summary>
        public static bool Authenticated = true;
        /// <summary>
        /// Set by SetTextSpeech; while it is false, GetPlayTime returns 0 for .txt and .sml files.
        /// </summary>
        public static bool TextSpeechEnabled = false;

        public MyApplication()
        {
            VallanexLibrary.ApplicationMessage.Caption = ProgramTitle;
        }
        /// <summary>
        /// Opens or creates the named mutex and tries to take it without waiting. If another
        /// process holds it, this shows a message and returns false so Main exits; otherwise it
        /// keeps the mutex and sets the message caption.
        /// </summary>
        public static bool CheckMultipleStart()
        {
            mutex = new System.Threading.Mutex(false, ProgramID);
            if (!mutex.WaitOne(0, false))
            {
                MessageBox.Show("すでに起動しています！");
                return false;
            }
            VallanexLibrary.ApplicationMessage.Caption = ProgramTitle;
            return true;
        }
        /// <summary>
        /// A saved voice name is kept only if a voice of that name is installed for its culture.
        /// Otherwise the setting becomes the last ja-JP or en-US voice the enumeration yields, or
        /// empty if none exists.
        /// </summary>
        public static void SetTextSpeech()
        {
            var Synthesizer = new SpeechSynthesizer();
            ReadOnlyCollection<InstalledVoice> Voices = Synthesizer.GetInstalledVoices();
            bool isFindJapaneseVoiceName = false, isFindEnglishVoiceName = false;
            string firstJapaneseName = "", firstEnglishName = "";
            foreach (InstalledVoice Voice in Voices)
            {
                if (Voice.VoiceInfo.Culture.Name == "ja-JP")
                {
                    if (Setting.JapaneseVoiceName == Voice.VoiceInfo.Name)
                    {
                        isFindJapaneseVoiceName = true;
                    }
                    firstJapaneseName = Voice.VoiceInfo.Name;
                }
                if (Voice.VoiceInfo.Culture.Name == "en-US")
                {
                    if (Setting.EnglishVoiceName == Voice.VoiceInfo.Name)
                    {
                        isFindEnglishVoiceName = true;
                    }
                    firstEnglishName = Voice.VoiceInfo.Name;
                }
            }
            if (!isFindJapaneseVoiceName)
            {
                Setting.JapaneseVoiceName = firstJapaneseName;
            }
            if (!isFindEnglishVoiceName)
            {
                Setting.EnglishVoiceName = firstEnglishName;
            }
            // Speech counts as enabled only when both a Japanese and an English voice exist; one
            // alone is not enough.
            TextSpeechEnabled = firstJapaneseName != "" && firstEnglishName != "";
        }
        /// <summary>
        /// Loops until there is an outcome. A LicenseNum equal to the built-in number, or a dongle
        /// check returning OK, sets Authenticated true. Otherwise AuthenticateDialog opens: OK with
        /// Retry set runs both checks again, and anything else shows the trial notice and sets
        /// Authenticated false. Returns the final flag.
        /// </summary>
        public static bool UserAuthenticate(IWin32Window owner)
        {
            while (true)
            {
                if (Setting.LicenseNum == 5831048942063862)
                {
                    Authenticated = true;
                    break;
                }
                VerifyInfo VerifyInfo = DongleUtility.VerifyDongle(myPublicKey, myAuthFileName);
                if (VerifyInfo.VerifyState == VerifyState.OK)
                {
                    Authenticated = true;
                    break;
                }

                using (AuthenticateDialog AuthDialog = new AuthenticateDialog())
                {
                    if (AuthDialog.ShowDialog(owner) != DialogResult.OK || !AuthDialog.Retry)
                    {
                        VallanexLibrary.ApplicationMessage.ShowInfomation(
                            "放送名人は試用期間として動作します。\n" +
                            "試用期間中は不定期に「この放送には日課放送システム" +
                            "放送名人が使われています」との音声が流れます。");
                        Authenticated = false;
                        break;
                    }
                }
            }
            return Authenticated;
        }
        /// <summary>
        /// Linear search; returns the first Contents with the code, or null when none matches.
        /// </summary>
        public static Contents GetContents(int contentsCode)
        {
            foreach (Contents Contents in ScheduleData.ContentsList)
            {
                if (Contents.ContentsCode == contentsCode)
                {
                    return Contents;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search; returns the first Composition with the code, or null.
        /// </summary>
        public static Composition GetComposition(int compositionCode)
        {
            foreach (Composition Composition in ScheduleData.CompositionList)
            {
                if (Composition.CompositionCode == compositionCode)
                {
                    return Composition;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches by exact DateTime equality, so the time of day must be equal too, not just the
        /// calendar day.
        /// </summary>
        public static IrregularData GetIrregularData(DateTime date)
        {
            foreach (IrregularData IrregularData in ScheduleData.IrregularDataList)
            {
                if (IrregularData.Date == date)
                {
                    return IrregularData;
                }
            }
            return null;
        }
        /// <summary>
        /// An IrregularData entry for the date replaces the regular schedule entirely, even if its
        /// list ends up empty; the ApplyDate rules apply only when no entry exists. With
        /// showOnCalendar true, compositions whose ShowOnCalender is false are left out.
        /// </summary>
        public static List<Composition> GetCompositionList(DateTime date, bool showOnCalendar)
        {
            List<Composition> CompositionList;
            CompositionList = GetIrregularCompositionList(date, showOnCalendar);
            if (CompositionList == null)
            {
                CompositionList = GetRegularCompositionList(date, showOnCalendar);
            }
            return CompositionList;
        }
        /// <summary>
        /// Returns null rather than an empty list when the date has no IrregularData;
        /// GetCompositionList relies on that to fall back.
        /// </summary>
        public static List<Composition> GetIrregularCompositionList(
            DateTime date, bool showOnCalendar)
        {
            IrregularData IrregularData = GetIrregularData(date);
            if (IrregularData == null)
            {
                return null;
            }
            List<Composition> CompositionList = new List<Composition>();
            Composition Composition;
            // Keeps CompositionCodeList order, includes a composition once per repeat of its code,
            // and skips codes with no matching Composition.
            foreach (int compositionCode in IrregularData.CompositionCodeList)
            {
                Composition = GetComposition(compositionCode);
                if (Composition != null)
                {
                    if (!showOnCalendar || Composition.ShowOnCalender)
                    {
                        CompositionList.Add(Composition);
                    }
                }
            }
            return CompositionList;
        }
        /// <summary>
        /// For each composition, only the first ApplyDate that matches the date counts: an Except
        /// entry drops the composition and any other entry adds it once. An Except rule placed
        /// after an including rule that also matches never takes effect.
        /// </summary>
        public static List<Composition> GetRegularCompositionList(DateTime date, bool showOnCalendar)
        {
            List<Composition> CompositionList = new List<Composition>();
            foreach (Composition Composition in ScheduleData.CompositionList)
            {
                if (!showOnCalendar || Composition.ShowOnCalender)
                {
                    foreach (ApplyDate ApplyDate in Composition.ApplyDateList)
                    {
                        if (IsApplyDate(date, ApplyDate))
                        {
                            if (ApplyDate.Except)
                            {
                                break;
                            }
                            CompositionList.Add(Composition);
                            break;
                        }
                    }
                }
            }
            return CompositionList;
        }

        /// <summary>
        /// Returns the first BGM whose time window holds the current time and whose first ApplyDate
        /// matching today is not Except, or null if none qualifies.
        /// </summary>
        public static BGM GetRegularBGM()
        {
            int time;
            DateTime now;
            now = System.DateTime.Now;
            // Seconds since midnight, the unit BeginTime and EndTime are compared in; 13:05:30
            // gives 13*3600+5*60+30 = 47130.
            time = now.Hour * 3600 +
                now.Minute * 60 +
                now.Second;
            foreach (BGM BGM in ScheduleData.BGMList)
            {
                // Equal begin and end mean all day. Begin greater than end wraps past midnight:
                // 79200 to 21600 covers 22:00 through 06:00. Both ends are inclusive.
                if (BGM.BeginTime == BGM.EndTime ||
                        (BGM.BeginTime < BGM.EndTime && time >= BGM.BeginTime && time <= BGM.EndTime) ||
                        (BGM.BeginTime > BGM.EndTime &&
                        (time >= BGM.BeginTime || time <= BGM.EndTime)))
                {
                    foreach (ApplyDate ApplyDate in BGM.ApplyDateList)
                    {
                        if (IsApplyDate(System.DateTime.Today, ApplyDate))
                        {
                            if (ApplyDate.Except)
                            {
                                break;
                            }
                            return BGM;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets the mute state of each microphone source line on each wave-in mixer device. Any
        /// exception is caught and ignored, so a failure leaves no trace for the caller.
        /// </summary>
        public static void SetMicrophoneMute(bool mute)
        {
            try
            {
                WaveLib.AudioMixer.Mixer mixer = new Mixer(MixerType.WaveIn);

                foreach (MixerDetail d in mixer.Devices)
                {
                    mixer.DeviceId = d.DeviceId;
                    foreach (MixerLine l in mixer.UserLines)
                    {
                        if (l.ComponentType == MIXERLINE_COMPONENTTYPE.SrcMicrophone)
                        {
                            l.Mute = mute;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns a length in whole seconds. The result is 0 when the file is missing, when speech
        /// is disabled for a text file, or when no length can be read. .wav and .mid go straight to
        /// MCI, .txt and .sml are first spoken into a temporary WAV, and other types use the
        /// shell's details columns.
        /// </summary>
        public static int GetPlayTime(string folderName, string fileName)
        {
            if (!System.IO.File.Exists(Path.Combine(folderName, fileName)))
            {
                return 0;
            }

            string extension = System.IO.Path.GetExtension(fileName);

            if (String.Compare(extension, ".wav", true) == 0 ||
                String.Compare(extension, ".mid", true) == 0 ||
                String.Compare(extension, ".txt", true) == 0 ||
                String.Compare(extension, ".sml", true) == 0)
            {
                int totalTime = 0;
                if (String.Compare(extension, ".txt", true) == 0 ||
                    String.Compare(extension, ".sml", true) == 0)
                {
                    if (!TextSpeechEnabled)
                    {
                        return 0;
                    }
                    // GetTempFileName creates an empty file; adding .wav gives a second path for
                    // the synthesizer, and both are deleted after measuring.
                    string tempWaveFile = System.IO.Path.GetTempFileName() + ".wav";
                    using (var Synthesizer = new SpeechSynthesizer())
                    {
                        Synthesizer.SetOutputToWaveFile(tempWaveFile);
                        string text = TextFile.Read(Path.Combine(folderName, fileName));
                        // Plain text is narrowed to half-width characters and spoken with the
                        // English voice when IsEnglish holds, otherwise with the Japanese one.
                        // .sml goes in as SSML, whose own markup sets the voice.
                        if (String.Compare(extension, ".txt", true) == 0)
                        {
                            text = alphaToHankaku(text);
                            Synthesizer.Rate = Setting.SpeechRate;
                            Synthesizer.SelectVoice(IsEnglish(text) ?
                                Setting.EnglishVoiceName : Setting.JapaneseVoiceName);
                            Synthesizer.Speak(text);
                        }
                        else
                        {
                            Synthesizer.SpeakSsml(text);
                        }
                        // Switching output away closes the WAV file so it is complete before MCI
                        // opens it.
                        Synthesizer.SetOutputToNull();
                    }
                    // From here fileName is a rooted path, so Path.Combine below returns it
                    // unchanged and folderName has no effect.
                    fileName = tempWaveFile;
                }
                string command = string.Format(
                    "open \"{0}\" alias music", Path.Combine(folderName, fileName));
                // Any nonzero result leaves totalTime at 0; close is sent only after a successful
                // open.
                int result = mciSendString(command, null, 0, IntPtr.Zero);
                if (result == 0)
                {
                    mciSendString("set music time format milliseconds", null, 0, IntPtr.Zero);
                    System.Text.StringBuilder myBuffer = new StringBuilder();
                    int mciError = mciSendString("status music length", myBuffer, 30, System.IntPtr.Zero);
                    mciSendString("close music", null, 0, System.IntPtr.Zero);
                    if (mciError == 0)
                    {
                        // MCI returns milliseconds as text, and integer division truncates: 2999
                        // gives 2.
                        totalTime = (int.Parse(myBuffer.ToString()) / 1000);
                    }
                }
                // Removes only the synthesized temporary WAV and the empty file GetTempFileName made
                // beside it, never the user's file.
                if (String.Compare(extension, ".txt", true) == 0 ||
                    String.Compare(extension, ".sml", true) == 0)
                {
                    System.IO.File.Delete(fileName);
                    System.IO.File.Delete(System.IO.Path.ChangeExtension(fileName, null));
                }
                return totalTime;
            }

            // Shell.Application is reached by its ProgID on NT platforms and through the Shell32
            // interop type otherwise; folderName must be a folder the shell can open.
            Type shellApp = Environment.OSVersion.Platform == PlatformID.Win32NT ? Type.GetTypeFromProgID("Shell.Application") : typeof(Shell32.Shell);
            object shell = Activator.CreateInstance(shellApp);
            //指定したフォルダを取得
            Shell32.Folder folder = (Shell32.Folder)shellApp.InvokeMember(
                "NameSpace", System.Reflection.BindingFlags.InvokeMethod,
                null, shell, new object[] { folderName });
            //ヘッダーの値を取得し繰り返し
            for (int i = 0; i < 100; i++)
            {
                //フォルダ内の属性の値を取得
                string value = folder.GetDetailsOf("", i);
                //属性が「長さ」かどうか
                if (value == "長さ")
                {
                    // Only a column whose header reads exactly 長さ, among the first 100, is used;
                    // if none matches, the method returns 0.
                    Shell32.FolderItem item = folder.ParseName(fileName);
                    string time = folder.GetDetailsOf(item, i);
                    // Expects h:mm:ss, for example 0:03:25 gives 0*3600+3*60+25 = 205. Any other
                    // shape stops the search and returns 0.
                    string[] times = time.Split(':');
                    if (times.Length != 3)
                    {
                        break;
                    }
                    return (Int32.Parse(times[0]) * 3600) + (Int32.Parse(times[1]) * 60) + Int32.Parse(times[2]);
                }
            }
            return 0;
        }
        /// <summary>
        /// Replaces each run of full-width digits, letters and listed symbols with its narrow form
        /// through myReplacer, so ＡＢＣ１２ becomes ABC12; characters outside the pattern, such as
        /// kana, stay as they are.
        /// </summary>
        public static string alphaToHankaku(string s)
        {
            // 半角変換對象とする正規表現
            Regex reg = new Regex(@"[０-９Ａ-Ｚａ-ｚ：－　！“”#＄％＆’（）－＾￥＠［；：］，．／￥＝～｜‘｛＋＊｝＜＞？＿]+");

            string ret = reg.Replace(s, new MatchEvaluator(myReplacer));

            return ret;
        }
        /// <summary>
        /// Narrows one matched run with the VisualBasic StrConv function, using locale ID 1041
        /// (Japanese).
        /// </summary>
        public static string myReplacer(Match m)
        {
            // マッチした文字列を半角に変換する式
            return (Microsoft.VisualBasic.Strings.StrConv(
                m.Value, Microsoft.VisualBasic.VbStrConv.Narrow, 1041));
        }
        /// <summary>
        /// Commits the number that each NumericUpDown under parent shows into its Value, kept
        /// within Minimum and Maximum. Under Mono a one-key edit typed after an earlier typed
        /// commit shows in the box but leaves Value as it was; on Windows both already agree.
        /// </summary>
        public static void CommitNumericText(Control parent)
        {
            // Recurses into every child, so boxes inside panels and group boxes are reached; text
            // that does not parse as a decimal leaves that box's Value unchanged.
            foreach (Control control in parent.Controls)
            {
                NumericUpDown box = control as NumericUpDown;
                decimal value;
                if (box != null && decimal.TryParse(box.Text, out value))
                {
                    SetNumericValue(box, value);
                }
                CommitNumericText(control);
            }
        }
        /// <summary>
        /// 値を表示する　範囲外の値は最小値または最大値に合わせる
        /// </summary>
        public static void SetNumericValue(NumericUpDown box, decimal value)
        {
            // Clamps before storing: with Minimum 0 and Maximum 100, an input of 150 becomes 100
            // and -5 becomes 0, so the setter never receives an out-of-range value.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }
        /// <summary>
        /// True when the Shift_JIS byte count equals the character count, that is, when each
        /// character takes one byte. Any kanji or full-width kana takes two bytes and makes it
        /// false. Half-width katakana and an empty string count as English.
        /// </summary>
        public static bool IsEnglish(string text)
        {
            int numBytes = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
            return (numBytes == text.Length);
        }
        /// <summary>
        /// Writes to the console every date in the fixed two-year range that IsHoliday accepts, one
        /// per line.
        /// </summary>
        public static void CheckHoliday()
        {
            DateTime start = new DateTime(2020, 1, 1);
            DateTime end = new DateTime(2021, 12, 31);
            for (DateTime date = start; date <= end; date = date.AddDays(1))
            {
                if (IsHoliday(date))
                {
                    Console.WriteLine(date.ToShortDateString());
                }
            }
        }
        /// <summary>
        /// Checks the begin and end bounds first, then the Method rule. Comparisons use the whole
        /// DateTime, so a time of day in the tested date matters.
        /// </summary>
        private static bool IsApplyDate(DateTime date, ApplyDate applyDate)
        {
            DateTime beginDate = applyDate.BeginDate;
            DateTime endDate = applyDate.EndDate;
            if (beginDate != NullDate)
            {
                // A bound with year 1999 is moved into the tested date's year, so it recurs every
                // year; the adjusted beginDate is also the start that Method 6 counts from.
                if (beginDate.Year == 1999)
                {
                    beginDate = new DateTime(date.Year, beginDate.Month, beginDate.Day);
                }
                if (date < beginDate)
                {
                    return false;
                }
            }
            if (endDate != NullDate)
            {
                if (endDate.Year == 1999)
                {
                    endDate = new DateTime(date.Year, endDate.Month, endDate.Day);
                }
                if (date > endDate)
                {
                    return false;
                }
            }
            TimeSpan span;
            // Method 0 matches every day, 1 a weekday, 2 the nth weekday, 3 a day of month, 4 a
            // month and day, 5 one exact date, 6 every Interval days and 7 holidays; any other
            // value never matches.
            switch (applyDate.Method)
            {
                case 0:
                    //毎日
                    return true;
                // DayWeek follows DayOfWeek numbering, Sunday 0 through Saturday 6.
                case 1:
                    //週指定
                    return ((int)date.DayOfWeek == applyDate.DayWeek);
                // Week is zero-based, computed as (Day-1)/7. For example, day 15 gives 2, the
                // third such weekday of the month. Week 5 is the last such weekday: the same
                // weekday a week later falls in the next month.
                case 2:
                    //月指定
                    return ((applyDate.Week == 5 ? date.AddDays(7).Month != date.Month :
                        applyDate.Week == (date.Day - 1) / 7) && (int)date.DayOfWeek == applyDate.DayWeek);
                case 3:
                    //日指定
                    return (applyDate.Day == date.Day);
                case 4:
                    //年指定
                    return (applyDate.Month == date.Month && applyDate.Day == date.Day);
                // Exact DateTime equality, so the stored date and the tested date must have the
                // same time of day.
                case 5:
                    //単独指定
                    return (applyDate.Date == date);
                // Counts whole days from beginDate, or from NullDate when there is no begin bound.
                // With Interval 3, days 0, 3 and 6 match; Interval 0 makes the modulo throw
                // DivideByZeroException.
                case 6:
                    //間隔指定
                    span = date - beginDate;
                    return (span.Days % applyDate.Interval == 0);
                case 7:
                    //国民の祝日
                    return (IsHoliday(date));
                default:
                    return false;
            }
        }
        /// <summary>
        /// Rebuilds the tested date's whole holiday list on every call, then checks membership.
        /// Each table row yields a fixed day, an nth Monday or a computed equinox. A Sunday holiday
        /// keeps its Sunday and adds the next free day as a substitute.
        /// </summary>
        private static bool IsHoliday(DateTime date)
        {
            MyApplication.Holiday[] holidays = new MyApplication.Holiday[] {
                new MyApplication.Holiday(1, 1, 0, "元日"),                // 元日
                new MyApplication.Holiday(1, 0, 2, "成人の日"),            // 成人の日
                new MyApplication.Holiday(2, 11, 0, "建国記念の日"),        // 建国記念の日
                new MyApplication.Holiday(2, 23, 0, "天皇誕生日"),          // 天皇誕生日
                new MyApplication.Holiday(3, 0, 0, "春分の日"),             // 春分の日
                new MyApplication.Holiday(4, 29, 0, "昭和の日"),           // 昭和の日
                new MyApplication.Holiday(5, 3, 0, "憲法記念日"),           // 憲法記念日
                new MyApplication.Holiday(5, 4, 0, "みどりの日"),          // みどりの日
                new MyApplication.Holiday(5, 5, 0, "こどもの日"),         // こどもの日
                new MyApplication.Holiday(7, 0, 3, "海の日"),              // 海の日
                new MyApplication.Holiday(8, 11, 0, "山の日"),             // 山の日
                new MyApplication.Holiday(9, 0, 3, "敬老の日"),            // 敬老の日
                new MyApplication.Holiday(9, 0, 0, "秋分の日"),             // 秋分の日
                new MyApplication.Holiday(10, 0, 2, "スポーツの日"),      // スポーツの日
                new MyApplication.Holiday(11, 3, 0, "文化の日"),          // 文化の日
                new MyApplication.Holiday(11, 23, 0, "勤労感謝の日")       // 勤労感謝の日
            };
            List<DateTime> holidayList = new List<DateTime>();
            DateTime holidayDate = new DateTime();
            // Table order matters: a row whose day is already taken moves forward, so a Sunday
            // holiday's substitute can push the row that follows it to a later day.
            foreach (MyApplication.Holiday holiday in holidays)
            {
                // In the one year the code singles out, three rows get fixed days instead of their
                // normal rules.
                if (date.Year == 2020)
                {
                    // 2020年　東京オリンピック
                    if (holiday.HolidayName == "海の日")
                    {
                        holidayList.Add(new DateTime(2020, 7, 23));
                        continue;
                    }
                    else if (holiday.HolidayName == "山の日")
                    {
                        holidayList.Add(new DateTime(2020, 8, 10));
                        continue;
                    }
                    else if (holiday.HolidayName == "スポーツの日")
                    {
                        holidayList.Add(new DateTime(2020, 7, 24));
                        continue;
                    }
                }
                if (holiday.Day != 0)
                {
                    // 固定日
                    holidayDate = new DateTime(date.Year, holiday.Month, holiday.Day);
                }
                else if (holiday.Week != 0)
                {
                    // 第n曜日
                    holidayDate = new DateTime(date.Year, holiday.Month, 1);
                    // (8 - DayOfWeek) % 7 is the number of days to the first Monday; a month
                    // starting on Wednesday (3) adds 5 and one starting on Sunday (0) adds 1.
                    if (holidayDate.DayOfWeek != DayOfWeek.Monday)
                    {
                        // 月はじめの月曜日までの日数分プラス
                        holidayDate = holidayDate.AddDays((8 - (int)holidayDate.DayOfWeek) % 7);
                    }
                    // 第n週までの日数を足す
                    holidayDate = holidayDate.AddDays(7 * (holiday.Week - 1));
                }
                else
                {
                    // 春分 秋分
                    if (holiday.Month == 3)
                    {
                        // 春分の日
                        int day = 20;
                        // Day 21 instead of 20 depends on the year's remainder mod 4 within fixed
                        // year ranges, for example remainder 2 or 3 in the first range. Outside
                        // these ranges the spring day stays 20.
                        if ((date.Year >= 1992 && date.Year <= 2023 && date.Year % 4 > 1) ||
                            (date.Year >= 2024 && date.Year <= 2055 && date.Year % 4 > 2))
                        {
                            day = 21;
                        }
                        holidayDate = new DateTime(date.Year, holiday.Month, day);
                    }
                    if (holiday.Month == 9)
                    {
                        // 秋分の日
                        int day = 23;
                        // Day 22 instead of 23 depends on the year's remainder mod 4 within three
                        // ranges, remainder 0 in the first. Outside them the autumn day stays 23.
                        if ((date.Year >= 2012 && date.Year <= 2043 && date.Year % 4 <= 0) ||
                            (date.Year >= 2044 && date.Year <= 2075 && date.Year % 4 <= 1) ||
                            (date.Year >= 2076 && date.Year <= 2099 && date.Year % 4 <= 2))
                        {
                            day = 22;
                        }
                        holidayDate = new DateTime(date.Year, holiday.Month, day);
                    }
                }
                if (holidayDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    //日曜祝日は次の日が休日
                    holidayList.Add(holidayDate);
                    // The Sunday itself stays in the list; the search for the substitute starts on
                    // Monday.
                    holidayDate = holidayDate.AddDays(1.0);
                }
                // Steps past days already claimed, so a substitute or clashing holiday lands on
                // the next free day.
                while (holidayList.Contains(holidayDate))
                {
                    holidayDate = holidayDate.AddDays(1.0);
                }
                holidayList.Add(holidayDate);
            }
            return (holidayList.Contains(date));
        }
        /// <summary>
        /// Day nonzero means a fixed day; otherwise Week nonzero means the nth Monday of Month;
        /// both zero means an equinox, computed for months 3 and 9.
        /// </summary>
        private class Holiday
        {
            public int Month;
            public int Day;
            public int Week;
            public string HolidayName;

            public Holiday(int month, int day, int week, string holidayName)
            {
                this.Month = month;
                this.Day = day;
                this.Week = week;
                this.HolidayName = holidayName;
            }
        }
    }
}
