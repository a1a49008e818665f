namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// Byte-backed. SetTemp takes it as tModel, defaulting to Normal.
    /// </summary>
    public enum TempModelEnum : byte
    {
        /// <summary>
        /// 标准模式
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 冷冻模式
        /// </summary>
        Cool = 1,
        /// <summary>
        /// 加热模式
        /// </summary>
        Hot=2
    }
}
