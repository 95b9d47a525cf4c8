namespace AirTime
{
    /// <summary>
    /// Task.Modify の値です。0:通常 1:追加 2:移動 3:撤去
    /// </summary>
    public static class ModifyState
    {
        public const int Leave = 3;         //撤去
    }
}
