/*
 * Talks to the board over a serial port that is opened in the constructor. The generic Send
 * appends the CRC, sizes the reply from the response type and validates it, while the raw Send
 * only writes bytes and reads back whatever arrives.
 */
using System;
using System.IO.Ports;
using System.Linq;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 串口连接
    /// </summary>
    public class ComConnectionBase : IConnectionBase
    {
        private readonly SerialPort serialPort;
        private readonly IDataCheck dataCheck = new CRC16DataCheck();

        public string requestIp { get; set; }
        public Action<string> WriteLogAction { get; set; }

        public ComConnectionBase(string portName, int baudRate)
        {
            serialPort = new SerialPort(portName, baudRate) { ReadTimeout = 500 };
            serialPort.Open();
        }

        public byte[] Send(byte[] command, int responseLenght)
        {
            // Drops stale bytes so an earlier late reply is not read as the answer to this
            // command.
            serialPort.DiscardInBuffer();
            serialPort.Write(command, 0, command.Length);
            byte[] buffer = new byte[responseLenght];
            int count = 0;
            try
            {
                while (count < responseLenght)
                    count += serialPort.Read(buffer, count, responseLenght - count);
            }
            catch (TimeoutException) { }
            // A 500 ms read timeout ends the loop early, and the buffer is cut down to the bytes
            // actually received, which may be none.
            Array.Resize(ref buffer, count);
            WriteLogAction?.Invoke($"{requestIp} 发送:{BitConverter.ToString(command)} 接收:{BitConverter.ToString(buffer)}");
            return buffer;
        }

        public Result Send<Result>(CommandBase commandBase) where Result : ResponseBase
        {
            Result result = Activator.CreateInstance<Result>();
            byte[] command = commandBase.GetCommandByte();
            command = command.Concat(dataCheck.CrcVal(command, command.Length)).ToArray();
            // Address, command type, value bytes and two CRC bytes, so a RUN reply with
            // ValueLength 1 is 5 bytes.
            int length = result.ValueLength + 4;
            byte[] response = Send(command, length);
            result.ResponseByte = response;
            // The length test comes first so short replies are never indexed past their end; the
            // address and command bytes must echo the request.
            result.IsSuccess = response.Length == length && response[0] == command[0] && response[1] == command[1]
                && dataCheck.CrcVal(response, length - 2).SequenceEqual(response.Skip(length - 2));
            return result;
        }

        public void Dispose()
        {
            serialPort.Close();
        }
    }
}
