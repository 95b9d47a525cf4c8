/*
 * Holds one serializable date rule as plain fields behind get/set properties. BGM and Composition
 * each keep a list of these, and ScheduleData writes them to disk through BinaryFormatter. Nothing
 * here interprets or validates the values.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
	/// <summary>
	/// ApplyDate.
	/// </summary>
	[Serializable]
	public class ApplyDate
	{
		/// <summary>
		/// Method, Week and DayWeek start at -1, while Month, Day and Interval start at 1. The
		/// setters store any value without range checks.
		/// </summary>
		private int method = -1;
		private DateTime beginDate = MyApplication.NullDate;
		private DateTime endDate = MyApplication.NullDate;
		private int week = -1;
		private int dayWeek = -1;
		private int month = 1;
		private int day = 1;
		private DateTime date = MyApplication.NullDate;
		private int interval = 1;
		private bool except = false;
		
		public bool Except
		{
			get {return except;}
			set {except = value;}
		}
		public int Method
		{
			get {return method;}
			set {method = value;}
		}
		public DateTime BeginDate
		{
			get {return beginDate;}
			set {beginDate = value;}
		}
		public DateTime EndDate
		{
			get {return endDate;}
			set {endDate = value;}
		}
		public int Week
		{
			get {return week;}
			set {week = value;}
		}
		public int DayWeek
		{
			get {return dayWeek;}
			set {dayWeek = value;}
		}
		public int Month
		{
			get {return month;}
			set {month = value;}
		}
		public int Day
		{
			get {return day;}
			set {day = value;}
		}
		public DateTime Date
		{
			get {return date;}
			set {date = value;}
		}
		public int Interval
		{
			get {return interval;}
			set {interval = value;}
		}
	}
}
