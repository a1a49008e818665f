/*
 * Wraps a connection with one method per board command: each builds a command object, stamps its
 * type and address, and sends it expecting a typed response. CallMotor chains RUN, repeated POLL
 * and ACK into one dispense cycle.
 */
using System;
using System.Threading;

namespace MideTix.ADH815.Utility
{
    /// <summary>
    /// 控制命令实现
    /// </summary>
    public class CommandImpl : ICommandImpl
    {
        private readonly IConnectionBase connection;

        public CommandImpl(IConnectionBase connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Both logging settings live on the connection, so setting them here affects every later
        /// send.
        /// </summary>
        public string requestIp { get => connection.requestIp; set => connection.requestIp = value; }
        public Action<string> WriteLogAction { get => connection.WriteLogAction; set => connection.WriteLogAction = value; }

        private Result send<Result>(CommandBase command, CommandType commandType, byte boardAddress) where Result : ResponseBase
        {
            // The caller's command object is mutated, so each public method passes a fresh one.
            command.CommandType = commandType;
            command.BoardAddress = boardAddress;
            return connection.Send<Result>(command);
        }

        public IDResponse QueryVersions(byte boardAddress = 1) => send<IDResponse>(new CommandBase(), CommandType.ID, boardAddress);

        public SCANResponse BoardScan(byte boardAddress = 1) => send<SCANResponse>(new CommandBase(), CommandType.SCAN, boardAddress);

        public POLLResponse PollCycle(byte boardAddress = 1) => send<POLLResponse>(new CommandBase(), CommandType.POLL, boardAddress);

        public TEMPResponse SetTemp(short temp, byte boardAddress = 1, TempModelEnum tModel = TempModelEnum.Normal)
            => send<TEMPResponse>(new TEMPCommand { Temp = temp, TempModel = tModel }, CommandType.TEMP, boardAddress);

        public RUNResponse RunMotor(byte motorIndex, byte boardAddress = 1)
            => send<RUNResponse>(new RUNCommand { RunMotorIndex = motorIndex }, CommandType.RUN, boardAddress);

        public ACKResponse ACK(byte boardAddress = 1) => send<ACKResponse>(new CommandBase(), CommandType.ACK, boardAddress);

        public RUN2Response Run2Motor(byte motorIndex1, byte motorIndex2, byte boardAddress = 1)
            => send<RUN2Response>(new RUN2Command { RunMotorIndex1 = motorIndex1, RunMotorIndex2 = motorIndex2 }, CommandType.RUN2, boardAddress);

        /// <summary>
        /// Raw passthrough: no CRC is added and the reply is not validated.
        /// </summary>
        public byte[] Send(byte[] command, int responseLenght) => connection.Send(command, responseLenght);

        public bool CallMotor(out string flag, out string info, byte boardAddress = 1, byte motorIndex = 0)
        {
            RUNResponse run = RunMotor(motorIndex, boardAddress);
            info = BitConverter.ToString(run.ResponseByte);
            // flag is NoResponse when the RUN reply fails validation, otherwise the name of the
            // refusal status; info keeps the RUN reply in hex.
            if (!run.IsSuccess || run.MotorRunStatus != MotorRunStatus.Executed)
            {
                flag = run.IsSuccess ? run.MotorRunStatus.ToString() : "NoResponse";
                return false;
            }
            //轮询直到出货完成
            DateTime endTime = DateTime.Now.AddSeconds(30);
            // Polls every 200 ms for up to 30 s until the board reports Shipped; invalid poll
            // replies are simply retried.
            while (DateTime.Now < endTime)
            {
                Thread.Sleep(200);
                POLLResponse poll = PollCycle(boardAddress);
                if (poll.IsSuccess && poll.BoardStatus == BoardStatus.Shipped)
                {
                    // Acknowledges the shipped result; the return value depends only on the polled
                    // motor status being Ok.
                    ACK(boardAddress);
                    flag = poll.MotorStatus.ToString();
                    info = BitConverter.ToString(poll.ResponseByte);
                    return poll.MotorStatus == MotorStatus.Ok;
                }
            }
            // On timeout, info still holds the RUN reply.
            flag = "Timeout";
            return false;
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
