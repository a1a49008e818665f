namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 运转响应
    /// </summary>
    public class RUNResponse : ResponseBase
    {
        /// <summary>
        /// A single status byte at index 2, so the reply is 5 bytes including the CRC.
        /// </summary>
        public override int ValueLength => 1;

        /// <summary>
        /// 运转结果
        /// </summary>
        public MotorRunStatus MotorRunStatus => (MotorRunStatus)ResponseByte[2];
    }
}
