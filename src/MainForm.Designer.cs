using System;
using System.IO;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace SmartWatchTestTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Designer layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpLog = new System.Windows.Forms.GroupBox();
            this.ChkLogShowSendRaw = new System.Windows.Forms.CheckBox();
            this.ChkLogShowDat = new System.Windows.Forms.CheckBox();
            this.ChkLogShowEvt = new System.Windows.Forms.CheckBox();
            this.ChkLogShowRsp = new System.Windows.Forms.CheckBox();
            this.ChkLogShowCmd = new System.Windows.Forms.CheckBox();
            this.BtnLogClear = new System.Windows.Forms.Button();
            this.BtnLogShow = new System.Windows.Forms.Button();
            this.TxtLogData = new System.Windows.Forms.TextBox();
            this.GrpRecv = new System.Windows.Forms.GroupBox();
            this.TxtRecvSerial = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtRecvMsgID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtRecvData = new System.Windows.Forms.TextBox();
            this.TxtRecvMsgType = new System.Windows.Forms.TextBox();
            this.TxtRecvPktType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.BtnRecvClear = new System.Windows.Forms.Button();
            this.BtnRecvShow = new System.Windows.Forms.Button();
            this.GrpDevice = new System.Windows.Forms.GroupBox();
            this.CmbBaudrate = new System.Windows.Forms.ComboBox();
            this.CmbDevice = new System.Windows.Forms.ComboBox();
            this.BtnOpenDevice = new System.Windows.Forms.Button();
            this.BtnScanDevice = new System.Windows.Forms.Button();
            this.TxtSendData = new System.Windows.Forms.TextBox();
            this.GrpSend = new System.Windows.Forms.GroupBox();
            this.TabSend = new System.Windows.Forms.TabControl();
            this.TabSendTest = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.ChkTestLoopSend = new System.Windows.Forms.CheckBox();
            this.TxtTestSendIntv = new System.Windows.Forms.TextBox();
            this.TxtTestSendData = new System.Windows.Forms.TextBox();
            this.BtnTestSend = new System.Windows.Forms.Button();
            this.TxtDbgPBNumber = new System.Windows.Forms.TextBox();
            this.TxtDbgPBOffset = new System.Windows.Forms.TextBox();
            this.TxtDbgToneCount = new System.Windows.Forms.TextBox();
            this.TxtDbgToneIndex = new System.Windows.Forms.TextBox();
            this.CmbDbgPBSort = new System.Windows.Forms.ComboBox();
            this.CmbDbgPBType = new System.Windows.Forms.ComboBox();
            this.CmbDbgPBPosi = new System.Windows.Forms.ComboBox();
            this.BtnDbgStartTone = new System.Windows.Forms.Button();
            this.BtnDbgSysnBook = new System.Windows.Forms.Button();
            this.CmbDbgUsbMode = new System.Windows.Forms.ComboBox();
            this.BtnDbgSetUSBMode = new System.Windows.Forms.Button();
            this.TabSendSys = new System.Windows.Forms.TabPage();
            this.BtnSysCloseHeart = new System.Windows.Forms.Button();
            this.BtnSysStartHeart = new System.Windows.Forms.Button();
            this.BtnSysPowerOff = new System.Windows.Forms.Button();
            this.BtnSysReboot = new System.Windows.Forms.Button();
            this.BtnSysVersion = new System.Windows.Forms.Button();
            this.TabSendBT = new System.Windows.Forms.TabPage();
            this.BtnBtClosePairMode = new System.Windows.Forms.Button();
            this.BtnBtStartPairMode = new System.Windows.Forms.Button();
            this.BtnBtVolDec = new System.Windows.Forms.Button();
            this.BtnBtVolInc = new System.Windows.Forms.Button();
            this.BtnBtSetAddr = new System.Windows.Forms.Button();
            this.BtnBtSetName = new System.Windows.Forms.Button();
            this.TxtBtDevAddr = new System.Windows.Forms.TextBox();
            this.TxtBtDevName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TxtBtInqLoop = new System.Windows.Forms.TextBox();
            this.BtnBtClrPDL = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.CmbBtPeerList = new System.Windows.Forms.ComboBox();
            this.BtnBtGetCDL = new System.Windows.Forms.Button();
            this.CmbBtConnList = new System.Windows.Forms.ComboBox();
            this.BtnBtDelPDL = new System.Windows.Forms.Button();
            this.BtnBtGetPDL = new System.Windows.Forms.Button();
            this.CmbBtInqList = new System.Windows.Forms.ComboBox();
            this.BtnBtDisconnDev = new System.Windows.Forms.Button();
            this.BtnBtConnectDev = new System.Windows.Forms.Button();
            this.BtnBtInqCancel = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtBtInqWind = new System.Windows.Forms.TextBox();
            this.TxtBtInqRssi = new System.Windows.Forms.TextBox();
            this.TxtBtInqNumb = new System.Windows.Forms.TextBox();
            this.TxtBtInqType = new System.Windows.Forms.TextBox();
            this.BtnBtInquiry = new System.Windows.Forms.Button();
            this.BtnBtGetName = new System.Windows.Forms.Button();
            this.BtnSysGetBTAddr = new System.Windows.Forms.Button();
            this.TabSendLE = new System.Windows.Forms.TabPage();
            this.BtnLeVolDec = new System.Windows.Forms.Button();
            this.BtnLeVolInc = new System.Windows.Forms.Button();
            this.TxtLeAdvTime = new System.Windows.Forms.TextBox();
            this.BtnLeSetAddr = new System.Windows.Forms.Button();
            this.BtnLeSetName = new System.Windows.Forms.Button();
            this.TxtLeAddr = new System.Windows.Forms.TextBox();
            this.TxtLeName = new System.Windows.Forms.TextBox();
            this.BtnLeGetName = new System.Windows.Forms.Button();
            this.BtnLeGetAddr = new System.Windows.Forms.Button();
            this.BtnLeCloseConn = new System.Windows.Forms.Button();
            this.BtnLeCloseAdv = new System.Windows.Forms.Button();
            this.BtnLeStartAdv = new System.Windows.Forms.Button();
            this.TabSendAudio = new System.Windows.Forms.TabPage();
            this.CmbAudVolType = new System.Windows.Forms.ComboBox();
            this.BtnAudioGetPlayTime = new System.Windows.Forms.Button();
            this.BtnAudioCloseReport = new System.Windows.Forms.Button();
            this.BtnAudioStartReport = new System.Windows.Forms.Button();
            this.BtnAudioVolDec = new System.Windows.Forms.Button();
            this.BtnAudioVolInc = new System.Windows.Forms.Button();
            this.BtnAudioSetCurVol = new System.Windows.Forms.Button();
            this.BtnAudioGetCurVol = new System.Windows.Forms.Button();
            this.BtnAudioSetPlayMode = new System.Windows.Forms.Button();
            this.BtnAudioGetPlayMode = new System.Windows.Forms.Button();
            this.BtnAudioGetSongName = new System.Windows.Forms.Button();
            this.BtnAudioGetFileName = new System.Windows.Forms.Button();
            this.BtnAudioGetPlayState = new System.Windows.Forms.Button();
            this.BthAudioGetPlayProg = new System.Windows.Forms.Button();
            this.BtnAudioPlayPrev = new System.Windows.Forms.Button();
            this.BtnAudioPlayNext = new System.Windows.Forms.Button();
            this.BtnAudioClosePlay = new System.Windows.Forms.Button();
            this.BtnAudioStartPlay = new System.Windows.Forms.Button();
            this.TabSendFile = new System.Windows.Forms.TabPage();
            this.BtnFileGetVersion = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.TxtFileVersion = new System.Windows.Forms.TextBox();
            this.CbxFileAddSign = new System.Windows.Forms.CheckBox();
            this.TxtFileUsrCrypCode = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TxtFileUsrAuthCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CmbFileDigestType = new System.Windows.Forms.ComboBox();
            this.CmbFileComprType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtFileSelect = new System.Windows.Forms.TextBox();
            this.BtnFileSelect = new System.Windows.Forms.Button();
            this.TxtFileCrypSch = new System.Windows.Forms.TextBox();
            this.TxtFileFastSch = new System.Windows.Forms.TextBox();
            this.BtnFileDelete = new System.Windows.Forms.Button();
            this.BtnFileGetList = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtFileAuthSch = new System.Windows.Forms.TextBox();
            this.BtnFilePauseTrans = new System.Windows.Forms.Button();
            this.BtnFileCloseTrans = new System.Windows.Forms.Button();
            this.BtnFileStartTrans = new System.Windows.Forms.Button();
            this.CmbFileType = new System.Windows.Forms.ComboBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.BarFileTransProg = new System.Windows.Forms.ProgressBar();
            this.TabSendPhone = new System.Windows.Forms.TabPage();
            this.BtnPhoneHungupWait = new System.Windows.Forms.Button();
            this.BtnPhoneResumeWait = new System.Windows.Forms.Button();
            this.ChkPhoneIsAgCtrl = new System.Windows.Forms.CheckBox();
            this.TxtPhoneNumber = new System.Windows.Forms.TextBox();
            this.BtnPhoneAccept = new System.Windows.Forms.Button();
            this.BtnPhoneReject = new System.Windows.Forms.Button();
            this.BtnPhoneRedial = new System.Windows.Forms.Button();
            this.BtnPhoneHungUp = new System.Windows.Forms.Button();
            this.BthPhoneActiveWait = new System.Windows.Forms.Button();
            this.BtnPhoneDial = new System.Windows.Forms.Button();
            this.TxtSendSerial = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CmbSendMsgType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CmbSendMsgID = new System.Windows.Forms.ComboBox();
            this.CmbSendPktType = new System.Windows.Forms.ComboBox();
            this.BtnSendClear = new System.Windows.Forms.Button();
            this.BtnSendStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GrpLog.SuspendLayout();
            this.GrpRecv.SuspendLayout();
            this.GrpDevice.SuspendLayout();
            this.GrpSend.SuspendLayout();
            this.TabSend.SuspendLayout();
            this.TabSendTest.SuspendLayout();
            this.TabSendSys.SuspendLayout();
            this.TabSendBT.SuspendLayout();
            this.TabSendLE.SuspendLayout();
            this.TabSendAudio.SuspendLayout();
            this.TabSendFile.SuspendLayout();
            this.TabSendPhone.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpLog
            // 
            this.GrpLog.Controls.Add(this.ChkLogShowSendRaw);
            this.GrpLog.Controls.Add(this.ChkLogShowDat);
            this.GrpLog.Controls.Add(this.ChkLogShowEvt);
            this.GrpLog.Controls.Add(this.ChkLogShowRsp);
            this.GrpLog.Controls.Add(this.ChkLogShowCmd);
            this.GrpLog.Controls.Add(this.BtnLogClear);
            this.GrpLog.Controls.Add(this.BtnLogShow);
            this.GrpLog.Controls.Add(this.TxtLogData);
            this.GrpLog.Location = new System.Drawing.Point(742, 13);
            this.GrpLog.Name = "GrpLog";
            this.GrpLog.Size = new System.Drawing.Size(506, 784);
            this.GrpLog.TabIndex = 0;
            this.GrpLog.TabStop = false;
            this.GrpLog.Text = "日志管理";
            // 
            // ChkLogShowSendRaw
            // 
            this.ChkLogShowSendRaw.AutoSize = true;
            this.ChkLogShowSendRaw.Location = new System.Drawing.Point(16, 22);
            this.ChkLogShowSendRaw.Name = "ChkLogShowSendRaw";
            this.ChkLogShowSendRaw.Size = new System.Drawing.Size(89, 19);
            this.ChkLogShowSendRaw.TabIndex = 59;
            this.ChkLogShowSendRaw.Text = "显示发送";
            this.ChkLogShowSendRaw.UseVisualStyleBackColor = true;
            this.ChkLogShowSendRaw.CheckedChanged += new System.EventHandler(this.ChkLogShowSendRaw_CheckedChanged);
            // 
            // ChkLogShowDat
            // 
            this.ChkLogShowDat.AutoSize = true;
            this.ChkLogShowDat.Checked = true;
            this.ChkLogShowDat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkLogShowDat.Location = new System.Drawing.Point(390, 22);
            this.ChkLogShowDat.Name = "ChkLogShowDat";
            this.ChkLogShowDat.Size = new System.Drawing.Size(83, 19);
            this.ChkLogShowDat.TabIndex = 58;
            this.ChkLogShowDat.Text = "显示DAT";
            this.ChkLogShowDat.UseVisualStyleBackColor = true;
            this.ChkLogShowDat.CheckedChanged += new System.EventHandler(this.ChkLogShowDat_CheckedChanged);
            // 
            // ChkLogShowEvt
            // 
            this.ChkLogShowEvt.AutoSize = true;
            this.ChkLogShowEvt.Checked = true;
            this.ChkLogShowEvt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkLogShowEvt.Location = new System.Drawing.Point(301, 22);
            this.ChkLogShowEvt.Name = "ChkLogShowEvt";
            this.ChkLogShowEvt.Size = new System.Drawing.Size(83, 19);
            this.ChkLogShowEvt.TabIndex = 57;
            this.ChkLogShowEvt.Text = "显示EVT";
            this.ChkLogShowEvt.UseVisualStyleBackColor = true;
            this.ChkLogShowEvt.CheckedChanged += new System.EventHandler(this.ChkLogShowEvt_CheckedChanged);
            // 
            // ChkLogShowRsp
            // 
            this.ChkLogShowRsp.AutoSize = true;
            this.ChkLogShowRsp.Checked = true;
            this.ChkLogShowRsp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkLogShowRsp.Location = new System.Drawing.Point(212, 22);
            this.ChkLogShowRsp.Name = "ChkLogShowRsp";
            this.ChkLogShowRsp.Size = new System.Drawing.Size(83, 19);
            this.ChkLogShowRsp.TabIndex = 56;
            this.ChkLogShowRsp.Text = "显示RSP";
            this.ChkLogShowRsp.UseVisualStyleBackColor = true;
            this.ChkLogShowRsp.CheckedChanged += new System.EventHandler(this.ChkLogShowRsp_CheckedChanged);
            // 
            // ChkLogShowCmd
            // 
            this.ChkLogShowCmd.AutoSize = true;
            this.ChkLogShowCmd.Checked = true;
            this.ChkLogShowCmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkLogShowCmd.Location = new System.Drawing.Point(123, 22);
            this.ChkLogShowCmd.Name = "ChkLogShowCmd";
            this.ChkLogShowCmd.Size = new System.Drawing.Size(83, 19);
            this.ChkLogShowCmd.TabIndex = 56;
            this.ChkLogShowCmd.Text = "显示CMD";
            this.ChkLogShowCmd.UseVisualStyleBackColor = true;
            this.ChkLogShowCmd.CheckedChanged += new System.EventHandler(this.ChkLogShowCmd_CheckedChanged);
            // 
            // BtnLogClear
            // 
            this.BtnLogClear.Location = new System.Drawing.Point(284, 745);
            this.BtnLogClear.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLogClear.Name = "BtnLogClear";
            this.BtnLogClear.Size = new System.Drawing.Size(100, 29);
            this.BtnLogClear.TabIndex = 53;
            this.BtnLogClear.Text = "清空";
            this.BtnLogClear.UseVisualStyleBackColor = true;
            this.BtnLogClear.Click += new System.EventHandler(this.BtnLogClear_Click);
            // 
            // BtnLogShow
            // 
            this.BtnLogShow.Location = new System.Drawing.Point(93, 745);
            this.BtnLogShow.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLogShow.Name = "BtnLogShow";
            this.BtnLogShow.Size = new System.Drawing.Size(100, 29);
            this.BtnLogShow.TabIndex = 53;
            this.BtnLogShow.Text = "暂停";
            this.BtnLogShow.UseVisualStyleBackColor = true;
            this.BtnLogShow.Click += new System.EventHandler(this.BtnLogShow_Click);
            // 
            // TxtLogData
            // 
            this.TxtLogData.Location = new System.Drawing.Point(6, 47);
            this.TxtLogData.Multiline = true;
            this.TxtLogData.Name = "TxtLogData";
            this.TxtLogData.ReadOnly = true;
            this.TxtLogData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtLogData.Size = new System.Drawing.Size(494, 691);
            this.TxtLogData.TabIndex = 55;
            // 
            // GrpRecv
            // 
            this.GrpRecv.Controls.Add(this.TxtRecvSerial);
            this.GrpRecv.Controls.Add(this.label2);
            this.GrpRecv.Controls.Add(this.TxtRecvMsgID);
            this.GrpRecv.Controls.Add(this.label1);
            this.GrpRecv.Controls.Add(this.TxtRecvData);
            this.GrpRecv.Controls.Add(this.TxtRecvMsgType);
            this.GrpRecv.Controls.Add(this.TxtRecvPktType);
            this.GrpRecv.Controls.Add(this.label3);
            this.GrpRecv.Controls.Add(this.label4);
            this.GrpRecv.Controls.Add(this.BtnRecvClear);
            this.GrpRecv.Controls.Add(this.BtnRecvShow);
            this.GrpRecv.Location = new System.Drawing.Point(12, 574);
            this.GrpRecv.Name = "GrpRecv";
            this.GrpRecv.Size = new System.Drawing.Size(724, 223);
            this.GrpRecv.TabIndex = 1;
            this.GrpRecv.TabStop = false;
            this.GrpRecv.Text = "接收管理";
            // 
            // TxtRecvSerial
            // 
            this.TxtRecvSerial.Location = new System.Drawing.Point(613, 25);
            this.TxtRecvSerial.Margin = new System.Windows.Forms.Padding(4);
            this.TxtRecvSerial.Name = "TxtRecvSerial";
            this.TxtRecvSerial.ReadOnly = true;
            this.TxtRecvSerial.Size = new System.Drawing.Size(100, 25);
            this.TxtRecvSerial.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(542, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 51;
            this.label2.Text = "Serial:";
            // 
            // TxtRecvMsgID
            // 
            this.TxtRecvMsgID.Location = new System.Drawing.Point(384, 25);
            this.TxtRecvMsgID.Margin = new System.Windows.Forms.Padding(4);
            this.TxtRecvMsgID.Name = "TxtRecvMsgID";
            this.TxtRecvMsgID.ReadOnly = true;
            this.TxtRecvMsgID.Size = new System.Drawing.Size(134, 25);
            this.TxtRecvMsgID.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(321, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 49;
            this.label1.Text = "MsgID:";
            // 
            // TxtRecvData
            // 
            this.TxtRecvData.Location = new System.Drawing.Point(7, 59);
            this.TxtRecvData.Margin = new System.Windows.Forms.Padding(4);
            this.TxtRecvData.Multiline = true;
            this.TxtRecvData.Name = "TxtRecvData";
            this.TxtRecvData.ReadOnly = true;
            this.TxtRecvData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtRecvData.Size = new System.Drawing.Size(598, 157);
            this.TxtRecvData.TabIndex = 48;
            // 
            // TxtRecvMsgType
            // 
            this.TxtRecvMsgType.Location = new System.Drawing.Point(239, 25);
            this.TxtRecvMsgType.Margin = new System.Windows.Forms.Padding(4);
            this.TxtRecvMsgType.Name = "TxtRecvMsgType";
            this.TxtRecvMsgType.ReadOnly = true;
            this.TxtRecvMsgType.Size = new System.Drawing.Size(74, 25);
            this.TxtRecvMsgType.TabIndex = 46;
            // 
            // TxtRecvPktType
            // 
            this.TxtRecvPktType.Location = new System.Drawing.Point(87, 25);
            this.TxtRecvPktType.Margin = new System.Windows.Forms.Padding(4);
            this.TxtRecvPktType.Name = "TxtRecvPktType";
            this.TxtRecvPktType.ReadOnly = true;
            this.TxtRecvPktType.Size = new System.Drawing.Size(62, 25);
            this.TxtRecvPktType.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(161, 29);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 44;
            this.label3.Text = "MsgType:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 15);
            this.label4.TabIndex = 43;
            this.label4.Text = "PktType:";
            // 
            // BtnRecvClear
            // 
            this.BtnRecvClear.Location = new System.Drawing.Point(613, 148);
            this.BtnRecvClear.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRecvClear.Name = "BtnRecvClear";
            this.BtnRecvClear.Size = new System.Drawing.Size(100, 29);
            this.BtnRecvClear.TabIndex = 42;
            this.BtnRecvClear.Text = "清空";
            this.BtnRecvClear.UseVisualStyleBackColor = true;
            this.BtnRecvClear.Click += new System.EventHandler(this.BtnRecvClear_Click);
            // 
            // BtnRecvShow
            // 
            this.BtnRecvShow.Location = new System.Drawing.Point(613, 88);
            this.BtnRecvShow.Margin = new System.Windows.Forms.Padding(4);
            this.BtnRecvShow.Name = "BtnRecvShow";
            this.BtnRecvShow.Size = new System.Drawing.Size(100, 29);
            this.BtnRecvShow.TabIndex = 41;
            this.BtnRecvShow.Text = "暂停";
            this.BtnRecvShow.UseVisualStyleBackColor = true;
            this.BtnRecvShow.Click += new System.EventHandler(this.BtnRecvShow_Click);
            // 
            // GrpDevice
            // 
            this.GrpDevice.Controls.Add(this.CmbBaudrate);
            this.GrpDevice.Controls.Add(this.CmbDevice);
            this.GrpDevice.Controls.Add(this.BtnOpenDevice);
            this.GrpDevice.Controls.Add(this.BtnScanDevice);
            this.GrpDevice.Location = new System.Drawing.Point(12, 12);
            this.GrpDevice.Name = "GrpDevice";
            this.GrpDevice.Size = new System.Drawing.Size(724, 94);
            this.GrpDevice.TabIndex = 3;
            this.GrpDevice.TabStop = false;
            this.GrpDevice.Text = "设备管理";
            // 
            // CmbBaudrate
            // 
            this.CmbBaudrate.FormattingEnabled = true;
            this.CmbBaudrate.Location = new System.Drawing.Point(120, 62);
            this.CmbBaudrate.Margin = new System.Windows.Forms.Padding(4);
            this.CmbBaudrate.Name = "CmbBaudrate";
            this.CmbBaudrate.Size = new System.Drawing.Size(112, 23);
            this.CmbBaudrate.TabIndex = 10;
            // 
            // CmbDevice
            // 
            this.CmbDevice.FormattingEnabled = true;
            this.CmbDevice.Location = new System.Drawing.Point(120, 29);
            this.CmbDevice.Margin = new System.Windows.Forms.Padding(4);
            this.CmbDevice.Name = "CmbDevice";
            this.CmbDevice.Size = new System.Drawing.Size(112, 23);
            this.CmbDevice.TabIndex = 7;
            // 
            // BtnOpenDevice
            // 
            this.BtnOpenDevice.Location = new System.Drawing.Point(17, 58);
            this.BtnOpenDevice.Margin = new System.Windows.Forms.Padding(4);
            this.BtnOpenDevice.Name = "BtnOpenDevice";
            this.BtnOpenDevice.Size = new System.Drawing.Size(95, 29);
            this.BtnOpenDevice.TabIndex = 9;
            this.BtnOpenDevice.Text = "打开设备";
            this.BtnOpenDevice.UseVisualStyleBackColor = true;
            this.BtnOpenDevice.Click += new System.EventHandler(this.BtnOpenDevice_Click);
            // 
            // BtnScanDevice
            // 
            this.BtnScanDevice.Location = new System.Drawing.Point(17, 25);
            this.BtnScanDevice.Margin = new System.Windows.Forms.Padding(4);
            this.BtnScanDevice.Name = "BtnScanDevice";
            this.BtnScanDevice.Size = new System.Drawing.Size(95, 29);
            this.BtnScanDevice.TabIndex = 8;
            this.BtnScanDevice.Text = "扫描设备";
            this.BtnScanDevice.UseVisualStyleBackColor = true;
            this.BtnScanDevice.Click += new System.EventHandler(this.BtnScanDevice_Click);
            // 
            // TxtSendData
            // 
            this.TxtSendData.Location = new System.Drawing.Point(6, 61);
            this.TxtSendData.Multiline = true;
            this.TxtSendData.Name = "TxtSendData";
            this.TxtSendData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtSendData.Size = new System.Drawing.Size(599, 70);
            this.TxtSendData.TabIndex = 1;
            // 
            // GrpSend
            // 
            this.GrpSend.Controls.Add(this.TabSend);
            this.GrpSend.Location = new System.Drawing.Point(12, 112);
            this.GrpSend.Name = "GrpSend";
            this.GrpSend.Size = new System.Drawing.Size(724, 314);
            this.GrpSend.TabIndex = 2;
            this.GrpSend.TabStop = false;
            this.GrpSend.Text = "快捷测试";
            // 
            // TabSend
            // 
            this.TabSend.Controls.Add(this.TabSendTest);
            this.TabSend.Controls.Add(this.TabSendSys);
            this.TabSend.Controls.Add(this.TabSendBT);
            this.TabSend.Controls.Add(this.TabSendLE);
            this.TabSend.Controls.Add(this.TabSendAudio);
            this.TabSend.Controls.Add(this.TabSendFile);
            this.TabSend.Controls.Add(this.TabSendPhone);
            this.TabSend.Location = new System.Drawing.Point(11, 25);
            this.TabSend.Name = "TabSend";
            this.TabSend.SelectedIndex = 0;
            this.TabSend.Size = new System.Drawing.Size(699, 283);
            this.TabSend.TabIndex = 2;
            // 
            // TabSendTest
            // 
            this.TabSendTest.Controls.Add(this.button1);
            this.TabSendTest.Controls.Add(this.ChkTestLoopSend);
            this.TabSendTest.Controls.Add(this.TxtTestSendIntv);
            this.TabSendTest.Controls.Add(this.TxtTestSendData);
            this.TabSendTest.Controls.Add(this.BtnTestSend);
            this.TabSendTest.Controls.Add(this.TxtDbgPBNumber);
            this.TabSendTest.Controls.Add(this.TxtDbgPBOffset);
            this.TabSendTest.Controls.Add(this.TxtDbgToneCount);
            this.TabSendTest.Controls.Add(this.TxtDbgToneIndex);
            this.TabSendTest.Controls.Add(this.CmbDbgPBSort);
            this.TabSendTest.Controls.Add(this.CmbDbgPBType);
            this.TabSendTest.Controls.Add(this.CmbDbgPBPosi);
            this.TabSendTest.Controls.Add(this.BtnDbgStartTone);
            this.TabSendTest.Controls.Add(this.BtnDbgSysnBook);
            this.TabSendTest.Controls.Add(this.CmbDbgUsbMode);
            this.TabSendTest.Controls.Add(this.BtnDbgSetUSBMode);
            this.TabSendTest.Location = new System.Drawing.Point(4, 25);
            this.TabSendTest.Name = "TabSendTest";
            this.TabSendTest.Size = new System.Drawing.Size(691, 254);
            this.TabSendTest.TabIndex = 9;
            this.TabSendTest.Text = "Test";
            this.TabSendTest.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(309, 112);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ChkTestLoopSend
            // 
            this.ChkTestLoopSend.AutoSize = true;
            this.ChkTestLoopSend.Location = new System.Drawing.Point(460, 53);
            this.ChkTestLoopSend.Name = "ChkTestLoopSend";
            this.ChkTestLoopSend.Size = new System.Drawing.Size(89, 19);
            this.ChkTestLoopSend.TabIndex = 16;
            this.ChkTestLoopSend.Text = "循环发送";
            this.ChkTestLoopSend.UseVisualStyleBackColor = true;
            // 
            // TxtTestSendIntv
            // 
            this.TxtTestSendIntv.Location = new System.Drawing.Point(383, 49);
            this.TxtTestSendIntv.Name = "TxtTestSendIntv";
            this.TxtTestSendIntv.Size = new System.Drawing.Size(59, 25);
            this.TxtTestSendIntv.TabIndex = 15;
            this.TxtTestSendIntv.Text = "1";
            this.TxtTestSendIntv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtTestSendData
            // 
            this.TxtTestSendData.Location = new System.Drawing.Point(281, 14);
            this.TxtTestSendData.Name = "TxtTestSendData";
            this.TxtTestSendData.Size = new System.Drawing.Size(395, 25);
            this.TxtTestSendData.TabIndex = 14;
            // 
            // BtnTestSend
            // 
            this.BtnTestSend.Location = new System.Drawing.Point(281, 47);
            this.BtnTestSend.Name = "BtnTestSend";
            this.BtnTestSend.Size = new System.Drawing.Size(87, 29);
            this.BtnTestSend.TabIndex = 13;
            this.BtnTestSend.Text = "开始测试";
            this.BtnTestSend.UseVisualStyleBackColor = true;
            this.BtnTestSend.Click += new System.EventHandler(this.BtnTestSend_Click);
            // 
            // TxtDbgPBNumber
            // 
            this.TxtDbgPBNumber.Location = new System.Drawing.Point(111, 111);
            this.TxtDbgPBNumber.Name = "TxtDbgPBNumber";
            this.TxtDbgPBNumber.Size = new System.Drawing.Size(89, 25);
            this.TxtDbgPBNumber.TabIndex = 12;
            this.TxtDbgPBNumber.Text = "0";
            this.TxtDbgPBNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtDbgPBOffset
            // 
            this.TxtDbgPBOffset.Location = new System.Drawing.Point(16, 111);
            this.TxtDbgPBOffset.Name = "TxtDbgPBOffset";
            this.TxtDbgPBOffset.Size = new System.Drawing.Size(89, 25);
            this.TxtDbgPBOffset.TabIndex = 11;
            this.TxtDbgPBOffset.Text = "0";
            this.TxtDbgPBOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtDbgToneCount
            // 
            this.TxtDbgToneCount.Location = new System.Drawing.Point(111, 177);
            this.TxtDbgToneCount.Name = "TxtDbgToneCount";
            this.TxtDbgToneCount.Size = new System.Drawing.Size(89, 25);
            this.TxtDbgToneCount.TabIndex = 10;
            this.TxtDbgToneCount.Text = "3";
            this.TxtDbgToneCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtDbgToneIndex
            // 
            this.TxtDbgToneIndex.Location = new System.Drawing.Point(16, 177);
            this.TxtDbgToneIndex.Name = "TxtDbgToneIndex";
            this.TxtDbgToneIndex.Size = new System.Drawing.Size(89, 25);
            this.TxtDbgToneIndex.TabIndex = 9;
            this.TxtDbgToneIndex.Text = "0";
            this.TxtDbgToneIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CmbDbgPBSort
            // 
            this.CmbDbgPBSort.FormattingEnabled = true;
            this.CmbDbgPBSort.Location = new System.Drawing.Point(111, 82);
            this.CmbDbgPBSort.Name = "CmbDbgPBSort";
            this.CmbDbgPBSort.Size = new System.Drawing.Size(89, 23);
            this.CmbDbgPBSort.TabIndex = 8;
            // 
            // CmbDbgPBType
            // 
            this.CmbDbgPBType.FormattingEnabled = true;
            this.CmbDbgPBType.Location = new System.Drawing.Point(16, 82);
            this.CmbDbgPBType.Name = "CmbDbgPBType";
            this.CmbDbgPBType.Size = new System.Drawing.Size(89, 23);
            this.CmbDbgPBType.TabIndex = 7;
            // 
            // CmbDbgPBPosi
            // 
            this.CmbDbgPBPosi.FormattingEnabled = true;
            this.CmbDbgPBPosi.Location = new System.Drawing.Point(132, 51);
            this.CmbDbgPBPosi.Name = "CmbDbgPBPosi";
            this.CmbDbgPBPosi.Size = new System.Drawing.Size(85, 23);
            this.CmbDbgPBPosi.TabIndex = 6;
            // 
            // BtnDbgStartTone
            // 
            this.BtnDbgStartTone.Location = new System.Drawing.Point(16, 142);
            this.BtnDbgStartTone.Name = "BtnDbgStartTone";
            this.BtnDbgStartTone.Size = new System.Drawing.Size(110, 29);
            this.BtnDbgStartTone.TabIndex = 5;
            this.BtnDbgStartTone.Text = "播放提示音";
            this.BtnDbgStartTone.UseVisualStyleBackColor = true;
            this.BtnDbgStartTone.Click += new System.EventHandler(this.BtnDbgStartTone_Click);
            // 
            // BtnDbgSysnBook
            // 
            this.BtnDbgSysnBook.Location = new System.Drawing.Point(16, 47);
            this.BtnDbgSysnBook.Name = "BtnDbgSysnBook";
            this.BtnDbgSysnBook.Size = new System.Drawing.Size(110, 29);
            this.BtnDbgSysnBook.TabIndex = 4;
            this.BtnDbgSysnBook.Text = "同步电话簿";
            this.BtnDbgSysnBook.UseVisualStyleBackColor = true;
            this.BtnDbgSysnBook.Click += new System.EventHandler(this.BtnDbgSysnBook_Click);
            // 
            // CmbDbgUsbMode
            // 
            this.CmbDbgUsbMode.FormattingEnabled = true;
            this.CmbDbgUsbMode.Location = new System.Drawing.Point(132, 16);
            this.CmbDbgUsbMode.Name = "CmbDbgUsbMode";
            this.CmbDbgUsbMode.Size = new System.Drawing.Size(85, 23);
            this.CmbDbgUsbMode.TabIndex = 2;
            // 
            // BtnDbgSetUSBMode
            // 
            this.BtnDbgSetUSBMode.Location = new System.Drawing.Point(16, 12);
            this.BtnDbgSetUSBMode.Name = "BtnDbgSetUSBMode";
            this.BtnDbgSetUSBMode.Size = new System.Drawing.Size(110, 29);
            this.BtnDbgSetUSBMode.TabIndex = 0;
            this.BtnDbgSetUSBMode.Text = "切换USB模式";
            this.BtnDbgSetUSBMode.UseVisualStyleBackColor = true;
            this.BtnDbgSetUSBMode.Click += new System.EventHandler(this.BtnDbgSetUSBMode_Click);
            // 
            // TabSendSys
            // 
            this.TabSendSys.Controls.Add(this.BtnSysCloseHeart);
            this.TabSendSys.Controls.Add(this.BtnSysStartHeart);
            this.TabSendSys.Controls.Add(this.BtnSysPowerOff);
            this.TabSendSys.Controls.Add(this.BtnSysReboot);
            this.TabSendSys.Controls.Add(this.BtnSysVersion);
            this.TabSendSys.Location = new System.Drawing.Point(4, 25);
            this.TabSendSys.Name = "TabSendSys";
            this.TabSendSys.Size = new System.Drawing.Size(691, 254);
            this.TabSendSys.TabIndex = 10;
            this.TabSendSys.Text = "SYS";
            this.TabSendSys.UseVisualStyleBackColor = true;
            // 
            // BtnSysCloseHeart
            // 
            this.BtnSysCloseHeart.Location = new System.Drawing.Point(122, 50);
            this.BtnSysCloseHeart.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysCloseHeart.Name = "BtnSysCloseHeart";
            this.BtnSysCloseHeart.Size = new System.Drawing.Size(95, 29);
            this.BtnSysCloseHeart.TabIndex = 68;
            this.BtnSysCloseHeart.Text = "关闭心跳";
            this.BtnSysCloseHeart.UseVisualStyleBackColor = true;
            this.BtnSysCloseHeart.Click += new System.EventHandler(this.BtnSysCloseHeart_Click);
            // 
            // BtnSysStartHeart
            // 
            this.BtnSysStartHeart.Location = new System.Drawing.Point(122, 13);
            this.BtnSysStartHeart.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysStartHeart.Name = "BtnSysStartHeart";
            this.BtnSysStartHeart.Size = new System.Drawing.Size(95, 29);
            this.BtnSysStartHeart.TabIndex = 67;
            this.BtnSysStartHeart.Text = "打开心跳";
            this.BtnSysStartHeart.UseVisualStyleBackColor = true;
            this.BtnSysStartHeart.Click += new System.EventHandler(this.BtnSysStartHeartRate_Click);
            // 
            // BtnSysPowerOff
            // 
            this.BtnSysPowerOff.Location = new System.Drawing.Point(14, 87);
            this.BtnSysPowerOff.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysPowerOff.Name = "BtnSysPowerOff";
            this.BtnSysPowerOff.Size = new System.Drawing.Size(95, 29);
            this.BtnSysPowerOff.TabIndex = 66;
            this.BtnSysPowerOff.Text = "系统关机";
            this.BtnSysPowerOff.UseVisualStyleBackColor = true;
            this.BtnSysPowerOff.Click += new System.EventHandler(this.BtnSysPowerOff_Click);
            // 
            // BtnSysReboot
            // 
            this.BtnSysReboot.Location = new System.Drawing.Point(14, 50);
            this.BtnSysReboot.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysReboot.Name = "BtnSysReboot";
            this.BtnSysReboot.Size = new System.Drawing.Size(95, 29);
            this.BtnSysReboot.TabIndex = 65;
            this.BtnSysReboot.Text = "系统重启";
            this.BtnSysReboot.UseVisualStyleBackColor = true;
            this.BtnSysReboot.Click += new System.EventHandler(this.BtnSysReboot_Click);
            // 
            // BtnSysVersion
            // 
            this.BtnSysVersion.Location = new System.Drawing.Point(14, 13);
            this.BtnSysVersion.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysVersion.Name = "BtnSysVersion";
            this.BtnSysVersion.Size = new System.Drawing.Size(95, 29);
            this.BtnSysVersion.TabIndex = 64;
            this.BtnSysVersion.Text = "获取版本号";
            this.BtnSysVersion.UseVisualStyleBackColor = true;
            this.BtnSysVersion.Click += new System.EventHandler(this.BtnSysVersion_Click);
            // 
            // TabSendBT
            // 
            this.TabSendBT.Controls.Add(this.BtnBtClosePairMode);
            this.TabSendBT.Controls.Add(this.BtnBtStartPairMode);
            this.TabSendBT.Controls.Add(this.BtnBtVolDec);
            this.TabSendBT.Controls.Add(this.BtnBtVolInc);
            this.TabSendBT.Controls.Add(this.BtnBtSetAddr);
            this.TabSendBT.Controls.Add(this.BtnBtSetName);
            this.TabSendBT.Controls.Add(this.TxtBtDevAddr);
            this.TabSendBT.Controls.Add(this.TxtBtDevName);
            this.TabSendBT.Controls.Add(this.label21);
            this.TabSendBT.Controls.Add(this.TxtBtInqLoop);
            this.TabSendBT.Controls.Add(this.BtnBtClrPDL);
            this.TabSendBT.Controls.Add(this.label19);
            this.TabSendBT.Controls.Add(this.label18);
            this.TabSendBT.Controls.Add(this.label17);
            this.TabSendBT.Controls.Add(this.CmbBtPeerList);
            this.TabSendBT.Controls.Add(this.BtnBtGetCDL);
            this.TabSendBT.Controls.Add(this.CmbBtConnList);
            this.TabSendBT.Controls.Add(this.BtnBtDelPDL);
            this.TabSendBT.Controls.Add(this.BtnBtGetPDL);
            this.TabSendBT.Controls.Add(this.CmbBtInqList);
            this.TabSendBT.Controls.Add(this.BtnBtDisconnDev);
            this.TabSendBT.Controls.Add(this.BtnBtConnectDev);
            this.TabSendBT.Controls.Add(this.BtnBtInqCancel);
            this.TabSendBT.Controls.Add(this.label16);
            this.TabSendBT.Controls.Add(this.label15);
            this.TabSendBT.Controls.Add(this.TxtBtInqWind);
            this.TabSendBT.Controls.Add(this.TxtBtInqRssi);
            this.TabSendBT.Controls.Add(this.TxtBtInqNumb);
            this.TabSendBT.Controls.Add(this.TxtBtInqType);
            this.TabSendBT.Controls.Add(this.BtnBtInquiry);
            this.TabSendBT.Controls.Add(this.BtnBtGetName);
            this.TabSendBT.Controls.Add(this.BtnSysGetBTAddr);
            this.TabSendBT.Location = new System.Drawing.Point(4, 25);
            this.TabSendBT.Name = "TabSendBT";
            this.TabSendBT.Padding = new System.Windows.Forms.Padding(3);
            this.TabSendBT.Size = new System.Drawing.Size(691, 254);
            this.TabSendBT.TabIndex = 0;
            this.TabSendBT.Text = "BT";
            this.TabSendBT.UseVisualStyleBackColor = true;
            // 
            // BtnBtClosePairMode
            // 
            this.BtnBtClosePairMode.Location = new System.Drawing.Point(274, 48);
            this.BtnBtClosePairMode.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtClosePairMode.Name = "BtnBtClosePairMode";
            this.BtnBtClosePairMode.Size = new System.Drawing.Size(116, 29);
            this.BtnBtClosePairMode.TabIndex = 92;
            this.BtnBtClosePairMode.Text = "关闭配对模式";
            this.BtnBtClosePairMode.UseVisualStyleBackColor = true;
            this.BtnBtClosePairMode.Click += new System.EventHandler(this.BtnBtClosePairMode_Click);
            // 
            // BtnBtStartPairMode
            // 
            this.BtnBtStartPairMode.Location = new System.Drawing.Point(274, 13);
            this.BtnBtStartPairMode.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtStartPairMode.Name = "BtnBtStartPairMode";
            this.BtnBtStartPairMode.Size = new System.Drawing.Size(116, 29);
            this.BtnBtStartPairMode.TabIndex = 91;
            this.BtnBtStartPairMode.Text = "开启配对模式";
            this.BtnBtStartPairMode.UseVisualStyleBackColor = true;
            this.BtnBtStartPairMode.Click += new System.EventHandler(this.BtnBtStartPairMode_Click);
            // 
            // BtnBtVolDec
            // 
            this.BtnBtVolDec.Location = new System.Drawing.Point(197, 81);
            this.BtnBtVolDec.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtVolDec.Name = "BtnBtVolDec";
            this.BtnBtVolDec.Size = new System.Drawing.Size(50, 60);
            this.BtnBtVolDec.TabIndex = 90;
            this.BtnBtVolDec.Text = "音量自减";
            this.BtnBtVolDec.UseVisualStyleBackColor = true;
            this.BtnBtVolDec.Click += new System.EventHandler(this.BtnBtVolDec_Click);
            // 
            // BtnBtVolInc
            // 
            this.BtnBtVolInc.Location = new System.Drawing.Point(197, 11);
            this.BtnBtVolInc.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtVolInc.Name = "BtnBtVolInc";
            this.BtnBtVolInc.Size = new System.Drawing.Size(50, 62);
            this.BtnBtVolInc.TabIndex = 89;
            this.BtnBtVolInc.Text = "音量自增";
            this.BtnBtVolInc.UseVisualStyleBackColor = true;
            this.BtnBtVolInc.Click += new System.EventHandler(this.BtnBtVolInc_Click);
            // 
            // BtnBtSetAddr
            // 
            this.BtnBtSetAddr.Location = new System.Drawing.Point(105, 80);
            this.BtnBtSetAddr.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtSetAddr.Name = "BtnBtSetAddr";
            this.BtnBtSetAddr.Size = new System.Drawing.Size(84, 29);
            this.BtnBtSetAddr.TabIndex = 88;
            this.BtnBtSetAddr.Text = "设置地址";
            this.BtnBtSetAddr.UseVisualStyleBackColor = true;
            this.BtnBtSetAddr.Click += new System.EventHandler(this.BtnBtSetAddr_Click);
            // 
            // BtnBtSetName
            // 
            this.BtnBtSetName.Location = new System.Drawing.Point(105, 11);
            this.BtnBtSetName.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtSetName.Name = "BtnBtSetName";
            this.BtnBtSetName.Size = new System.Drawing.Size(84, 29);
            this.BtnBtSetName.TabIndex = 87;
            this.BtnBtSetName.Text = "设置名称";
            this.BtnBtSetName.UseVisualStyleBackColor = true;
            this.BtnBtSetName.Click += new System.EventHandler(this.BtnBtSetName_Click);
            // 
            // TxtBtDevAddr
            // 
            this.TxtBtDevAddr.Location = new System.Drawing.Point(13, 116);
            this.TxtBtDevAddr.Name = "TxtBtDevAddr";
            this.TxtBtDevAddr.Size = new System.Drawing.Size(176, 25);
            this.TxtBtDevAddr.TabIndex = 86;
            // 
            // TxtBtDevName
            // 
            this.TxtBtDevName.Location = new System.Drawing.Point(13, 48);
            this.TxtBtDevName.Name = "TxtBtDevName";
            this.TxtBtDevName.Size = new System.Drawing.Size(176, 25);
            this.TxtBtDevName.TabIndex = 57;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(635, 165);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 15);
            this.label21.TabIndex = 85;
            this.label21.Text = "Rssi";
            // 
            // TxtBtInqLoop
            // 
            this.TxtBtInqLoop.Location = new System.Drawing.Point(598, 79);
            this.TxtBtInqLoop.Name = "TxtBtInqLoop";
            this.TxtBtInqLoop.Size = new System.Drawing.Size(71, 25);
            this.TxtBtInqLoop.TabIndex = 84;
            this.TxtBtInqLoop.Text = "5";
            this.TxtBtInqLoop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnBtClrPDL
            // 
            this.BtnBtClrPDL.Location = new System.Drawing.Point(396, 122);
            this.BtnBtClrPDL.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtClrPDL.Name = "BtnBtClrPDL";
            this.BtnBtClrPDL.Size = new System.Drawing.Size(116, 29);
            this.BtnBtClrPDL.TabIndex = 83;
            this.BtnBtClrPDL.Text = "清空配对信息";
            this.BtnBtClrPDL.UseVisualStyleBackColor = true;
            this.BtnBtClrPDL.Click += new System.EventHandler(this.BtnBtClrPDL_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 227);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 15);
            this.label19.TabIndex = 82;
            this.label19.Text = "配对列表与删除选择:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 196);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 15);
            this.label18.TabIndex = 81;
            this.label18.Text = "连接列表与断开选择:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 165);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 15);
            this.label17.TabIndex = 62;
            this.label17.Text = "查询列表与连接选择:";
            // 
            // CmbBtPeerList
            // 
            this.CmbBtPeerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBtPeerList.FormattingEnabled = true;
            this.CmbBtPeerList.Location = new System.Drawing.Point(168, 224);
            this.CmbBtPeerList.Margin = new System.Windows.Forms.Padding(4);
            this.CmbBtPeerList.Name = "CmbBtPeerList";
            this.CmbBtPeerList.Size = new System.Drawing.Size(352, 23);
            this.CmbBtPeerList.TabIndex = 80;
            // 
            // BtnBtGetCDL
            // 
            this.BtnBtGetCDL.Location = new System.Drawing.Point(396, 13);
            this.BtnBtGetCDL.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtGetCDL.Name = "BtnBtGetCDL";
            this.BtnBtGetCDL.Size = new System.Drawing.Size(116, 29);
            this.BtnBtGetCDL.TabIndex = 79;
            this.BtnBtGetCDL.Text = "获取连接列表";
            this.BtnBtGetCDL.UseVisualStyleBackColor = true;
            this.BtnBtGetCDL.Click += new System.EventHandler(this.BtnBtGetCDL_Click);
            // 
            // CmbBtConnList
            // 
            this.CmbBtConnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBtConnList.FormattingEnabled = true;
            this.CmbBtConnList.Location = new System.Drawing.Point(168, 193);
            this.CmbBtConnList.Margin = new System.Windows.Forms.Padding(4);
            this.CmbBtConnList.Name = "CmbBtConnList";
            this.CmbBtConnList.Size = new System.Drawing.Size(352, 23);
            this.CmbBtConnList.TabIndex = 78;
            // 
            // BtnBtDelPDL
            // 
            this.BtnBtDelPDL.Location = new System.Drawing.Point(396, 85);
            this.BtnBtDelPDL.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtDelPDL.Name = "BtnBtDelPDL";
            this.BtnBtDelPDL.Size = new System.Drawing.Size(115, 29);
            this.BtnBtDelPDL.TabIndex = 77;
            this.BtnBtDelPDL.Text = "删除配对信息";
            this.BtnBtDelPDL.UseVisualStyleBackColor = true;
            this.BtnBtDelPDL.Click += new System.EventHandler(this.BtnBtDelPDL_Click);
            // 
            // BtnBtGetPDL
            // 
            this.BtnBtGetPDL.Location = new System.Drawing.Point(396, 48);
            this.BtnBtGetPDL.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtGetPDL.Name = "BtnBtGetPDL";
            this.BtnBtGetPDL.Size = new System.Drawing.Size(116, 29);
            this.BtnBtGetPDL.TabIndex = 76;
            this.BtnBtGetPDL.Text = "获取配对列表";
            this.BtnBtGetPDL.UseVisualStyleBackColor = true;
            this.BtnBtGetPDL.Click += new System.EventHandler(this.BtnBtGetPDL_Click);
            // 
            // CmbBtInqList
            // 
            this.CmbBtInqList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBtInqList.FormattingEnabled = true;
            this.CmbBtInqList.Location = new System.Drawing.Point(168, 162);
            this.CmbBtInqList.Margin = new System.Windows.Forms.Padding(4);
            this.CmbBtInqList.Name = "CmbBtInqList";
            this.CmbBtInqList.Size = new System.Drawing.Size(352, 23);
            this.CmbBtInqList.TabIndex = 57;
            // 
            // BtnBtDisconnDev
            // 
            this.BtnBtDisconnDev.Location = new System.Drawing.Point(274, 122);
            this.BtnBtDisconnDev.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtDisconnDev.Name = "BtnBtDisconnDev";
            this.BtnBtDisconnDev.Size = new System.Drawing.Size(116, 29);
            this.BtnBtDisconnDev.TabIndex = 74;
            this.BtnBtDisconnDev.Text = "断开BT设备";
            this.BtnBtDisconnDev.UseVisualStyleBackColor = true;
            this.BtnBtDisconnDev.Click += new System.EventHandler(this.BtnBtDisconnDev_Click);
            // 
            // BtnBtConnectDev
            // 
            this.BtnBtConnectDev.Location = new System.Drawing.Point(274, 85);
            this.BtnBtConnectDev.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtConnectDev.Name = "BtnBtConnectDev";
            this.BtnBtConnectDev.Size = new System.Drawing.Size(116, 29);
            this.BtnBtConnectDev.TabIndex = 73;
            this.BtnBtConnectDev.Text = "连接BT设备";
            this.BtnBtConnectDev.UseVisualStyleBackColor = true;
            this.BtnBtConnectDev.Click += new System.EventHandler(this.BtnBtConnectDev_Click);
            // 
            // BtnBtInqCancel
            // 
            this.BtnBtInqCancel.Location = new System.Drawing.Point(598, 13);
            this.BtnBtInqCancel.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtInqCancel.Name = "BtnBtInqCancel";
            this.BtnBtInqCancel.Size = new System.Drawing.Size(71, 29);
            this.BtnBtInqCancel.TabIndex = 71;
            this.BtnBtInqCancel.Text = "Cancel";
            this.BtnBtInqCancel.UseVisualStyleBackColor = true;
            this.BtnBtInqCancel.Click += new System.EventHandler(this.BtnBtInqCancel_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(595, 150);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 15);
            this.label16.TabIndex = 70;
            this.label16.Text = "Wind-Loop";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(595, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 15);
            this.label15.TabIndex = 69;
            this.label15.Text = "Type-Numb";
            // 
            // TxtBtInqWind
            // 
            this.TxtBtInqWind.Location = new System.Drawing.Point(519, 79);
            this.TxtBtInqWind.Name = "TxtBtInqWind";
            this.TxtBtInqWind.Size = new System.Drawing.Size(71, 25);
            this.TxtBtInqWind.TabIndex = 68;
            this.TxtBtInqWind.Text = "8";
            this.TxtBtInqWind.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBtInqRssi
            // 
            this.TxtBtInqRssi.Location = new System.Drawing.Point(598, 107);
            this.TxtBtInqRssi.Name = "TxtBtInqRssi";
            this.TxtBtInqRssi.Size = new System.Drawing.Size(71, 25);
            this.TxtBtInqRssi.TabIndex = 67;
            this.TxtBtInqRssi.Text = "-80";
            this.TxtBtInqRssi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBtInqNumb
            // 
            this.TxtBtInqNumb.Location = new System.Drawing.Point(598, 48);
            this.TxtBtInqNumb.Name = "TxtBtInqNumb";
            this.TxtBtInqNumb.Size = new System.Drawing.Size(71, 25);
            this.TxtBtInqNumb.TabIndex = 66;
            this.TxtBtInqNumb.Text = "20";
            this.TxtBtInqNumb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBtInqType
            // 
            this.TxtBtInqType.Location = new System.Drawing.Point(519, 48);
            this.TxtBtInqType.Name = "TxtBtInqType";
            this.TxtBtInqType.Size = new System.Drawing.Size(71, 25);
            this.TxtBtInqType.TabIndex = 65;
            this.TxtBtInqType.Text = "4";
            this.TxtBtInqType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnBtInquiry
            // 
            this.BtnBtInquiry.Location = new System.Drawing.Point(519, 13);
            this.BtnBtInquiry.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtInquiry.Name = "BtnBtInquiry";
            this.BtnBtInquiry.Size = new System.Drawing.Size(71, 29);
            this.BtnBtInquiry.TabIndex = 64;
            this.BtnBtInquiry.Text = "Inquiry";
            this.BtnBtInquiry.UseVisualStyleBackColor = true;
            this.BtnBtInquiry.Click += new System.EventHandler(this.BtnBtInquiry_Click);
            // 
            // BtnBtGetName
            // 
            this.BtnBtGetName.Location = new System.Drawing.Point(13, 11);
            this.BtnBtGetName.Margin = new System.Windows.Forms.Padding(4);
            this.BtnBtGetName.Name = "BtnBtGetName";
            this.BtnBtGetName.Size = new System.Drawing.Size(84, 29);
            this.BtnBtGetName.TabIndex = 62;
            this.BtnBtGetName.Text = "获取名称";
            this.BtnBtGetName.UseVisualStyleBackColor = true;
            this.BtnBtGetName.Click += new System.EventHandler(this.BtnBtGetName_Click);
            // 
            // BtnSysGetBTAddr
            // 
            this.BtnSysGetBTAddr.Location = new System.Drawing.Point(13, 80);
            this.BtnSysGetBTAddr.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSysGetBTAddr.Name = "BtnSysGetBTAddr";
            this.BtnSysGetBTAddr.Size = new System.Drawing.Size(84, 29);
            this.BtnSysGetBTAddr.TabIndex = 61;
            this.BtnSysGetBTAddr.Text = "获取地址";
            this.BtnSysGetBTAddr.UseVisualStyleBackColor = true;
            this.BtnSysGetBTAddr.Click += new System.EventHandler(this.BtnBTGetAddr_Click);
            // 
            // TabSendLE
            // 
            this.TabSendLE.Controls.Add(this.BtnLeVolDec);
            this.TabSendLE.Controls.Add(this.BtnLeVolInc);
            this.TabSendLE.Controls.Add(this.TxtLeAdvTime);
            this.TabSendLE.Controls.Add(this.BtnLeSetAddr);
            this.TabSendLE.Controls.Add(this.BtnLeSetName);
            this.TabSendLE.Controls.Add(this.TxtLeAddr);
            this.TabSendLE.Controls.Add(this.TxtLeName);
            this.TabSendLE.Controls.Add(this.BtnLeGetName);
            this.TabSendLE.Controls.Add(this.BtnLeGetAddr);
            this.TabSendLE.Controls.Add(this.BtnLeCloseConn);
            this.TabSendLE.Controls.Add(this.BtnLeCloseAdv);
            this.TabSendLE.Controls.Add(this.BtnLeStartAdv);
            this.TabSendLE.Location = new System.Drawing.Point(4, 25);
            this.TabSendLE.Name = "TabSendLE";
            this.TabSendLE.Size = new System.Drawing.Size(691, 254);
            this.TabSendLE.TabIndex = 11;
            this.TabSendLE.Text = "LE";
            this.TabSendLE.UseVisualStyleBackColor = true;
            // 
            // BtnLeVolDec
            // 
            this.BtnLeVolDec.Location = new System.Drawing.Point(306, 78);
            this.BtnLeVolDec.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeVolDec.Name = "BtnLeVolDec";
            this.BtnLeVolDec.Size = new System.Drawing.Size(88, 29);
            this.BtnLeVolDec.TabIndex = 97;
            this.BtnLeVolDec.Text = "音量自减";
            this.BtnLeVolDec.UseVisualStyleBackColor = true;
            this.BtnLeVolDec.Click += new System.EventHandler(this.BtnLeVolDec_Click);
            // 
            // BtnLeVolInc
            // 
            this.BtnLeVolInc.Location = new System.Drawing.Point(210, 78);
            this.BtnLeVolInc.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeVolInc.Name = "BtnLeVolInc";
            this.BtnLeVolInc.Size = new System.Drawing.Size(88, 29);
            this.BtnLeVolInc.TabIndex = 96;
            this.BtnLeVolInc.Text = "音量自增";
            this.BtnLeVolInc.UseVisualStyleBackColor = true;
            this.BtnLeVolInc.Click += new System.EventHandler(this.BtnLeVolInc_Click);
            // 
            // TxtLeAdvTime
            // 
            this.TxtLeAdvTime.Location = new System.Drawing.Point(306, 8);
            this.TxtLeAdvTime.MaxLength = 6;
            this.TxtLeAdvTime.Name = "TxtLeAdvTime";
            this.TxtLeAdvTime.Size = new System.Drawing.Size(88, 25);
            this.TxtLeAdvTime.TabIndex = 95;
            this.TxtLeAdvTime.Text = "600";
            this.TxtLeAdvTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnLeSetAddr
            // 
            this.BtnLeSetAddr.Location = new System.Drawing.Point(96, 73);
            this.BtnLeSetAddr.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeSetAddr.Name = "BtnLeSetAddr";
            this.BtnLeSetAddr.Size = new System.Drawing.Size(84, 29);
            this.BtnLeSetAddr.TabIndex = 94;
            this.BtnLeSetAddr.Text = "设置地址";
            this.BtnLeSetAddr.UseVisualStyleBackColor = true;
            this.BtnLeSetAddr.Click += new System.EventHandler(this.BtnLeSetAddr_Click);
            // 
            // BtnLeSetName
            // 
            this.BtnLeSetName.Location = new System.Drawing.Point(96, 4);
            this.BtnLeSetName.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeSetName.Name = "BtnLeSetName";
            this.BtnLeSetName.Size = new System.Drawing.Size(84, 29);
            this.BtnLeSetName.TabIndex = 93;
            this.BtnLeSetName.Text = "设置名称";
            this.BtnLeSetName.UseVisualStyleBackColor = true;
            this.BtnLeSetName.Click += new System.EventHandler(this.BtnLeSetName_Click);
            // 
            // TxtLeAddr
            // 
            this.TxtLeAddr.Location = new System.Drawing.Point(4, 109);
            this.TxtLeAddr.Name = "TxtLeAddr";
            this.TxtLeAddr.Size = new System.Drawing.Size(176, 25);
            this.TxtLeAddr.TabIndex = 92;
            // 
            // TxtLeName
            // 
            this.TxtLeName.Location = new System.Drawing.Point(4, 41);
            this.TxtLeName.Name = "TxtLeName";
            this.TxtLeName.Size = new System.Drawing.Size(176, 25);
            this.TxtLeName.TabIndex = 89;
            // 
            // BtnLeGetName
            // 
            this.BtnLeGetName.Location = new System.Drawing.Point(4, 4);
            this.BtnLeGetName.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeGetName.Name = "BtnLeGetName";
            this.BtnLeGetName.Size = new System.Drawing.Size(84, 29);
            this.BtnLeGetName.TabIndex = 91;
            this.BtnLeGetName.Text = "获取名称";
            this.BtnLeGetName.UseVisualStyleBackColor = true;
            this.BtnLeGetName.Click += new System.EventHandler(this.BtnLeGetName_Click);
            // 
            // BtnLeGetAddr
            // 
            this.BtnLeGetAddr.Location = new System.Drawing.Point(4, 73);
            this.BtnLeGetAddr.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeGetAddr.Name = "BtnLeGetAddr";
            this.BtnLeGetAddr.Size = new System.Drawing.Size(84, 29);
            this.BtnLeGetAddr.TabIndex = 90;
            this.BtnLeGetAddr.Text = "获取地址";
            this.BtnLeGetAddr.UseVisualStyleBackColor = true;
            this.BtnLeGetAddr.Click += new System.EventHandler(this.BtnLeGetAddr_Click);
            // 
            // BtnLeCloseConn
            // 
            this.BtnLeCloseConn.Location = new System.Drawing.Point(306, 41);
            this.BtnLeCloseConn.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeCloseConn.Name = "BtnLeCloseConn";
            this.BtnLeCloseConn.Size = new System.Drawing.Size(88, 29);
            this.BtnLeCloseConn.TabIndex = 66;
            this.BtnLeCloseConn.Text = "断开连接";
            this.BtnLeCloseConn.UseVisualStyleBackColor = true;
            this.BtnLeCloseConn.Click += new System.EventHandler(this.BtnLeCloseConn_Click);
            // 
            // BtnLeCloseAdv
            // 
            this.BtnLeCloseAdv.Location = new System.Drawing.Point(210, 41);
            this.BtnLeCloseAdv.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeCloseAdv.Name = "BtnLeCloseAdv";
            this.BtnLeCloseAdv.Size = new System.Drawing.Size(88, 29);
            this.BtnLeCloseAdv.TabIndex = 65;
            this.BtnLeCloseAdv.Text = "关闭广播";
            this.BtnLeCloseAdv.UseVisualStyleBackColor = true;
            this.BtnLeCloseAdv.Click += new System.EventHandler(this.BtnLeCloseAdv_Click);
            // 
            // BtnLeStartAdv
            // 
            this.BtnLeStartAdv.Location = new System.Drawing.Point(210, 4);
            this.BtnLeStartAdv.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLeStartAdv.Name = "BtnLeStartAdv";
            this.BtnLeStartAdv.Size = new System.Drawing.Size(88, 29);
            this.BtnLeStartAdv.TabIndex = 63;
            this.BtnLeStartAdv.Text = "打开广播";
            this.BtnLeStartAdv.UseVisualStyleBackColor = true;
            this.BtnLeStartAdv.Click += new System.EventHandler(this.BtnLeStartAdv_Click);
            // 
            // TabSendAudio
            // 
            this.TabSendAudio.Controls.Add(this.CmbAudVolType);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetPlayTime);
            this.TabSendAudio.Controls.Add(this.BtnAudioCloseReport);
            this.TabSendAudio.Controls.Add(this.BtnAudioStartReport);
            this.TabSendAudio.Controls.Add(this.BtnAudioVolDec);
            this.TabSendAudio.Controls.Add(this.BtnAudioVolInc);
            this.TabSendAudio.Controls.Add(this.BtnAudioSetCurVol);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetCurVol);
            this.TabSendAudio.Controls.Add(this.BtnAudioSetPlayMode);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetPlayMode);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetSongName);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetFileName);
            this.TabSendAudio.Controls.Add(this.BtnAudioGetPlayState);
            this.TabSendAudio.Controls.Add(this.BthAudioGetPlayProg);
            this.TabSendAudio.Controls.Add(this.BtnAudioPlayPrev);
            this.TabSendAudio.Controls.Add(this.BtnAudioPlayNext);
            this.TabSendAudio.Controls.Add(this.BtnAudioClosePlay);
            this.TabSendAudio.Controls.Add(this.BtnAudioStartPlay);
            this.TabSendAudio.Location = new System.Drawing.Point(4, 25);
            this.TabSendAudio.Name = "TabSendAudio";
            this.TabSendAudio.Padding = new System.Windows.Forms.Padding(3);
            this.TabSendAudio.Size = new System.Drawing.Size(691, 254);
            this.TabSendAudio.TabIndex = 1;
            this.TabSendAudio.Text = "Audio";
            this.TabSendAudio.UseVisualStyleBackColor = true;
            // 
            // CmbAudVolType
            // 
            this.CmbAudVolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAudVolType.FormattingEnabled = true;
            this.CmbAudVolType.Items.AddRange(new object[] {
            "自动选择",
            "音乐音量",
            "语音音量",
            "耳机音量",
            "提示音量"});
            this.CmbAudVolType.Location = new System.Drawing.Point(411, 115);
            this.CmbAudVolType.Name = "CmbAudVolType";
            this.CmbAudVolType.Size = new System.Drawing.Size(120, 23);
            this.CmbAudVolType.TabIndex = 17;
            // 
            // BtnAudioGetPlayTime
            // 
            this.BtnAudioGetPlayTime.Location = new System.Drawing.Point(130, 111);
            this.BtnAudioGetPlayTime.Name = "BtnAudioGetPlayTime";
            this.BtnAudioGetPlayTime.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetPlayTime.TabIndex = 16;
            this.BtnAudioGetPlayTime.Text = "获取播放时间";
            this.BtnAudioGetPlayTime.UseVisualStyleBackColor = true;
            this.BtnAudioGetPlayTime.Click += new System.EventHandler(this.BtnAudioGetPlayTime_Click);
            // 
            // BtnAudioCloseReport
            // 
            this.BtnAudioCloseReport.Location = new System.Drawing.Point(551, 41);
            this.BtnAudioCloseReport.Name = "BtnAudioCloseReport";
            this.BtnAudioCloseReport.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioCloseReport.TabIndex = 15;
            this.BtnAudioCloseReport.Text = "关闭进度上报";
            this.BtnAudioCloseReport.UseVisualStyleBackColor = true;
            this.BtnAudioCloseReport.Click += new System.EventHandler(this.BtnAudioCloseReport_Click);
            // 
            // BtnAudioStartReport
            // 
            this.BtnAudioStartReport.Location = new System.Drawing.Point(551, 6);
            this.BtnAudioStartReport.Name = "BtnAudioStartReport";
            this.BtnAudioStartReport.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioStartReport.TabIndex = 14;
            this.BtnAudioStartReport.Text = "打开进度上报";
            this.BtnAudioStartReport.UseVisualStyleBackColor = true;
            this.BtnAudioStartReport.Click += new System.EventHandler(this.BtnAudioStartReport_Click);
            // 
            // BtnAudioVolDec
            // 
            this.BtnAudioVolDec.Location = new System.Drawing.Point(411, 76);
            this.BtnAudioVolDec.Name = "BtnAudioVolDec";
            this.BtnAudioVolDec.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioVolDec.TabIndex = 13;
            this.BtnAudioVolDec.Text = "当前音量自减";
            this.BtnAudioVolDec.UseVisualStyleBackColor = true;
            this.BtnAudioVolDec.Click += new System.EventHandler(this.BtnAudioVolDec_Click);
            // 
            // BtnAudioVolInc
            // 
            this.BtnAudioVolInc.Location = new System.Drawing.Point(411, 41);
            this.BtnAudioVolInc.Name = "BtnAudioVolInc";
            this.BtnAudioVolInc.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioVolInc.TabIndex = 12;
            this.BtnAudioVolInc.Text = "当前音量自增";
            this.BtnAudioVolInc.UseVisualStyleBackColor = true;
            this.BtnAudioVolInc.Click += new System.EventHandler(this.BtnAudioVolInc_Click);
            // 
            // BtnAudioSetCurVol
            // 
            this.BtnAudioSetCurVol.Location = new System.Drawing.Point(411, 6);
            this.BtnAudioSetCurVol.Name = "BtnAudioSetCurVol";
            this.BtnAudioSetCurVol.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioSetCurVol.TabIndex = 11;
            this.BtnAudioSetCurVol.Text = "设置当前音量";
            this.BtnAudioSetCurVol.UseVisualStyleBackColor = true;
            this.BtnAudioSetCurVol.Click += new System.EventHandler(this.BtnAudioSetCurVol_Click);
            // 
            // BtnAudioGetCurVol
            // 
            this.BtnAudioGetCurVol.Location = new System.Drawing.Point(270, 111);
            this.BtnAudioGetCurVol.Name = "BtnAudioGetCurVol";
            this.BtnAudioGetCurVol.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetCurVol.TabIndex = 10;
            this.BtnAudioGetCurVol.Text = "获取当前音量";
            this.BtnAudioGetCurVol.UseVisualStyleBackColor = true;
            this.BtnAudioGetCurVol.Click += new System.EventHandler(this.BtnAudioGetCurVol_Click);
            // 
            // BtnAudioSetPlayMode
            // 
            this.BtnAudioSetPlayMode.Location = new System.Drawing.Point(270, 76);
            this.BtnAudioSetPlayMode.Name = "BtnAudioSetPlayMode";
            this.BtnAudioSetPlayMode.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioSetPlayMode.TabIndex = 9;
            this.BtnAudioSetPlayMode.Text = "设置播放模式";
            this.BtnAudioSetPlayMode.UseVisualStyleBackColor = true;
            this.BtnAudioSetPlayMode.Click += new System.EventHandler(this.BtnAudioSetPlayMode_Click);
            // 
            // BtnAudioGetPlayMode
            // 
            this.BtnAudioGetPlayMode.Location = new System.Drawing.Point(270, 41);
            this.BtnAudioGetPlayMode.Name = "BtnAudioGetPlayMode";
            this.BtnAudioGetPlayMode.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetPlayMode.TabIndex = 8;
            this.BtnAudioGetPlayMode.Text = "获取播放模式";
            this.BtnAudioGetPlayMode.UseVisualStyleBackColor = true;
            this.BtnAudioGetPlayMode.Click += new System.EventHandler(this.BtnAudioGetPlayMode_Click);
            // 
            // BtnAudioGetSongName
            // 
            this.BtnAudioGetSongName.Location = new System.Drawing.Point(130, 76);
            this.BtnAudioGetSongName.Name = "BtnAudioGetSongName";
            this.BtnAudioGetSongName.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetSongName.TabIndex = 7;
            this.BtnAudioGetSongName.Text = "获取歌手名字";
            this.BtnAudioGetSongName.UseVisualStyleBackColor = true;
            this.BtnAudioGetSongName.Click += new System.EventHandler(this.BtnAudioGetSongName_Click);
            // 
            // BtnAudioGetFileName
            // 
            this.BtnAudioGetFileName.Location = new System.Drawing.Point(130, 41);
            this.BtnAudioGetFileName.Name = "BtnAudioGetFileName";
            this.BtnAudioGetFileName.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetFileName.TabIndex = 6;
            this.BtnAudioGetFileName.Text = "获取歌曲名字";
            this.BtnAudioGetFileName.UseVisualStyleBackColor = true;
            this.BtnAudioGetFileName.Click += new System.EventHandler(this.BtnAudioGetFileName_Click);
            // 
            // BtnAudioGetPlayState
            // 
            this.BtnAudioGetPlayState.Location = new System.Drawing.Point(130, 6);
            this.BtnAudioGetPlayState.Name = "BtnAudioGetPlayState";
            this.BtnAudioGetPlayState.Size = new System.Drawing.Size(120, 29);
            this.BtnAudioGetPlayState.TabIndex = 5;
            this.BtnAudioGetPlayState.Text = "获取音频状态";
            this.BtnAudioGetPlayState.UseVisualStyleBackColor = true;
            this.BtnAudioGetPlayState.Click += new System.EventHandler(this.BtnAudioGetPlayState_Click);
            // 
            // BthAudioGetPlayProg
            // 
            this.BthAudioGetPlayProg.Location = new System.Drawing.Point(270, 6);
            this.BthAudioGetPlayProg.Name = "BthAudioGetPlayProg";
            this.BthAudioGetPlayProg.Size = new System.Drawing.Size(120, 29);
            this.BthAudioGetPlayProg.TabIndex = 4;
            this.BthAudioGetPlayProg.Text = "获取播放进度";
            this.BthAudioGetPlayProg.UseVisualStyleBackColor = true;
            this.BthAudioGetPlayProg.Click += new System.EventHandler(this.BthAudioGetPlayProg_Click);
            // 
            // BtnAudioPlayPrev
            // 
            this.BtnAudioPlayPrev.Location = new System.Drawing.Point(7, 111);
            this.BtnAudioPlayPrev.Name = "BtnAudioPlayPrev";
            this.BtnAudioPlayPrev.Size = new System.Drawing.Size(102, 29);
            this.BtnAudioPlayPrev.TabIndex = 3;
            this.BtnAudioPlayPrev.Text = "播放上一曲";
            this.BtnAudioPlayPrev.UseVisualStyleBackColor = true;
            this.BtnAudioPlayPrev.Click += new System.EventHandler(this.BtnAudioPlayPrev_Click);
            // 
            // BtnAudioPlayNext
            // 
            this.BtnAudioPlayNext.Location = new System.Drawing.Point(7, 76);
            this.BtnAudioPlayNext.Name = "BtnAudioPlayNext";
            this.BtnAudioPlayNext.Size = new System.Drawing.Size(102, 29);
            this.BtnAudioPlayNext.TabIndex = 2;
            this.BtnAudioPlayNext.Text = "播放下一曲";
            this.BtnAudioPlayNext.UseVisualStyleBackColor = true;
            this.BtnAudioPlayNext.Click += new System.EventHandler(this.BtnAudioPlayNext_Click);
            // 
            // BtnAudioClosePlay
            // 
            this.BtnAudioClosePlay.Location = new System.Drawing.Point(7, 41);
            this.BtnAudioClosePlay.Name = "BtnAudioClosePlay";
            this.BtnAudioClosePlay.Size = new System.Drawing.Size(102, 29);
            this.BtnAudioClosePlay.TabIndex = 1;
            this.BtnAudioClosePlay.Text = "暂停播放";
            this.BtnAudioClosePlay.UseVisualStyleBackColor = true;
            this.BtnAudioClosePlay.Click += new System.EventHandler(this.BtnAudioClosePlay_Click);
            // 
            // BtnAudioStartPlay
            // 
            this.BtnAudioStartPlay.Location = new System.Drawing.Point(7, 6);
            this.BtnAudioStartPlay.Name = "BtnAudioStartPlay";
            this.BtnAudioStartPlay.Size = new System.Drawing.Size(102, 29);
            this.BtnAudioStartPlay.TabIndex = 0;
            this.BtnAudioStartPlay.Text = "播放歌曲";
            this.BtnAudioStartPlay.UseVisualStyleBackColor = true;
            this.BtnAudioStartPlay.Click += new System.EventHandler(this.BtnAudioStartPlay_Click);
            // 
            // TabSendFile
            // 
            this.TabSendFile.Controls.Add(this.BtnFileGetVersion);
            this.TabSendFile.Controls.Add(this.label23);
            this.TabSendFile.Controls.Add(this.TxtFileVersion);
            this.TabSendFile.Controls.Add(this.CbxFileAddSign);
            this.TabSendFile.Controls.Add(this.TxtFileUsrCrypCode);
            this.TabSendFile.Controls.Add(this.label22);
            this.TabSendFile.Controls.Add(this.TxtFileUsrAuthCode);
            this.TabSendFile.Controls.Add(this.label12);
            this.TabSendFile.Controls.Add(this.label10);
            this.TabSendFile.Controls.Add(this.label9);
            this.TabSendFile.Controls.Add(this.CmbFileDigestType);
            this.TabSendFile.Controls.Add(this.CmbFileComprType);
            this.TabSendFile.Controls.Add(this.label20);
            this.TabSendFile.Controls.Add(this.label13);
            this.TabSendFile.Controls.Add(this.label11);
            this.TabSendFile.Controls.Add(this.TxtFileSelect);
            this.TabSendFile.Controls.Add(this.BtnFileSelect);
            this.TabSendFile.Controls.Add(this.TxtFileCrypSch);
            this.TabSendFile.Controls.Add(this.TxtFileFastSch);
            this.TabSendFile.Controls.Add(this.BtnFileDelete);
            this.TabSendFile.Controls.Add(this.BtnFileGetList);
            this.TabSendFile.Controls.Add(this.label8);
            this.TabSendFile.Controls.Add(this.TxtFileAuthSch);
            this.TabSendFile.Controls.Add(this.BtnFilePauseTrans);
            this.TabSendFile.Controls.Add(this.BtnFileCloseTrans);
            this.TabSendFile.Controls.Add(this.BtnFileStartTrans);
            this.TabSendFile.Controls.Add(this.CmbFileType);
            this.TabSendFile.Controls.Add(this.listBox1);
            this.TabSendFile.Controls.Add(this.BarFileTransProg);
            this.TabSendFile.Location = new System.Drawing.Point(4, 25);
            this.TabSendFile.Name = "TabSendFile";
            this.TabSendFile.Size = new System.Drawing.Size(691, 254);
            this.TabSendFile.TabIndex = 3;
            this.TabSendFile.Text = "File";
            this.TabSendFile.UseVisualStyleBackColor = true;
            // 
            // BtnFileGetVersion
            // 
            this.BtnFileGetVersion.Location = new System.Drawing.Point(347, 160);
            this.BtnFileGetVersion.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileGetVersion.Name = "BtnFileGetVersion";
            this.BtnFileGetVersion.Size = new System.Drawing.Size(86, 29);
            this.BtnFileGetVersion.TabIndex = 92;
            this.BtnFileGetVersion.Text = "获取版本";
            this.BtnFileGetVersion.UseVisualStyleBackColor = true;
            this.BtnFileGetVersion.Click += new System.EventHandler(this.BtnFileGetVersion_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(440, 167);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 15);
            this.label23.TabIndex = 91;
            this.label23.Text = "固件版本:";
            // 
            // TxtFileVersion
            // 
            this.TxtFileVersion.Location = new System.Drawing.Point(521, 161);
            this.TxtFileVersion.Name = "TxtFileVersion";
            this.TxtFileVersion.Size = new System.Drawing.Size(155, 25);
            this.TxtFileVersion.TabIndex = 90;
            this.TxtFileVersion.Text = "5.1.1.0";
            // 
            // CbxFileAddSign
            // 
            this.CbxFileAddSign.AutoSize = true;
            this.CbxFileAddSign.Location = new System.Drawing.Point(255, 163);
            this.CbxFileAddSign.Name = "CbxFileAddSign";
            this.CbxFileAddSign.Size = new System.Drawing.Size(89, 19);
            this.CbxFileAddSign.TabIndex = 88;
            this.CbxFileAddSign.Text = "文件签名";
            this.CbxFileAddSign.UseVisualStyleBackColor = true;
            // 
            // TxtFileUsrCrypCode
            // 
            this.TxtFileUsrCrypCode.Location = new System.Drawing.Point(521, 132);
            this.TxtFileUsrCrypCode.Name = "TxtFileUsrCrypCode";
            this.TxtFileUsrCrypCode.Size = new System.Drawing.Size(155, 25);
            this.TxtFileUsrCrypCode.TabIndex = 87;
            this.TxtFileUsrCrypCode.Text = "Telrezo File Tran";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(428, 135);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 15);
            this.label22.TabIndex = 86;
            this.label22.Text = "用户加密码:";
            // 
            // TxtFileUsrAuthCode
            // 
            this.TxtFileUsrAuthCode.Location = new System.Drawing.Point(521, 103);
            this.TxtFileUsrAuthCode.Name = "TxtFileUsrAuthCode";
            this.TxtFileUsrAuthCode.Size = new System.Drawing.Size(155, 25);
            this.TxtFileUsrAuthCode.TabIndex = 85;
            this.TxtFileUsrAuthCode.Text = "Telrezo File Tran";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(428, 106);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 15);
            this.label12.TabIndex = 84;
            this.label12.Text = "用户签名码:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(252, 135);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 83;
            this.label10.Text = "签名类型:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(252, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 15);
            this.label9.TabIndex = 82;
            this.label9.Text = "压缩类型:";
            // 
            // CmbFileDigestType
            // 
            this.CmbFileDigestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFileDigestType.FormattingEnabled = true;
            this.CmbFileDigestType.Items.AddRange(new object[] {
            "None",
            "CRC32"});
            this.CmbFileDigestType.Location = new System.Drawing.Point(333, 132);
            this.CmbFileDigestType.Name = "CmbFileDigestType";
            this.CmbFileDigestType.Size = new System.Drawing.Size(88, 23);
            this.CmbFileDigestType.TabIndex = 81;
            // 
            // CmbFileComprType
            // 
            this.CmbFileComprType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFileComprType.FormattingEnabled = true;
            this.CmbFileComprType.Items.AddRange(new object[] {
            "None",
            "LZ4",
            "LZ4 HC"});
            this.CmbFileComprType.Location = new System.Drawing.Point(333, 103);
            this.CmbFileComprType.Name = "CmbFileComprType";
            this.CmbFileComprType.Size = new System.Drawing.Size(88, 23);
            this.CmbFileComprType.TabIndex = 80;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(507, 77);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 15);
            this.label20.TabIndex = 79;
            this.label20.Text = "快速方案:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(507, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 15);
            this.label13.TabIndex = 78;
            this.label13.Text = "认证方案:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(507, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 15);
            this.label11.TabIndex = 76;
            this.label11.Text = "加密方案:";
            // 
            // TxtFileSelect
            // 
            this.TxtFileSelect.Location = new System.Drawing.Point(347, 193);
            this.TxtFileSelect.Name = "TxtFileSelect";
            this.TxtFileSelect.Size = new System.Drawing.Size(329, 25);
            this.TxtFileSelect.TabIndex = 73;
            // 
            // BtnFileSelect
            // 
            this.BtnFileSelect.Location = new System.Drawing.Point(253, 189);
            this.BtnFileSelect.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileSelect.Name = "BtnFileSelect";
            this.BtnFileSelect.Size = new System.Drawing.Size(87, 29);
            this.BtnFileSelect.TabIndex = 72;
            this.BtnFileSelect.Text = "选择文件";
            this.BtnFileSelect.UseVisualStyleBackColor = true;
            this.BtnFileSelect.Click += new System.EventHandler(this.BtnFileSelect_Click);
            // 
            // TxtFileCrypSch
            // 
            this.TxtFileCrypSch.Location = new System.Drawing.Point(588, 43);
            this.TxtFileCrypSch.Name = "TxtFileCrypSch";
            this.TxtFileCrypSch.Size = new System.Drawing.Size(73, 25);
            this.TxtFileCrypSch.TabIndex = 71;
            this.TxtFileCrypSch.Text = "37121";
            this.TxtFileCrypSch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtFileFastSch
            // 
            this.TxtFileFastSch.Location = new System.Drawing.Point(588, 74);
            this.TxtFileFastSch.Name = "TxtFileFastSch";
            this.TxtFileFastSch.Size = new System.Drawing.Size(73, 25);
            this.TxtFileFastSch.TabIndex = 70;
            this.TxtFileFastSch.Text = "28929";
            this.TxtFileFastSch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnFileDelete
            // 
            this.BtnFileDelete.Location = new System.Drawing.Point(253, 70);
            this.BtnFileDelete.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileDelete.Name = "BtnFileDelete";
            this.BtnFileDelete.Size = new System.Drawing.Size(115, 29);
            this.BtnFileDelete.TabIndex = 69;
            this.BtnFileDelete.Text = "删除选择文件";
            this.BtnFileDelete.UseVisualStyleBackColor = true;
            // 
            // BtnFileGetList
            // 
            this.BtnFileGetList.Location = new System.Drawing.Point(253, 39);
            this.BtnFileGetList.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileGetList.Name = "BtnFileGetList";
            this.BtnFileGetList.Size = new System.Drawing.Size(115, 29);
            this.BtnFileGetList.TabIndex = 68;
            this.BtnFileGetList.Text = "获取文件列表";
            this.BtnFileGetList.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(264, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 67;
            this.label8.Text = "传输进度";
            // 
            // TxtFileAuthSch
            // 
            this.TxtFileAuthSch.Location = new System.Drawing.Point(588, 12);
            this.TxtFileAuthSch.Name = "TxtFileAuthSch";
            this.TxtFileAuthSch.Size = new System.Drawing.Size(73, 25);
            this.TxtFileAuthSch.TabIndex = 66;
            this.TxtFileAuthSch.Text = "33025";
            this.TxtFileAuthSch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnFilePauseTrans
            // 
            this.BtnFilePauseTrans.Location = new System.Drawing.Point(376, 70);
            this.BtnFilePauseTrans.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFilePauseTrans.Name = "BtnFilePauseTrans";
            this.BtnFilePauseTrans.Size = new System.Drawing.Size(115, 29);
            this.BtnFilePauseTrans.TabIndex = 65;
            this.BtnFilePauseTrans.Text = "暂停文件传输";
            this.BtnFilePauseTrans.UseVisualStyleBackColor = true;
            this.BtnFilePauseTrans.Click += new System.EventHandler(this.BtnFilePauseTrans_Click);
            // 
            // BtnFileCloseTrans
            // 
            this.BtnFileCloseTrans.Location = new System.Drawing.Point(376, 39);
            this.BtnFileCloseTrans.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileCloseTrans.Name = "BtnFileCloseTrans";
            this.BtnFileCloseTrans.Size = new System.Drawing.Size(115, 29);
            this.BtnFileCloseTrans.TabIndex = 64;
            this.BtnFileCloseTrans.Text = "结束文件传输";
            this.BtnFileCloseTrans.UseVisualStyleBackColor = true;
            this.BtnFileCloseTrans.Click += new System.EventHandler(this.BtnFileCloseTrans_Click);
            // 
            // BtnFileStartTrans
            // 
            this.BtnFileStartTrans.Location = new System.Drawing.Point(376, 8);
            this.BtnFileStartTrans.Margin = new System.Windows.Forms.Padding(4);
            this.BtnFileStartTrans.Name = "BtnFileStartTrans";
            this.BtnFileStartTrans.Size = new System.Drawing.Size(115, 29);
            this.BtnFileStartTrans.TabIndex = 63;
            this.BtnFileStartTrans.Text = "开始文件传输";
            this.BtnFileStartTrans.UseVisualStyleBackColor = true;
            this.BtnFileStartTrans.Click += new System.EventHandler(this.BtnFileStartTrans_Click);
            // 
            // CmbFileType
            // 
            this.CmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFileType.FormattingEnabled = true;
            this.CmbFileType.Items.AddRange(new object[] {
            "DFU",
            "MP3",
            "TONE"});
            this.CmbFileType.Location = new System.Drawing.Point(253, 12);
            this.CmbFileType.Name = "CmbFileType";
            this.CmbFileType.Size = new System.Drawing.Size(114, 23);
            this.CmbFileType.TabIndex = 4;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(243, 244);
            this.listBox1.TabIndex = 2;
            // 
            // BarFileTransProg
            // 
            this.BarFileTransProg.Location = new System.Drawing.Point(347, 224);
            this.BarFileTransProg.Maximum = 10000;
            this.BarFileTransProg.Name = "BarFileTransProg";
            this.BarFileTransProg.Size = new System.Drawing.Size(329, 23);
            this.BarFileTransProg.TabIndex = 1;
            // 
            // TabSendPhone
            // 
            this.TabSendPhone.Controls.Add(this.BtnPhoneHungupWait);
            this.TabSendPhone.Controls.Add(this.BtnPhoneResumeWait);
            this.TabSendPhone.Controls.Add(this.ChkPhoneIsAgCtrl);
            this.TabSendPhone.Controls.Add(this.TxtPhoneNumber);
            this.TabSendPhone.Controls.Add(this.BtnPhoneAccept);
            this.TabSendPhone.Controls.Add(this.BtnPhoneReject);
            this.TabSendPhone.Controls.Add(this.BtnPhoneRedial);
            this.TabSendPhone.Controls.Add(this.BtnPhoneHungUp);
            this.TabSendPhone.Controls.Add(this.BthPhoneActiveWait);
            this.TabSendPhone.Controls.Add(this.BtnPhoneDial);
            this.TabSendPhone.Location = new System.Drawing.Point(4, 25);
            this.TabSendPhone.Name = "TabSendPhone";
            this.TabSendPhone.Size = new System.Drawing.Size(691, 254);
            this.TabSendPhone.TabIndex = 2;
            this.TabSendPhone.Text = "Phone";
            this.TabSendPhone.UseVisualStyleBackColor = true;
            // 
            // BtnPhoneHungupWait
            // 
            this.BtnPhoneHungupWait.Location = new System.Drawing.Point(19, 125);
            this.BtnPhoneHungupWait.Name = "BtnPhoneHungupWait";
            this.BtnPhoneHungupWait.Size = new System.Drawing.Size(194, 31);
            this.BtnPhoneHungupWait.TabIndex = 9;
            this.BtnPhoneHungupWait.Text = "拒绝等待，保持激活";
            this.BtnPhoneHungupWait.UseVisualStyleBackColor = true;
            this.BtnPhoneHungupWait.Click += new System.EventHandler(this.BtnPhoneHungupWait_Click);
            // 
            // BtnPhoneResumeWait
            // 
            this.BtnPhoneResumeWait.Location = new System.Drawing.Point(19, 199);
            this.BtnPhoneResumeWait.Name = "BtnPhoneResumeWait";
            this.BtnPhoneResumeWait.Size = new System.Drawing.Size(194, 31);
            this.BtnPhoneResumeWait.TabIndex = 8;
            this.BtnPhoneResumeWait.Text = "挂断激活，恢复等待";
            this.BtnPhoneResumeWait.UseVisualStyleBackColor = true;
            this.BtnPhoneResumeWait.Click += new System.EventHandler(this.BtnPhoneResumeWait_Click);
            // 
            // ChkPhoneIsAgCtrl
            // 
            this.ChkPhoneIsAgCtrl.AutoSize = true;
            this.ChkPhoneIsAgCtrl.Location = new System.Drawing.Point(219, 58);
            this.ChkPhoneIsAgCtrl.Name = "ChkPhoneIsAgCtrl";
            this.ChkPhoneIsAgCtrl.Size = new System.Drawing.Size(75, 19);
            this.ChkPhoneIsAgCtrl.TabIndex = 7;
            this.ChkPhoneIsAgCtrl.Text = "AG控制";
            this.ChkPhoneIsAgCtrl.UseVisualStyleBackColor = true;
            // 
            // TxtPhoneNumber
            // 
            this.TxtPhoneNumber.Location = new System.Drawing.Point(119, 19);
            this.TxtPhoneNumber.MaxLength = 64;
            this.TxtPhoneNumber.Name = "TxtPhoneNumber";
            this.TxtPhoneNumber.Size = new System.Drawing.Size(197, 25);
            this.TxtPhoneNumber.TabIndex = 6;
            this.TxtPhoneNumber.Tag = "";
            // 
            // BtnPhoneAccept
            // 
            this.BtnPhoneAccept.Location = new System.Drawing.Point(19, 88);
            this.BtnPhoneAccept.Name = "BtnPhoneAccept";
            this.BtnPhoneAccept.Size = new System.Drawing.Size(94, 31);
            this.BtnPhoneAccept.TabIndex = 5;
            this.BtnPhoneAccept.Text = "接听电话";
            this.BtnPhoneAccept.UseVisualStyleBackColor = true;
            this.BtnPhoneAccept.Click += new System.EventHandler(this.BtnPhoneAccept_Click);
            // 
            // BtnPhoneReject
            // 
            this.BtnPhoneReject.Location = new System.Drawing.Point(119, 88);
            this.BtnPhoneReject.Name = "BtnPhoneReject";
            this.BtnPhoneReject.Size = new System.Drawing.Size(94, 31);
            this.BtnPhoneReject.TabIndex = 4;
            this.BtnPhoneReject.Text = "拒接电话";
            this.BtnPhoneReject.UseVisualStyleBackColor = true;
            this.BtnPhoneReject.Click += new System.EventHandler(this.BtnPhoneReject_Click);
            // 
            // BtnPhoneRedial
            // 
            this.BtnPhoneRedial.Location = new System.Drawing.Point(19, 51);
            this.BtnPhoneRedial.Name = "BtnPhoneRedial";
            this.BtnPhoneRedial.Size = new System.Drawing.Size(94, 31);
            this.BtnPhoneRedial.TabIndex = 3;
            this.BtnPhoneRedial.Text = "末号回拨";
            this.BtnPhoneRedial.UseVisualStyleBackColor = true;
            this.BtnPhoneRedial.Click += new System.EventHandler(this.BtnPhoneRedial_Click);
            // 
            // BtnPhoneHungUp
            // 
            this.BtnPhoneHungUp.Location = new System.Drawing.Point(119, 51);
            this.BtnPhoneHungUp.Name = "BtnPhoneHungUp";
            this.BtnPhoneHungUp.Size = new System.Drawing.Size(94, 31);
            this.BtnPhoneHungUp.TabIndex = 2;
            this.BtnPhoneHungUp.Text = "挂断电话";
            this.BtnPhoneHungUp.UseVisualStyleBackColor = true;
            this.BtnPhoneHungUp.Click += new System.EventHandler(this.BtnPhoneHungUp_Click);
            // 
            // BthPhoneActiveWait
            // 
            this.BthPhoneActiveWait.Location = new System.Drawing.Point(19, 162);
            this.BthPhoneActiveWait.Name = "BthPhoneActiveWait";
            this.BthPhoneActiveWait.Size = new System.Drawing.Size(194, 31);
            this.BthPhoneActiveWait.TabIndex = 1;
            this.BthPhoneActiveWait.Text = "接通等待，挂起激活";
            this.BthPhoneActiveWait.UseVisualStyleBackColor = true;
            this.BthPhoneActiveWait.Click += new System.EventHandler(this.BthPhoneActiveWait_Click);
            // 
            // BtnPhoneDial
            // 
            this.BtnPhoneDial.Location = new System.Drawing.Point(19, 14);
            this.BtnPhoneDial.Name = "BtnPhoneDial";
            this.BtnPhoneDial.Size = new System.Drawing.Size(94, 31);
            this.BtnPhoneDial.TabIndex = 0;
            this.BtnPhoneDial.Text = "拨打电话";
            this.BtnPhoneDial.UseVisualStyleBackColor = true;
            this.BtnPhoneDial.Click += new System.EventHandler(this.BtnPhoneDial_Click);
            // 
            // TxtSendSerial
            // 
            this.TxtSendSerial.Location = new System.Drawing.Point(613, 23);
            this.TxtSendSerial.Name = "TxtSendSerial";
            this.TxtSendSerial.Size = new System.Drawing.Size(100, 25);
            this.TxtSendSerial.TabIndex = 56;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(542, 26);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 15);
            this.label14.TabIndex = 55;
            this.label14.Text = "Serial:";
            // 
            // CmbSendMsgType
            // 
            this.CmbSendMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSendMsgType.FormattingEnabled = true;
            this.CmbSendMsgType.Location = new System.Drawing.Point(240, 23);
            this.CmbSendMsgType.Margin = new System.Windows.Forms.Padding(4);
            this.CmbSendMsgType.Name = "CmbSendMsgType";
            this.CmbSendMsgType.Size = new System.Drawing.Size(73, 23);
            this.CmbSendMsgType.TabIndex = 54;
            this.CmbSendMsgType.SelectedIndexChanged += new System.EventHandler(this.CmbSendMsgType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(161, 26);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 15);
            this.label6.TabIndex = 53;
            this.label6.Text = "MsgType:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 26);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 15);
            this.label7.TabIndex = 53;
            this.label7.Text = "PktType:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(321, 26);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "MsgID:";
            // 
            // CmbSendMsgID
            // 
            this.CmbSendMsgID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSendMsgID.FormattingEnabled = true;
            this.CmbSendMsgID.Location = new System.Drawing.Point(384, 21);
            this.CmbSendMsgID.Margin = new System.Windows.Forms.Padding(4);
            this.CmbSendMsgID.Name = "CmbSendMsgID";
            this.CmbSendMsgID.Size = new System.Drawing.Size(134, 23);
            this.CmbSendMsgID.TabIndex = 8;
            // 
            // CmbSendPktType
            // 
            this.CmbSendPktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSendPktType.FormattingEnabled = true;
            this.CmbSendPktType.Location = new System.Drawing.Point(87, 21);
            this.CmbSendPktType.Margin = new System.Windows.Forms.Padding(4);
            this.CmbSendPktType.Name = "CmbSendPktType";
            this.CmbSendPktType.Size = new System.Drawing.Size(62, 23);
            this.CmbSendPktType.TabIndex = 7;
            this.CmbSendPktType.SelectedIndexChanged += new System.EventHandler(this.CmbSendPktType_SelectedIndexChanged);
            // 
            // BtnSendClear
            // 
            this.BtnSendClear.Location = new System.Drawing.Point(613, 100);
            this.BtnSendClear.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSendClear.Name = "BtnSendClear";
            this.BtnSendClear.Size = new System.Drawing.Size(100, 29);
            this.BtnSendClear.TabIndex = 4;
            this.BtnSendClear.Text = "清空";
            this.BtnSendClear.UseVisualStyleBackColor = true;
            this.BtnSendClear.Click += new System.EventHandler(this.BtnSendClear_Click);
            // 
            // BtnSendStart
            // 
            this.BtnSendStart.Location = new System.Drawing.Point(613, 63);
            this.BtnSendStart.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSendStart.Name = "BtnSendStart";
            this.BtnSendStart.Size = new System.Drawing.Size(100, 29);
            this.BtnSendStart.TabIndex = 3;
            this.BtnSendStart.Text = "发送";
            this.BtnSendStart.UseVisualStyleBackColor = true;
            this.BtnSendStart.Click += new System.EventHandler(this.BtnSendStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnSendClear);
            this.groupBox1.Controls.Add(this.TxtSendSerial);
            this.groupBox1.Controls.Add(this.BtnSendStart);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.TxtSendData);
            this.groupBox1.Controls.Add(this.CmbSendPktType);
            this.groupBox1.Controls.Add(this.CmbSendMsgID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.CmbSendMsgType);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(12, 432);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(724, 136);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发送管理";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 800);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GrpDevice);
            this.Controls.Add(this.GrpSend);
            this.Controls.Add(this.GrpRecv);
            this.Controls.Add(this.GrpLog);
            this.Name = "MainForm";
            this.Text = "Telrezo Dual Mode SDK Test Tool  V1.1.0.2";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.GrpLog.ResumeLayout(false);
            this.GrpLog.PerformLayout();
            this.GrpRecv.ResumeLayout(false);
            this.GrpRecv.PerformLayout();
            this.GrpDevice.ResumeLayout(false);
            this.GrpSend.ResumeLayout(false);
            this.TabSend.ResumeLayout(false);
            this.TabSendTest.ResumeLayout(false);
            this.TabSendTest.PerformLayout();
            this.TabSendSys.ResumeLayout(false);
            this.TabSendBT.ResumeLayout(false);
            this.TabSendBT.PerformLayout();
            this.TabSendLE.ResumeLayout(false);
            this.TabSendLE.PerformLayout();
            this.TabSendAudio.ResumeLayout(false);
            this.TabSendFile.ResumeLayout(false);
            this.TabSendFile.PerformLayout();
            this.TabSendPhone.ResumeLayout(false);
            this.TabSendPhone.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
