/*
 * Records one date together with the composition codes and ModifyRec entries tied to it.
 * ScheduleData keeps a list of these.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AirTime
{
	/// <summary>
	/// IrregularData の概要の説明です。
	/// </summary>
	[Serializable]
	public class IrregularData
	{
		/// <summary>
		/// new DateTime() is DateTime.MinValue, which ScheduleData.Save drops as older than a year.
		/// </summary>
		private DateTime date = new DateTime();
		private List<int> compositionCodeList = new List<int>();
		private List<ModifyRec> modifyRecList = new List<ModifyRec>();
		
		public DateTime Date
		{
			get {return date;}
			set {date = value;}
		}

		public List<int> CompositionCodeList
        {
			get { return compositionCodeList; }
		}

		public List<ModifyRec> ModifyRecList
        {
			get { return modifyRecList; }
		}
	}
}
