/*
 * Describes one named background-music entry: a list of file names, the ApplyDate rules attached
 * to it, integer begin and end times, a stop flag and display colors. ScheduleData serializes it
 * with BinaryFormatter. The object-list helpers let a generic list editor read and replace the
 * ApplyDate list in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace AirTime
{
	/// <summary>
	/// BGM.
	/// </summary>
	[Serializable]
	public class BGM
	{
		/// <summary>
		/// Editors and list controls show the entry by its name, which is empty until set.
		/// </summary>
		public override string ToString()
		{
			return bgmName;
		}

		private string bgmName = "";
		private List<string> playList = new List<string>();
		private List<ApplyDate> applyDateList = new List<ApplyDate>();
		private int beginTime = 0;
		private int endTime = 86340;
		/// <summary>
		/// OptionalField lets a stream that lacks this field still deserialize. The field then
		/// holds false, because BinaryFormatter does not run field initializers.
		/// </summary>
		[OptionalField(VersionAdded = 2)]
		private bool stopOnTime = false;
		private Color foreColor = Color.Black;
		private Color backColor = Color.White;

		public int BGMCode
        {
			get { return bgmCode; }
			set { bgmCode = value; }
		}
        private int bgmCode;

		public string BGMName
        {
			get { return bgmName; }
			set { bgmName = value; }
		}

		/// <summary>
		/// Only a getter is exposed, so callers edit the list itself rather than replace it.
		/// </summary>
		public List<string> PlayList
        {
			get { return playList; }
		}

		public List<ApplyDate> ApplyDateList
        {
			get { return applyDateList; }
		}

		public int BeginTime
        {
			get { return beginTime; }
			set { beginTime = value; }
		}

		public int EndTime
        {
			get { return endTime; }
			set { endTime = value; }
		}

        public bool StopOnTime
        {
            get { return stopOnTime; }
            set { stopOnTime = value; }
        }

		public Color ForeColor
        {
			get { return foreColor; }
			set { foreColor = value; }
		}

		public Color BackColor
        {
			get { return backColor; }
			set { backColor = value; }
		}


        /// <summary>
        /// Returns a new List&lt;object&gt; holding the same ApplyDate references, so adding to or
        /// removing from the result leaves applyDateList unchanged.
        /// </summary>
        public List<object> GetApplyDateObjectList()
        {
            return applyDateList.ConvertAll(new Converter<ApplyDate, object>(ApplyDateToObject));
        }

        /// <summary>
        /// Empties and refills the existing applyDateList instead of swapping it, so references
        /// taken from ApplyDateList see the new contents. Each element is cast back to ApplyDate.
        /// </summary>
        public void SetApplyDateObjectList(List<object> objectList)
        {
            applyDateList.Clear();
            applyDateList.AddRange(objectList.ConvertAll(new Converter<object, ApplyDate>(ObjectToApplyDate)));
        }

        static object ApplyDateToObject(ApplyDate applyDate)
        {
            return applyDate;
        }

        static ApplyDate ObjectToApplyDate(object obj)
        {
            return (ApplyDate)obj;
        }
    }
}
