namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 运转
    /// </summary>
    public class RUNCommand : CommandBase
    {
        /// <summary>
        /// 马达索引    a ＝ 1—32
        /// </summary>
        public byte RunMotorIndex { get; set; }

        /// <summary>
        /// 重写获取命令值
        /// </summary>
        /// <returns></returns>
        protected override byte[] getValueByte()
        {
            // The value is a single byte, the motor index, which is expected in 1 to 32.
            return new[] { RunMotorIndex };
        }
    }
}
