/*
 * Serializable record of five integers kept in IrregularData.ModifyRecList. Each field sits behind
 * a plain get/set property and starts at 0, and nothing here checks or interprets the values.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
	/// <summary>
	/// ModifyRec の概要の説明です。
	/// </summary>
	[Serializable]
	public class ModifyRec
	{
		int beginTime;
		int compositionCode;
		int contentsCode;
		int modify;
		int modifiedTime;

		public int BeginTime
        {
			get { return beginTime; }
			set { beginTime = value; }
		}

		public int CompositionCode
        {
			get { return compositionCode; }
			set { compositionCode = value; }
		}

		public int ContentsCode
        {
			get { return contentsCode; }
			set { contentsCode = value; }
		}

		public int Modify
        {
			get { return modify; }
			set { modify = value; }
		}

		public int ModifiedTime
        {
			get { return modifiedTime; }
			set { modifiedTime = value; }
		}
	}
}
