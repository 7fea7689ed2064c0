/*
 * Drives the tool's window through Tool against a serial link from Line, covering port scan, open
 * and close, hand-built sends, the receive pane and the log switches. A Line from Watch answers
 * commands, as the logged responses show, while one from Bare answers nothing: it records each
 * frame the tool writes in Frames and lets the test push bytes in with Write. Every test opens the
 * port before sending, then checks the window through Text, Log and WaitLog, and polls with
 * Tool.Until rather than fixed sleeps wherever a positive result can be awaited.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class PortTests
    {
        [Fact]
        public void ScanOpenAndClose()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Click("BtnScanDevice");
                ComboBox device = (ComboBox)tool.Find("CmbDevice");
                // Scanning must list the port that Line exposes; the items are read through Call
                // so the combo box is touched on the window's own thread.
                Assert.Contains(Line.Port, tool.Call(() => device.Items.Cast<string>().ToArray()));
                tool.Open();
                // Once the port is open, the open button turns into a close button, and clicking
                // it again returns the label to its first text.
                Assert.Equal("关闭设备", tool.Text("BtnOpenDevice"));
                tool.Click("BtnSysVersion");
                // A version request answered by the Watch peer shows that the port really carries
                // traffic before it is closed.
                tool.WaitLog("Recv[RSP]<SYS><0>(获取版本号)");
                tool.Click("BtnOpenDevice");
                tool.WaitLog("关闭串口成功!");
                Assert.Equal("打开设备", tool.Text("BtnOpenDevice"));
            }
        }

        [Fact]
        public void ManualSendWritesCmdAndDatFrames()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Select("CmbSendMsgType", "BT");
                tool.Select("CmbSendMsgID", "BT_SET_NAME");
                tool.Set("TxtSendSerial", "42");
                tool.Set("TxtSendData", "04 41 42 43 44");
                tool.Click("BtnSendStart");
                tool.WaitLog("Send[CMD]<BT><42>(设置BT名字):ABCD");

                tool.Select("CmbSendPktType", "DAT");
                tool.Select("CmbSendMsgID", "Channel 2");
                // The serial box is left empty for the DAT frame, and the expected frame below
                // still carries the given fields.
                tool.Set("TxtSendSerial", "");
                tool.Set("TxtSendData", "01 02 03");
                tool.Click("BtnSendStart");
                // Frames is read only after both sends have reached the Bare line, so indexes 0
                // and 1 are the CMD and DAT frames in send order.
                Tool.Until(() => line.Frames.Length == 2, 5000);
                byte[][] frames = line.Frames;
                Assert.Equal(Line.Frame(0, new byte[] { 2, 0x13, 42, 5 }, 4, 0x41, 0x42, 0x43, 0x44), frames[0]);
                // In a DAT frame the fourth field byte, frame[7], is the body length minus one:
                // three bytes 01 02 03 give 2.
                Assert.Equal(Line.Frame(3, new byte[] { 0, 0, 3, 2 }, 1, 2, 3), frames[1]);

                tool.Set("TxtSendData", "");
                tool.Click("BtnSendStart");
                // An empty DAT body is refused with a logged error, and the pause below checks
                // that no third frame reached the line.
                tool.WaitLog("发送失败：DAT - length[0] or MsgID[3] error！");
                Thread.Sleep(300);
                Assert.Equal(2, line.Frames.Length);

                // A DAT body is capped at 256 bytes, the most its length byte can state.
                byte[] payload = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
                // 300 bytes are typed as space-separated hex, more than one DAT frame can hold.
                tool.Set("TxtSendData", BitConverter.ToString(payload).Replace('-', ' '));
                tool.Click("BtnSendStart");
                Tool.Until(() => line.Frames.Length == 3, 5000);
                byte[] frame = line.Frames[2];
                // With 256 bytes kept, the length byte holds 255, that is 0xFF.
                Assert.Equal(0xFF, frame[7]);
                // The body starts at index 8 and is followed by 4 trailing bytes, so 12 bytes are
                // removed from the length to get the body alone.
                Assert.Equal(payload.Take(256), frame.Skip(8).Take(frame.Length - 12));
            }
        }

        [Fact]
        public void ReceivePaneShowsFramesAndLogsBadCrc()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                tool.Open();
                // An event frame with no body, 12 bytes long, as the Recv[12] lines below show.
                byte[] ready = Line.Frame(2, new byte[] { 1, 1, 0, 0 });
                line.Write(ready);
                string hex = BitConverter.ToString(ready).Replace('-', ' ');
                Tool.Until(() => tool.Text("TxtRecvData").Contains(hex), 5000);
                // The receive pane shows each frame as its byte count and space-separated hex, one
                // per line.
                Assert.Equal("Recv[" + ready.Length + "]:" + hex + "\r\n", tool.Text("TxtRecvData"));
                tool.WaitLog("Recv[EVT]<SYS><0>(系统就绪)");

                byte[] bad = (byte[])ready.Clone();
                // In a 12-byte frame, index 8 is the first of the 4 trailing bytes, so flipping it
                // breaks the check and the tool logs a failure rather than the event.
                bad[8] ^= 0xFF;
                line.Write(bad);
                tool.WaitLog("Check Failure");

                tool.Click("BtnRecvClear");
                Assert.Equal("", tool.Text("TxtRecvData"));
                // Pausing the pane flips the button to show text, and frames that arrive while
                // paused are not added later.
                tool.Click("BtnRecvShow");
                Assert.Equal("显示", tool.Text("BtnRecvShow"));
                line.Write(ready);
                Thread.Sleep(500);
                Assert.Equal("", tool.Text("TxtRecvData"));
                tool.Click("BtnRecvShow");
                line.Write(ready);
                Tool.Until(() => tool.Text("TxtRecvData") != "", 5000);
                Assert.Contains(hex, tool.Text("TxtRecvData"));

                // Two frames in one write: each is shown once, on its own.
                byte[] ready1 = Line.Frame(2, new byte[] { 1, 1, 1, 0 });
                tool.Click("BtnRecvClear");
                line.Write(ready.Concat(ready1).ToArray());
                tool.WaitLog("Recv[EVT]<SYS><1>(系统就绪)");
                // Both 12-byte frames are split apart and shown on their own lines; waiting for
                // the second event ensures both have been handled.
                Assert.Equal("Recv[12]:" + hex + "\r\nRecv[12]:" + BitConverter.ToString(ready1).Replace('-', ' ') + "\r\n", tool.Text("TxtRecvData"));
            }
        }

        [Fact]
        public void LogPauseClearAndFilters()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                // Pausing the log hides the version exchange entirely, not just until it is
                // resumed.
                tool.Click("BtnLogShow");
                Assert.Equal("显示", tool.Text("BtnLogShow"));
                tool.Click("BtnSysVersion");
                Thread.Sleep(500);
                Assert.DoesNotContain("获取版本号", tool.Log);
                tool.Click("BtnLogShow");
                tool.Click("BtnLogClear");
                Assert.Equal("", tool.Log);

                tool.Check("ChkLogShowCmd", false);
                tool.Check("ChkLogShowSendRaw", true);
                tool.Click("BtnSysVersion");
                // With command lines off and raw send on, the raw bytes of the version request
                // appear while the parsed Send[CMD] line does not.
                string log = tool.WaitLog("SendData:7F 7F 08 00 01 01 01 00", "Recv[RSP]<SYS><1>(获取版本号)");
                Assert.DoesNotContain("Send[CMD]", log);

                tool.Check("ChkLogShowCmd", true);
                tool.Check("ChkLogShowRsp", false);
                tool.Check("ChkLogShowEvt", false);
                tool.Click("BtnSysReboot");
                log = tool.WaitLog("Send[CMD]<Sys><2>(系统重启)");
                // The response and ready event would arrive after the send line, so a fixed wait
                // is needed before checking they were filtered out.
                Thread.Sleep(800);
                Assert.DoesNotContain("Recv[RSP]<SYS><2>", tool.Log);
                Assert.DoesNotContain("(系统就绪)", tool.Log);

                tool.Select("CmbSendPktType", "DAT");
                tool.Set("TxtSendData", "01");
                tool.Click("BtnLogClear");
                tool.Click("BtnSendStart");
                log = tool.WaitLog("SendData:7F 7F 09 30", "[DAT]<Channel 0><0>:01");
                // The raw frame ends in 80 80, and the parsed DAT line directly follows it while
                // DAT display is on.
                Assert.EndsWith("80 80\r\n[DAT]<Channel 0><0>:01\r\n", log);
                tool.Check("ChkLogShowDat", false);
                tool.Click("BtnLogClear");
                tool.Click("BtnSendStart");
                log = tool.WaitLog("SendData:7F 7F 09 30");
                // With DAT display off, the raw line is the last thing logged.
                Assert.EndsWith("80 80\r\n", log);
            }
        }
    }
}
