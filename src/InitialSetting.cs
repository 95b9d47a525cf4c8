/*
 * Holds the application's settings, starting from defaults set in the constructor, and stores them
 * as flat XML in a Setting.xml file under the user's application-data folder. Load overwrites only
 * the fields whose elements appear in that file, so missing elements keep their defaults, and Save
 * writes every field but only when Modified is true. The property setters never touch Modified, so
 * callers that change a setting must set it themselves for Save to write anything. The Full*
 * properties join the data root, the data folder and a file or subfolder name into full paths.
 */
using System;
using System.IO;
using System.Xml;

namespace AirTime
{
    /// <summary>
    /// 初期設定クラス
    /// </summary>
    public class InitialSetting
    {
        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// ライセンス登録番号
        /// </summary>
        public long LicenseNum
        {
            get { return licenseNum; }
            set { licenseNum = value; }
        }

        /// <summary>
        /// データファイル保存先のルートパス
        /// </summary>
        public string DataLocation
        {
            get { return dataLocation; }
            set { dataLocation = value; }
        }

        /// <summary>
        /// データファイル保存先フォルダ名
        /// </summary>
        public string DataFolder
        {
            get { return dataFolder; }
            set { dataFolder = value; }
        }
        /// <summary>
        /// データファイル名
        /// </summary>
        public string DataFileName { get { return dataFileName; } }

        /// <summary>
        /// チャイム格納先フォルダ名
        /// </summary>
        public string ChimeFolder
        {
            get { return chimeFolder; }
            set { chimeFolder = value; }
        }
        /// <summary>
        /// ボイス格納先フォルダ名
        /// </summary>
        public string VoiceFolder
        {
            get { return voiceFolder; }
            set { voiceFolder = value; }
        }
        /// <summary>
        /// 音楽ファイル格納先フォルダ名
        /// </summary>
        public string MusicFolder
        {
            get { return musicFolder; }
            set { musicFolder = value; }
        }

        /// <summary>
        /// データファイルのバックアップ先
        /// </summary>
        public string BackupLocation
        {
            get { return backupLocation; }
            set { backupLocation = value; }
        }

        /// <summary>
        /// 日本語の音声の種類の名前
        /// </summary>
        public string JapaneseVoiceName
        {
            get { return japaneseVoiceName; }
            set { japaneseVoiceName = value; }
        }

        /// <summary>
        /// 英語の音声の種類の名前
        /// </summary>
        public string EnglishVoiceName
        {
            get { return englishVoiceName; }
            set { englishVoiceName = value; }
        }

        /// <summary>
        /// 読上げ速度
        /// </summary>
        public int SpeechRate
        {
            get { return speechRate; }
            set { speechRate = value; }
        }
        /// <summary>
        /// 読上げ音量チャイム音量に対する比率
        /// </summary>
        public decimal SpeechVolumeRatio
        {
            get { return speechVolumeRatio; }
            set { speechVolumeRatio = value; }
        }

        /// <summary>
        /// On Air中のチャイム音量
        /// </summary>
        public int OnAirVolume
        {
            get { return onAirVolume; }
            set { onAirVolume = value; }
        }
        /// <summary>
        /// Pause中のBGM音量
        /// </summary>
        public int OffAirBGMVolume
        {
            get { return offAirBGMVolume; }
            set { offAirBGMVolume = value; }
        }
        /// <summary>
        /// On Air中のBGM音量
        /// </summary>
        public int OnAirBGMVolume
        {
            get { return onAirBGMVolume; }
            set { onAirBGMVolume = value; }
        }
        /// <summary>
        /// 選択されているBGMの順位
        /// </summary>
        public int SelectedBGM
        {
            get { return selectedBGM; }
            set { selectedBGM = value; }
        }

        /// <summary>
        /// 外部機器制御処理の有効／無効
        /// </summary>
        public bool OscOperation
        {
            get { return oscOperation; }
            set { oscOperation = value; }
        }
        /// <summary>
        /// 外部機器制御用ポート番号
        /// </summary>
        public int OscPortNum
        {
            get { return oscPortNum; }
            set { oscPortNum = value; }
        }
        /// <summary>
        /// 制御信号を流始める時間（秒）
        /// </summary>
        public int OscPreviousTime
        {
            get { return oscPreviousTime; }
            set { oscPreviousTime = value; }
        }

        /// <summary>
        /// データ更新フラグ
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>
        /// データ保存フォルダのフルパス
        /// </summary>
        public string FullDataFolder { get { return Path.Combine(dataLocation, dataFolder); } }
        /// <summary>
        /// データファイルのフルパス
        /// </summary>
        public string FullDataFileName { get { return Path.Combine(FullDataFolder, dataFileName); } }
        /// <summary>
        /// チャイム格納フォルダのフルパス
        /// </summary>
        public string FullChimeFolder { get { return Path.Combine(FullDataFolder, chimeFolder); } }
        /// <summary>
        /// ボイス格納フォルダのフルパス
        /// </summary>
        public string FullVoiceFolder { get { return Path.Combine(FullDataFolder, voiceFolder); } }
        /// <summary>
        /// 音楽ファイル格納フォルダのフルパス
        /// </summary>
        public string FullMusicFolder { get { return Path.Combine(FullDataFolder, musicFolder); } }

