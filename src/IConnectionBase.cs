/*
 * Device connection contract that sends command bytes and returns the reply bytes, and must be
 * disposed when finished.
 */
using System;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 设备连接接口
    /// </summary>
    public interface IConnectionBase : IDisposable
    {
        string requestIp { get; set; }
        Action<string> WriteLogAction { get; set; }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="command">指令</param>
        /// <param name="responseLenght">指令响应长度</param>
        byte[] Send(byte[] command, int responseLenght);

        /// <summary>
        /// Generic form where the caller picks the reply type, which must derive from ResponseBase.
        /// </summary>
        Result Send<Result>(CommandBase commandBase) where Result : ResponseBase;
    }
}
