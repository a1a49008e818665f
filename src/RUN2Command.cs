namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 运转2
    /// </summary>
    public class RUN2Command : CommandBase
    {
        /// <summary>
        /// 马达索引1    a ＝ 1—32
        /// </summary>
        public byte RunMotorIndex1 { get; set; }

        /// <summary>
        /// 马达索引2    a ＝ 1—32
        /// </summary>
        public byte RunMotorIndex2 { get; set; }

        /// <summary>
        /// 重写获取命令值
        /// </summary>
        /// <returns></returns>
        protected override byte[] getValueByte()
        {
            // The value is two bytes in property order, first motor index then second, each
            // expected in 1 to 32.
            return new[] { RunMotorIndex1, RunMotorIndex2 };
        }
    }
}
