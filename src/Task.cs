namespace AirTime
{
    //お知らせを格納するクラス
    /// <summary>
    /// Plain data holder with no checks: every property reads and writes its field directly, so
    /// callers must enforce any ranges for the dates, times, codes and priority.
    /// </summary>
    public class Task
    {
        int beginTime;            //開始日
        int compositionCode;      //分類
        int contentsCode;         //お知らせの種類
        int modify;               //変更
        int modifiedTime;         //変更日
        int startTime;            //開始時刻
        int executeTime;          //所要時間
        int priority;             //優先度
        bool allowLate;           //多少の遅れを許可する
        int result;               //結果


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

        public int StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public int ExecuteTime
        {
            get { return executeTime; }
            set { executeTime = value; }
        }

        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public bool AllowLate
        {
            get { return allowLate; }
            set { allowLate = value; }
        }

        public int Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
