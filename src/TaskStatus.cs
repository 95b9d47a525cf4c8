namespace AirTime
{
    /// <summary>
    /// Task.Result の値です。DailyControl の状態表示（待機中, 実行中, スキップ, 中断, 完了）の番号です。
    /// </summary>
    public static class TaskStatus
    {
        public const int Late = 1;          //待機中
        public const int Executing = 2;     //実行中
        public const int Skip = 3;          //スキップ
        public const int Abort = 4;         //中断
        public const int Completed = 5;     //完了
    }
}