        /// <summary>
        /// All string fields start empty and the numbers start at the listed defaults; the
        /// constructor then overwrites the path, file name and voice fields, so these initializers
        /// only matter for the rest.
        /// </summary>
        private string userName = "";               //ユーザー名
        private long licenseNum;                    //ライセンス登録番号
        private string dataLocation = "";           //データファイル保存先のルートパス
        /// <summary>
        /// When this is empty, Path.Combine returns the data root unchanged, so with the defaults
        /// the data file is the documents folder\放送名人\Schedule.dat.
        /// </summary>
        private string dataFolder = "";             //データファイル保存先フォルダ名
        /// <summary>
        /// No public setter exists, so only the constructor and Load can change the data file name.
        /// </summary>
        private string dataFileName = "";           //データファイル名
        private string chimeFolder = "";            //チャイム格納先フォルダ名
        private string voiceFolder = "";            //ボイス格納先フォルダ名
        private string musicFolder = "";            //音楽ファイル格納先フォルダ名
        private string backupLocation = "";         //データファイルのバックアップ先
        private string japaneseVoiceName = "";      //日本語の音声の種類の名前
        private string englishVoiceName = "";       //英語の音声の種類の名前
        /// <summary>
        /// Neither an initializer nor the constructor sets this, so it stays 0 unless Load finds a
        /// SpeechRate element.
        /// </summary>
        private int speechRate;                     //読上げ速度
        private decimal speechVolumeRatio = 2.0m;   //読上げ音量チャイム音量に対する比率
        /// <summary>
        /// Volumes default to 50 for the on-air chime and paused BGM and 20 for on-air BGM; the
        /// class keeps any int it is given without range checks.
        /// </summary>
        private int onAirVolume = 50;               //On Air中のチャイム音量
        private int offAirBGMVolume = 50;           //Pause中のBGM音量
        private int onAirBGMVolume = 20;            //On Air中のBGM音量
        private int selectedBGM = 1;                //選択されているBGMの順位
        /// <summary>
        /// External control starts disabled; port 1 and the 5-second lead time are the stored
        /// defaults.
        /// </summary>
        private bool oscOperation = false;          //外部機器制御処理の有効／無効
        private int oscPortNum = 1;                 //外部機器制御用ポート番号
        private int oscPreviousTime = 5;            //制御信号を流始める時間（秒）
        private bool modified;                      //データ更新フラグ

        /// <summary>
        /// 初期設定クラスのインスタンスを初期化します
        /// </summary>
        public InitialSetting()
        {
            // Personal resolves to the current user's documents folder, so the data root becomes
            // that folder plus 放送名人.
            dataLocation = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "放送名人");
            dataFolder = "";
            dataFileName = "Schedule.dat";
            chimeFolder = "Chime";
            voiceFolder = "Voice";
            musicFolder = "Music";
            // Stored as an absolute path on drive E and used as given until Load or a caller
            // replaces it.
            backupLocation = "E:\\放送名人バックアップ";
            JapaneseVoiceName = "Microsoft Haruka Desktop";
            englishVoiceName = "Microsoft Zira Desktop";

            // Construction counts as unchanged, so Save on a fresh instance writes nothing until
            // Modified is set.
            modified = false;
        }

        /// <summary>
        /// 設定ファイルから設定の読込みを行います
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Load()
        {
            // A missing file is not an error: the constructor defaults remain and Load still
            // returns true.
            if (File.Exists(fileName))
            {
                XmlTextReader xmlReader = new XmlTextReader(fileName);
                // With no resolver the reader does not fetch external DTDs or entities referenced
                // by the file.
                xmlReader.XmlResolver = null;

                while (xmlReader.Read())
                {
                    // IsStartElement skips whitespace and other non-content nodes and is true on
                    // any start or empty element, so matching works at any nesting depth and by
                    // local name only, ignoring prefixes.
                    if (xmlReader.IsStartElement())
                    {
                        switch (xmlReader.LocalName)
                        {
                            case "UserName":
                                // ReadString returns the element's text content, or an empty
                                // string for an empty element.
                                userName = xmlReader.ReadString();
                                break;
                            case "LicenseNum":
                                // Convert throws on empty or non-numeric text; the exception
                                // leaves Load, and any settings already read before that element
                                // keep their new values.
                                licenseNum = Convert.ToInt64(xmlReader.ReadString());
                                break;
                            case "DataLocation":
                                dataLocation = xmlReader.ReadString();
                                break;
                            case "DataFolder":
                                dataFolder = xmlReader.ReadString();
                                break;
                            case "DataFileName":
                                dataFileName = xmlReader.ReadString();
                                break;
                            case "ChimeFolder":
                                chimeFolder = xmlReader.ReadString();
                                break;
                            case "VoiceFolder":
                                voiceFolder = xmlReader.ReadString();
                                break;
                            case "MusicFolder":
                                musicFolder = xmlReader.ReadString();
                                break;
                            case "BackupLocation":
                                backupLocation = xmlReader.ReadString();
                                break;
                            case "JapaneseVoiceName":
                                japaneseVoiceName = xmlReader.ReadString();
                                break;
                            case "EnglishVoiceName":
                                englishVoiceName = xmlReader.ReadString();
                                break;
                            case "SpeechRate":
                                speechRate = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "SpeechVolumeRatio":
                                // Decimal text is parsed with the current culture, matching how
                                // Save writes it, so 2.0 reads back as 2.0 only while the
                                // culture's decimal separator stays the same.
                                speechVolumeRatio = Convert.ToDecimal(xmlReader.ReadString());
                                break;
                            case "OnAirVolume":
                                onAirVolume = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "OffAirBGMVolume":
                                offAirBGMVolume = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "OnAirBGMVolume":
                                onAirBGMVolume = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "SelectedBGM":
                                selectedBGM = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "OscOperation":
                                // Accepts True or False in any letter case, which is what Save
                                // writes through bool.ToString.
                                oscOperation = Convert.ToBoolean(xmlReader.ReadString());
                                break;
                            case "OscPortNum":
                                oscPortNum = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            case "OscPreviousTime":
                                oscPreviousTime = Convert.ToInt32(xmlReader.ReadString());
                                break;
                            // Unknown names, including the InitialSetting root, are ignored, so
                            // extra elements in the file are simply skipped.
                            default:
                                break;
                        }
                    }
                }

                xmlReader.Close();
            }
            // Always true, whether or not the file existed; parse errors arrive as exceptions
            // instead.
            return true;
        }

