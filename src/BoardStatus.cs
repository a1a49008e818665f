namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 记忆板状态
    /// </summary>
    public enum BoardStatus : byte
    {
        /// <summary>
        /// 空闲可写
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 正在写入中
        /// </summary>
        Shipping = 1,
        /// <summary>
        /// 已写入完成
        /// </summary>
        Shipped = 2
    }
}
