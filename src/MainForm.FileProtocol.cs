/*
 * Runs the host side of a file-transfer handshake with a device. Most FileSend*Cmd methods build a
 * small byte payload and hand it to FileCmdSendHandler, and only if the send succeeds do they
 * record in m_fileState which reply they now wait for. ParseFileRspFrame checks each reply against
 * that state and the agreed data port, then sends the next request. The chain runs start, then
 * either fast start or auth, crypt handshake, data scheme, file name and start data, and it ends
 * by starting m_fileTimer. FileGenerateAuthCode and FileGenerateCrypCode chain MD5 over the random
 * values exchanged in those replies and the user codes, and stage 3 overwrites m_fileAuthCode.
 * ParseFileEvtFrame handles device events that move the current packet number or ask to close, and
 * a button handler runs an external 7Z program to compress the selected file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;
using SevenZip;

namespace SmartWatchTestTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handles one reply frame whose body starts at pBody[offset] and is msgLen bytes long. The
        /// first four bytes are a common header: status, error code, user code and data port. After
        /// them, offset and msgLen are moved on, so each branch reads its own fields relative to
        /// the new offset. Each branch except CLOSE first requires m_fileState to equal the wait
        /// state set by the matching send method, which keeps replies in handshake order; a reply
        /// out of order is only logged.
        /// </summary>
        public void ParseFileRspFrame(byte mtype, byte cmdID,
             byte serial, byte[] pBody, UInt16 offset, UInt16 msgLen)
        {
            byte status = 0, errorCode = 0, userCode = 0, dataPort = 0;
            // A body shorter than four bytes cannot hold the header, and returning here keeps the
            // four reads below inside it.
            if (msgLen < 4)
            {
                DelegateShowStrInLog("ParseFileRspFrame: length error\r\n");
                return;
            }
            status = pBody[offset];
            errorCode = pBody[offset + 1];
            userCode = pBody[offset + 2];
            dataPort = pBody[offset + 3];
            // The casts are needed because UInt16 plus int gives int. A msgLen of exactly 4
            // becomes 0 here, which passes only the branches that read no body fields:
            // SET_DATA_SCH, SET_FILE_NAME, FAST_START and CLOSE.
            offset = (UInt16)(offset + 4);
            msgLen = (UInt16)(msgLen - 4);
            // Frames with any other mtype are dropped without a log line.
            if (mtype == (byte)FileTrans.DORBEZO_COMM_MTYPE_FILE_RSP)
            {
                if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_START)
                {
                    // WAITRSP1 is set only by FileSendStartTranCmd after a successful send.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP1)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: error status\r\n");
                        return;
                    }
                    // The 28 bytes after the header are the file port (1), the device data port
                    // (1), the timeout (2), the compression mask (4), the digest mask (4) and a
                    // 16-byte device random value: 1+1+2+4+4+16 = 28.
                    if (msgLen < 28)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: length error\r\n");
                        return;
                    }
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: rejected by user\r\n");
                        return;
                    }
                    byte filePort = 0, acpDataPort = 0;
                    UInt16 timeout = 0;
                    ulong compressScheme = 0;
                    ulong digestScheme = 0;
                    filePort = pBody[offset];
                    acpDataPort = pBody[offset + 1];
                    // The timeout is 16-bit little-endian, so bytes 2C 01 give 0x012C = 300.
                    timeout = (UInt16)((pBody[offset + 2] | pBody[offset + 3] << 8));
                    // Each mask is 32-bit little-endian. For example, bytes 01 02 04 00 give
                    // 0x00040201.
                    compressScheme = (ulong)((pBody[offset + 4] | pBody[offset + 5] << 8 | pBody[offset + 6] << 16 | pBody[offset + 7] << 24));
                    digestScheme = (ulong)((pBody[offset + 8] | pBody[offset + 9] << 8 | pBody[offset + 10] << 16 | pBody[offset + 11] << 24));
                    // FileGenerateAuthCode mixes m_fileAcpRand0 into the auth code, so it has to
                    // be copied here, before that call below.
                    Array.Copy(pBody, offset + 12, m_fileAcpRand0, 0, 16);

                    if (status != 0)
                    {
                        m_fileState = 0;
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START: reject by user\r\n");
                        return;
                    }
                    // The device must echo the file port sent in the start request, offer a
                    // non-zero data port, leave the header data port at 0 and report user code 0.
                    // Failing any of these resets m_fileState to 0 without sending anything to the
                    // device.
                    if (!(filePort == m_fileFilePort && acpDataPort != 0 && dataPort == 0) || userCode != 0)
                    {
                        m_fileState = 0;
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START: param error\r\n");
                        return;
                    }
                    // With type NONE the check is skipped, so any compression mask is accepted.
                    if (m_fileComprType != (byte)FileComprScheme.DORBEZO_COMM_COMPR_SCH_NONE)
                    {
                        // A scheme value of n is tested against bit n-1 of the device's mask; for
                        // example, type 3 checks mask bit 2 (0x4).
                        ulong mci = (ulong)(1 << (m_fileComprType - 1));
                        if ((compressScheme & mci) == 0)
                        {
                            m_fileState = 0;
                            DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START: compress scheme is not supported\r\n");
                            return;
                        }
                    }
                    if (m_fileDigestType != (byte)FileDigestScheme.DORBEZO_COMM_DIGEST_SCH_NONE)
                    {
                        // A digest type of n is tested against bit n-1 of the device's mask, as in
                        // the compression check.
                        ulong mci = (ulong)(1 << (m_fileDigestType - 1));
                        if ((digestScheme & mci) == 0)
                        {
                            m_fileState = 0;
                            DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START: digest scheme is not supported\r\n");
                            return;
                        }
                    }

                    // From here on, every reply and event must carry this port in its header or it
                    // is dropped.
                    m_fileDataPort = acpDataPort;
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN\r\n");

                    // Fast start skips authentication, the crypt handshake, the data scheme and
                    // the file name, and goes straight to the FAST_START request.
                    if (m_fileIsFastStart != 0)
                    {
                        FileSendFastStartCmd();

                    }
                    else
                    {
                        // With no auth scheme, m_fileAuthCode is sent as it already stands,
                        // without being derived.
                        if (m_fileAuthSch == (int)FileAuthScheme.DORBEZO_COMM_AUTH_SCH_NONE)
                        {
                            FileSendTranAuthCmd();

                        }
                        else
                        {
                            // Only the MD5 scheme can be derived. On failure the transfer is
                            // closed with FileSendCloseTranCmd rather than left waiting.
                            if (!FileGenerateAuthCode())
                            {
                                DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: Gen Auth Code Failure\r\n");
                                FileSendCloseTranCmd(false);
                                return;
                            }
                            FileSendTranAuthCmd();
                        }

                    }


                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_TRAN_AUTH)
                {
                    // WAITRSP3 is set by FileSendTranAuthCmd.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP3)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: error status\r\n");
                        return;
                    }
                    // The 22 bytes are three 16-bit crypt scheme ids the device accepts (6 bytes)
                    // and its 16-byte random value.
                    if (msgLen < 22)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: length error\r\n");
                        return;
                    }
                    UInt16 scheme0 = 0, scheme1 = 0, scheme2 = 0;
                    // Each id is low byte first, so bytes 03 00 yield 3.
                    scheme0 = (UInt16)((pBody[offset+1] << 8) | pBody[offset]);
                    scheme1 = (UInt16)((pBody[offset+3] << 8) | pBody[offset+2]);
                    scheme2 = (UInt16)((pBody[offset+5] << 8) | pBody[offset+4]);
                    // m_fileAcpRand1 feeds stage 2 of FileGenerateCrypCode when the crypt
                    // handshake reply arrives.
                    Array.Copy(pBody, offset + 6, m_fileAcpRand1, 0, 16);
                    // A rejected status closes the transfer. A wrong data port below is only
                    // logged and does not close it.
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: dataPort error\r\n");
                        return;
                    }
                    // A configured crypt scheme must match one of the three offered ids. With NONE
                    // the offer is not checked.
                    if ((m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                        && (m_fileCrypSch != scheme0) && (m_fileCrypSch != scheme1)
                        && (m_fileCrypSch != scheme2))
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_TRAN: crypt scheme is not supported\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                    {
                        // Stage 1 fills m_fileIniCrypt from the current auth code, so it must run
                        // before FileSendCrypShakeCmd copies that array into the request.
                        FileGenerateCrypCode(1);
                    }
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_AUTH\r\n");
                    FileSendCrypShakeCmd();

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE)
                {
                    // WAITRSP5 is set by FileSendCrypShakeCmd.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP5)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: error status\r\n");
                        return;
                    }
                    // The body is the device's 16-byte crypt value, which is compared below.
                    if (msgLen < 16)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: length error\r\n");
                        return;
                    }
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: dataPort error\r\n");
                        return;
                    }
                    // With encryption on, the device must put the AES128_NULL id in the user code
                    // byte. This is the same value the later requests place in their first byte.
                    if (m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE && userCode != (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: crypSign error\r\n");
                        return;
                    }
                    if (m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                    {
                        // Stage 2 computes the value the device should have sent, from
                        // m_fileAuthCode, m_fileAcpRand1 and the user crypt code.
                        FileGenerateCrypCode(2);
                        // On a mismatch, the inputs and both 16-byte values are dumped to the log
                        // and the handshake stops here without a close request.
                        if (FileMemcmp(m_fileAcpCrypt, 0, pBody, offset, 16) != 0)
                        {
                            DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE: crypt check error\r\n");
                            DelegateShowStrInLog("m_fileAuthCode\r\n");
                            DelegateShowHexInLog(m_fileAuthCode, 0, 16);
                            DelegateShowStrInLog("\r\nm_fileAcpRand1\r\n");
                            DelegateShowHexInLog(m_fileAcpRand1, 0, 16);
                            DelegateShowStrInLog("\r\nm_fileUsrCrypCode\r\n");
                            DelegateShowHexInLog(m_fileUsrCrypCode, 0, 16);
                            DelegateShowStrInLog("\r\nm_fileAcpCrypt0\r\n");
                            DelegateShowHexInLog(m_fileAcpCrypt, 0, 16);
                            DelegateShowStrInLog("\r\nm_fileAcpCrypt1\r\n");
                            DelegateShowHexInLog(pBody, offset, 16);
                            return;
                        }

                        // Stage 3 replaces m_fileAuthCode with a key derived from both crypt
                        // values. It must follow stage 2 because it reads m_fileAcpCrypt, and any
                        // later stage 1 or 2 would read the replaced code.
                        FileGenerateCrypCode(3);
                    }
                    // With crypt scheme NONE, the handshake reply is accepted without its 16 bytes
                    // being checked.
                    FileSendSetDataSchCmd();
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE\r\n");

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH)
                {
                    // WAITRSP7 is set by FileSendSetDataSchCmd. No body fields are read, so a bare
                    // header is enough.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP7)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH: error status\r\n");
                        return;
                    }
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH: dataPort error\r\n");
                        return;
                    }
                    if (m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE && userCode != (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH: crypSign error\r\n");
                        return;
                    }
                    FileSendSetFileNameCmd();
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH\r\n");

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME)
                {
                    // WAITRSP9 is set by FileSendSetFileNameCmd.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP9)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME: error status\r\n");
                        return;
                    }
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME: dataPort error\r\n");
                        return;
                    }
                    if (m_fileCrypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE && userCode != (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME: crypSign error\r\n");
                        return;
                    }
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME\r\n");
                    // Sends START_DATA, whose reply sets the packet size and timing.
                    FileSendStartDataCmd();

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_FAST_START)
                {
                    // WAITRSP11 is set by FileSendFastStartCmd.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP11)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_FAST_START: error status\r\n");
                        return;
                    }
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_FAST_START: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_FAST_START: dataPort error\r\n");
                        return;
                    }
                    // A Windows Forms timer rejects an interval below 1, so a zero m_fileTranIntv
                    // is replaced by 3 before it is assigned.
                    if (m_fileTranIntv == 0) m_fileTranIntv = 3;
                    m_fileTranIsStart = true;
                    // m_fileTranIsStart is set even when m_fileTimer is null; the timer is started
                    // only when it exists.
                    if(m_fileTimer != null)
                    {
                        m_fileTimer.Interval = m_fileTranIntv;
                        m_fileTimer.Enabled = true;
                    }                    
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_FAST_START\r\n");

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_START_DATA)
                {
                    // WAITRSP13 is set by FileSendStartDataCmd. The 8 body bytes are the wait
                    // count (1), one skipped byte, then the wait time, transfer interval and unit
                    // length, each 16-bit little-endian.
                    if (m_fileState != (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP13)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: error status\r\n");
                        return;
                    }
                    if (msgLen < 8)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: length error\r\n");
                        return;
                    }

                    byte waitNumb = pBody[offset];
                    UInt16 waitTime=0, tranIntv=0, unitLens=0;
                    waitTime = (UInt16)(pBody[offset+3] << 8 | pBody[offset+2]);
                    tranIntv = (UInt16)(pBody[offset+5] << 8 | pBody[offset+4]);
                    unitLens = (UInt16)(pBody[offset+7] << 8 | pBody[offset+6]);
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: status error\r\n");
                        FileSendCloseTranCmd(false);
                        return;
                    }
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: dataPort error\r\n");
                        return;
                    }
                    // waitNumb must be 0 or a power of two: 8 & 7 = 0 passes, while 6 & 5 = 4
                    // fails. This lets waitNumb - 1 serve as a bit mask below.
                    if ((waitNumb > 0) && ((waitNumb & (waitNumb - 1)) != 0))
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: waitIntv error\r\n");
                        return;
                    }
                    // unitLens must be a non-zero power of two that is also a multiple of 4. So 4,
                    // 8, 16 and up pass, while 1, 2 and 12 fail.
                    if ((unitLens == 0)|| (unitLens % 4 != 0)|| ((unitLens & (unitLens - 1)) != 0))
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA: unitLens error\r\n");
                        return;
                    }

                    // The interval is divided by 10 and rounded up, with a floor of 1. For
                    // example, 25 gives (25 + 9) / 10 = 3, 30 also gives 3, and anything under 10
                    // gives 1.
                    if (tranIntv < 10) m_fileTranIntv = 1;
                    else m_fileTranIntv = (tranIntv + 9) / 10;

                    m_fileUnitLens = unitLens;
                    // The packet count rounds the file size up to whole units. Size 1000 with
                    // units of 256 gives 3 full packets and 1000 - 768 = 232 left over, so 4
                    // packets with a last length of 232. Size 1024 gives 4 packets with remainder
                    // 0, so the last packet is a full 256.
                    m_filePktsCount = m_fileFileSize / m_fileUnitLens;
                    m_fileLastLens = m_fileFileSize - m_filePktsCount * m_fileUnitLens;
                    if (m_fileLastLens != 0) m_filePktsCount += 1;
                    else m_fileLastLens = m_fileUnitLens;
                    m_fileWaitNumb = waitNumb;
                    // The wait mask is waitNumb - 1, so 8 gives 0x07, while a count of 0 or 1
                    // gives mask 0.
                    if (m_fileWaitNumb == 0 || m_fileWaitNumb == 1) m_fileWaitMask = 0;
                    else m_fileWaitMask = (byte)(m_fileWaitNumb - 1);
                    // Packet numbers start at 1. ParseFileEvtFrame and FileSendCloseTranCmd
                    // compare this counter with m_filePktsCount.
                    m_fileTransNumb = 1;
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_START_DATA\r\n");
                    m_fileTranIsStart = true;
                    if(m_fileTimer != null)
                    {
                        // The timer ticks at the rounded interval computed above.
                        m_fileTimer.Interval = m_fileTranIntv;
                        m_fileTimer.Enabled = true;
                    }                    

                }
                else if (cmdID == (byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_CLOSE)
                {
                    // There is no state check here: a close reply is accepted at any stage as long
                    // as it carries the agreed data port.
                    if (dataPort != m_fileDataPort)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CLOSE: dataPort error\r\n");
                        return;
                    }
                    // A non-zero status is only logged; the transfer state is still cleared below.
                    if (status != 0)
                    {
                        DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CLOSE: transfer failure\r\n");
                    }
                    m_fileState = 0;
                    m_fileTranIsStart = false;
                    if (m_fileTimer != null)
                    {
                        // The interval is reset to 1000 while the timer is disabled, so
                        // re-enabling it without a new interval would not run at the transfer
                        // rate.
                        m_fileTimer.Interval = 1000;
                        m_fileTimer.Enabled = false;
                    }
                    DelegateShowStrInLog("DORBEZO_COMM_CMDID_FILE_CLOSE: trans over\r\n");
                }
                else
                {
                    // Unknown command ids in FILE_RSP frames are only logged.
                    DelegateShowStrInLog("Other MsgID: \r\n");
                }
            }
        }

        /// <summary>
        /// Compares length bytes pairwise and returns the sign of the first difference: 1 if src is
        /// greater, -1 if smaller, and 0 if all match or length is 0. For example, src 01 05
        /// against dst 01 07 gives -1 at the second byte. Both ranges must lie inside their arrays
        /// or indexing throws.
        /// </summary>
        int FileMemcmp(byte[] src, int srcOffset, byte[] dst, int dstOffset, int length)
        {
            int ret = 0;
            for (int i = 0; i < length; i++)
            {
                if (src[srcOffset + i] > dst[dstOffset + i]) ret = 1;
                else if (src[srcOffset + i] < dst[dstOffset + i]) ret = -1;
                if (ret != 0) break;
            }
            return ret;
        }

        //MD5一次加密
        private bool FileGenerateAuthCode()
        {
            // Computes MD5(MD5(iniRand0 + userAuth) + MD5(acpRand0 + userAuth)) into
            // m_fileAuthCode, where each part is 16 bytes. It needs m_fileAcpRand0 from the START
            // reply, so it can only give the agreed code after that reply is parsed.
            if (m_fileAuthSch == (int)FileAuthScheme.DORBEZO_COMM_AUTH_SCH_MD5)
            {
                byte[] origData = new byte[32];
                byte[] origData1 = new byte[32];
                Array.Copy(m_fileIniRand0, 0, origData, 0, 16);
                Array.Copy(m_fileUsrAuthCode, 0, origData, 16, 16);
                Array.Copy(m_fileAcpRand0, 0, origData1, 0, 16);
                Array.Copy(m_fileUsrAuthCode, 0, origData1, 16, 16);

                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] tmpArray1 = md5.ComputeHash(origData);

                MD5 md51 = new MD5CryptoServiceProvider();
                byte[] tmpArray2 = md51.ComputeHash(origData1);

                // origData is reused as the 32-byte input of the outer hash, with the first digest
                // in bytes 0 to 15 and the second in bytes 16 to 31.
                Array.Copy(tmpArray1, 0, origData, 0, 16);
                Array.Copy(tmpArray2, 0, origData, 16, 16);

                MD5 md52 = new MD5CryptoServiceProvider();
                byte[] tmpArray = md52.ComputeHash(origData);
                Array.Copy(tmpArray, 0, m_fileAuthCode, 0, 16);
                
            }
            else
            {
                // Any scheme other than MD5 returns false, and the START branch then closes the
                // transfer.
                DelegateShowStrInLog("FileGenerateAuthCode: scheme is not supported\r\n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Derives one of three 16-byte values for the AES128_CBC scheme, chosen by stage. Stage 1
        /// hashes the auth code, iniRand1 and the user crypt code into m_fileIniCrypt. Stage 2
        /// hashes the same inputs with acpRand1 in place of iniRand1, into m_fileAcpCrypt. Stage 3
        /// overwrites m_fileAuthCode. Any other scheme returns false, and a stage outside 1 to 3
        /// changes nothing and returns true.
        /// </summary>
        private bool FileGenerateCrypCode(int stage)
        {
            if (m_fileCrypSch == (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_CBC)
            {
                if (stage == 1)
                {
                    // The 48-byte input holds the auth code in bytes 0 to 15, our random value in
                    // 16 to 31 and the user crypt code in 32 to 47.
                    byte[] origData = new byte[48];
                    Array.Copy(m_fileAuthCode, 0, origData, 0, 16);
                    Array.Copy(m_fileIniRand1, 0, origData, 16, 16);
                    Array.Copy(m_fileUsrCrypCode, 0, origData, 32, 16);
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] tmpArray = md5.ComputeHash(origData);
                    Array.Copy(tmpArray, 0, m_fileIniCrypt, 0, 16);
                }
                else if (stage == 2)
                {
                    // Same layout as stage 1 but with the device random m_fileAcpRand1, so the
                    // result is what the device's handshake reply should contain.
                    byte[] origData = new byte[48];
                    Array.Copy(m_fileAuthCode, 0, origData, 0, 16);
                    Array.Copy(m_fileAcpRand1, 0, origData, 16, 16);
                    Array.Copy(m_fileUsrCrypCode, 0, origData, 32, 16);
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] tmpArray = md5.ComputeHash(origData);
                    Array.Copy(tmpArray, 0, m_fileAcpCrypt, 0, 16);
                }
                else if (stage == 3)
                {
                    // Stage 3 follows the pattern of FileGenerateAuthCode: MD5(MD5(iniCrypt +
                    // acpCrypt) + MD5(authCode + userAuthCode)).
                    byte[] origData = new byte[32];
                    byte[] origData1 = new byte[32];
                    Array.Copy(m_fileIniCrypt, 0, origData, 0, 16);
                    Array.Copy(m_fileAcpCrypt, 0, origData, 16, 16);
                    Array.Copy(m_fileAuthCode, 0, origData1, 0, 16);
                    Array.Copy(m_fileUsrAuthCode, 0, origData1, 16, 16);

                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] tmpArray1 = md5.ComputeHash(origData);

                    MD5 md51 = new MD5CryptoServiceProvider();
                    // tmpArray2 hashes origData1, which holds the auth code and user auth code.
                    byte[] tmpArray2 = md51.ComputeHash(origData1);

                    Array.Copy(tmpArray1, 0, origData, 0, 16);
                    Array.Copy(tmpArray2, 0, origData, 16, 16);

                    MD5 md52 = new MD5CryptoServiceProvider();
                    byte[] tmpArray = md52.ComputeHash(origData);
                    // The old auth code was already copied into origData1, so overwriting it here
                    // does not change this result.
                    Array.Copy(tmpArray, 0, m_fileAuthCode, 0, 16);
                }
            }
            else
            {
                DelegateShowStrInLog("FileGenerateAuthCode: scheme is not supported\r\n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the START request: two zero bytes, the file port, the fast-start flag, then the
        /// send version, file type and auth scheme as 16-bit little-endian values, then the update
        /// version as 32-bit with the most significant byte first. Only the first 14 bytes are
        /// sent, because ptr is passed as the length.
        /// </summary>
        private void FileSendStartTranCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[32 + TxtFileSelect.Text.Length];
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = m_fileFilePort;
            sendBuf[ptr++] = m_fileIsFastStart;
            sendBuf[ptr++] = (byte)(m_fileSendVersion & 0xff);
            sendBuf[ptr++] = (byte)((m_fileSendVersion & 0xFF00) >> 8);
            sendBuf[ptr++] = (byte)(m_fileType & 0xff);
            sendBuf[ptr++] = (byte)((m_fileType & 0xFF00) >> 8);
            sendBuf[ptr++] = (byte)(m_fileAuthSch & 0xff);
            sendBuf[ptr++] = (byte)((m_fileAuthSch & 0xFF00) >> 8);
            // For example, update version 0x01020304 is sent as 01 02 03 04, the opposite byte
            // order to the 16-bit fields above.
            sendBuf[ptr++] = (byte)((m_fileUpdateVersion & 0xFF000000) >> 24);
            sendBuf[ptr++] = (byte)((m_fileUpdateVersion & 0x00FF0000) >> 16);
            sendBuf[ptr++] = (byte)((m_fileUpdateVersion & 0x0000FF00) >> 8);
            sendBuf[ptr++] = (byte)(m_fileUpdateVersion & 0x000000FF);
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_START, sendBuf, ptr))
            {
                DelegateShowStrInLog("FileSendStartTranCmd\r\n");

                // The wait state, wait mask and data serial change only after a successful send,
                // so a failed send leaves the previous state in place.
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP1;
                m_fileWaitMask = 0;
                m_fileDataSerial = 0;

            }
            else
            {
                DelegateShowStrInLog("FileSendStartTranCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends 34 bytes: a zero byte, the agreed data port, the random m_fileIniRand0 and the
        /// auth code.
        /// </summary>
        private void FileSendTranAuthCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = m_fileDataPort;
            Array.Copy(m_fileIniRand0, 0, sendBuf, ptr, 16);
            ptr += 16;
            Array.Copy(m_fileAuthCode, 0, sendBuf, ptr, 16);
            ptr += 16;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_TRAN_AUTH, sendBuf, ptr))
            {
                // Only a successful send moves to WAITRSP3, which the TRAN_AUTH reply branch
                // requires.
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP3;
                {
                    DelegateShowStrInLog("FileSendTranAuthCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendTranAuthCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends 36 bytes, filling the buffer: a fixed first byte, the data port, the crypt scheme
        /// as 16-bit little-endian, m_fileIniRand1 and m_fileIniCrypt. When no crypt scheme is set,
        /// m_fileIniCrypt is not refreshed first and goes out with whatever it holds.
        /// </summary>
        private void FileSendCrypShakeCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            sendBuf[ptr++] = 129;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = (byte)(m_fileCrypSch & 0xff);
            sendBuf[ptr++] = (byte)((m_fileCrypSch & 0xFF00) >> 8);
            Array.Copy(m_fileIniRand1, 0, sendBuf, ptr, 16);
            ptr += 16;
            Array.Copy(m_fileIniCrypt, 0, sendBuf, ptr, 16);
            ptr += 16;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE, sendBuf, ptr))
            {
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP5;
                {
                    DelegateShowStrInLog("FileSendTranAuthCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendTranAuthCmd: 串口发送失败\r\n");
            }
            
        }

        /// <summary>
        /// Sends 4 bytes: a marker byte, the data port, and the compression and digest types. The
        /// marker is the AES128_NULL id whenever a crypt scheme is set, matching the user code that
        /// the replies are checked for.
        /// </summary>
        private void FileSendSetDataSchCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            if (m_fileCrypSch == (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE;
            else
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = m_fileComprType;
            sendBuf[ptr++] = m_fileDigestType;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH, sendBuf, ptr))
            {
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP7;
                {
                    DelegateShowStrInLog("FileSendSetDataSchCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendSetDataSchCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends the marker, the data port, a one-byte name length and the name. Each char is cast
        /// to byte, so only its low 8 bits go out, and the buffer of 12 + length bytes has room for
        /// all of them.
        /// </summary>
        private void FileSendSetFileNameCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[12 + m_fileStrName.Length];
            if (m_fileCrypSch == (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE;
            else
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = (byte)(m_fileStrName.Length);
            if (m_fileStrName.Length != 0)
            {
                for (int i = 0; i < m_fileStrName.Length; i++)
                {
                    sendBuf[ptr++] = (byte)(m_fileStrName[i]);
                }
            }
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME, sendBuf, ptr))
            {
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP9;
                {
                    DelegateShowStrInLog("FileSendSetFileNameCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendSetFileNameCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends 20 bytes: the marker, the data port, the fast scheme as 16-bit little-endian and
        /// the 16-byte m_fileFastCode. The reply is handled in the FAST_START branch.
        /// </summary>
        private void FileSendFastStartCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            if (m_fileCrypSch == (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE;
            else
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = (byte)(m_fileFastSch & 0xff);
            sendBuf[ptr++] = (byte)((m_fileFastSch & 0xFF00) >> 8);
            Array.Copy(m_fileFastCode, 0, sendBuf, ptr, 16);
            ptr += 16;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_FAST_START, sendBuf, ptr))
            {
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP11;
                {
                    DelegateShowStrInLog("FileSendFastStartCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendFastStartCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends 28 bytes: the marker, the data port, the fast scheme, four fixed bytes, the file
        /// size as 32-bit little-endian and the 16-byte m_fileDigest.
        /// </summary>
        private void FileSendStartDataCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            if (m_fileCrypSch == (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE;
            else
                sendBuf[ptr++] = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = (byte)(m_fileFastSch & 0xff);
            sendBuf[ptr++] = (byte)((m_fileFastSch & 0xFF00) >> 8);
            sendBuf[ptr++] = 10;
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = 1;
            // For example, a size of 0x00012345 goes out as 45 23 01 00.
            sendBuf[ptr++] = (byte)(m_fileFileSize & 0xff);
            sendBuf[ptr++] = (byte)((m_fileFileSize & 0xFF00) >> 8);
            sendBuf[ptr++] = (byte)((m_fileFileSize & 0xFF0000) >> 16);
            sendBuf[ptr++] = (byte)((m_fileFileSize & 0xFF000000) >> 24);
            Array.Copy(m_fileDigest, 0, sendBuf, ptr, 16);
            ptr += 16;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_START_DATA, sendBuf, ptr))
            {
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP13;
                {
                    DelegateShowStrInLog("FileSendStartDataCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendStartDataCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Picks the close flag from local counters. It is pause only when isPause is set and a
        /// packet number exists, success when the current packet number equals the packet count,
        /// and failure otherwise. For example, with 4 packets, m_fileTransNumb 4 gives success and
        /// 3 gives failure.
        /// </summary>
        private void FileSendCloseTranCmd(bool isPause)
        {
            byte tranFlag;
            int ptr = 0;
            byte[] sendBuf = new byte[36];
            // The flag is cleared before sending, so it stays false even if the send fails.
            m_fileTranIsStart = false;
            if (isPause && (m_fileTransNumb != 0))
            {
                tranFlag = (byte)FileTransFlag.DORBEZO_COMM_TRAN_FLAG_PAUSE;
            }
            else if ((m_fileTransNumb != 0)&& (m_fileTransNumb == m_filePktsCount))
            {
                tranFlag = (byte)FileTransFlag.DORBEZO_COMM_TRAN_FLAG_SUCCESS;
            }
            else
            {
                tranFlag = (byte)FileTransFlag.DORBEZO_COMM_TRAN_FLAG_FAILURE;
            }
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = m_fileDataPort;
            sendBuf[ptr++] = tranFlag;
            sendBuf[ptr++] = 0;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_FILE_CLOSE, sendBuf, ptr))
            {
                // WAITRSP15 is recorded, but the CLOSE reply branch in ParseFileRspFrame does not
                // check the state.
                m_fileState = (byte)FileTransStatus.DORBEZO_COMM_FILE_STATUS_WAITRSP15;
                {
                    DelegateShowStrInLog("FileSendCloseTranCmd\r\n");
                }
            }
            else
            {
                DelegateShowStrInLog("FileSendCloseTranCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Sends two zero bytes with the version-info command and changes no transfer state.
        /// </summary>
        private void FileSendGetVersionCmd()
        {
            int ptr = 0;
            byte[] sendBuf = new byte[12];
            sendBuf[ptr++] = 0;
            sendBuf[ptr++] = 0;
            if (FileCmdSendHandler((byte)FileTransCommander.DORBEZO_COMM_CMDID_GET_VERSION_INFO, sendBuf, ptr))
            {
                DelegateShowStrInLog("FileSendGetVersionCmd\r\n");
            }
            else
            {
                DelegateShowStrInLog("FileSendGetVersionCmd: 串口发送失败\r\n");
            }
        }

        /// <summary>
        /// Handles device-initiated events, which also arrive with the FILE_RSP mtype; any other
        /// mtype is ignored. SHAKE and SYNC move m_fileTransNumb and clear m_fileWaitTime, and
        /// CLOSE is answered with a close request.
        /// </summary>
        public void ParseFileEvtFrame(byte mtype, byte evtID,
             byte serial, byte[] pBody, UInt16 offset, UInt16 msgLen)
        {
            byte dataPort = 0;
            if (mtype != (byte)FileTrans.DORBEZO_COMM_MTYPE_FILE_RSP)
            {
                return;
            }
            if (evtID == (byte)FileTransEvtID.DORBEZO_COMM_EVTID_FILE_SHAKE)
            {
                byte encryFlag = 0;
                UInt32 curNumb = 0;
                // The 6 bytes are an encryption flag, the data port and a 32-bit little-endian
                // packet number; for example, 05 00 00 00 gives 5.
                if (msgLen < 6)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SHAKE: format error\r\n");
                    return;
                }
                encryFlag = pBody[offset];
                dataPort = pBody[offset + 1];
                curNumb = (UInt32)(pBody[offset + 5] << 24| pBody[offset + 4] << 16| pBody[offset + 3] << 8| pBody[offset + 2]);
                if (dataPort != m_fileDataPort)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SHAKE: dataPort error\r\n");
                    return;
                }
                // The reported packet number must lie between 1 and m_filePktsCount.
                if ((curNumb == 0) || ((int)curNumb > m_filePktsCount))
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SHAKE: curNumb error\r\n");
                    return;
                }
                DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SHAKE: \r\n");
                // Moves to the packet after the one reported, but only while that stays below the
                // count. With 10 packets, a report of 5 sets 6, while 9 or 10 leave
                // m_fileTransNumb unchanged.
                if ((int)(curNumb + 1) < m_filePktsCount)
                {
                    m_fileTransNumb = (int)(curNumb + 1);
                }
                // Reset on each accepted SHAKE, as on SYNC below.
                m_fileWaitTime = 0;
            }
            else if (evtID == (byte)FileTransEvtID.DORBEZO_COMM_EVTID_FILE_SYNC)
            {
                byte encryFlag = 0;
                UInt32 curNumb = 0;
                if (msgLen < 6)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SYNC: format error\r\n");
                    return;
                }
                encryFlag = pBody[offset];
                dataPort = pBody[offset + 1];
                curNumb = (UInt32)(pBody[offset + 5] << 24| pBody[offset + 4] << 16| pBody[offset + 3] << 8| pBody[offset + 2]);
                if (dataPort != m_fileDataPort)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SYNC: dataPort error\r\n");
                    return;
                }
                if ((curNumb == 0) || ((int)curNumb > m_filePktsCount))
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SYNC: curNumb error\r\n");
                    return;
                }
                DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_SYNC: \r\n");
                // Unlike SHAKE, SYNC sets the counter to the reported packet itself, and any value
                // up to the count is allowed.
                m_fileTransNumb = (int)curNumb;
                m_fileWaitTime = 0;
            }
            else if (evtID == (byte)FileTransEvtID.DORBEZO_COMM_EVTID_FILE_CLOSE)
            {
                byte evtFlag;
                // The 3 bytes are a leading byte, the data port and the close flag.
                if (msgLen < 3)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_CLOSE: format error\r\n");
                    return;
                }
                evtFlag = pBody[offset];
                dataPort = pBody[offset + 1];
                evtFlag = pBody[offset + 2];
                if (dataPort != m_fileDataPort)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_CLOSE: param error\r\n");
                    return;
                }
                if (evtFlag == (byte)FileTransFlag.DORBEZO_COMM_TRAN_FLAG_SUCCESS)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_CLOSE: success\r\n");
                }
                else if (evtFlag == (byte)FileTransFlag.DORBEZO_COMM_TRAN_FLAG_FAILURE)
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_CLOSE: paused\r\n");
                }
                else
                {
                    DelegateShowStrInLog("DORBEZO_COMM_EVTID_FILE_CLOSE: failure\r\n");
                }
                // The flag in this reply comes from FileSendCloseTranCmd's local counters, not
                // from the flag the device sent.
                FileSendCloseTranCmd(false);
            }
        }
        /// <summary>
        /// Compresses the file at m_fileStrPath by running a program named 7Z with the current
        /// directory as its working directory. It writes a 7z archive whose path is the file's path
        /// with .temp appended.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int _dictionary = 1 << 24;  //词典的大小,指示着一次处理的数据量
            int _posStateBits = 2;      //Pb的大小
            int _litContextBits = 3;    //Lc的大小
            int _litPosBits = 0;       //Lp的大小
            int _algorithm = 2;          //使用的LZMA算法版本
            int _numFastBytes = 32;     //匹配快速字节数
            string _mf = "BT4";       //匹配查找器
            bool _eos = false;          //是否带结尾

            // Each entry in properties is the value for the CoderPropID at the same index, so both
            // arrays must keep the same order and length.
            CoderPropID[] propIDs =  
                      {  
                          CoderPropID.DictionarySize,  
                          CoderPropID.PosStateBits,  
                          CoderPropID.LitContextBits,  
                          CoderPropID.LitPosBits,  
                          CoderPropID.Algorithm,  
                          CoderPropID.NumFastBytes,  
                          CoderPropID.MatchFinder,  
                          CoderPropID.EndMarker  
                      };
            object[] properties =  
                      {   
                          _dictionary,
                          _posStateBits,
                          _litContextBits,
                          _litPosBits,
                          _algorithm,
                          _numFastBytes,
                          _mf,
                          _eos
                      };
            

            ShowStrInLog(Environment.CurrentDirectory);
            ShowStrInLog("\r\n");
            try
            {
                Process p = new Process();
                //设置要启动的应用程序
                p.StartInfo.FileName = "7Z";
                //获取程序现在的目录
                string tmpdir = Environment.CurrentDirectory;
                string strOutput = null;
                p.StartInfo.WorkingDirectory = tmpdir;
                // In these arguments, a adds to an archive, -t7z selects the 7z format, -m0=LZMA
                // the method and -mx=5 the level. Both paths are quoted so that spaces in them
                // survive.
                p.StartInfo.Arguments = "a -t7z \"" + m_fileStrPath + ".temp\" -m0=LZMA -mx=5 \"" + m_fileStrPath + "\"";

                p.StartInfo.UseShellExecute = false;       //是否使用Shell
                p.StartInfo.RedirectStandardInput = true;  //重定向输入
                p.StartInfo.RedirectStandardOutput = true; //重定向输出
                p.StartInfo.RedirectStandardError = true;  //重定向输出错误
                p.StartInfo.CreateNoWindow = true;         //设置置不显示示窗口
                p.Start();   //启动程序

                // ReadToEnd returns only when the process closes its standard output, so this
                // waits for 7z to finish writing before Close.
                strOutput = p.StandardOutput.ReadToEnd();
                p.Close();

                // Success is judged only by the text "Everything is Ok" in the output, not by the
                // exit code.
                if (strOutput.Contains("Everything is Ok") == false)
                {
                    ShowStrInLog("7z exe failure:");
                    ShowStrInLog("\r\n");
                }
                else
                {
                    ShowStrInLog("7z exe success:");
                    ShowStrInLog("\r\n");
                }
            }
            catch (Exception ex)
            {
                // Start failures, such as no program named 7Z being found, are caught here and
                // logged with the exception message.
                ShowStrInLog("7z exe failure:" + ex.Message);
                ShowStrInLog("\r\n");
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing is true; the base Form then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
