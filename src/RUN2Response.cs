namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 运转2响应
    /// </summary>
    public class RUN2Response : RUNResponse
    {
    }
}
