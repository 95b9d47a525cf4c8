/*
 * Describes one named composition: an ordered list of Action items, the ApplyDate rules attached
 * to it, a calendar flag and display colors. ScheduleData serializes it with BinaryFormatter. Two
 * pairs of object-list helpers let generic list editors read and replace each list in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AirTime
{
	/// <summary>
	/// Composition の概要の説明です。
	/// </summary>
	[Serializable]
	public class Composition
	{
		/// <summary>
		/// List controls display the composition by its name, which is empty until set.
		/// </summary>
		public override string ToString()
		{
			return compositionName;
		}

		private string compositionName = "";
		private List<Action> actionList = new List<Action>();
		private List<ApplyDate> applyDateList = new List<ApplyDate>();
		/// <summary>
		/// Defaults to true. Nothing in this class reads it.
		/// </summary>
		private bool showOnCalender = true;
		private Color foreColor = Color.Black;
		private Color backColor = Color.White;

		public int CompositionCode
        {
			get { return compositionCode; }
			set { compositionCode = value; }
		}
        private int compositionCode;

		public string CompositionName
        {
			get { return compositionName; }
			set { compositionName = value; }
		}

		/// <summary>
		/// Both lists are exposed without setters, so their instances stay fixed and only their
		/// contents change.
		/// </summary>
		public List<Action> ActionList
        {
			get { return actionList; }
		}

		public List<ApplyDate> ApplyDateList
        {
			get { return applyDateList; }
		}

		public bool ShowOnCalender
        {
			get { return showOnCalender; }
			set { showOnCalender = value; }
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
        /// Returns a new List&lt;object&gt; holding the same Action references, so adding to or
        /// removing from the result does not change actionList.
        /// </summary>
        public List<object> GetActionObjectList()
        {
            return actionList.ConvertAll(new Converter<Action, object>(ActionToObject));
        }

        /// <summary>
        /// Empties and refills the existing actionList instead of replacing it, so references
        /// obtained through ActionList see the new contents. Each element is cast to Action.
        /// </summary>
        public void SetActionObjectList(List<object> objectList)
        {
            actionList.Clear();
            actionList.AddRange(objectList.ConvertAll(new Converter<object, Action>(ObjectToAction)));
        }

        static object ActionToObject(Action action)
        {
            return action;
        }

        static Action ObjectToAction(object obj)
        {
            return (Action)obj;
        }


        public List<object> GetApplyDateObjectList()
        {
            return applyDateList.ConvertAll(new Converter<ApplyDate, object>(ApplyDateToObject));
        }

        /// <summary>
        /// Works like SetActionObjectList, but for applyDateList and ApplyDate.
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
