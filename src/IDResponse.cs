/*
 * Firmware version reply: eight ASCII characters right after the address and command bytes, in a
 * 12-byte frame.
 */
using System.Text;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 固件版本响应
    /// </summary>
    public class IDResponse : ResponseBase
    {
        public override int ValueLength => 8;

        /// <summary>
        /// 固件版本
        /// </summary>
        public string Version => Encoding.ASCII.GetString(ResponseByte, 2, ValueLength);
    }
}
