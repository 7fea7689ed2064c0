/*
 * Runs firmware file transfers from the file tab and checks how far each gets through the log
 * steps, the progress bar and the watch's stderr. Prepare opens the port, picks the file through
 * the dialog, and sets type, compression, digest, crypt scheme and signing. The tests then start,
 * pause or close the transfer. The handshake tests use a bare line and answer START and TRAN_AUTH
 * themselves, to see how the tool treats a wrong data port or a failed crypt check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class FileTests
    {
        /// <summary>A file of this size; compressible in its first half unless random.</summary>
        static string MakeFile(int size, bool random = false)
        {
            // Every call writes the same temp path, so each test overwrites the file of the one
            // before.
            string path = Path.Combine(Path.GetTempPath(), "swtt-fw.bin");
            byte[] data = new byte[size];
            // Seed 7 makes the bytes the same on every run.
            new Random(7).NextBytes(data);
            // Unless random, the first half becomes runs of 64 equal bytes (0 for bytes 0 to 63, 1
            // for 64 to 127, and so on), so it compresses; the second half stays random.
            for (int i = 0; !random && i < size / 2; i++) data[i] = (byte)(i / 64);
            File.WriteAllBytes(path, data);
            return path;
        }

        static void Prepare(Tool tool, string path, string compression, string crypt, bool sign)
        {
            tool.Open();
            tool.ChooseFile(path);
            tool.Select("CmbFileType", "DFU");
            tool.Select("CmbFileComprType", compression);
            tool.Select("CmbFileDigestType", "CRC32");
            tool.Set("TxtFileCrypSch", crypt);
            tool.Check("CbxFileAddSign", sign);
        }

        static int Progress(Tool tool)
        {
            ProgressBar bar = (ProgressBar)tool.Find("BarFileTransProg");
            // The bar's value is read through Invoke on the UI thread.
            return tool.Call(() => bar.Value);
        }

        /// <summary>
        /// The first case compresses with LZ4 and signs under crypt scheme 37121. The second sends
        /// the file plain and unencrypted. step is the log text each case must show on top of the
        /// shared ones.
        /// </summary>
        [Theory]
        [InlineData(3000, "LZ4", "37121", true, "文件压缩完成")]
        [InlineData(1024, "None", "0", false, "单包长度-128")]
        public void TransferGoesThroughToTransOver(int size, string compression, string crypt, bool sign, string step)
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                Prepare(tool, MakeFile(size), compression, crypt, sign);
                tool.Click("BtnFileStartTrans");
                string log = tool.WaitLog(step, "DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE\r\n", "DORBEZO_COMM_EVTID_FILE_CLOSE: success", "DORBEZO_COMM_CMDID_FILE_CLOSE: trans over");
                // Searching only from the close event onward checks that the close message is
                // logged after that event.
                Assert.Contains("(关闭文件传输)", log.Substring(log.IndexOf("DORBEZO_COMM_EVTID_FILE_CLOSE: success")));
                // A full bar reads 10000.
                Assert.Equal(10000, Progress(tool));
                Assert.Contains("md5 ok", line.WatchLog);
            }
        }

        [Fact]
        public void CompressionIsDroppedWhenItDoesNotShrink()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                // Random bytes do not shrink under LZ4 HC, so the tool is expected to cancel
                // compression and announce compression type 0.
                Prepare(tool, MakeFile(2000, true), "LZ4 HC", "0", false);
                tool.Click("BtnFileStartTrans");
                tool.WaitLog("自动取消压缩", "(设置数据方案)加密标识-0; 数据端口-7; 压缩类型-0;", "DORBEZO_COMM_CMDID_FILE_CLOSE: trans over");
                Assert.Contains("md5 ok", line.WatchLog);
            }
        }

        [Fact]
        public void PauseAndCloseDuringATransfer()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                // 120000 random bytes keep the transfer running while the progress is above 0, so
                // the pause click lands mid-transfer.
                Prepare(tool, MakeFile(120000, true), "None", "0", false);
                tool.Click("BtnFileStartTrans");
                Tool.Until(() => Progress(tool) > 0, 10000);
                tool.Click("BtnFilePauseTrans");
                tool.WaitLog("(关闭文件传输)加密标识-0; 数据端口-7; 传输状态-2;", "DORBEZO_COMM_CMDID_FILE_CLOSE: trans over");
                // Clearing the log keeps the next WaitLog from matching the lines left by the
                // pause.
                tool.ClearLog();
                tool.Click("BtnFileStartTrans");
                Tool.Until(() => Progress(tool) > 0, 10000);
                tool.Click("BtnFileCloseTrans");
                // Pause closes with state 2 and close with state 1; the watch's log must then show
                // no md5 line from either run.
                tool.WaitLog("(关闭文件传输)加密标识-0; 数据端口-7; 传输状态-1;", "DORBEZO_COMM_CMDID_FILE_CLOSE: trans over", "FileLoopTimer closed");
                Assert.Contains("close, flag 2", line.WatchLog);
                Assert.DoesNotContain("md5", line.WatchLog);
            }
        }

        [Fact]
        public void GetVersion()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnFileGetVersion");
                tool.WaitLog("(获取固件版本号):", "Recv[RSP]<FILE><0>(固件版本号):5.1.1.0; ");
            }
        }

        /// <summary>Answers START and TRAN_AUTH from a bare line; the auth reply names this data port.</summary>
        static void Handshake(Line line, Tool tool, string crypt, byte authPort)
        {
            Prepare(tool, MakeFile(500), "None", crypt, false);
            tool.Set("TxtFileAuthSch", "0");
            tool.Click("BtnFileStartTrans");
            line.WaitCmd(5, 1);
            // The START reply body is 16 given bytes followed by 16 zeros.
            line.Send(1, 5, 1, new byte[] { 0, 0, 0, 0, 5, 7, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0 }.Concat(new byte[16]).ToArray());
            line.WaitCmd(5, 2);
            // Byte 3 of the TRAN_AUTH reply is the data port; 0x01, 0x91 is 37121, low byte first.
            line.Send(1, 5, 2, new byte[] { 0, 0, 0, authPort, 0x01, 0x91, 0, 0, 0, 0 }.Concat(new byte[16]).ToArray());
        }

        [Fact]
        public void ReplyForAnotherDataPortIsIgnored()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                Handshake(line, tool, "37121", 9);
                tool.WaitLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: dataPort error");
                System.Threading.Thread.Sleep(300);
                // Only START and TRAN_AUTH went out. The 300 ms sleep gives the tool time to send
                // any further frame before the count.
                Assert.Equal(2, line.Frames.Length);
                line.Send(1, 5, 2, new byte[] { 0, 0, 0, 7, 0x01, 0x91, 0, 0, 0, 0 }.Concat(new byte[16]).ToArray());
                // With port 7 the tool goes on to CRYPT_SHAKE, whose body carries 37121 in bytes 2
                // and 3.
                Assert.Equal(37121, BitConverter.ToUInt16(line.WaitCmd(5, 3), 2));
            }
        }

        [Fact]
        public void CryptCheckMismatchStopsTheHandshake()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                Handshake(line, tool, "37121", 7);
                line.WaitCmd(5, 3);
                // The CRYPT_SHAKE reply ends in 16 bytes of 0x5A, and the tool is expected to
                // reject it.
                line.Send(1, 5, 3, new byte[] { 0, 0, 0x80, 7 }.Concat(Enumerable.Repeat((byte)0x5A, 16)).ToArray());
                tool.WaitLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: crypt check error");
                System.Threading.Thread.Sleep(300);
                // The count stays at three, so no command follows the failed check.
                Assert.Equal(3, line.Frames.Length);
            }
        }
    }
}
