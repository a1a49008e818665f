/*
 * Opens a serial connection on COM1 at 9600 baud, wraps it in a command object, then asks it to
 * start motor 1.
 */
using MideTix.ADH815.Utility;

namespace ADH815
{
    public class Test
    {
        public static void RunTest()
        {
            //初始化连接
            IConnectionBase connection = new ComConnectionBase("COM1", 9600);
            ICommandImpl command = new CommandImpl(connection);
            //调用控制命令
            string msg = "";
            string databuf = "";
            //启动马达
            byte runMotorIndex = 1;//1 - 32
            // The third argument is a fixed 1; the motor number goes last.
            bool isCalled = command.CallMotor(out msg, out databuf, 1, runMotorIndex);
        }
    }
}
