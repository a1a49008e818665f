/*
 * Integration tests against a Python stub board. Each test starts the stub on a named link, waits
 * for the link file, drives a CommandImpl over it at 9600 baud, then kills the stub and returns
 * its stderr.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MideTix.ADH815.Utility;
using Xunit;

public class BoardTests
{
    static string Run(string link, Action<ICommandImpl> job)
    {
        var board = Process.Start(new ProcessStartInfo("python3", "../../../../stubs/board.py " + link) { RedirectStandardError = true });
        // Waits at most 5 s, checking 50 times at 100 ms intervals, for the stub to create the
        // link.
        for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
        try
        {
            using (var command = new CommandImpl(new ComConnectionBase(link, 9600))) job(command);
        }
        finally { board.Kill(); File.Delete(link); }
        // Stderr is read after the stub is killed, so it holds everything the stub wrote.
        return board.StandardError.ReadToEnd();
    }

    [Fact]
    public void VersionAndScan() => Run("scan", c =>
    {
        Assert.Equal("ADH815V1", c.QueryVersions().Version);
        var scan = c.BoardScan().MotorStatus;
        // Index 9 is motor 10, the motor that CallMotor later expects to ship Ok.
        Assert.Equal(MotorStatus.Ok, scan[9]);
        Assert.Equal(MotorStatus.OffLine, scan[10]);
    });

    [Fact]
    public void SetTempThenPoll() => Run("temp", c =>
    {
        Assert.Equal(TempSensorStatus.Unknow, c.PollCycle().TempSensorStatus);
        c.SetTemp(300, 1, TempModelEnum.Cool);
        var poll = c.PollCycle();
        Assert.Equal(TempSensorStatus.Normal, poll.TempSensorStatus);
        Assert.Equal(300, poll.Temp);
    });

    [Fact]
    public void RunPollAck() => Run("run", c =>
    {
        Assert.Equal(MotorRunStatus.MotorIndexInvalid, c.Run2Motor(1, 33).MotorRunStatus);
        // Once a run is executed, the board refuses new runs until the result is polled and
        // acknowledged, after which it reports Idle again.
        Assert.Equal(MotorRunStatus.Executed, c.Run2Motor(2, 3).MotorRunStatus);
        Assert.Equal(MotorRunStatus.OtherMotorIsRun, c.RunMotor(1).MotorRunStatus);
        Assert.Equal(BoardStatus.Shipped, c.PollCycle().BoardStatus);
        Assert.Equal(MotorRunStatus.OtherMotorResultNotRemoved, c.RunMotor(1).MotorRunStatus);
        Assert.True(c.ACK().IsSuccess);
        Assert.Equal(BoardStatus.Idle, c.PollCycle().BoardStatus);
    });

    [Fact]
    public void CallMotor() => Run("call", c =>
    {
        Assert.True(c.CallMotor(out var flag, out _, 1, 10));
        Assert.Equal("Ok", flag);
        Assert.False(c.CallMotor(out flag, out _, 1, 11));
        Assert.Equal("OffLine", flag);
        Assert.False(c.CallMotor(out flag, out _, 1, 0));
        Assert.Equal("MotorIndexInvalid", flag);
    });

    [Fact]
    public void NoAnswerRawSendAndLog()
    {
        string log = "";
        Run("raw", c =>
        {
            c.requestIp = "board";
            c.WriteLogAction = s => log += s;
            Assert.False(c.QueryVersions(2).IsSuccess);
            Assert.False(c.CallMotor(out _, out _, 2, 1));
            // An ID reply is 8 value bytes plus 4 frame bytes, hence 12.
            Assert.Equal(12, c.Send(new byte[] { 1, 1, 0xC1, 0xE0 }, 12).Length);
        });
        // Each logged line starts with requestIp, followed by the sent bytes beginning with board
        // address 2.
        Assert.Contains("board 发送:02-01", log);
    }

    [Fact]
    public void RunTest() => Assert.Matches("01 05 01 .. .. -> 01 05 00", Run("COM1", c =>
    {
        // The command is disposed first, closing its port before ADH815.Test.RunTest runs; the
        // assertion checks the stub's stderr.
        c.Dispose();
        ADH815.Test.RunTest();
    }));
}
