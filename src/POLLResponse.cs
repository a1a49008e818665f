/*
 * Poll reply: board status, last motor status, sensor status and a two-byte temperature follow the
 * address and command bytes.
 */
namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 轮询响应
    /// </summary>
    public class POLLResponse : ResponseBase
    {
        public override int ValueLength => 5;

        public BoardStatus BoardStatus => (BoardStatus)ResponseByte[2];

        /// <summary>
        /// 上次运转的电机状态
        /// </summary>
        public MotorStatus MotorStatus => (MotorStatus)ResponseByte[3];

        public TempSensorStatus TempSensorStatus => (TempSensorStatus)ResponseByte[4];

        /// <summary>
        /// High byte first, so 0x01, 0x2C gives 300.
        /// </summary>
        public short Temp => (short)(ResponseByte[5] << 8 | ResponseByte[6]);
    }
}
