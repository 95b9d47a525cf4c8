/*
 * Holds one schedule entry as four integers: a begin time, a contents code, a repeat count and an
 * interval. Every setter stores its value unchecked, and [Serializable] lets the entry be saved
 * with whatever object graph holds it.
 */
using System;

namespace AirTime
{
    [Serializable]
    public class Action
    {
        private int beginTime;
        private int contentsCode;
        /// <summary>
        /// Starts at 1, and the interval starts at 0, so an Action that is never set up otherwise
        /// counts as a single run.
        /// </summary>
        private int repeatTimes = 1;
        private int interval = 0;

        public int BeginTime
        {
            get
            {
                return beginTime;
            }
            set
            {
                beginTime = value;
            }
        }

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

        public int RepeatTimes
        {
            get
            {
                return repeatTimes;
            }
            set
            {
                repeatTimes = value;
            }
        }
        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }
    }
}
