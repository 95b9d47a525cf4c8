/*
 * Describes one playable item as a name, a code and three sound parts. The start chime, voice and
 * end chime each have a file name, a volume and a blank value. It also carries an execute time, a
 * priority, a late flag and two display colors. Every property returns and stores its field with
 * no checks, and [Serializable] lets the object be saved and loaded with the data that holds it.
 * MyApplication.GetContents finds an instance in ScheduleData.ContentsList by ContentsCode.
 */
using System;
using System.Drawing;

namespace AirTime
{
    [Serializable]
    public class Contents
    {
        /// <summary>
        /// Starts empty rather than null, so ToString returns an empty string, not null, until a
        /// name is set.
        /// </summary>
        private string contentsName = "";
        /// <summary>
        /// Matched by MyApplication.GetContents, which returns the first Contents with a given
        /// code, so nothing here stops two items from sharing one code.
        /// </summary>
        private int contentsCode;
        private int usage = 0;
        /// <summary>
        /// Each file name starts empty, each volume at 50 and each blank at 0. The setters accept
        /// any int, so nothing here keeps a volume within a range.
        /// </summary>
        private string startChimeFileName = "";
        private int startChimeVolume = 50;
        private int startChimeBlank = 0;
        private string voiceFileName = "";
        private int voiceVolume = 50;
        private int voiceBlank = 0;
        private string endChimeFileName = "";
        private int endChimeVolume = 50;
        private int endChimeBlank = 0;
        private int executeTime = 0;
        private int priority = 0;
        private bool allowLate = false;
        /// <summary>
        /// New items show black text on white until a caller sets other colors.
        /// </summary>
        private Color foreColor = Color.Black;
        private Color backColor = Color.White;

        public int ContentsCode
        {
            get
            {
                return contentsCode;
            }
            set
            {
                contentsCode = value;
            }
        }
        public string ContentsName
        {
            get
            {
                return contentsName;
            }
            set
            {
                contentsName = value;
            }
        }
        public int Usage
        {
            get
            {
                return usage;
            }
            set
            {
                usage = value;
            }
        }
        public string StartChimeFileName
        {
            get
            {
                return startChimeFileName;
            }
            set
            {
                startChimeFileName = value;
            }

        }
        public int StartChimeVolume
        {
            get
            {
                return startChimeVolume;
            }
            set
            {
                startChimeVolume = value;
            }

        }
        public int StartChimeBlank
        {
            get
            {
                return startChimeBlank;
            }
            set
            {
                startChimeBlank = value;
            }

        }
        public string VoiceFileName
        {
            get
            {
                return voiceFileName;
            }
            set
            {
                voiceFileName = value;
            }
        }
        public int VoiceVolume
        {
            get
            {
                return voiceVolume;
            }
            set
            {
                voiceVolume = value;
            }
        }
        public int VoiceBlank
        {
            get
            {
                return voiceBlank;
            }
            set
            {
                voiceBlank = value;
            }
        }
        public string EndChimeFileName
        {
            get
            {
                return endChimeFileName;
            }
            set
            {
                endChimeFileName = value;
            }
        }
        public int EndChimeVolume
        {
            get
            {
                return endChimeVolume;
            }
            set
            {
                endChimeVolume = value;
            }
        }
        public int EndChimeBlank
        {
            get
            {
                return endChimeBlank;
            }
            set
            {
                endChimeBlank = value;
            }
        }
        public int ExecuteTime
        {
            get
            {
                return executeTime;
            }
            set
            {
                executeTime = value;
            }
        }
        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }
        public bool AllowLate
        {
            get
            {
                return allowLate;
            }
            set
            {
                allowLate = value;
            }
        }
        public Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
            }
        }
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }
        /// <summary>
        /// Returns only the name, so anything that formats the object through ToString, such as
        /// string concatenation, shows just the name.
        /// </summary>
        public override string ToString()
        {
            return contentsName;
        }
    }
}
