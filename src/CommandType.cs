namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// Byte-backed. RUN2 is 21 rather than 7, so the values are not contiguous and cannot be
    /// iterated as a range.
    /// </summary>
    public enum CommandType : byte
    {
        /// <summary>
        /// 0 means no command.
        /// </summary>
        None = 0,
        /// <summary>
        /// 查询固件版本
        /// </summary>
        ID = 1,
        /// <summary>
        /// 自检
        /// </summary>
        SCAN = 2,
        /// <summary>
        /// 轮询
        /// </summary>
        POLL = 3,
        /// <summary>
        /// 控温
        /// </summary>
        TEMP = 4,
        /// <summary>
        /// 电机：启动一次取片
        /// </summary>
        RUN = 5,
        /// <summary>
        /// 应答
        /// </summary>
        ACK = 6,
        /// <summary>
        /// 同时打开两个电机
        /// </summary>
        RUN2 = 21
    }
}
