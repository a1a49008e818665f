namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 应答响应
    /// </summary>
    public class ACKResponse : ResponseBase
    {
    }
}
