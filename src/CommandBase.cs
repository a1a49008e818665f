/*
 * Builds the command frame without its check bytes: board address, command type byte, then any
 * value bytes a subclass supplies by overriding getValueByte. The connection appends the CRC.
 */
using System.Linq;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 命令基类
    /// </summary>
    public class CommandBase
    {
        public byte BoardAddress { get; set; }
        public CommandType CommandType { get; set; }

        /// <summary>
        /// 获取命令值
        /// </summary>
        protected virtual byte[] getValueByte()
        {
            return new byte[0];
        }

        /// <summary>
        /// 获取命令字节(不含校验)
        /// </summary>
        public byte[] GetCommandByte()
        {
            return new[] { BoardAddress, (byte)CommandType }.Concat(getValueByte()).ToArray();
        }
    }
}
