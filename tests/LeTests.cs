/*
 * Exercises the LE tab against the watch in one sequence. It reads the name and address, sets new
 * ones and reads them back. It then starts and stops advertising, closes a connection and steps
 * the volume, matching each request and reply in the log.
 */
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class LeTests
    {
        [Fact]
        public void NameAddressAdvertisingConnectionAndVolume()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnLeGetName");
                tool.Click("BtnLeGetAddr");
                // Only the address, asked for last, is waited for before both boxes are checked.
                Tool.Until(() => tool.Text("TxtLeAddr") == "C4:C1:38:10:20:31", 5000);
                Assert.Equal("SW-Watch-LE", tool.Text("TxtLeName"));
                Assert.Equal("C4:C1:38:10:20:31", tool.Text("TxtLeAddr"));

                tool.Set("TxtLeName", "Band");
                tool.Click("BtnLeSetName");
                tool.Set("TxtLeAddr", "0A:0B:0C:0D:0E:0F");
                tool.Click("BtnLeSetAddr");
                tool.WaitLog("(设置LE名称):Band", "(设置LE地址)", "(设置LE地址):0A:0B:0C:0D:0E:0F");
                // The boxes are emptied so the values read next must come from the replies.
                tool.Set("TxtLeName", "");
                tool.Set("TxtLeAddr", "");
                tool.Click("BtnLeGetName");
                tool.Click("BtnLeGetAddr");
                Tool.Until(() => tool.Text("TxtLeAddr") == "0A:0B:0C:0D:0E:0F", 5000);
                Assert.Equal("Band", tool.Text("TxtLeName"));

                tool.Click("BtnLeStartAdv");
                // Starting advertising expects both the command's reply and a separate started
                // event.
                tool.WaitLog("(开启LE广播):超时时间-60000ms; 广播类型-0;", "(LE开启广播响应)", "(LE广播开始)");
                tool.Click("BtnLeCloseAdv");
                tool.WaitLog("(LE关闭广播响应)", "(LE广播完成)");
                tool.Click("BtnLeCloseConn");
                tool.WaitLog("(断开LE设备):方式-地址; 对象-ACL; 地址-00:00:00:00:00:00", "(LE断开响应)");
                tool.Click("BtnLeVolInc");
                tool.Click("BtnLeVolDec");
                // The volume replies carry message ids 9 and 10.
                tool.WaitLog("Recv[RSP]<LE><9>(LE音量自增)", "Recv[RSP]<LE><10>(LE音量自减)");
            }
        }
    }
}
