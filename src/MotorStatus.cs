namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 电机状态
    /// </summary>
    public enum MotorStatus : int
    {
        /// <summary>
        /// 正常
        /// </summary>
        Ok = 0,
        /// <summary>
        /// 溢出
        /// </summary>
        Overflowing = 1,
        /// <summary>
        /// 电机处于断电或未上电状
        /// </summary>
        OffLine = 2,
        /// <summary>
        /// 超时
        /// </summary>
        Timeout = 3
    }
}
