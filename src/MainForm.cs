/*
 * Drives a serial test console: it builds protocol frames from user input, writes them to a serial
 * port, and turns incoming bytes into frames for display and decoding. On load it fills the port,
 * baud and selector lists, points DataHandler's static display callbacks at this form, and starts
 * a 500 ms timer that copies DataHandler changes into the Bluetooth and LE controls. Sending runs
 * text through strToBytes, a CMD or DAT header and Protocol.MakeFrame before SerialPort.Write.
 * Received bytes go one at a time into Protocol.ParseFrame, and each checked frame goes to
 * DataHandler.ParseFrame and then ParseFrame. Delegate* methods marshal onto the UI thread through
 * Control.Invoke.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace SmartWatchTestTool
{
    public partial class MainForm : Form
    {
        private const int TXT_MAXLEN = 600000;

        /// <summary>
        /// Static display switches. RecvFrameHandler echoes a frame only when both m_IsShowRecv and
        /// m_ShowRecvEn are true, and m_ShowRecvEn follows the open and closed state set by
        /// DeviceOpenHandler and DeviceCloseHandler.
        /// </summary>
        private static bool m_IsShowLog = false;
        private static bool m_IsShowRecv = false;
        private static bool m_ShowRecvEn = false;
        private SerialPort m_serialPort = new SerialPort();

        private DataHandler m_dataHandler = new DataHandler();
        private Protocol m_protocol = new Protocol();

        /// <summary>
        /// Running CMD serial number. It is a byte, so after 255 the next CMD frame uses 0.
        /// </summary>
        private byte m_cmdSendSerial = 0;
        /// <summary>
        /// Running DAT serial number. It is 16 bits wide and goes into the header as two bytes, low
        /// byte first.
        /// </summary>
        private UInt16 m_datSendSerial = 0;
        /// <summary>
        /// Fires every 500 ms from load onwards to run SysLoopTimer. A System.Timers.Timer created
        /// this way raises Elapsed on a thread-pool thread, so the UI updates it triggers go
        /// through Invoke.
        /// </summary>
        private System.Timers.Timer m_LoopTimer;

        private byte[] m_testSendData;
        private int m_testSendLens = 0;
        /// <summary>
        /// Created disabled at load with a 500 ms period and wired to testSendLoopTimer.
        /// </summary>
        private System.Timers.Timer m_sendLoopTimer;

        private int m_fileSendVersion = 0x102;
        private int m_fileRecvVersion = 0x0;
        private byte m_fileIsFastStart = 0;
        private bool m_fileTranIsStart = false;
        private byte m_fileFilePort = 0x5;
        private byte m_fileDataPort = 0x3;
        private byte m_fileState = 0;

        private byte m_fileType = 0;
        private byte m_fileComprType = 0;
        private byte m_fileDigestType = 0;
        private int m_fileAuthSch = 0;
        private int m_fileCrypSch = 0;
        private int m_fileFastSch = 0;
        private UInt64 m_fileUpdateVersion = 0x0;
        private int m_fileSendPktsType = 0;

        private byte[] m_fileDigest;
        private byte[] m_fileRawData;
        private int    m_fileDataSerial = 0;
        private byte[] m_fileIniRand0;
        private byte[] m_fileIniRand1;
        private byte[] m_fileAcpRand0;
        private byte[] m_fileAcpRand1;
        private byte[] m_fileAuthCode;
        private byte[] m_fileCrypCode;
        private byte[] m_fileFastCode;
        private byte[] m_fileIniCrypt;
        private byte[] m_fileAcpCrypt;
        private byte[] m_fileUsrAuthCode;
        private byte[] m_fileUsrCrypCode;

        private uint m_fileWaitTime = 0;
        private byte m_fileWaitNumb = 0;
        private byte m_fileWaitMask = 0;
        private int m_fileTranIntv = 0;

        private int m_fileUnitLens = 0;
        private int m_fileLastLens = 0;
        private int m_filePktsCount = 0;
        private int m_fileTransNumb = 0;
        private int m_fileFileSize = 0;
        private int m_fileTranState   = 0;
        private string m_fileStrPath = "";
        private string m_fileStrName = "";
        private string m_fileStrType = "";
        private string m_fileStrOnlyName = "";
        System.Timers.Timer m_fileTimer = null;

        private System.ComponentModel.IContainer components = null;

        private GroupBox GrpLog;
        private GroupBox GrpRecv;
        private GroupBox GrpDevice;
        private TextBox TxtRecvData;
        private TextBox TxtRecvMsgType;
        private TextBox TxtRecvPktType;
        private Label label3;
        private Label label4;
        private Button BtnRecvClear;
        private Button BtnRecvShow;
        private Label label2;
        private TextBox TxtRecvMsgID;
        private Label label1;
        private TextBox TxtRecvSerial;
        private TextBox TxtSendData;
        private GroupBox GrpSend;
        private TabControl TabSend;
        private TabPage TabSendBT;
        private TabPage TabSendAudio;
        private Button BtnSendClear;
        private Button BtnSendStart;
        private Label label7;
        private Label label5;
        private ComboBox CmbSendMsgID;
        internal ComboBox CmbSendPktType;
        private Label label6;
        private ComboBox CmbSendMsgType;
        private ComboBox CmbBaudrate;
        private ComboBox CmbDevice;
        private Button BtnOpenDevice;
        private Button BtnScanDevice;
        private TabPage TabSendFile;
        private TabPage TabSendPhone;
        private TabPage TabSendTest;
        private Button BtnLogClear;
        private Button BtnLogShow;
        private TextBox TxtLogData;
        private TextBox TxtSendSerial;
        private Label label14;
        private Button BtnBtGetName;
        private Button BtnSysGetBTAddr;
        private Button BtnBtInquiry;
        private TextBox TxtBtInqRssi;
        private TextBox TxtBtInqNumb;
        private TextBox TxtBtInqType;
        private TextBox TxtBtInqWind;
        private Label label15;
        private Label label16;
        private Button BtnBtInqCancel;
        private ComboBox CmbBtInqList;
        private Button BtnBtDisconnDev;
        private Button BtnBtConnectDev;
        private Button BtnBtDelPDL;
        private Button BtnBtGetPDL;
        private ComboBox CmbBtConnList;
        private Button BtnBtGetCDL;
        private ComboBox CmbBtPeerList;
        private Button BtnAudioGetSongName;
        private Button BtnAudioGetFileName;
        private Button BtnAudioGetPlayState;
        private Button BthAudioGetPlayProg;
        private Button BtnAudioPlayPrev;
        private Button BtnAudioPlayNext;
        private Button BtnAudioClosePlay;
        private Button BtnAudioStartPlay;
        private Button BtnAudioSetCurVol;
        private Button BtnAudioGetCurVol;
        private Button BtnAudioSetPlayMode;
        private Button BtnAudioGetPlayMode;
        private Button BtnAudioCloseReport;
        private Button BtnAudioStartReport;
        private Button BtnAudioVolDec;
        private Button BtnAudioVolInc;
        private Button BtnAudioGetPlayTime;
        private Label label17;
        private Label label18;
        private Label label19;
        private GroupBox groupBox1;
        private CheckBox ChkLogShowCmd;
        private CheckBox ChkLogShowEvt;
        private CheckBox ChkLogShowRsp;
        private CheckBox ChkLogShowDat;
        private CheckBox ChkLogShowSendRaw;
        private Button BtnBtClrPDL;
        private TabPage TabSendSys;
        private TabPage TabSendLE;
        private Button BtnSysStartHeart;
        private Button BtnSysPowerOff;
        private Button BtnSysReboot;
        private Button BtnSysVersion;
        private Button BtnPhoneDial;
        private Button BtnPhoneReject;
        private Button BtnPhoneRedial;
        private Button BtnPhoneHungUp;
        private Button BthPhoneActiveWait;
        private Button BtnPhoneAccept;
        private TextBox TxtPhoneNumber;
        private CheckBox ChkPhoneIsAgCtrl;
        private Button BtnDbgSysnBook;
        private ComboBox CmbDbgUsbMode;
        private Button BtnDbgSetUSBMode;
        private Button BtnDbgStartTone;
        private ComboBox CmbDbgPBSort;
        private ComboBox CmbDbgPBType;
        private ComboBox CmbDbgPBPosi;
        private TextBox TxtDbgToneCount;
        private TextBox TxtDbgToneIndex;
        private TextBox TxtDbgPBNumber;
        private TextBox TxtDbgPBOffset;
        private ComboBox CmbAudVolType;
        private Button BtnSysCloseHeart;
        private ComboBox CmbFileType;
        private ListBox listBox1;
        private ProgressBar BarFileTransProg;
        private Button BtnFileStartTrans;
        private Button BtnFilePauseTrans;
        private Button BtnFileCloseTrans;
        private TextBox TxtFileAuthSch;
        private Label label8;
        private Button BtnFileGetList;
        private Button BtnFileDelete;
        private TextBox TxtFileCrypSch;
        private TextBox TxtFileFastSch;
        private TextBox TxtFileSelect;
        private Button BtnFileSelect;
        private Label label21;
        private TextBox TxtBtInqLoop;
        private Label label20;
        private Label label13;
        private Label label11;
        private ComboBox CmbFileDigestType;
        private ComboBox CmbFileComprType;
        private Label label10;
        private Label label9;
        private TextBox TxtFileUsrAuthCode;
        private Label label12;
        private Label label22;
        private TextBox TxtFileUsrCrypCode;
        private CheckBox CbxFileAddSign;
        private Button BtnTestSend;
        private Button BtnLeCloseAdv;
        private Button BtnLeStartAdv;
        private Button BtnLeCloseConn;
        private TextBox TxtBtDevAddr;
        private TextBox TxtBtDevName;
        private Button BtnBtSetName;
        private Button BtnBtSetAddr;
        private Button BtnLeSetAddr;
        private Button BtnLeSetName;
        private TextBox TxtLeAddr;
        private TextBox TxtLeName;
        private Button BtnLeGetName;
        private Button BtnLeGetAddr;
        private TextBox TxtLeAdvTime;
        private TextBox TxtTestSendIntv;
        private TextBox TxtTestSendData;
        private CheckBox ChkTestLoopSend;
        private Label label23;
        private TextBox TxtFileVersion;
        private Button BtnFileGetVersion;
        private Button BtnLeVolDec;
        private Button BtnLeVolInc;
        private Button BtnBtVolDec;
        private Button BtnBtVolInc;
        private Button button1;
        private Button BtnPhoneHungupWait;
        private Button BtnPhoneResumeWait;
        private Button BtnBtStartPairMode;
        private Button BtnBtClosePairMode;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the baud list must be filled and an entry selected before its text
        /// is parsed into the port's BaudRate.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            m_IsShowLog = true;
            m_IsShowRecv = true;

            // Device List
            string[] PortNameList = SerialPort.GetPortNames();
            // The list is rebuilt from scratch, so it holds only the ports the system reports at
            // this moment.
            CmbDevice.Items.Clear();
            for (int i = 0; i < PortNameList.Length; i++)
            {
                CmbDevice.Items.Add(PortNameList[i]);
            }
            if (CmbDevice.Items.Count > 0)
            {
                // With one port the first entry is selected, and with two or more the second entry
                // (index 1) is preselected. With no ports nothing is selected.
                if (CmbDevice.Items.Count == 1)
                {
                    CmbDevice.SelectedIndex = 0;
                }
                else
                {
                    CmbDevice.SelectedIndex = 1;
                }
            }

            // Baudrate List
            CmbBaudrate.Items.Add("9600");
            CmbBaudrate.Items.Add("19200");
            CmbBaudrate.Items.Add("38400");
            CmbBaudrate.Items.Add("43000");
            CmbBaudrate.Items.Add("56000");
            CmbBaudrate.Items.Add("115200");
            CmbBaudrate.Items.Add("117600");
            CmbBaudrate.Items.Add("240000");
            // Index 5 is "115200", which becomes the port's initial BaudRate below.
            CmbBaudrate.SelectedIndex = 5;

            // Serialport Prepare
            DeviceCloseHandler();
            // DeviceCloseHandler has just reset the button caption and turned off the receive
            // echo, so the form starts in the closed state. The port is then set to 8 data bits,
            // one stop bit and no parity.
            m_serialPort.BaudRate = Convert.ToInt32(CmbBaudrate.Text.Trim());
            m_serialPort.DataBits = 8;
            m_serialPort.StopBits = StopBits.One;
            m_serialPort.Parity = Parity.None;

            // Protocol Prepare
            DataHandler.m_ShowStrInLog = DelegateShowStrInLog;
            // These hooks are static fields, so they hold this form instance's methods for every
            // DataHandler. Through them DataHandler writes to the log and receive boxes and
            // reports frames.
            DataHandler.m_ShowHexInLog = DelegateShowHexInLog;
            DataHandler.m_ShowStrInRecv = DelegateShowStrInRecv;
            DataHandler.m_ShowHexInRecv = DelegateShowHexInRecv;
            DataHandler.m_RecvFrameCB = DelegateRecvFrameHandler;

            // TypeList Select
            List<string> TypeList = new List<string>();
            // One scratch list is reused for each selector. It is cleared, filled through ref by
            // the matching Protocol getter, and copied item by item into the combo box.
            TypeList.Clear();
            m_protocol.GetStrListInPType(ref TypeList);
            for (int i = 0; i < TypeList.Count; i++)
            {
                CmbSendPktType.Items.Add(TypeList.ElementAt(i));
            }
            CmbSendPktType.SelectedIndex = 0;
            
            TypeList.Clear();
            CmbDbgUsbMode.Items.Clear();
            m_protocol.GetStrListInUsbMode(ref TypeList);
            for (int i = 0; i < TypeList.Count; i++)
            {
                CmbDbgUsbMode.Items.Add(TypeList.ElementAt(i));
            }
            if (CmbDbgUsbMode.Items.Count > 0) CmbDbgUsbMode.SelectedIndex = 0;

            TypeList.Clear();
            CmbDbgPBPosi.Items.Clear();
            m_protocol.GetStrListInPBPosi(ref TypeList);
            for (int i = 0; i < TypeList.Count; i++)
            {
                CmbDbgPBPosi.Items.Add(TypeList.ElementAt(i));
            }
            if (CmbDbgPBPosi.Items.Count > 0) CmbDbgPBPosi.SelectedIndex = 0;

            TypeList.Clear();
            CmbDbgPBType.Items.Clear();
            m_protocol.GetStrListInPBType(ref TypeList);
            for (int i = 0; i < TypeList.Count; i++)
            {
                CmbDbgPBType.Items.Add(TypeList.ElementAt(i));
            }
            if (CmbDbgPBType.Items.Count > 0) CmbDbgPBType.SelectedIndex = 0;

            TypeList.Clear();
            CmbDbgPBSort.Items.Clear();
            m_protocol.GetStrListInPBSort(ref TypeList);
            for (int i = 0; i < TypeList.Count; i++)
            {
                CmbDbgPBSort.Items.Add(TypeList.ElementAt(i));
            }
            if (CmbDbgPBSort.Items.Count > 0) CmbDbgPBSort.SelectedIndex = 0;

            // The polling timer starts right away; SysLoopTimer decides what each tick updates.
            m_LoopTimer = new System.Timers.Timer(500);
            m_LoopTimer.Elapsed += new System.Timers.ElapsedEventHandler(SysLoopTimer);
            m_LoopTimer.AutoReset = true;
            m_LoopTimer.Enabled = true;

            // The test-send timer is left disabled here.
            m_sendLoopTimer = new System.Timers.Timer(500);
            m_sendLoopTimer.Elapsed += new System.Timers.ElapsedEventHandler(testSendLoopTimer);
            m_sendLoopTimer.AutoReset = true;
            m_sendLoopTimer.Enabled = false;
        }

        /// <summary>
        /// Frame callback given to DataHandler. When it is called from a non-UI thread, it re-posts
        /// itself through GrpSend.Invoke, which blocks the caller until RecvFrameHandler has run on
        /// the UI thread.
        /// </summary>
        private void DelegateRecvFrameHandler(byte[] bytes, int length)
        {
            if (this.GrpSend.InvokeRequired)
            {
                DelegateRecvFrame d = new DelegateRecvFrame(DelegateRecvFrameHandler);
                this.GrpSend.Invoke(d, new object[] { bytes, length });    //在主窗体中执行数据处理，不用开启新线程
            }
            else
            {
                RecvFrameHandler(bytes, length);
            }
        }

        /// <summary>
        /// Handles at most one change flag per tick, in this order: inquiry list, paired list,
        /// connected list, BT name, BT address, LE name, LE address. For example, if the inquiry
        /// list and the LE name both change, the inquiry box updates now and the LE name on a later
        /// tick, 500 ms or more after. Each flag is cleared before its update is issued, so a flag
        /// set again afterwards is caught on a later tick.
        /// </summary>
        public void SysLoopTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_dataHandler.m_BtInqDevIsChange)
            {
                m_dataHandler.m_BtInqDevIsChange = false;
                DelegateShowStrInDevBox(CmbBtInqList, m_dataHandler.GetBtInqDevString());
            }
            else if (m_dataHandler.m_BtPeerDevIsChange)
            {
                m_dataHandler.m_BtPeerDevIsChange = false;
                DelegateShowStrInDevBox(CmbBtPeerList, m_dataHandler.GetBtPeerDevString());
            }
            else if (m_dataHandler.m_BtConnDevIsChange)
            {
                m_dataHandler.m_BtConnDevIsChange = false;
                DelegateShowStrInDevBox(CmbBtConnList, m_dataHandler.GetBtConnDevString());
            }
            else if (m_dataHandler.m_BtNameIsChange)
            {
                m_dataHandler.m_BtNameIsChange = false;
                DelegateShowStrInTxtBox(TxtBtDevName, m_dataHandler.GetBtNameString());
            }
            else if (m_dataHandler.m_BtAddrIsChange)
            {
                m_dataHandler.m_BtAddrIsChange = false;
                DelegateShowStrInTxtBox(TxtBtDevAddr, m_dataHandler.GetBtAddrString());
            }
            else if (m_dataHandler.m_LeNameIsChange)
            {
                m_dataHandler.m_LeNameIsChange = false;
                DelegateShowStrInTxtBox(TxtLeName, m_dataHandler.GetLeNameString());
            }
            else if (m_dataHandler.m_LeAddrIsChange)
            {
                m_dataHandler.m_LeAddrIsChange = false;
                DelegateShowStrInTxtBox(TxtLeAddr, m_dataHandler.GetLeAddrString());
            }
        }

        /// <summary>
        /// Writes text into any TextBox from any thread. Whether to marshal is decided from
        /// TxtLogData.InvokeRequired, and the call is then sent through the target box's own
        /// Invoke.
        /// </summary>
        public void DelegateShowStrInTxtBox(TextBox txtBox, string showStr)
        {
            if (TxtLogData.InvokeRequired)
            {
                DelegateShowInTxtBox d = new DelegateShowInTxtBox(DelegateShowStrInTxtBox);
                txtBox.Invoke(d, new object[] { txtBox, showStr });
            }
            else
            {
                txtBox.Text = showStr;
            }
        }

        /// <summary>
        /// Replaces a combo box's whole item list with devStr, clearing the typed text first. It
        /// selects the first device when the list is not empty, and an empty list leaves the box
        /// blank.
        /// </summary>
        public void DelegateShowStrInDevBox(ComboBox devBox, List<string> devStr)
        {
            if (TxtLogData.InvokeRequired)
            {
                DelegateShowDevList d = new DelegateShowDevList(DelegateShowStrInDevBox);
                devBox.Invoke(d, new object[] { devBox, devStr });
            }
            else
            {
                int devNumb = devStr.Count<string>();
                devBox.Text = "";
                devBox.Items.Clear();
                for (int i = 0; i < devNumb; i++)
                {
                    devBox.Items.Add(devStr[i]);
                }
                if (devNumb > 0)
                {
                    devBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// TxtRecvData is enabled on every call. The frame itself is echoed only while both display
        /// switches are on.
        /// </summary>
        public void RecvFrameHandler(byte[] bytes, int length)
        {
            TxtRecvData.Enabled = true;
            if (m_IsShowRecv && m_ShowRecvEn == true)
            {
                DelegateShowStrInRecv("Recv[" + length.ToString() + "]:");
                DelegateShowHexInRecv(bytes, 0, length);
                DelegateShowStrInRecv("\r\n");
            }
        }

        /// <summary>
        /// Sets the button to its close caption and turns on the receive echo. The serial port
        /// itself is not touched here.
        /// </summary>
        private void DeviceOpenHandler()
        {
            BtnOpenDevice.Text = "关闭设备";
            m_ShowRecvEn = true;
        }

        /// <summary>
        /// Inverse of DeviceOpenHandler: it restores the open caption and turns the receive echo
        /// off. The port is not closed here.
        /// </summary>
        private void DeviceCloseHandler()
        {
            BtnOpenDevice.Text = "打开设备";
            m_ShowRecvEn = false;
        }

        /// <summary>
        /// strToBytes returns the bytes and reports their usable length through ref. That pair is
        /// then framed and sent by the overload below.
        /// </summary>
        private bool DeviceSendHandler()
        {
            int length = 0;
            byte[] pData = strToBytes(TxtSendData.Text, ref length);
            return DeviceSendHandler(pData, length);
        }

        /// <summary>
        /// Returns true only when the frame was built and written. Every failure path logs a
        /// message and returns false. A serial typed into TxtSendSerial overrides the running
        /// counter for this frame, and the counter then continues from that value.
        /// </summary>
        private bool DeviceSendHandler(byte[] pData, int length)
        {
            string strMType, strMsgID;
            byte keyPType;
            bool isUpdate;
            byte[] pHeader = new byte[32];
            ushort frameSerial, headerLens;
            
            if (CmbSendPktType.Text == null || TxtRecvMsgType.Text == null || TxtRecvMsgID.Text == null)
            {
                DelegateShowStrInLog("发送失败：请选择数据类型！\r\n");
                return false;
            }

            string PktType = CmbSendPktType.Text;
            strMType   = CmbSendMsgType.Text;
            strMsgID   = CmbSendMsgID.Text;

            // Only CMD and DAT frames can be sent from here; any other packet type chosen in the
            // list is refused.
            if (PktType != "CMD" && PktType != "DAT")
            {
                DelegateShowStrInLog("发送失败：包类型不支持！\r\n");
                return false;
            }

            isUpdate = false;
            frameSerial = 0;
            if (TxtSendSerial.Text != null && TxtSendSerial.Text != "")
            {
                try
                {
                    // If Convert.ToInt32 rejects the text, isUpdate stays false and the running
                    // counter is used instead. Values above 65535 wrap in the ushort cast, so
                    // 65537 becomes 1.
                    frameSerial = (ushort)Convert.ToInt32(TxtSendSerial.Text);
                    isUpdate = true;
                }
                catch (Exception)
                {
                }
            }

            if (!isUpdate)
            {
                if (PktType == "CMD") frameSerial = m_cmdSendSerial;
                else frameSerial = m_datSendSerial;
            }

            // The counter advances from the serial actually used, and it does so before the frame
            // is validated. For example, typing 300 for a CMD frame puts (byte)300 = 44 in the
            // header and leaves m_cmdSendSerial at (byte)301 = 45.
            if (PktType == "CMD") m_cmdSendSerial = (Byte)(frameSerial + 1);
            else m_datSendSerial = (UInt16)(frameSerial + 1);

            headerLens = 0;

            // The CMD header is four bytes: message type, message ID, 8-bit serial and payload
            // length.
            if (PktType == "CMD")
            {
                byte keyMType = (byte)m_protocol.GetKeyInMType(strMType);
                byte keyMsgID = (byte)m_protocol.GetMsgIDByMType(strMType, strMsgID, true);
                // A zero key from either Protocol lookup is treated as an unknown name and stops
                // the send.
                if (keyMType == 0 || keyMsgID == 0)
                {
                    DelegateShowStrInLog("发送失败：CMD - MType[" + keyMType.ToString() + "] or MsgID[" + keyMsgID.ToString() + "] error！\r\n");
                    return false;
                }
                // The CMD length byte holds the count directly, so longer payloads are cut to 255
                // bytes, and only that many bytes of pData reach MakeFrame.
                if (length > 0xFF) length = 0xFF;

                pHeader[headerLens++] = keyMType;
                pHeader[headerLens++] = keyMsgID;
                pHeader[headerLens++] = (byte)frameSerial;
                pHeader[headerLens++] = (byte)length;

                keyPType = Protocol.TLKPRT_COMM_PTYPE_CMD;
            }
            else
            {
                byte keyChannel = (byte)m_protocol.GetKeyInDataChannel(strMsgID);
                // DAT needs at least one byte, because the header stores length-1 and a zero
                // length would wrap to 0xFF.
                if (length == 0 || keyChannel == 0)
                {
                    DelegateShowStrInLog("发送失败：DAT - length[" + length.ToString() + "] or MsgID[" + keyChannel.ToString() + "] error！\r\n");
                    return false;
                }

                // The DAT length byte holds length-1, so the payload is capped at 256 bytes.
                if (length > 0x100) length = 0x100;

                // The DAT header is the serial's low byte, the serial's high byte, the channel
                // key, then length-1. For example, serial 0x1234 with 300 bytes becomes 34 12
                // <channel> FF, and only 256 bytes are sent.
                pHeader[headerLens++] = (byte)(frameSerial & 0xFF);
                pHeader[headerLens++] = (byte)((frameSerial & 0xFF00) >> 8);
                pHeader[headerLens++] = keyChannel;
                pHeader[headerLens++] = (byte)(length - 1);

                // The packet type passed to MakeFrame is CMD or DAT. Keep it in step with the
                // header layout above.
                keyPType = Protocol.TLKPRT_COMM_PTYPE_DAT;
            }

            // MakeFrame leaves the finished frame in m_sendFrame and its size in m_sendLens, which
            // the write below reads.
            if (!m_protocol.MakeFrame(keyPType, pHeader, headerLens, pData, (ushort)length))
            {
                DelegateShowStrInLog("发送失败：组包失败！\r\n");
                return false;
            }

            // The raw hex echo of outgoing frames is switched by DataHandler.m_isShowSendRaw.
            if (m_dataHandler.m_isShowSendRaw == true)
            {
                DelegateShowStrInLog("SendData:" + bytesToHexStr(m_protocol.m_sendFrame, 0, m_protocol.m_sendLens, " ") + "\r\n");
            }

            try
            {
                m_serialPort.Write(m_protocol.m_sendFrame, 0, m_protocol.m_sendLens);
                // After a successful write, the sent frame is also passed to
                // DataHandler.ParseFrame. An exception from either call is reported as a serial
                // port failure.
                m_dataHandler.ParseFrame(m_protocol.m_sendFrame, m_protocol.m_sendLens);
            }
            catch (Exception)
            {
                DelegateShowStrInLog("发送失败：串口异常！\r\n");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads, in one call, the bytes the port reports as buffered. If the read throws, that
        /// batch is dropped without a log entry.
        /// </summary>
        private void DeviceRecvHandler(object sender, EventArgs e)
        {
            int i, bytesReaded = 0;
            // The buffer is sized from BytesToRead at this moment. Read may return fewer bytes, so
            // only the first bytesReaded entries are processed.
            byte[] dataReaded = new byte[m_serialPort.BytesToRead];

            try
            {
                bytesReaded = m_serialPort.Read(dataReaded, 0, dataReaded.Length);
            }
            catch (Exception)
            {
                return;
            }

            for (i = 0; i < bytesReaded; i++)
            {
                // Each byte is pushed into Protocol's frame parser. RecvIsReady turns true once a
                // whole frame has been gathered in m_recvFrame.
                m_protocol.ParseFrame(dataReaded[i]);
                if (!m_protocol.RecvIsReady())
                {
                    continue;
                }

                /* Received a frame */
                DelegateShowStrInRecv("Recv[" + m_protocol.m_recvLens.ToString() + "]:");
                // Every complete frame is echoed to the receive box before its check, so frames
                // that later fail RecvCheck are still shown. This path does not consult the
                // display switches.
                DelegateShowHexInRecv(m_protocol.m_recvFrame, 0, m_protocol.m_recvLens);
                DelegateShowStrInRecv("\r\n");
                
                // A frame that fails the check is logged and skipped, and the loop goes on with
                // the next byte.
                if (!m_protocol.RecvCheck())
                {
                    DelegateShowStrInLog("Check Failure\r\n");
                    continue;
                }

                // A valid frame goes first to DataHandler and then to this form's own ParseFrame.
                m_dataHandler.ParseFrame(m_protocol.m_recvFrame, m_protocol.m_recvLens);
                ParseFrame(m_protocol.m_recvFrame, m_protocol.m_recvLens);
            }
        }

        /// <summary>
        /// Decodes one frame into a single log line. The high nibble of byte 3 is the packet type,
        /// and the low nibble of byte 3 with byte 2 forms a 12-bit length. Bytes 4 to 7 are the
        /// message header, and the body starts at byte 8. Any length mismatch logs a format error
        /// and ends the method.
        /// </summary>
        private void ShowFrame(byte[] pFrame, UInt16 frameLen)
        {
            UInt16 pktLen = 0;
            UInt16 msgLen = 0;
            UInt16 Serial = 0;
            UInt16 bodyIndex = 0;
            byte pktType = 0;
            byte keyMType = 0;
            byte keyMsgID = 0;

            string pktTypeStr = "";
            string MTypeStr = "";
            string MsgIDStr = "";
            string bodyStr = "{";

            // Eight bytes is the smallest frame that holds the four-byte prefix and the four-byte
            // message header read below.
            if (frameLen < 8)
            {
                DelegateShowStrInLog("帧格式错误：长度[frameLen<" + frameLen.ToString() + ">]错误！\r\n");
                return;
            }

            pktType = (byte)((pFrame[3] & 0xF0) >> 4);
            // Example: byte 3 = 0x21 and byte 2 = 0x0C give packet type 2 and length 0x10C = 268,
            // so frameLen must be 272 to pass the next check.
            pktLen = (UInt16)(((pFrame[3] & 0x0F) << 8) + pFrame[2]);

            if (pktLen+4 != frameLen)
            {
                DelegateShowStrInLog("帧格式错误：长度[frameLen<" + frameLen.ToString() + ">-pktLen<" +pktLen.ToString() + ">]错误！\r\n");
                return;
            }

            // From here pktLen equals frameLen minus 8, and the per-type checks below compare
            // against that value.
            pktLen -= 4;
            pktTypeStr = m_protocol.GetStrInPType(pktType);
            if (pktTypeStr == "")  pktTypeStr = "Unknown";

            if (pktType == Protocol.TLKPRT_COMM_PTYPE_DAT)
            {
                keyMType = 0;
                MTypeStr = "None";
                
                if (pktLen < 4)
                {
                    DelegateShowStrInLog("帧格式错误：[DAT]长度[pktLen<" + pktLen.ToString() + ">]错误！\r\n");
                    return;
                }
                // DAT stores length-1, so a stored 0 means one body byte and 255 means 256.
                msgLen = (UInt16)(pFrame[7] + 1);
                if (pktLen < msgLen + 4)
                {
                    DelegateShowStrInLog("帧格式错误：[DAT]长度[pktLen<" + pktLen.ToString() + ">-msgLen<" + msgLen.ToString() + ">]错误！\r\n");
                    return;
                }

                // Only the low nibble of byte 5 is used, so the decoded DAT serial is 12 bits.
                // Byte 6 is the channel.
                Serial = (UInt16)(((pFrame[5] & 0x0F) << 8) + pFrame[4]);
                bodyIndex = 8;
                keyMsgID = pFrame[6];
                MsgIDStr = m_protocol.GetStrInDataChannel(keyMsgID);
                if (MsgIDStr == "")
                    MsgIDStr = "Unknown";
            }
            else if (pktType == Protocol.TLKPRT_COMM_PTYPE_CMD || pktType == Protocol.TLKPRT_COMM_PTYPE_RSP || pktType == Protocol.TLKPRT_COMM_PTYPE_EVT)
            {
                if (pktLen < 4)
                {
                    DelegateShowStrInLog("帧格式错误：[" + pktTypeStr + "]长度[pktLen<" + pktLen.ToString() + ">]错误！\r\n");
                    return;
                }
                // CMD, RSP and EVT share one layout in bytes 4 to 7: message type, message ID,
                // 8-bit serial and body length.
                msgLen = pFrame[7];
                // A response needs at least two body bytes, for its status and reason codes.
                if (pktLen < msgLen + 4 || (pktType == Protocol.TLKPRT_COMM_PTYPE_RSP && msgLen < 2))
                {
                    DelegateShowStrInLog("帧格式错误：[" + pktTypeStr + "]长度[pktLen<" + pktLen.ToString() + ">-msgLen<" + msgLen.ToString() + ">]错误！\r\n");
                    return;
                }

                bodyIndex = 8;
                keyMType = pFrame[4];
                keyMsgID = pFrame[5];
                Serial = pFrame[6];
                MTypeStr = m_protocol.GetStrInMType(keyMType);
                if (MTypeStr == "")
                    MTypeStr = "Unknown";
                if (MsgIDStr == "")
                    MsgIDStr = "Unknown";
                // The message ID is looked up under the type name found above, so an unknown type
                // passes the string "Unknown". The final flag is false only for EVT frames.
                MsgIDStr = m_protocol.GetMsgStrByMType(MTypeStr, keyMsgID, (pktType != Protocol.TLKPRT_COMM_PTYPE_EVT));
                if (MsgIDStr == "")
                    MsgIDStr = "Unknown";

                // Status and reason are the first two body bytes. They are decoded to names and
                // removed from msgLen, so the hex dump shows only what follows them.
                if (pktType == Protocol.TLKPRT_COMM_PTYPE_RSP)
                {
                    string strVal = "";
                    byte keyStatus = pFrame[8];
                    byte keyReason = pFrame[9];
                    bodyIndex += 2;

                    strVal = m_protocol.GetStrInRspStatus(keyStatus);
                    if (strVal == "") strVal = "Unknown";
                    bodyStr += "Status[" + strVal + "],";
                    strVal = m_protocol.GetStrInRspReason(keyReason);
                    if (strVal == "") strVal = "Unknown";
                    bodyStr += "Reason[" + strVal + "],";

                    msgLen -= 2;
                }
            }

            // For a packet type other than DAT, CMD, RSP or EVT, no header is read: msgLen stays
            // 0, Serial prints 0, and MType and MsgID print empty.
            bodyStr += "Body[";
            // An empty body prints None, except for responses, whose status and reason already
            // fill the braces. A body over 32 bytes shows its first 32 bytes followed by " ... ".
            if (msgLen == 0)
            {
                if (pktType != Protocol.TLKPRT_COMM_PTYPE_RSP)
                    bodyStr += "None";
            }
            else if (msgLen <= 32)
                bodyStr += bytesToHexStr(pFrame, bodyIndex, msgLen, " ");
            else
            {
                bodyStr += bytesToHexStr(pFrame, bodyIndex, 32, " ");
                bodyStr += " ... ";
            }
            bodyStr += "]}";

            // bodyStr already opened its own brace and closes it with "]}", so the final "}"
            // closes the outer Frame{.
            DelegateShowStrInLog("Frame{Serial[" + Serial.ToString() + "],PType[" + pktTypeStr + "],MType[" + MTypeStr + "],MsgID[" + MsgIDStr + "]" + bodyStr + "}\r\n");
        }

        /// <summary>
        /// Log writer usable from any thread. Off the UI thread it calls itself through
        /// TxtLogData.Invoke and waits until ShowStrInLog has run.
        /// </summary>
        public void DelegateShowStrInLog(string str)
        {
            if (this.TxtLogData.InvokeRequired)
            {
                DelegateShowStr d = new DelegateShowStr(DelegateShowStrInLog);
                this.TxtLogData.Invoke(d, new object[] { str });   //在主窗体中执行数据处理，不用开启新线程
            }
            else
            {
                ShowStrInLog(str);
            }
        }

        /// <summary>
        /// Same pattern for hex output. Offset and length select the slice of bytes that
        /// ShowHexInLog renders.
        /// </summary>
        public void DelegateShowHexInLog(byte[] bytes, int offset, int length)
        {
            if (TxtLogData.InvokeRequired)
            {
                DelegateShowHex d = new DelegateShowHex(DelegateShowHexInLog);
                TxtLogData.Invoke(d, new object[] { bytes, offset, length });    //在主窗体中执行数据处理，不用开启新线程
            }
            else
            {
                ShowHexInLog(bytes, offset, length);
            }
        }

        /// <summary>
        /// Receive-box counterpart of DelegateShowStrInLog, used by DeviceRecvHandler and
        /// RecvFrameHandler.
        /// </summary>
        public void DelegateShowStrInRecv(string str)
        {
            if (this.TxtRecvData.InvokeRequired)
            {
                DelegateShowStr d = new DelegateShowStr(DelegateShowStrInRecv);
                this.TxtRecvData.Invoke(d, new object[] { str });   //在主窗体中执行数据处理，不用开启新线程
            }
            else
            {
                ShowStrInRecv(str);
            }
        }
    }
}
