namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 温度传感器状态
    /// </summary>
    public enum TempSensorStatus : int
    {
        /// <summary>
        /// 未测
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 离线
        /// </summary>
        Offline = 2,
        /// <summary>
        /// 短路
        /// </summary>
        ShortCircuit = 3,
    }
}
