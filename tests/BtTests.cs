/*
 * Checks the Bluetooth tab against the watch. Inquiry fills a list box with the devices found, and
 * connecting fills the connection list. The paired list can be read, cut and cleared, and the name
 * and address round-trip through set and get. List boxes are read on the UI thread and polled,
 * because their items arrive from replies some time after the click.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class BtTests
    {
        /// <summary>
        /// Reads a combo box's items through Invoke, on the thread that owns the box.
        /// </summary>
        static string[] Items(Tool tool, string name)
        {
            ComboBox box = (ComboBox)tool.Find(name);
            return tool.Call(() => box.Items.Cast<string>().ToArray());
        }

        /// <summary>
        /// Polls for up to 10 seconds until the box holds exactly count items, then asserts. On
        /// failure the message carries the items and the whole log.
        /// </summary>
        static string[] WaitItems(Tool tool, string name, int count)
        {
            Tool.Until(() => Items(tool, name).Length == count, 10000);
            string[] items = Items(tool, name);
            Assert.True(items.Length == count, name + ": " + string.Join(",", items) + "\n" + tool.Log);
            return items;
        }

        [Fact]
        public void InquiryConnectAndDisconnect()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                // Asking for three devices is expected to give three inquiry entries, each shown
                // as address[class-name].
                tool.Set("TxtBtInqNumb", "3");
                tool.Click("BtnBtInquiry");
                tool.WaitLog("(搜索BT设备):设备类型-耳机音箱; 检索个数-3; 信号筛选-负80db;", "(BT查询)信号强度-负60; 设备类型-4; 耳机音箱; 设备地址-11:22:33:44:55:01;设备名字-Headset-A", "(BT查询完成)");
                Assert.Equal(new[] { "11:22:33:44:55:01[耳机音箱-Headset-A]", "11:22:33:44:55:02[手机设备-Phone-B]", "11:22:33:44:55:03[电脑设备-Laptop-C]" },
                    WaitItems(tool, "CmbBtInqList", 3));

                // Index 1 picks 11:22:33:44:55:02, the address the connect request then names.
                tool.Select("CmbBtInqList", 1);
                tool.Click("BtnBtConnectDev");
                tool.WaitLog("(连接BT设备):方式-地址; 对象-ACL; 超时-0ms; 地址-11:22:33:44:55:02", "(BT连接):");
                // The connection list shows the connected address with its handle, 128, which the
                // disconnect log repeats as 连接句柄-128.
                Assert.Equal(new[] { "11:22:33:44:55:02[128]" }, WaitItems(tool, "CmbBtConnList", 1));

                tool.Select("CmbBtConnList", 0);
                tool.Click("BtnBtDisconnDev");
                tool.WaitLog("(BT断开):断开对象-ACL; 断开原因-22; 连接句柄-128; 设备地址-11:22:33:44:55:02;");
                // Disconnecting must empty the connection list, and the connection list query then
                // reports zero devices.
                WaitItems(tool, "CmbBtConnList", 0);
                tool.Click("BtnBtGetCDL");
                tool.WaitLog("(获取连接列表)设备总数-0; 开始序号-0; 获取个数-0; 设备信息{}");

                tool.Click("BtnBtInqCancel");
                tool.WaitLog("(退出Inquiry状态)");
            }
        }

        [Fact]
        public void PairedListGetDeleteAndClear()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Set("TxtBtInqNumb", "2");
                tool.Click("BtnBtInquiry");
                WaitItems(tool, "CmbBtInqList", 2);
                tool.Select("CmbBtInqList", 0);
                tool.Click("BtnBtConnectDev");
                // Each connect is awaited through the connection list count before the next device
                // is picked.
                WaitItems(tool, "CmbBtConnList", 1);
                tool.Select("CmbBtInqList", 1);
                tool.Click("BtnBtConnectDev");
                WaitItems(tool, "CmbBtConnList", 2);

                tool.Click("BtnBtGetPDL");
                // Both connected devices are expected in the paired list, numbered from 0 with
                // class and address.
                tool.WaitLog("设备总数-2; 开始序号-0; 获取个数-2; 设备信息{ 0-耳机音箱,11:22:33:44:55:01; 1-手机设备,11:22:33:44:55:02;}");
                Assert.Equal(new[] { "11:22:33:44:55:01[耳机音箱]", "11:22:33:44:55:02[手机设备]" }, WaitItems(tool, "CmbBtPeerList", 2));

                // Deleting entry 0 removes 11:22:33:44:55:01 and leaves only the phone.
                tool.Select("CmbBtPeerList", 0);
                tool.Click("BtnBtDelPDL");
                tool.WaitLog("(删除配对列表):结果{成功;}");
                tool.Click("BtnBtGetPDL");
                Assert.Equal(new[] { "11:22:33:44:55:02[手机设备]" }, WaitItems(tool, "CmbBtPeerList", 1));

                tool.Click("BtnBtClrPDL");
                tool.WaitLog("Recv[RSP]<BT><6>(清空配对列表)");
                tool.Click("BtnBtGetPDL");
                tool.WaitLog("设备总数-0; 开始序号-0; 获取个数-0; 设备信息{}");
                WaitItems(tool, "CmbBtPeerList", 0);
            }
        }

        [Fact]
        public void NameAndAddressGetAndSet()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnBtGetName");
                // Until returns quietly on timeout, so the Assert after it is what fails and shows
                // the box's value.
                Tool.Until(() => tool.Text("TxtBtDevName") == "SW-Watch", 5000);
                Assert.Equal("SW-Watch", tool.Text("TxtBtDevName"));
                tool.Click("BtnSysGetBTAddr");
                Tool.Until(() => tool.Text("TxtBtDevAddr") == "A4:C1:38:10:20:30", 5000);
                Assert.Equal("A4:C1:38:10:20:30", tool.Text("TxtBtDevAddr"));

                // An empty name and an address of only five groups are both expected to be
                // refused, each with its own log message.
                tool.Set("TxtBtDevName", "");
                tool.Click("BtnBtSetName");
                tool.Set("TxtBtDevAddr", "A4:C1:38:10:20");
                tool.Click("BtnBtSetAddr");
                tool.WaitLog("设备名称不能为空", "设备地址错误");

                tool.Set("TxtBtDevName", "Desk");
                tool.Click("BtnBtSetName");
                tool.Set("TxtBtDevAddr", "01:02:03:04:05:06");
                tool.Click("BtnBtSetAddr");
                tool.WaitLog("(设置BT名字):Desk", "(设置BT地址):01:02:03:04:05:06", "Recv[RSP]<BT><3>(设置BT地址)");
                // Emptying the boxes first makes the checks below prove that the values came back
                // in the watch's replies.
                tool.Set("TxtBtDevName", "");
                tool.Set("TxtBtDevAddr", "");
                tool.Click("BtnBtGetName");
                tool.Click("BtnSysGetBTAddr");
                // Only the address is waited for; the name, asked for first, is checked right
                // after it.
                Tool.Until(() => tool.Text("TxtBtDevAddr") == "01:02:03:04:05:06", 5000);
                Assert.Equal("Desk", tool.Text("TxtBtDevName"));
                Assert.Equal("01:02:03:04:05:06", tool.Text("TxtBtDevAddr"));
            }
        }

        [Fact]
        public void VolumeAndPairMode()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnBtVolInc");
                tool.Click("BtnBtVolDec");
                tool.Click("BtnBtStartPairMode");
                tool.Click("BtnBtClosePairMode");
                // The four clicks are not awaited one by one. Their replies are matched together,
                // carrying message ids 0 to 3 in click order.
                tool.WaitLog("Recv[RSP]<BT><0>(BT音量自增)", "Recv[RSP]<BT><1>(BT音量自减)",
                    "(开启配对模式):遇忙退出; 开启Inquiry Scan; 开启Page Scan; ", "Recv[RSP]<BT><2>(开启配对模式)", "Recv[RSP]<BT><3>(关闭配对模式):");
            }
        }
    }
}
