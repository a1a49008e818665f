/*
 * Data-check contract that returns CRC bytes for a message and length.
 */
namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 数据校验接口
    /// </summary>
    public interface IDataCheck
    {
        string requestIp { get; set; }
        byte[] CrcVal(byte[] pcMess, int wLen);
    }
}
