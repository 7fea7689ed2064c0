/*
 * Opens the window without any serial line and checks the lists and defaults filled at load: CMD
 * and DAT as packet types, 115200 baud, and the first mode, position, message type and message ID
 * selections.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class WindowTests
    {
        [Fact]
        public void LoadFillsListsFromProtocol()
        {
            using (Tool tool = new Tool())
            {
                ComboBox pktType = (ComboBox)tool.Find("CmbSendPktType");
                Assert.Equal(new[] { "CMD", "DAT" }, tool.Call(() => pktType.Items.Cast<string>().ToArray()));
                Assert.Equal("115200", tool.Text("CmbBaudrate"));
                Assert.Equal("UDB", tool.Text("CmbDbgUsbMode"));
                Assert.Equal("POSI_PHONE", tool.Text("CmbDbgPBPosi"));
                Assert.Equal("SYSTEM", tool.Text("CmbSendMsgType"));
                Assert.Equal("VERSION", tool.Text("CmbSendMsgID"));
            }
        }
    }
}
