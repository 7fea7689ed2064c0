/*
 * Sends debug commands over a bare line and reads back the frames the tool writes, so the exact
 * body bytes of each command can be checked. It also answers one reply itself.
 */
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class DebugTests
    {
        [Fact]
        public void UsbModePhoneBookAndTone()
        {
            using (Line line = Line.Bare())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Select("CmbDbgUsbMode", "MSC");
                tool.Click("BtnDbgSetUSBMode");
                Assert.Equal(new byte[] { 2 }, line.WaitCmd(4, 3));

                tool.Select("CmbDbgPBType", "TYPE_MISSED_CALL");
                tool.Set("TxtDbgPBOffset", "2");
                tool.Set("TxtDbgPBNumber", "300");
                tool.Click("BtnDbgSysnBook");
                // 300 is 0x012C, so it ends the body as 0x2C, 0x01, low byte first.
                Assert.Equal(new byte[] { 0, 3, 0, 2, 0, 0x2C, 0x01 }, line.WaitCmd(4, 2));

                tool.Set("TxtDbgToneIndex", "258");
                tool.Click("BtnDbgStartTone");
                // 258 is 0x0102, which gives the first two bytes 2, 1, low byte first.
                Assert.Equal(new byte[] { 2, 1, 3 }, line.WaitCmd(4, 1));

                // Sends a reply of message type 4 and id 1 with a two-byte body.
                line.Send(1, 4, 1, 0, 0);
                tool.WaitLog("Recv[RSP]<Unknown-4><0>");
            }
        }
    }
}
