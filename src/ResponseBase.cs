namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 响应基类
    /// </summary>
    public class ResponseBase
    {
        /// <summary>
        /// 响应值长度
        /// </summary>
        public virtual int ValueLength => 0;

        /// <summary>
        /// Set by the connection from its length, header echo and CRC checks. The typed getters
        /// index ResponseByte without checking its length.
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 收到的响应字节
        /// </summary>
        public byte[] ResponseByte { get; set; }
    }
}
