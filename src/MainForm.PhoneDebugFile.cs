/*
 * Turns button clicks on the form into protocol messages for a connected device and runs a chunked
 * file upload over the serial port. The call and debug handlers pack a few bytes into a body and
 * pass it to a helper. That helper puts the packet type, message type, message ID and hex body
 * into the form's send fields, then calls DeviceSendHandler. The start-transfer handler prepares
 * the file bytes in m_fileRawData, m_fileFileSize and the digest fields, then sends a start
 * command. A 50 ms timer then calls FileLoopSendData off the UI thread, so file sends and progress
 * updates are marshalled back through Invoke. ParseFrame checks incoming frames and passes
 * file-type responses and events to the file parsers.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace SmartWatchTestTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Sends a one-byte body holding the call role: AG when the checkbox is ticked, HF
        /// otherwise. The hang-up and reject handlers below build the same body and differ only in
        /// the command ID.
        /// </summary>
        private void BtnPhoneAccept_Click(object sender, System.EventArgs e)
        {
            byte index = 0;
            byte[] msgBody = new byte[20];

            if (this.ChkPhoneIsAgCtrl.Checked)
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }

            // index is 1 here, so only the role byte is shown and sent.
            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_ACCEPT, msgBody, index);
        }

        private void BtnPhoneHungUp_Click(object sender, System.EventArgs e)
        {
            byte index = 0;
            byte[] msgBody = new byte[20];

            if (this.ChkPhoneIsAgCtrl.Checked)
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }

            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_HUNGUP, msgBody, index);
        }

        private void BtnPhoneReject_Click(object sender, System.EventArgs e)
        {
            byte index = 0;
            byte[] msgBody = new byte[20];

            if (this.ChkPhoneIsAgCtrl.Checked)
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_AG;
            }
            else
            {
                msgBody[index++] = Protocol.TLKPRT_COMM_CALL_ROLE_HF;
            }

            CallCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_CALL_REJECT, msgBody, index);
        }

        /// <summary>
        /// Shared send path for call commands. It converts the numeric IDs to the display strings
        /// the send combo boxes expect. The data box is cleared first so that an empty body leaves
        /// no stale bytes in it. DeviceSendHandler takes no arguments, so every field must be
        /// filled before it is called.
        /// </summary>
        private void CallCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string strPktType = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            string strMsgType = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_CALL);
            string strMsgId = m_protocol.GetStrInMTypeCall(msgID, true);

            this.CmbSendPktType.Text = strPktType;
            this.CmbSendMsgType.Text = strMsgType;
            this.CmbSendMsgID.Text = strMsgId;
            this.TxtSendData.Text = "";

            // A zero-length body skips the hex write and leaves the data box empty.
            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }

            DeviceSendHandler();
        }

        private void BtnDbgSetUSBMode_Click(object sender, System.EventArgs e)
        {
            int offset;
            int usbModeIndex;
            byte[]msgBody = new byte[8];

            try
            {
                // Looks up the code for the selected text; a failed lookup falls back to code 0
                // instead of aborting the send.
                usbModeIndex = m_protocol.GetKeyInUsbMode(this.CmbDbgUsbMode.Text);
            }
            catch (Exception)
            {
                usbModeIndex = 0;
            }

            offset = 0;
            // Only the low 8 bits are sent, so the body is always one byte.
            msgBody[offset++] = (byte)(usbModeIndex & 0xFF);

            DbgCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_DBG_SET_USB_MODE, msgBody, offset);
        }

        /// <summary>
        /// Builds a 7-byte phone-book request: position, type and sort as single bytes, then offset
        /// and count as 16-bit little-endian values. If a combo lookup fails its value becomes 0;
        /// if a text box does not parse its value becomes 1.
        /// </summary>
        private void BtnDbgSysnBook_Click(object sender, System.EventArgs e)
        {
            int phoneBookPosi;
            int phoneBookType;
            int phoneBookSort;
            int phoneBookOffset;
            int phoneBookNumber;
            int offset;
            byte[] msgBody = new byte[16];

            try
            {
                phoneBookPosi = m_protocol.GetKeyInPBPosi(this.CmbDbgPBPosi.Text);
            }
            catch (Exception)
            {
                phoneBookPosi = 0;
            }

            try
            {
                phoneBookType = m_protocol.GetKeyInPBType(this.CmbDbgPBType.Text);
            }
            catch (Exception)
            {
                phoneBookType = 0;
            }

            try
            {
                phoneBookSort = m_protocol.GetKeyInPBSort(this.CmbDbgPBSort.Text);
            }
            catch (Exception)
            {
                phoneBookSort = 0;
            }

            try
            {
                phoneBookOffset = Convert.ToInt32(TxtDbgPBOffset.Text);
            }
            catch (Exception)
            {
                phoneBookOffset = 1;
            }

            try
            {
                phoneBookNumber = Convert.ToInt32(TxtDbgPBNumber.Text);
            }
            catch (Exception)
            {
                phoneBookNumber = 1;
            }

            offset = 0;
            msgBody[offset++] = (byte)(phoneBookPosi);
            msgBody[offset++] = (byte)(phoneBookType);
            msgBody[offset++] = (byte)(phoneBookSort);
            // Little-endian split: an offset of 300 (0x012C) goes out as 0x2C then 0x01. Bits
            // above 16 are dropped.
            msgBody[offset++] = (byte)(phoneBookOffset & 0xFF);
            msgBody[offset++] = (byte)((phoneBookOffset & 0xFF00) >> 8);
            msgBody[offset++] = (byte)(phoneBookNumber & 0xFF);
            msgBody[offset++] = (byte)((phoneBookNumber & 0xFF00) >> 8);

            DbgCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_DBG_GET_PHONE_BOOK, msgBody, offset);
        }

        /// <summary>
        /// Sends a 3-byte body: the tone index as a 16-bit little-endian value, then the repeat
        /// count as one byte. If the text does not parse, the index defaults to 0 and the count to
        /// 1.
        /// </summary>
        private void BtnDbgStartTone_Click(object sender, System.EventArgs e)
        {
            int toneIndex;
            int toneCount;
            int offset;
            byte[] msgBody = new byte[8];

            try
            {
                toneIndex = Convert.ToInt32(TxtDbgToneIndex.Text);
            }
            catch (Exception)
            {
                toneIndex = 0;
            }
            
            try
            {
                toneCount = Convert.ToInt32(TxtDbgToneCount.Text);
            }
            catch (Exception)
            {
                toneCount = 1;
            }

            offset = 0;
            msgBody[offset++] = (byte)((toneIndex & 0xFF));
            msgBody[offset++] = (byte)((toneIndex & 0xFF00) >> 8);
            msgBody[offset++] = (byte)(toneCount);

            DbgCmdSendHandler(Protocol.TLKPRT_COMM_CMDID_DBG_START_TONE, msgBody, offset);
        }

        /// <summary>
        /// Same flow as CallCmdSendHandler, but the message type and ID strings come from the debug
        /// tables.
        /// </summary>
        private void DbgCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            string strPktType = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
            string strMsgType = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_DBG);
            string strMsgId = m_protocol.GetStrInMTypeDbg(msgID, true);

            this.CmbSendPktType.Text = strPktType;
            this.CmbSendMsgType.Text = strMsgType;
            this.CmbSendMsgID.Text = strMsgId;
            this.TxtSendData.Text = "";

            if (bodyLen != 0)
            {
                ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
            }

            DeviceSendHandler();
        }

        /// <summary>
        /// Prepares a file for upload and starts the transfer. It checks the UI choices, loads the
        /// file, and may append a SHA-1 signature. It tries LZ4 compression and keeps the result
        /// only if it is smaller. A second SHA-1 follows when the data was compressed or a cipher
        /// scheme is set. Finally it takes an MD5 of the final bytes, builds the key material and
        /// random values, and sends the start command. Any validation failure logs a message and
        /// returns before the file is read.
        /// </summary>
        private void BtnFileStartTrans_Click(object sender, System.EventArgs e)
        {  
            // Refuses to start while a transfer is already marked active.
            if( m_fileTranIsStart )
            {
                ShowStrInLog("错误的状态\r\n");
                return;
            }
            m_fileIsFastStart = 0;
            m_fileTransNumb = 1;
            m_fileTranState = 0;
            m_fileTranIsStart = false;
            m_fileWaitTime = 0;
            
            // Maps the selected file type to its numeric code; any other text gives 0, which is
            // rejected below.
            if( this.CmbFileType.Text == "DFU" ) m_fileType = 0x81;
            else if( this.CmbFileType.Text == "MP3" ) m_fileType = 0x91;
            else if( this.CmbFileType.Text == "TONE") m_fileType = 0xA1;
            else m_fileType = 0;
            if( this.CmbFileComprType.Text == "LZ4") m_fileComprType = (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4;
            else if( this.CmbFileComprType.Text == "LZ4 HC") m_fileComprType = (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4_HC;
            else m_fileComprType = (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_NONE;

            if( this.CmbFileDigestType.Text == "CRC32") m_fileDigestType = (byte)FileDigestScheme.DORBEZO_COMM_DIGEST_SCH_CRC32;
            else m_fileDigestType = (byte)FileDigestScheme.DORBEZO_COMM_DIGEST_SCH_NONE;

            if( m_fileType == 0 )
            {
                ShowStrInLog("请选择正确的文件类型\r\n");
                return ;
            }
           
            try
            {
                // The auth, cipher and fast scheme numbers fall back to 0 when the text is not an
                // integer.
                m_fileAuthSch = Convert.ToInt32(TxtFileAuthSch.Text);
            }
            catch ( Exception )
            {
                m_fileAuthSch = 0;
            }
            
          
            try
            {
                m_fileCrypSch = Convert.ToInt32(TxtFileCrypSch.Text);
            }
            catch (Exception )
            {
                m_fileCrypSch = 0;
            }

            try
            {
                m_fileFastSch = Convert.ToInt32(TxtFileFastSch.Text);
            }
            catch ( Exception  )
            {
                
                m_fileFastSch = 0;
            }

            try
            {
                int verIndex;
                int value; 
                // The version must be four dot-separated parts.
                string[] strVal = TxtFileVersion.Text.Split('.');

                if( strVal.Length != 4)
                {
                    ShowStrInLog("请输入的正确的版本号\r\n");
                    return ;
                }
                m_fileUpdateVersion = 0;

                for( verIndex = 0; verIndex < 4; verIndex++)
                {
                    if( !Int32.TryParse(strVal[verIndex], out value ))
                    {
                        ShowStrInLog("版本号解析错误 - 错误的格式\r\n");
                        return;
                    }
                    if( value < 0 || value > 0xFF)
                    {
                        ShowStrInLog("版本号解析错误 - 错误的参数\r\n");
                        return;
                    }
                    m_fileUpdateVersion <<= 8;
                    UInt64 cur = (UInt64)(value & 0xFF);
                    m_fileUpdateVersion |= cur;
                }
            }
            catch ( Exception  )
            {
            }

            // Both checks are needed: the text box must show something, and a file must have been
            // picked through BtnFileSelect_Click, which sets m_fileStrName.
            if (this.TxtFileSelect.Text == "" || m_fileStrName.Length == 0)
            {
                ShowStrInLog("请选择正确的文件\r\n");
                return ;
            }
            if (m_fileStrName.Length > 64)
            {
                ShowStrInLog("选择的文件名字过长\r\n");
                return ;
            }
            
            // The whole file is read into memory, and m_fileFileSize is its length cast to int.
            System.IO.FileStream fileStream = new System.IO.FileStream(m_fileStrPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader fileReader = new System.IO.BinaryReader(fileStream);
            m_fileFileSize = (int)fileStream.Length;
            Byte [] tmpFileContext = fileReader.ReadBytes(m_fileFileSize);
            fileStream.Close();
            fileReader.Close();
            
            ShowStrInLog("文件大小0：" + m_fileFileSize.ToString() + "\r\n");

            // The 64 spare bytes leave room for the two 20-byte SHA-1 values that may be appended
            // after the data.
            m_fileRawData = new byte[m_fileFileSize + 64];
            Array.Copy( tmpFileContext, 0, m_fileRawData, 0, m_fileFileSize);

            if (this.CbxFileAddSign.Checked)
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                // The optional signature is a SHA-1 over the plain file bytes, written straight
                // after them; the size grows by 20.
                Byte[] sha1Value = sha1.ComputeHash(m_fileRawData, 0, m_fileFileSize);
 
                Array.Copy( sha1Value, 0, m_fileRawData, m_fileFileSize, 20);
                m_fileFileSize += 20;

                ShowStrInLog("文件签名0：");
                ShowHexInLog(sha1Value, 0, 20);
                ShowStrInLog("\r\n");
            }

            if( m_fileComprType == (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4 || m_fileComprType == (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4_HC)
            {
                int compressCount;
                byte[] newData = new byte[m_fileFileSize + 64];

                try
                {
                    // The output limit is the input size, so only output no larger than the input
                    // can fit. The HC variant is selected by the final flag.
                    compressCount = LZ4PCL.LZ4Codec.Encode( m_fileRawData, 0, m_fileFileSize, newData, 0, m_fileFileSize, m_fileComprType == (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4_HC);

                    // If compression gives no saving (a count equal to or above the input size),
                    // it is dropped and the scheme goes back to NONE. The data then stays
                    // uncompressed.
                    if( compressCount < m_fileFileSize)
                    {
                        ShowStrInLog("文件压缩完成：压缩前-" + m_fileFileSize.ToString() + ", 压缩后-" + compressCount.ToString() +"\r\n");
                        m_fileFileSize = compressCount;
                        // newData is also input size + 64 long, so the second SHA-1 below still
                        // has room.
                        m_fileRawData = newData;
                    }
                    else
                    {
                        ShowStrInLog("压缩后文件变大，自动取消压缩");
                        m_fileComprType = (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_NONE;
                    }
                    
                }
                catch (Exception  )
                {
                    m_fileComprType = (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_NONE;
                    ShowStrInLog("压缩异常，自动取消压缩");
                }
            }

            // A second SHA-1 covers the data as it will be sent, including any first signature. It
            // is added only when the bytes are compressed or a cipher scheme other than NONE is
            // selected.
            if( m_fileComprType != (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_NONE || m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE )
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                Byte[] sha1Value = sha1.ComputeHash(m_fileRawData, 0, m_fileFileSize);
                Array.Copy( sha1Value, 0, m_fileRawData, m_fileFileSize, 20);
                m_fileFileSize += 20;
                ShowStrInLog("文件签名1：");
                ShowHexInLog(sha1Value, 0, 20);
                ShowStrInLog("\r\n");
            }

            MD5 md5 = new MD5CryptoServiceProvider();

            // The MD5 covers every byte that will be transferred, including any appended SHA-1
            // values.
            m_fileDigest = md5.ComputeHash( m_fileRawData, 0, m_fileFileSize);
            
            DelegateFileShowProgress(0);

            m_fileIniRand0 = new byte[16];
            m_fileIniRand1 = new byte[16];
            m_fileAcpRand0 = new byte[16];
            m_fileAcpRand1 = new byte[16];
            m_fileAuthCode = new byte[16];
            m_fileCrypCode = new byte[16];
            m_fileFastCode = new byte[16];
            m_fileIniCrypt = new byte[16];
            m_fileAcpCrypt = new byte[16];
            m_fileUsrAuthCode = new byte[16];
            m_fileUsrCrypCode = new byte[16];
            int index;
            // Each user code takes the low byte of each character, then is cut or zero-padded to
            // 16 bytes: "abc" gives 61 62 63 followed by 13 zero bytes.
            for (index = 0; index < 16; index++)
            {
                if (index < TxtFileUsrAuthCode.Text.Length )
                    m_fileUsrAuthCode[index] = (byte)(TxtFileUsrAuthCode.Text[index]);
                else
                    m_fileUsrAuthCode[index] = 0;

                if (index < TxtFileUsrCrypCode.Text.Length)
                    m_fileUsrCrypCode[index]=(byte)(TxtFileUsrCrypCode.Text[index]);
                else
                    m_fileUsrCrypCode[index]=0;
            }

            ShowStrInLog("TxtFileUsrAuthCode:");
            ShowHexInLog(m_fileUsrAuthCode, 0, 16 );
            ShowStrInLog("\r\n");
            ShowStrInLog("m_fileUsrCrypCode:");
            ShowHexInLog(m_fileUsrCrypCode, 0, 16);
            ShowStrInLog("\r\n");

            // Two 16-byte values from the cryptographic random generator fill the initiator random
            // buffers before the start command is sent.
            RandomNumberGenerator rand = RandomNumberGenerator.Create();
            rand.GetBytes(m_fileIniRand0);
            rand.GetBytes(m_fileIniRand1);
            ShowStrInLog("文件大小2：" + m_fileFileSize.ToString() + "\r\n");

            FileSendStartTranCmd();
            // The 50 ms auto-reset timer is created only once and reused by later transfers. It is
            // left disabled here, so packet sending waits until something enables it.
            if (m_fileTimer == null)
            {
                m_fileTimer = new System.Timers.Timer(50);
                m_fileTimer.Elapsed += new System.Timers.ElapsedEventHandler(FileLoopTimer);
                m_fileTimer.AutoReset = true;
            }
            m_fileTimer.Enabled = false;
        }

        /// <summary>
        /// Clears the active flag and sends the close command. It then enables the timer so
        /// FileLoopTimer can run once more and switch itself off when no packet type is pending.
        /// </summary>
        private void BtnFileCloseTrans_Click(object sender, System.EventArgs e)
        {
            m_fileTranIsStart = false;
            FileSendCloseTranCmd(false);
            if (m_fileTimer != null)
            {
                m_fileTimer.Enabled = true;
            }
        }

        private void BtnFilePauseTrans_Click(object sender, System.EventArgs e)
        {
            // Sends the same command as close but with the pause flag set. The active flag and the
            // timer are left as they are.
            FileSendCloseTranCmd(true);
        }

        private void BtnFileSelect_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            // Multiselect is on, but only FileName, the first selected file, is used.
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择文件";

            openFileDialog.Filter = "所有文件(*.*)|*.*";

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The full path is read when the transfer starts. The name is checked for presence
                // and a 64-character limit.
                m_fileStrPath = openFileDialog.FileName;
                m_fileStrName = System.IO.Path.GetFileName(openFileDialog.FileName);
                m_fileStrType = System.IO.Path.GetExtension(openFileDialog.FileName);
                m_fileStrOnlyName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);

                TxtFileSelect.Text = m_fileStrName;
            }

        }

        private void BtnFileGetVersion_Click(object sender, System.EventArgs e)
        {
            FileSendGetVersionCmd();
        }

        /// <summary>
        /// Called from the timer thread as well as the UI thread. Off the UI thread it re-runs
        /// itself through Invoke on the progress bar and returns true. The result of that inner
        /// call is not passed back.
        /// </summary>
        private bool FileCmdSendHandler(int msgID, byte[] msgBody, int bodyLen)
        {
            if (CmbSendPktType.InvokeRequired)
            {
                DelegateFileSendData delSendHandler = new DelegateFileSendData(FileCmdSendHandler);
                BarFileTransProg.Invoke(delSendHandler, new object[] { msgID, msgBody, bodyLen });
                return true;
            }
            else
            {
                string strPktType = m_protocol.GetStrInPType(Protocol.TLKPRT_COMM_PTYPE_CMD);
                string strMsgType = m_protocol.GetStrInMType(Protocol.TLKPRT_COMM_MTYPE_FILE);
                string strMsgId = m_protocol.GetStrInMTypeFile(msgID, true);

                this.CmbSendPktType.Text = strPktType;
                this.CmbSendMsgType.Text = strMsgType;
                this.CmbSendMsgID.Text = strMsgId;
                this.TxtSendData.Text = "";

                if (bodyLen != 0)
                {
                    ShowStrInSend(bytesToHexStr(msgBody, 0, bodyLen, " "));
                }

                // Returns whatever DeviceSendHandler reports for the send.
                return DeviceSendHandler();
            }
        }

        /// <summary>
        /// Sets the progress bar value, marshalling to the UI thread when called from the timer
        /// thread.
        /// </summary>
        public void DelegateFileShowProgress(int value)
        {
            if (BarFileTransProg.InvokeRequired)
            {
                DelegateFileProgress delHandler = new DelegateFileProgress(DelegateFileShowProgress);
                BarFileTransProg.Invoke(delHandler, new object[] { value });
            }
            else
            {
                BarFileTransProg.Value = value;
            }
        }

        /// <summary>
        /// Timer tick, run on a thread-pool thread by System.Timers.Timer. It sends one packet per
        /// tick while a transfer is active. Once the transfer is inactive and m_fileSendPktsType is
        /// 0, it disables the timer.
        /// </summary>
        public void FileLoopTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_fileTranIsStart)
            {
                FileLoopSendData();
            }
            if ((!m_fileTranIsStart) && m_fileSendPktsType == 0)
            {
                if (m_fileTimer != null)
                    m_fileTimer.Enabled = false;
                DelegateShowStrInLog("FileLoopTimer closed\r\n");
            }
        }

        /// <summary>
        /// Compares two 32-bit millisecond counters while allowing for wrap-around. It returns 1
        /// when curTicks is less than half the range ahead of refTicks, -1 when behind, and 0 when
        /// equal. For example, cur 5 and ref 0xFFFFFFFE differ by 7, so the result is 1.
        /// </summary>
        static int FileTimerCompare(uint curTicks, uint refTicks)
        {
            if (curTicks == refTicks) return 0;
            if ((curTicks - refTicks) < 0x80000000) return 1;
            return -1;
        }

        /// <summary>
        /// Sends the data packet numbered m_fileTransNumb, where numbers start at 1. At each
        /// wait-mask boundary it resends that packet every 500 ms without moving on. Other packets
        /// advance the number after a successful write.
        /// </summary>
        public void FileLoopSendData()
        {
            bool retValue;
            byte msgHeadLen;
            UInt16 msgBodyLen;

            byte[] msgHeadBuff = new byte[20];
            byte[] msgBodyBuff = new byte[512];

            // Packet number 0 would give a negative source offset below, so it is raised to 1.
            if (m_fileTransNumb == 0) m_fileTransNumb = 1;
            if (!m_fileTranIsStart && m_fileSendPktsType == 0)
            {
                if (m_fileTimer != null)
                    m_fileTimer.Enabled = false;
                return;
            }

            // A wait boundary is a packet number whose masked bits are all zero. With mask 0x0F,
            // packet 16 waits and packet 17 does not.
            if (m_fileWaitMask != 0 && (m_fileTransNumb & m_fileWaitMask) == 0)
            {
                // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds, truncated to
                // 32 bits.
                UInt32 curTicks = (UInt32)((DateTime.Now.Ticks / 10000) & 0xFFFFFFFF);
                if (m_fileWaitTime == 0)
                {
                    // On first reaching the boundary the packet is sent at once and a deadline 500
                    // ms ahead is set.
                    m_fileWaitTime = curTicks + 500;
                    DelegateShowStrInLog("FileLoopSendData: Wait Sync Shake\r\n");
                }
                else if (FileTimerCompare(m_fileWaitTime, curTicks) <= 0)
                {
                    DelegateShowStrInLog("FileLoopSendData: Wait Sync Shake - transNumb[" + m_fileTransNumb.ToString() + "]\r\n");
                    m_fileWaitTime = curTicks + 500;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Leaving a boundary clears the deadline, so the next boundary starts a fresh 500
                // ms wait.
                m_fileWaitTime = 0;
            }

            //获取当前分包大小
            if (m_fileTransNumb < m_filePktsCount) msgBodyLen = (UInt16)m_fileUnitLens;
            else msgBodyLen = (UInt16)m_fileLastLens;

            msgHeadLen = 0;
            // 5-byte data header: port, then packet number and body length, each as 16-bit
            // little-endian.
            msgHeadBuff[msgHeadLen++] = m_fileDataPort;
            msgHeadBuff[msgHeadLen++] = (byte)((m_fileTransNumb & 0xFF));
            msgHeadBuff[msgHeadLen++] = (byte)((m_fileTransNumb & 0xFF00) >> 8);
            msgHeadBuff[msgHeadLen++] = (byte)((msgBodyLen & 0xFF));
            msgHeadBuff[msgHeadLen++] = (byte)((msgBodyLen & 0xFF00) >> 8);

            // Packet n starts at (n - 1) × unit length: with a unit of 200, packet 3 reads from
            // offset 400.
            System.Array.Copy(m_fileRawData, (m_fileTransNumb - 1) * m_fileUnitLens, msgBodyBuff, 0, msgBodyLen);

            retValue = this.m_protocol.MakeFrame(Protocol.TLKPRT_COMM_PTYPE_DAT, msgHeadBuff, msgHeadLen, msgBodyBuff, msgBodyLen);

            if (retValue)
            {
                try
                {
                    // Sends the frame that MakeFrame built into m_sendFrame. A write exception
                    // counts as a failure, so the packet number is not advanced.
                    this.m_serialPort.Write(this.m_protocol.m_sendFrame, 0, this.m_protocol.m_sendLens);
                }
                catch (Exception )
                {
                    retValue = false;
                }
            }

            if (retValue)
            {
                // At a wait boundary the number is left unchanged, so the same packet is repeated
                // until m_fileTransNumb or m_fileWaitMask is changed elsewhere.
                if (m_fileWaitMask != 0 && (m_fileTransNumb & m_fileWaitMask) == 0)
                {
                }
                else if (m_fileTransNumb < m_filePktsCount)
                {
                    // Progress is packets × 10000 / total: packet 50 of 200 gives 2500. The number
                    // stops at the total, so the last packet is not advanced past.
                    m_fileTransNumb += 1;
                    DelegateFileShowProgress((m_fileTransNumb * 10000) / (m_filePktsCount));
                }
            }
            else
            {
                DelegateShowStrInLog("FileLoopSendData: failure\r\n");
            }
        }

        /// <summary>
        /// Checks one received frame and sends file-type responses and events on to their parsers.
        /// All other cases are dropped, and only non-event, non-response frames are logged.
        /// </summary>
        public void ParseFrame(byte[] pFrame, UInt16 frameLen )
        {
            UInt16 dataLen = 0;
            UInt16 subLen = 0;
            byte frameType = 0;
            byte msgType = 0;
            byte msgID = 0;
            if (frameLen < 8) return;
            // Byte 3 holds the frame type in its high nibble and, with byte 2, a 12-bit length.
            // For example, bytes 0x10 and 0x20 give type 2 and length 16.
            frameType = (byte)((pFrame[3] & 0xF0) >> 4);
            dataLen = (ushort)(((pFrame[3] & 0x0F) << 8) + pFrame[2]);

            // The declared length must equal the frame length minus 4, so the example above needs
            // a 20-byte frame.
            if ((dataLen + 4) != frameLen)
            {
                return;
            }
            // After this step dataLen equals frameLen - 8. The checks below therefore need at
            // least 12 bytes, and at least subLen + 12.
            dataLen -= 4;
            if (frameType == Protocol.TLKPRT_COMM_PTYPE_EVT || frameType == Protocol.TLKPRT_COMM_PTYPE_RSP)
            {
                byte serial;
                if (dataLen < 4)
                {
                    return;
                }
                // Bytes 4 to 7 are the message type, message ID, serial and payload length. The
                // payload starts at offset 8.
                msgType = pFrame[4];
                msgID = pFrame[5];
                serial = pFrame[6];
                subLen = pFrame[7];
                // && binds tighter than ||, so the subLen minimum of 2 applies only to responses.
                if (dataLen < (subLen + 4) ||  frameType == Protocol.TLKPRT_COMM_PTYPE_RSP && subLen < 2)
                {
                    return;
                }
                // Events and responses for any other message type are ignored without logging.
                if (msgType == Protocol.TLKPRT_COMM_MTYPE_FILE)
                {
                    if (frameType == Protocol.TLKPRT_COMM_PTYPE_RSP)
                    {
                        //响应
                        ParseFileRspFrame(msgType, msgID, serial, pFrame, 8, subLen);
                    }
                    else
                    {
                        //通知 
                        ParseFileEvtFrame(msgType, msgID, serial, pFrame, 8, subLen);
                    }
                }


            }
            else
            {
                // Reached for any frame type other than event or response.
                DelegateShowStrInLog("ParseFrame: 006\r\n");
            }
        }

    }
}
