/*
 * Exercises the test tab against a Bare line: single sends of typed frame bytes, timed loop sends,
 * and button1 producing a .temp file next to a chosen file. s_reboot is a full frame typed as hex,
 * so the tool is expected to send it unchanged and to log it as a parsed reboot command.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class TestTabTests
    {
        // A reboot CMD with serial 7, typed in as the test data.
        static readonly byte[] s_reboot = Line.Frame(0, new byte[] { 1, 2, 7, 0 });

        [Fact]
        public void SingleSendWritesTheEnteredTestData()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnSysVersion");
                // The version command is sent first so that the line's first frame is known, and
                // test sends start at index 1.
                Tool.Until(() => line.Frames.Length == 1, 5000);
                tool.Set("TxtTestSendData", "");
                tool.Click("BtnTestSend");
                // Empty test data is refused with a log message and writes nothing, which the
                // count of 2 below confirms.
                tool.WaitLog("数据为空!");
                tool.Set("TxtTestSendData", BitConverter.ToString(s_reboot).Replace('-', ' '));
                tool.Click("BtnTestSend");
                Tool.Until(() => line.Frames.Length == 2, 5000);
                Assert.Equal(2, line.Frames.Length);
                Assert.Equal(s_reboot, line.Frames[1]);
                tool.WaitLog("Send[CMD]<Sys><7>(系统重启)");
            }
        }

        [Fact]
        public void LoopSendsAtTheTestIntervalAndStopsFromItsButton()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnSysVersion");
                Tool.Until(() => line.Frames.Length == 1, 5000);
                tool.Set("TxtTestSendData", BitConverter.ToString(s_reboot).Replace('-', ' '));
                tool.Set("TxtTestSendIntv", "200");
                tool.Check("ChkTestLoopSend", true);
                tool.Click("BtnTestSend");
                Assert.Equal("停止测试", tool.Text("BtnTestSend"));
                // At a 200 ms interval, 1100 ms allows about five sends; the range from 3 to 7
                // allows for timer drift.
                Thread.Sleep(1100);
                int sent = line.Frames.Length - 1;
                Assert.InRange(sent, 3, 7);
                Assert.All(line.Frames.Skip(1), frame => Assert.Equal(s_reboot, frame));
                tool.Click("BtnTestSend");
                Assert.Equal("开始测试", tool.Text("BtnTestSend"));
                int stopped = line.Frames.Length;
                Thread.Sleep(600);
                // After stopping, at most one send that was already under way may still arrive.
                Assert.InRange(line.Frames.Length, stopped, stopped + 1);
            }
        }

        [Fact]
        public void Button1ArchivesTheChosenFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "swtt-7z.txt");
            File.WriteAllText(path, new string('7', 5000));
            // The old .temp file is removed first, so a non-empty one afterwards must come from
            // this click.
            File.Delete(path + ".temp");
            using (Tool tool = new Tool())
            {
                tool.ChooseFile(path);
                tool.Click("button1");
                tool.WaitLog("7z exe success:");
                // The 5000-character source file gives the output something to hold; only a
                // non-zero length is checked.
                Assert.True(new FileInfo(path + ".temp").Length > 0);
            }
        }
    }
}
