/*
 * Turns the tool's buttons into command frames for the watch and shows traffic in three text
 * boxes: send, receive and log. Most command buttons build a small body array and pass it to one
 * of four helpers: system, Bluetooth, LE or audio. Each helper sets the packet type, message type
 * and message ID combo boxes, writes the body as spaced hex into the send box, and then calls
 * DeviceSendHandler. Phone buttons go to CallCmdSendHandler instead. The same form also opens and
 * closes the serial port, sends raw hex typed by the user once or on a timer, and converts between
 * hex text and bytes.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

namespace SmartWatchTestTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Callable from the serial receive thread. When the receive box belongs to another thread,
        /// Invoke runs this same method on the UI thread and waits for it; that second call takes
        /// the else branch and appends the bytes.
        /// </summary>
        public void DelegateShowHexInRecv(byte[] bytes, int offset, int length)
        {
            if (TxtRecvData.InvokeRequired)
            {
                DelegateShowHex change = new DelegateShowHex(DelegateShowHexInRecv);
                TxtRecvData.Invoke(change, new object[] { bytes, offset, length });
            }
            else
            {
                ShowHexInRecv(bytes, offset, length);
            }
        }

        /// <summary>
        /// Appends text to the log box only while the log is shown. Once the box holds more than
        /// TXT_MAXLEN characters it is emptied before the append, so its length stays bounded. Text
        /// that arrives while the log is paused is dropped, not buffered.
        /// </summary>
        private void ShowStrInLog(string str)
        {
            if (str != null)
            {
                if (m_IsShowLog)
                {
                    if (TxtLogData.TextLength > TXT_MAXLEN)
                    {
                        TxtLogData.Text = "";
                    }
                    // The caret is moved to the end before appending, so the new text goes at the
                    // bottom and ScrollToCaret keeps it in view.
                    TxtLogData.SelectionStart = TxtLogData.TextLength;
                    TxtLogData.AppendText(str);
                    TxtLogData.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Writes bytes[offset .. offset+length-1] as upper-case hex pairs separated by single
        /// spaces, with no trailing space; for example 0x01, 0xAB gives "01 AB". It uses the same
        /// size cap and pause flag as ShowStrInLog.
        /// </summary>
        private void ShowHexInLog(byte[] bytes, int offset, int length)
        {
            string tmp = "";
            if (bytes != null)
            {
                if (m_IsShowLog)
                {
                    if (TxtLogData.TextLength > TXT_MAXLEN)
                    {
                        TxtLogData.Text = "";
                    }
                    for (int i = 0; i < length; i++)
                    {
                        tmp += bytes[offset + i].ToString("X2");
                        if (i + 1 != length) tmp += " ";
                    }
                    TxtLogData.SelectionStart = TxtLogData.TextLength;
                    TxtLogData.AppendText(tmp);
                    TxtLogData.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Receive text is appended only when both m_IsShowRecv, the pause button state, and
        /// m_ShowRecvEn are true.
        /// </summary>
        private void ShowStrInRecv(string str)
        {
            if ((str != null) && m_IsShowRecv)
            {
                if (m_ShowRecvEn)
                {
                    TxtRecvData.SelectionStart = TxtRecvData.TextLength;
                    TxtRecvData.AppendText(str);
                    TxtRecvData.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Same hex format as ShowHexInLog, but for the receive box and under the same two flags as
        /// ShowStrInRecv. This box has no size cap here, and it is cleared only by BtnRecvClear.
        /// </summary>
        private void ShowHexInRecv(byte[] bytes, int offset, int length)
        {
            string tmp = "";
            if ((bytes != null) && m_IsShowRecv)
            {
                if (m_ShowRecvEn)
                {
                    for (int i = 0; i < length; i++)
                    {
                        tmp += bytes[offset + i].ToString("X2");
                        if (i + 1 != length) tmp += " ";
                    }
                    TxtRecvData.SelectionStart = TxtRecvData.TextLength;
                    TxtRecvData.AppendText(tmp);
                    TxtRecvData.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Appends to the send box with no pause flag or size cap. The command helpers below clear
        /// the box first, so the box then holds only the new body.
        /// </summary>
        private void ShowStrInSend(string str)
        {
            if (str != null)
            {
                TxtSendData.SelectionStart = TxtSendData.TextLength;
                TxtSendData.AppendText(str);
                TxtSendData.ScrollToCaret();
            }
        }

        /// <summary>
        /// Hex form of a byte range for the send box. It uses the same spacing as the other hex
        /// writers, but tmp starts as null, not "".
        /// </summary>
        private void ShowHexInSend(byte[] bytes, int offset, int length)
        {
            string tmp = null;
            if (bytes != null)
            {
                for (int i = 0; i < length; i++)
                {
                    tmp += bytes[offset + i].ToString("X2");
                    if (i + 1 != length) tmp += " ";
                }
                TxtSendData.SelectionStart = TxtSendData.TextLength;
                TxtSendData.AppendText(tmp);
                TxtSendData.ScrollToCaret();
            }
        }

        /// <summary>
        /// Reads one byte from the first one or two characters of str. A single hex character gives
        /// its own value, for example "A" gives 0x0A. Two hex characters are combined high nibble
        /// first, for example "3F" gives 0x3F. If the second character is not hex it is ignored and
        /// the call still returns true with the one-nibble value. The method returns false, and
        /// leaves number unchanged, only for null, empty or a non-hex first character.
        /// </summary>
        private bool strToHex(string str, ref byte number)
        {
            byte value;

            if (str == null || "" == str) { return false; }

            if (charIsHex(str[0]))
                value = charToHex(str[0]);
            else
            {
                return false;
            }
            number = value;

            if (str.Length >= 2)
            {
                if (charIsHex(str[1]))
                {
                    value = charToHex(str[1]);
                    number <<= 4;
                    number |= value;
                }
            }

            return true;
        }

        /// <summary>
        /// Parses free hex text into bytes and sets length to the number of bytes produced. Spaces
        /// and colons are removed first, and any other non-hex character is skipped. Digits pair
        /// high nibble first, and a trailing lone digit becomes a byte of its own. For example, "0A
        /// 1" becomes "0A1", giving 0x0A, 0x01 with length 2. Null or empty input returns null and
        /// leaves length as the caller set it.
        /// </summary>
        private byte[] strToBytes(string str, ref int length)
        {
            byte temp = 0;
            string value;
            byte[] tmp = null;
            int nub = 0;
            byte part = 0;

            if (str == null || "" == str) return null;
            value = str.Replace(" ", "");
            value = value.Replace(":", "");
            // The array is sized from the original text, spaces and colons included, so it always
            // has room for every digit pair. Callers must use the returned length, not tmp.Length.
            tmp = new byte[(str.Length + 1) / 2];
            length = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (!charIsHex(value[i])) continue;
                temp = charToHex(value[i]);
                // part tracks which nibble comes next. length is counted on the first nibble of
                // each byte, so an odd final digit still counts as one byte.
                if (part == 0)
                {
                    tmp[nub] = temp;
                    part = 1;
                    length++;
                }
                else
                {
                    tmp[nub] <<= 4;
                    tmp[nub] |= temp;
                    nub++;
                    part = 0;
                }
            }
            return tmp;
        }

        /// <summary>
        /// Accepts 0-9, A-F and a-f.
        /// </summary>
        private bool charIsHex(char ch)
        {
            if ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'F') || (ch >= 'a' && ch <= 'f')) { return true; }

            return false;
        }

        /// <summary>
        /// Converts a single hex digit to its value 0-15. Any other character returns 0xff, so
        /// callers test charIsHex first.
        /// </summary>
        private byte charToHex(char ch)
        {
            byte tmp;

            if ((ch >= '0') && (ch <= '9'))
            {
                tmp = (byte)(ch - '0');
            }
            else if ((ch >= 'a') && (ch <= 'f'))
            {
                tmp = (byte)((ch - 'a') + 10);
            }
            else if ((ch >= 'A') && (ch <= 'F'))
            {
                tmp = (byte)((ch - 'A') + 10);
            }
            else
            {
                tmp = 0xff;
            }
            return tmp;
        }

        /// <summary>
        /// Joins bytes[offset .. offset+length-1] as two-digit upper-case hex with split between
        /// them; for example {0x12, 0x0C} with " " gives "12 0C". A null array or a zero length
        /// returns "".
        /// </summary>
        private string bytesToHexStr(byte[] bytes, int offset, int length, string split)
        {
            string tmp = "";

            if ((bytes == null) | (length == 0)) { return ""; }

            for (int i = 0; i < length; i++)
            {
                tmp += bytes[offset + i].ToString("X2");
                if (i + 1 != length) tmp += split;
            }
            return tmp;
        }

        /// <summary>
        /// Each of these check box handlers copies its box's state into the matching m_dataHandler
        /// flag.
        /// </summary>
        private void ChkLogShowCmd_CheckedChanged(object sender, EventArgs e)
        {
            m_dataHandler.m_isShowCmd = ChkLogShowCmd.Checked;
        }

        private void ChkLogShowRsp_CheckedChanged(object sender, EventArgs e)
        {
            m_dataHandler.m_isShowRsp = ChkLogShowRsp.Checked;
        }

        private void ChkLogShowEvt_CheckedChanged(object sender, EventArgs e)
        {
            m_dataHandler.m_isShowEvt = ChkLogShowEvt.Checked;
        }

        private void ChkLogShowDat_CheckedChanged(object sender, EventArgs e)
        {
            m_dataHandler.m_isShowDat = ChkLogShowDat.Checked;
        }

        private void ChkLogShowSendRaw_CheckedChanged(object sender, EventArgs e)
        {
            m_dataHandler.m_isShowSendRaw = ChkLogShowSendRaw.Checked;
        }

        /// <summary>
        /// Runs on a timer thread, not the UI thread. It writes m_testSendData. A zero
        /// m_testSendLens stops the timer on the next tick.
        /// </summary>
        public void testSendLoopTimer(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_testSendLens == 0)
            {
                m_sendLoopTimer.Enabled = false;
            }
            else
            {
                // A failed write is swallowed, so the timer keeps firing and tries again on the
                // next tick.
                try
                {
                    m_serialPort.Write(m_testSendData, 0, m_testSendLens);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        /// <summary>
        /// The button's own caption holds the test state: while a loop runs, the caption is the one
        /// set when the loop started, and a click stops the timer and puts the start caption back.
        /// Otherwise the test text is parsed into m_testSendData, which the timer callback also
        /// reads. The data is then sent once, or the loop is started, depending on the loop check
        /// box.
        /// </summary>
        private void BtnTestSend_Click(object sender, EventArgs e)
        {
            if (BtnTestSend.Text == "停止测试")
            {
                m_sendLoopTimer.Enabled = false;
                BtnTestSend.Text = "开始测试";
            }
            else
            {
                // Reset before parsing because strToBytes leaves length untouched for null or
                // empty text; a leftover count from an earlier run would otherwise pass the empty
                // check.
                m_testSendLens = 0;
                m_testSendData = strToBytes(TxtTestSendData.Text, ref m_testSendLens);
                if (m_testSendLens == 0)
                {
                    ShowStrInLog("数据为空!");
                }
                else if (!ChkTestLoopSend.Checked)
                {
                    try
                    {
                        // This sends the entered test data, as the loop does, and parses it into
                        // the log view.
                        m_serialPort.Write(m_testSendData, 0, m_testSendLens);
                        // The length is cast to ushort, so only byte counts up to 65535 reach
                        // ParseFrame unchanged.
                        m_dataHandler.ParseFrame(m_testSendData, (ushort)m_testSendLens);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        ShowStrInLog("发送失败：串口异常！\r\n");
                    }
                }
                else
                {
                    int interval;
                    try
                    {
                        // The loop period in milliseconds is read from the interval box beside
                        // the loop check box. Text that does not parse falls back to 10 ms.
                        interval = Convert.ToInt32(TxtTestSendIntv.Text);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        interval = 10;
                    }
                    // The caption changes only after the timer is enabled, so the next click takes
                    // the stop branch.
                    m_sendLoopTimer.Interval = interval;
                    m_sendLoopTimer.Enabled = true;
                    BtnTestSend.Text = "停止测试";
                }
            }
        }

        /// <summary>
        /// Refills the device list with the port names the system reports now. Items.Clear drops
        /// the old entries, so a port that has gone away no longer appears.
        /// </summary>
        private void BtnScanDevice_Click(object sender, EventArgs e)
        {
            string[] nDevice;
            nDevice = SerialPort.GetPortNames();
            CmbDevice.Items.Clear();
            for (int i = 0; i < nDevice.Length; i++)
            {
                CmbDevice.Items.Add(nDevice[i]);
            }
        }

        /// <summary>
        /// The button caption is the open/closed state, as with the test button. In the open
        /// branch, a failure in any step, such as a non-numeric baud rate or a port that cannot
        /// open, lands in the catch and logs the failure message. In the close branch, errors from
        /// Close are ignored, and the success message and DeviceCloseHandler always follow.
        /// </summary>
        private void BtnOpenDevice_Click(object sender, EventArgs e)
        {
            if (BtnOpenDevice.Text == "打开设备")
            {
                // With no port chosen the click does nothing and logs nothing.
                if (CmbDevice.Text == "") return;
                try
                {
                    m_serialPort.PortName = CmbDevice.Text.Trim();
                    m_serialPort.BaudRate = Convert.ToInt32(CmbBaudrate.Text.Trim());
                    // Close never removes the handler, so any earlier one is removed first and
                    // reopening the port keeps DeviceRecvHandler subscribed once.
                    m_serialPort.DataReceived -= new SerialDataReceivedEventHandler(DeviceRecvHandler);
                    m_serialPort.DataReceived += new SerialDataReceivedEventHandler(DeviceRecvHandler);
                    m_serialPort.Open();
                    ShowStrInLog("打开串口成功!\r\n");
                    // Called only after Open succeeds, so it runs only for a port that is open.
                    DeviceOpenHandler();
                    // Mono never raises DataReceived, so there a thread hands waiting bytes on
                    // while the port is open.
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        new System.Threading.Thread(DevicePollHandler) { IsBackground = true }.Start();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    ShowStrInLog("打开串口失败!\r\n");
                }
            }
            else
            {
                try { m_serialPort.Close(); }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                ShowStrInLog("关闭串口成功!\r\n");
                DeviceCloseHandler();
            }
        }

        /// <summary>
        /// Background loop used where DataReceived is not raised. While the port is open it calls
        /// DeviceRecvHandler with a null event argument whenever bytes are waiting, and otherwise
        /// sleeps 5 ms to avoid spinning. After the port closes, IsOpen is false and the loop ends.
        /// Any exception, such as one from a read racing with Close, also ends the thread quietly.
        /// </summary>
        private void DevicePollHandler()
        {
            try
            {
                while (m_serialPort.IsOpen)
                {
                    if (m_serialPort.BytesToRead > 0) DeviceRecvHandler(m_serialPort, null);
                    else System.Threading.Thread.Sleep(5);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// First link of a cascade: choosing a packet type refills the message type box. Selecting
        /// its first entry raises CmbSendMsgType_SelectedIndexChanged, which then refills the
        /// message ID box.
        /// </summary>
        private void CmbSendPktType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<String> list = new List<String>();

            list.Clear();
            CmbSendMsgType.Items.Clear();
            m_protocol.GetMTypeStrListByPType(CmbSendPktType.Text, ref list);
            for (int i = 0; i < list.Count; i++)
            {
                CmbSendMsgType.Items.Add(list.ElementAt(i));
            }
            if (CmbSendMsgType.Items.Count != 0) CmbSendMsgType.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the message ID box from both the packet type and message type texts, and selects
        /// the first ID when the list is not empty.
        /// </summary>
        private void CmbSendMsgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<String> list = new List<String>();

            list.Clear();
            CmbSendMsgID.Items.Clear();
            m_protocol.GetMsgIDStrListByPType(CmbSendPktType.Text, CmbSendMsgType.Text, ref list, true);
            for (int i = 0; i < list.Count; i++)
            {
                CmbSendMsgID.Items.Add(list.ElementAt(i));
            }
            if (CmbSendMsgID.Items.Count != 0) CmbSendMsgID.SelectedIndex = 0;
        }

        private void BtnSendClear_Click(object sender, EventArgs e)
        {
            TxtSendData.Text = "";
        }

        /// <summary>
        /// Pausing only stops new text from being appended through m_IsShowRecv. Bytes received
        /// while paused are not kept for later display.
        /// </summary>
        private void BtnRecvShow_Click(object sender, EventArgs e)
        {
            if (BtnRecvShow.Text == "暂停")
            {
                m_IsShowRecv = false;
                BtnRecvShow.Text = "显示";
            }
            else
            {
                m_IsShowRecv = true;
                BtnRecvShow.Text = "暂停";
            }
        }

        /// <summary>
        /// Besides the hex view, this also clears the four boxes that show the parsed header fields
        /// of the last received frame.
        /// </summary>
        private void BtnRecvClear_Click(object sender, EventArgs e)
        {
            TxtRecvData.Text = "";
            TxtRecvPktType.Text = "";
            TxtRecvMsgType.Text = "";
            TxtRecvMsgID.Text = "";
            TxtRecvSerial.Text = "";
        }

        private void BtnLogShow_Click(object sender, EventArgs e)
        {
            if (BtnLogShow.Text == "暂停")
            {
                m_IsShowLog = false;
                BtnLogShow.Text = "显示";
            }
            else
            {
                m_IsShowLog = true;
                BtnLogShow.Text = "暂停";
            }
        }

        private void BtnLogClear_Click(object sender, EventArgs e)
        {
            TxtLogData.Text = "";
        }

        /// <summary>
        /// The typed hex goes through strToBytes. Empty text gives a null array with length 0, and
        /// that pair is passed on unchanged.
        /// </summary>
        private void BtnSendStart_Click(object sender, EventArgs e)
        {
            if (TxtSendData.Text == null) return;
            int length = 0;
            byte[] data = strToBytes(TxtSendData.Text, ref length);
            DeviceSendHandler(data, length);
        }

        /// <summary>
        /// The body bytes and their length come from the data handler. The length comes back
        /// through len, since the array may be longer than the body.
        /// </summary>
        private void BtnSysVersion_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysGetVersionCmd(ref len);
            SysCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_SYS_VERSION, data, len);
        }

        private void BtnSysReboot_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysRebootCmd(ref len);
            SysCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_SYS_REBOOT, data, len);
        }

        private void BtnSysPowerOff_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysPowerOffCmd(ref len);
            SysCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_SYS_POWER_OFF, data, len);
        }

        /// <summary>
        /// A 10-byte buffer with a 2-byte body. The first byte is 1 here and 0 in
        /// BtnSysCloseHeart_Click; the second byte is 3 in both.
        /// </summary>
        private void BtnSysStartHeartRate_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[10];

            data[len++] = 1;
            data[len++] = 3;
            SysCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_SYS_SET_HEART, data, len);
        }

        private void BtnSysCloseHeart_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[10];

            data[len++] = 0;
            data[len++] = 3;
            SysCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_SYS_SET_HEART, data, len);
        }

        /// <summary>
        /// Routes a system-group command through the send controls. It shows the command packet
        /// type, the system message type and the name for msgID in the three combo boxes, shows the
        /// first bodyLen bytes as hex in the send box, and then calls DeviceSendHandler without
        /// arguments. The Bluetooth, LE and audio helpers below follow the same steps, each with
        /// its own message type and name lookup.
        /// </summary>
        private void SysCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string ptype;
            string mtype;
            string mid;

            ptype = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            mtype = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_SYS);
            mid = m_protocol.GetStrInMTypeSys(msgID, true);
            // The boxes are set parent first. A packet or message type change reruns the cascade
            // handlers above, which clear the next box and select its first entry, so setting them
            // in another order could overwrite the message ID just set.
            CmbSendPktType.Text = ptype;
            CmbSendMsgType.Text = mtype;
            CmbSendMsgID.Text = mid;
            TxtSendData.Text = "";
            // With a zero length the send box stays empty. This lets callers pass an oversized
            // buffer, or even null, for a command with no body.
            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }
            DeviceSendHandler();
        }

        /// <summary>
        /// Only the first three bytes of the 20-byte buffer are shown and sent, because bodyLen is
        /// 3.
        /// </summary>
        private void BtnBtStartPairMode_Click(object sender, EventArgs e)
        {
            byte[] msgBody = new byte[20];
            msgBody[0] = (byte)Protocol.EnmBtCmd.SCAN_IF_BUSY_RETURN;
            msgBody[1] = (byte)Protocol.EnmBtCmd.INQ_SCAN_ENABLE;
            msgBody[2] = (byte)Protocol.EnmBtCmd.PAGE_SCAN_ENABLE;
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_START_PAIR, msgBody, 3);
        }

        private void BtnBtClosePairMode_Click(object sender, EventArgs e)
        {
            byte[] msgBody = new byte[20];
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_CLOSE_PAIR, msgBody, 0);
        }

        /// <summary>
        /// The address is looked up from the chosen inquiry list entry and must have at least 6
        /// bytes for the copy. The body is 10 bytes: format, ACL channel, two zero bytes, then the
        /// 6 address bytes from offset 4.
        /// </summary>
        private void BtnBtConnectDev_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            byte[] addr = m_dataHandler.GetInqDevAddr(CmbBtInqList.Text);
            data[0] = (byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR;
            data[1] = Protocol.TLKPRT_COMM_BT_CHN_ACL;
            data[2] = 0;
            data[3] = 0;
            Array.Copy(addr, 0, data, 4, 6);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_CONNECT, data, 10);
        }

        /// <summary>
        /// Same as connect but without the two zero bytes, so the address starts at offset 2 and
        /// the body is 8 bytes. The address comes from the connected device list.
        /// </summary>
        private void BtnBtDisconnDev_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            byte[] addr = m_dataHandler.GetConnDevAddr(CmbBtConnList.Text);
            data[0] = (byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR;
            data[1] = Protocol.TLKPRT_COMM_BT_CHN_ACL;
            Array.Copy(addr, 0, data, 2, 6);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_DISCONN, data, 8);
        }

        /// <summary>
        /// Each of the five inquiry fields is parsed on its own. A field that is not a whole number
        /// falls back to its own default (4, 20, 120, 120 and -80 in order) without affecting the
        /// others. The data handler then packs them into the body.
        /// </summary>
        private void BtnBtInquiry_Click(object sender, EventArgs e)
        {
            int tp = 0;
            int count = 0;
            int wind = 0;
            int loop = 0;
            int rssi = 0;

            try
            {
                tp = Convert.ToInt32(TxtBtInqType.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                tp = 4;
            }
            try
            {
                count = Convert.ToInt32(TxtBtInqNumb.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                count = 20;
            }
            try
            {
                wind = Convert.ToInt32(TxtBtInqWind.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                wind = 120;
            }
            try
            {
                loop = Convert.ToInt32(TxtBtInqLoop.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                loop = 120;
            }
            try
            {
                rssi = Convert.ToInt32(TxtBtInqRssi.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                rssi = -80;
            }
            int len = 0;
            byte[] data = m_dataHandler.SysBtInquiryCmd(tp, count, wind, loop, rssi, ref len);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_INQUIRY, data, len);
        }

        private void BtnBtInqCancel_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysInqCancelCmd(ref len);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_INQ_CANCEL, data, len);
        }

        private void BtnBtGetName_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysGetBtNameCmd(ref len);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_GET_NAME, data, len);
        }

        private void BtnBTGetAddr_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.SysGetBtAddrCmd(ref len);
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_GET_ADDR, data, len);
        }

        /// <summary>
        /// Body is a length byte followed by one byte per character. Each byte keeps only the low 8
        /// bits, so a character 0x4E2D is sent as 0x2D. The length byte is truncated the same way,
        /// so a 300-character name is prefixed with 44 while all 300 characters follow.
        /// </summary>
        private void BtnBtSetName_Click(object sender, EventArgs e)
        {
            if (TxtBtDevName.Text == "")
            {
                ShowStrInLog("设备名称不能为空");
            }
            else
            {
                int len;
                byte[] data = new byte[1 + TxtBtDevName.Text.Length];
                data[0] = (byte)TxtBtDevName.Text.Length;
                for (int i = 0; i < TxtBtDevName.Text.Length; i++)
                {
                    data[1 + i] = (byte)(TxtBtDevName.Text[i] & 0xff);
                }
                len = 1 + TxtBtDevName.Text.Length;
                BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_SET_NAME, data, len);
            }
        }

        private void BtnBtSetAddr_Click(object sender, EventArgs e)
        {
            // The 17-character minimum fits six two-digit pairs with five separators between them.
            // strToBytes must then produce exactly 6 bytes; for example, 12 digits with no
            // separators fail the length test even though they would parse to 6 bytes.
            if (TxtBtDevAddr.Text == "" || TxtBtDevAddr.Text.Length < 17)
            {
                ShowStrInLog("设备地址错误");
            }
            else
            {
                int alen = 0;
                byte[] data = strToBytes(TxtBtDevAddr.Text, ref alen);
                if (alen != 6)
                {
                    ShowStrInLog("设备地址格式错误");
                }
                else
                {
                    BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_SET_ADDR, data, 6);
                }
            }
        }

        private void BtnBtVolInc_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_VOL_INC, data, len);
        }

        private void BtnBtVolDec_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_VOL_DEC, data, len);
        }

        /// <summary>
        /// The cached connected device list is emptied and marked changed before the request goes
        /// out, so replies fill a fresh list. Body is 0 followed by 0xff.
        /// </summary>
        private void BtnBtGetCDL_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            data[0] = 0;
            data[1] = 0xff;
            m_dataHandler.ClrBtConnDev();
            m_dataHandler.m_BtConnDevIsChange = true;
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_GET_CDL, data, 2);
        }

        private void BtnBtGetPDL_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            data[0] = 0;
            data[1] = 0xff;
            m_dataHandler.ClrBtPeerDev();
            m_dataHandler.m_BtPeerDevIsChange = true;
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_GET_PDL, data, 2);
        }

        /// <summary>
        /// Body is 1 followed by the 6-byte address of the chosen paired device, 7 bytes in all.
        /// The paired list cache is cleared and flagged as changed, as for a full list request.
        /// </summary>
        private void BtnBtDelPDL_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            byte[] addr = m_dataHandler.GetPeerDevAddr(CmbBtPeerList.Text);
            data[0] = 1;
            Array.Copy(addr, 0, data, 1, 6);
            m_dataHandler.ClrBtPeerDev();
            m_dataHandler.m_BtPeerDevIsChange = true;
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_DEL_PDL, data, 7);
        }

        /// <summary>
        /// A null body is allowed here only because a zero length makes the helper skip the hex
        /// display.
        /// </summary>
        private void BtnBtClrPDL_Click(object sender, EventArgs e)
        {
            m_dataHandler.ClrBtPeerDev();
            m_dataHandler.m_BtPeerDevIsChange = true;
            BtCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_BT_CLS_PDL, null, 0);
        }

        private void BtCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string ptype;
            string mtype;
            string mid;

            ptype = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            mtype = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_BT);
            mid = m_protocol.GetStrInMTypeBt(msgID, true);
            CmbSendPktType.Text = ptype;
            CmbSendMsgType.Text = mtype;
            CmbSendMsgID.Text = mid;
            TxtSendData.Text = "";
            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }
            DeviceSendHandler();
        }

        private void BtnLeGetName_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_GET_NAME, data, len);
        }

        /// <summary>
        /// Same layout and 8-bit truncation as the Bluetooth name: a length byte, then the low byte
        /// of each character.
        /// </summary>
        private void BtnLeSetName_Click(object sender, EventArgs e)
        {
            if (TxtLeName.Text == "")
            {
                ShowStrInLog("设备名称不能为空");
            }
            else
            {
                int len;
                byte[] data = new byte[1 + TxtLeName.Text.Length];
                data[0] = (byte)TxtLeName.Text.Length;
                for (int i = 0; i < TxtLeName.Text.Length; i++)
                {
                    data[1 + i] = (byte)(TxtLeName.Text[i] & 0xff);
                }
                len = 1 + TxtLeName.Text.Length;
                LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_SET_NAME, data, len);
            }
        }

        private void BtnLeGetAddr_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_GET_ADDR, data, len);
        }

        /// <summary>
        /// Same checks as the Bluetooth address: at least 17 characters, and exactly 6 bytes after
        /// parsing.
        /// </summary>
        private void BtnLeSetAddr_Click(object sender, EventArgs e)
        {
            if (TxtLeAddr.Text == "" || TxtLeAddr.Text.Length < 17)
            {
                ShowStrInLog("设备地址错误");
            }
            else
            {
                int alen = 0;
                byte[] data = strToBytes(TxtLeAddr.Text, ref alen);
                if (alen != 6)
                {
                    ShowStrInLog("设备地址格式错误");
                }
                else
                {
                    LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_SET_ADDR, data, 6);
                }
            }
        }

        /// <summary>
        /// The time field is sent as two bytes, low then high, followed by a 0. Text that does not
        /// parse uses 600, which is 0x0258 and gives 58 02 00. Values above 65535 lose their upper
        /// bits.
        /// </summary>
        private void BtnLeStartAdv_Click(object sender, EventArgs e)
        {
            int len = 0;
            int tmp;
            byte[] data = new byte[20];
            try
            {
                tmp = Convert.ToInt32(TxtLeAdvTime.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
                tmp = 600;
            }
            data[len++] = (byte)(tmp & 0xff);
            data[len++] = (byte)((tmp & 0xff00) >> 8);
            data[len++] = 0;
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_START_ADV, data, len);
        }

        private void BtnLeCloseAdv_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_CLOSE_ADV, data, len);
        }

        /// <summary>
        /// Body is eight zero bytes.
        /// </summary>
        private void BtnLeCloseConn_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];

            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            data[len++] = 0;
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_DISCONN, data, len);
        }

        private void BtnLeVolInc_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_VOL_INC, data, len);
        }

        private void BtnLeVolDec_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = new byte[20];
            LeCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_LE_VOL_DEC, data, len);
        }

        private void LeCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string ptype;
            string mtype;
            string mid;

            ptype = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            mtype = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_LE);
            mid = m_protocol.GetStrInMTypeLe(msgID, true);
            CmbSendPktType.Text = ptype;
            CmbSendMsgType.Text = mtype;
            CmbSendMsgID.Text = mid;
            TxtSendData.Text = "";
            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }
            DeviceSendHandler();
        }

        /// <summary>
        /// Commands with no parameters take their body and length from AudCommNull, so the length
        /// reported by the data handler decides what is shown.
        /// </summary>
        private void BtnAudioStartPlay_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_START, data, len);
        }

        private void BtnAudioClosePlay_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_CLOSE, data, len);
        }

        private void BtnAudioPlayNext_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT, data, len);
        }
        
        private void BtnAudioPlayPrev_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_PREV, data, len);
        }

        private void BthAudioGetPlayProg_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_PROGRESS, data, len);
        }

        private void BtnAudioGetPlayState_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_STATE, data, len);
        }

        private void BtnAudioGetFileName_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_FILENAME, data, len);
        }

        private void BtnAudioGetSongName_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_SINGER, data, len);
        }

        private void BtnAudioGetPlayTime_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_DURATION, data, len);
        }

        private void BtnAudioGetPlayMode_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_PLAY_MODE, data, len);
        }

        /// <summary>
        /// One-byte body with the cycle mode value fixed; the form offers no choice here.
        /// </summary>
        private void BtnAudioSetPlayMode_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            data[0] = (byte)Protocol.EnmAudCmd.CYCLE_MODE;
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_SET_PLAY_MODE, data, 1);
        }

        /// <summary>
        /// The volume kind is chosen by matching the combo box text against four fixed captions.
        /// Any other text, including empty, sends 0 as the kind byte. The same mapping is repeated
        /// in the set, increase and decrease handlers.
        /// </summary>
        private void BtnAudioGetCurVol_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            if (CmbAudVolType.Text == "音乐音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_MUSIC;
            }
            else if (CmbAudVolType.Text == "语音音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_VOICE;
            }
            else if (CmbAudVolType.Text == "耳机音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_EARPHONE;
            }
            else if (CmbAudVolType.Text == "提示音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_PROMPT;
            }
            else
            {
                data[0] = 0;
            }
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_VOLUME, data, 1);
        }

        private void BtnAudioSetCurVol_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            if (CmbAudVolType.Text == "音乐音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_MUSIC;
            }
            else if (CmbAudVolType.Text == "语音音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_VOICE;
            }
            else if (CmbAudVolType.Text == "耳机音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_EARPHONE;
            }
            else if (CmbAudVolType.Text == "提示音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_PROMPT;
            }
            else
            {
                data[0] = 0;
            }
            // The level sent is always 60, not read from any control.
            data[1] = 60;
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME, data, 2);
        }

        private void BtnAudioVolInc_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            if (CmbAudVolType.Text == "音乐音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_MUSIC;
            }
            else if (CmbAudVolType.Text == "语音音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_VOICE;
            }
            else if (CmbAudVolType.Text == "耳机音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_EARPHONE;
            }
            else if (CmbAudVolType.Text == "提示音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_PROMPT;
            }
            else
            {
                data[0] = 0;
            }
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME, data, 1);
        }

        private void BtnAudioVolDec_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            if (CmbAudVolType.Text == "音乐音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_MUSIC;
            }
            else if (CmbAudVolType.Text == "语音音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_VOICE;
            }
            else if (CmbAudVolType.Text == "耳机音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_EARPHONE;
            }
            else if (CmbAudVolType.Text == "提示音量")
            {
                data[0] = (byte)Protocol.EnmAudSetVol.VOL_PROMPT;
            }
            else
            {
                data[0] = 0;
            }
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_DEC_VOLUME, data, 1);
        }

        /// <summary>
        /// Two-byte body, 30 then 0, both fixed.
        /// </summary>
        private void BtnAudioStartReport_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20];
            data[0] = 30;
            data[1] = 0;
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_START_REPORT, data, 2);
        }

        private void BtnAudioCloseReport_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] data = m_dataHandler.AudCommNull(ref len);
            AudCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_AUDIO_CLOSE_REPORT, data, len);
        }

        /// <summary>
        /// Same steps as SysCmdSendHandler, with the audio message type and the audio name lookup
        /// for the ID.
        /// </summary>
        private void AudCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string ptype;
            string mtype;
            string mid;

            ptype = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            mtype = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_AUDIO);
            mid = m_protocol.GetStrInMTypeAudio(msgID, true);
            CmbSendPktType.Text = ptype;
            CmbSendMsgType.Text = mtype;
            CmbSendMsgID.Text = mid;
            TxtSendData.Text = "";
            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }
            DeviceSendHandler();
        }

        /// <summary>
        /// Body is a role byte (AG or HF, from the check box), a length byte, then one byte per
        /// character of the number, 120 bytes at most. index is the write position and, at the end,
        /// the body length passed on.
        /// </summary>
        private void BtnPhoneDial_Click(object sender, EventArgs e)
        {
            byte phonelen = 0;
            byte index = 0;
            byte[] data = new byte[120];
            if (ChkPhoneIsAgCtrl.Checked)
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }
            // The text length is cast to byte before any check, so a 256-character number counts
            // as 0 and takes the empty-number branch.
            phonelen = (byte)TxtPhoneNumber.Text.Length;
            if (phonelen == 0)
            {
                ShowStrInLog("请输入电话号码\r\n");
                return;
            } 

            // Caps the digits at 120 - 9 = 111. For example, with 150 characters: 1 + 8 + 150 =
            // 159, which is over 120, so 111 digits are sent and the body is 1 + 1 + 111 = 113
            // bytes.
            if ((index + 8 + phonelen) > 120) phonelen = (byte)(120 - (index + 8));
            data[index++] = phonelen;
            for (int i = 0; i < phonelen; i++)
            {
                data[index++] = (byte)TxtPhoneNumber.Text[i];
            }
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_DIAL, data, index);
        }

        /// <summary>
        /// The three hold buttons send the same CALL_HOLD ID with the role byte and a second byte
        /// that selects the action: 0 here, 1 and 2 in the next two handlers.
        /// </summary>
        private void BtnPhoneHungupWait_Click(object sender, EventArgs e)
        {
            byte index = 0;
            byte[] data = new byte[20];
            if (ChkPhoneIsAgCtrl.Checked)
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }
            data[index++] = 0;
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_HOLD, data, index);
        }

        private void BthPhoneActiveWait_Click(object sender, EventArgs e)
        {
            byte index = 0;
            byte[] data = new byte[20];
            if (ChkPhoneIsAgCtrl.Checked)
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }
            data[index++] = 1;
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_HOLD, data, index);
        }

        private void BtnPhoneResumeWait_Click(object sender, EventArgs e)
        {
            byte index = 0;
            byte[] data = new byte[20];
            if (ChkPhoneIsAgCtrl.Checked)
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }
            data[index++] = 2;
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_HOLD, data, index);
        }

        /// <summary>
        /// The body is just the role byte, so index is 1 when passed on.
        /// </summary>
        private void BtnPhoneRedial_Click(object sender, EventArgs e)
        {
            byte index = 0;
            byte[] data = new byte[20];
            if (ChkPhoneIsAgCtrl.Checked)
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                data[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_REDIAL, data, index);
        }
    }
}
