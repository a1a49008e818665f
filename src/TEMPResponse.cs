namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 控温响应
    /// </summary>
    public class TEMPResponse : ResponseBase
    {
    }
}
