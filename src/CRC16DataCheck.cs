/*
 * Computes the MODBUS CRC16 of a frame prefix. The connection appends it to outgoing commands and
 * recomputes it over replies to check them.
 */
namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// CRC16(MODBUS)校验
    /// </summary>
    public class CRC16DataCheck : IDataCheck
    {
        public string requestIp { get; set; }

        /// <summary>
        /// 计算前wLen个字节的校验值,低字节在前
        /// </summary>
        public byte[] CrcVal(byte[] pcMess, int wLen)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < wLen; i++)
            {
                crc ^= pcMess[i];
                for (int j = 0; j < 8; j++)
                    crc = (ushort)((crc & 1) == 1 ? crc >> 1 ^ 0xA001 : crc >> 1);
            }
            // Low byte first, so a CRC of 0x1234 is sent as 34 12.
            return new byte[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
