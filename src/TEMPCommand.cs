/*
 * Builds a temperature-setting command's value bytes: the mode byte, then the temperature's two
 * bytes swapped from machine order.
 */
namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 温度设置
    /// </summary>
    public class TEMPCommand : CommandBase
    {
        /// <summary>
        /// 指定控温模式
        /// </summary>
        public TempModelEnum TempModel { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public short Temp { get; set; }

        /// <summary>
        /// 重写获取命令值
        /// </summary>
        /// <returns></returns>
        protected override byte[] getValueByte()
        {
            byte[] resultArr = new byte[3];
            resultArr[0] = (byte)TempModel;

            short[] shortArr = new short[] { Temp };
            // Example for Temp = 300 (0x012C): a little-endian host copies 2C 01, and the swap
            // leaves 01 2C, so the high byte comes first.
            System.Buffer.BlockCopy(shortArr, 0, resultArr, 1, 2);
            byte temp = resultArr[1];
            resultArr[1] = resultArr[2];
            resultArr[2] = temp;

            return resultArr;
        }
    }
}
