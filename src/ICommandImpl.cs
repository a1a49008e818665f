using System;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// Every command defaults boardAddress to 1, so callers that talk to any other board must pass
    /// it explicitly. Each command returns its own response type.
    /// </summary>
    public interface ICommandImpl : IDisposable
    {
        /// <summary>
        /// Kept alongside the log action, as on IConnectionBase and IDataCheck.
        /// </summary>
        string requestIp { get; set; }
        Action<string> WriteLogAction { get; set; }

        /// <summary>
        /// 查询固件版本
        /// </summary>
        IDResponse QueryVersions(byte boardAddress = 1);
        /// <summary>
        /// 请求设备自检
        /// </summary>
        SCANResponse BoardScan(byte boardAddress = 1);
        /// <summary>
        /// 查询数字板状态
        /// </summary>
        POLLResponse PollCycle(byte boardAddress = 1);
        /// <summary>
        /// 控制温度
        /// </summary>
        /// <param name="temp">温度：1-800</param>
        TEMPResponse SetTemp(short temp, byte boardAddress = 1, TempModelEnum tModel = TempModelEnum.Normal);
        /// <summary>
        /// 电机动作: 启动一次取片
        /// </summary>
        RUNResponse RunMotor(byte motorIndex, byte boardAddress = 1);
        /// <summary>
        /// ACK应答
        /// </summary>
        ACKResponse ACK(byte boardAddress = 1);
        /// <summary>
        /// 同时打开两个电机
        /// </summary>
        RUN2Response Run2Motor(byte motorIndex1, byte motorIndex2, byte boardAddress = 1);
        /// <summary>
        /// 发送数据
        /// </summary>
        byte[] Send(byte[] command, int responseLenght);
        /// <summary>
        /// 出仓动作
        /// </summary>
        bool CallMotor(out string flag, out string info, byte boardAddress = 1, byte motorIndex = 0);
    }
}