        /// <summary>
        /// 設定ファイルへ設定の保存を行います
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Save()
        {
            // Unchanged settings skip the write entirely, and the flag is not cleared afterwards,
            // so each later Save writes the file again until a caller resets Modified.
            if (modified)
            {
                // CreateDirectory does nothing when the folder exists; it is needed because the
                // writer below cannot create missing folders.
                Directory.CreateDirectory(folderName);

                // Opening by file name replaces any existing settings file; the parameterless
                // UTF8Encoding writes no byte-order mark.
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, new System.Text.UTF8Encoding());
                xmlWriter.Formatting = Formatting.Indented;
                // Indented output puts each setting on its own line with four-space indentation
                // under the root.
                xmlWriter.Indentation = 4;

                // No WriteStartDocument call is made, so the file has no XML declaration, only
                // this single root element around flat child elements.
                xmlWriter.WriteStartElement("InitialSetting");

                // Element names here must match the case labels in Load exactly, or the value is
                // written but never read back.
                xmlWriter.WriteElementString("UserName", userName);
                xmlWriter.WriteElementString("LicenseNum", licenseNum.ToString());
                xmlWriter.WriteElementString("DataLocation", dataLocation);
                xmlWriter.WriteElementString("DataFolder", dataFolder);
                xmlWriter.WriteElementString("DataFileName", dataFileName);
                xmlWriter.WriteElementString("ChimeFolder", chimeFolder);
                xmlWriter.WriteElementString("VoiceFolder", voiceFolder);
                xmlWriter.WriteElementString("MusicFolder", musicFolder);
                xmlWriter.WriteElementString("BackupLocation", backupLocation);
                xmlWriter.WriteElementString("JapaneseVoiceName", japaneseVoiceName);
                xmlWriter.WriteElementString("EnglishVoiceName", englishVoiceName);
                xmlWriter.WriteElementString("SpeechRate", speechRate.ToString());
                // Written with the current culture's decimal separator, for example 2.0m becomes
                // 2.0 where the separator is a dot.
                xmlWriter.WriteElementString("SpeechVolumeRatio", speechVolumeRatio.ToString());
                xmlWriter.WriteElementString("OnAirVolume", onAirVolume.ToString());
                xmlWriter.WriteElementString("OffAirBGMVolume", offAirBGMVolume.ToString());
                xmlWriter.WriteElementString("OnAirBGMVolume", onAirBGMVolume.ToString());
                xmlWriter.WriteElementString("SelectedBGM", selectedBGM.ToString());
                xmlWriter.WriteElementString("OscOperation", oscOperation.ToString());
                xmlWriter.WriteElementString("OscPortNum", oscPortNum.ToString());
                xmlWriter.WriteElementString("OscPreviousTime", oscPreviousTime.ToString());

                xmlWriter.WriteEndElement();
                // Close writes the end of the document, then flushes and releases the file.
                xmlWriter.Close();
            }
            // Always true; I/O failures surface as exceptions from the writer instead.
            return true;
        }

        /// <summary>
        /// 設定ファイルの保存先フォルダ名を取得
        /// </summary>
        /// <returns>保存先フォルダ名</returns>
        private string folderName
        {
            // ApplicationData is the current user's roaming application-data folder, and the
            // settings live in a fixed two-level subfolder of it.
            get { return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso\\AirTime"); }
        }

        /// <summary>
        /// 設定ファイルのフルパス名を取得
        /// </summary>
        /// <returns>フルパス名</returns>
        private string fileName
        {
            // Load and Save both use this one path, so the read and write locations always agree.
            get { return Path.Combine(folderName, "Setting.xml"); }
        }
    }
}
