/*
 * Self-test reply: 32 status bytes after the header, with index 0 for motor 1, so index 9 is motor
 * 10.
 */
using System.Linq;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 自检响应
    /// </summary>
    public class SCANResponse : ResponseBase
    {
        public override int ValueLength => 32;

        /// <summary>
        /// 电机1-32状态
        /// </summary>
        public MotorStatus[] MotorStatus => ResponseByte.Skip(2).Take(ValueLength).Select(b => (MotorStatus)b).ToArray();
    }
}
