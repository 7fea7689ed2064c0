/*
 * Decodes binary frames exchanged with a watch device into readable log text, keeps lists of
 * Bluetooth devices that were found, paired or connected, and builds the small bodies of a few
 * outgoing commands. ParseFrame checks the header, splits out the packet type, module, command or
 * event ID, serial and message length, and hands the message body to a command, response or event
 * parser, which passes it on to a per-module parser. Every parser appends to the shared
 * m_showFrameInfo string; ParseFrame clears it first and, at the end, logs it through the static
 * delegate hooks if the show switch for that packet type is on. Responses and events that carry
 * names, addresses or device records also update the fields and lists below and set the matching
 * change flags. The list methods find, list and remove entries either by address or by the display
 * strings those lists produce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartWatchTestTool
{
    /// <summary>
    /// One instance holds all decoded device state, but the logging hooks are static, so every
    /// instance writes to the same sinks.
    /// </summary>
    class DataHandler
    {
        public delegate void DelegateDataShowWithStr(string str);
        public delegate void DelegateDataShowWithHex(byte[] bytes, int offset, int length);
        /// <summary>
        /// Static hooks the host assigns to receive text and hex output. Each private Show* wrapper
        /// below checks its hook for null, so output sent to an unset hook is dropped.
        /// </summary>
        public static DelegateDataShowWithStr m_ShowStrInLog;
        public static DelegateDataShowWithHex m_ShowHexInLog;
        public static DelegateDataShowWithStr m_ShowStrInRecv;
        public static DelegateDataShowWithHex m_ShowHexInRecv;
        public delegate void DelegateRecvFrame(byte[] bytes, int length);
        public static DelegateRecvFrame m_RecvFrameCB;
        /// <summary>
        /// Supplies the text names for packet types, data channels, module types and response
        /// reasons. An empty string from it means the value has no name, and the parsers then print
        /// Unknown or the raw number.
        /// </summary>
        Protocol m_protocol = new Protocol();
        //设备信息数据
        public List<ProtSysBtInqDevItem> m_BtInqDevList = new List<ProtSysBtInqDevItem>();
        /// <summary>
        /// Paired devices, appended by LISTPEER responses in ParseBtRspFrame. The inquiry list
        /// above is filled by inquiry result events, with one entry per new address.
        /// </summary>
        public List<ProtSysBtPeerDevItem> m_BtPeerDevList = new List<ProtSysBtPeerDevItem>();
        /// <summary>
        /// Connected devices, appended by LISTCONN responses and by successful BT connect events,
        /// and pruned by handle when BT disconnect events arrive.
        /// </summary>
        public List<ProtSysBtConnDevItem> m_BtConnDevList = new List<ProtSysBtConnDevItem>();
        /// <summary>
        /// Change flags: a parser sets each one to true when it updates the matching list or field.
        /// Nothing in this class sets them back to false, so a poller has to reset a flag itself to
        /// see the next change.
        /// </summary>
        public bool m_BtInqDevIsChange = false;
        public bool m_BtConnDevIsChange = false;
        public bool m_BtPeerDevIsChange = false;
        public bool m_BtNameIsChange = false;
        public bool m_BtAddrIsChange = false;
        public bool m_LeNameIsChange = false;
        public bool m_LeAddrIsChange = false;

        /// <summary>
        /// Switches checked at the end of ParseFrame that decide whether the decoded text of CMD,
        /// RSP, EVT and DAT frames is logged. Format errors found in ParseFrame's header checks are
        /// logged whatever these switches say.
        /// </summary>
        public bool m_isShowCmd = true;
        public bool m_isShowRsp = true;
        public bool m_isShowEvt = true;
        public bool m_isShowDat = true;
        public bool m_isShowSendRaw = false;

        /// <summary>
        /// Number of valid bytes in m_btName; both are set together from a GETBTNAME response.
        /// </summary>
        public int m_btNameLength = 0;
        /// <summary>
        /// Six address bytes that stay all zero until a GETBTADDR response copies into this same
        /// array.
        /// </summary>
        public byte[] m_btAddr = new byte[6] { 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Null until the first GETBTNAME response allocates it at exactly the received name
        /// length.
        /// </summary>
        public byte[] m_btName = null;

        /// <summary>
        /// LE versions of the three BT fields above, filled by GETLENAME and GETLEADDR responses in
        /// ParseLeRspFrame.
        /// </summary>
        public int m_leNameLength = 0;
        public byte[] m_leAddr = new byte[6] { 0, 0, 0, 0, 0, 0 };
        public byte[] m_leName = null;


        //LE Get Name
        public string GetLeNameString()
        {
            // Decodes m_leNameLength bytes with the platform default encoding; the bytes come from
            // the last GETLENAME response.
            string text = System.Text.Encoding.Default.GetString(m_leName,0, m_leNameLength);

            return text;
        }
        //LE Get Address
        public string GetLeAddrString()
        {
            // Formats the six stored bytes in the order they are stored, for example
            // 01:23:45:67:89:AB, without reversing them.
            string text = bytesToHexStr(m_leAddr, 0, 6, ":");

            return text;
        }
        //BT Get Name
        public string GetBtNameString()
        {
            // Decodes m_btNameLength bytes of the last GETBTNAME response with the platform
            // default encoding.
            string text = System.Text.Encoding.Default.GetString(m_btName,0,m_btNameLength);

            return text;
        }
        //BT Get Address
        public string GetBtAddrString()
        {
            // Same colon format as GetLeAddrString, built from the bytes of the last GETBTADDR
            // response.
            string text = bytesToHexStr(m_btAddr, 0, 6, ":");

            return text;
        }
        
        //获取已经检索的设备数量
        public int GetBtConnDevCount()
        {
            int count = m_BtConnDevList.Count();

            return count;
        }

        /// <summary>
        /// Finds the first connected device whose address equals btAddr by turning both into colon
        /// hex strings and comparing them. Returns the list index, or -1 when nothing matches. Only
        /// the first six bytes of each array take part.
        /// </summary>
        public int GetBtConnDevIndex(byte[] btAddr)
        {
            int i,count;
            string str = "", cmp = "";

            cmp = bytesToHexStr(btAddr, 0, 6, ":");

            count = m_BtConnDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtConnDevItem item = m_BtConnDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":");
                if (cmp == str)
                {
                    break;
                }
            }
            // The loop only ends early on a match, so i equal to count means no entry matched.
            if (i == count) return -1;

            return i;
        }
        /// <summary>
        /// Looks up an entry by the exact text GetBtConnDevString shows for it: the address plus
        /// the handle in brackets, for example 01:23:45:67:89:AB[3]. Any other text returns -1.
        /// </summary>
        public int GetBtConnDevIndex(string text)
        {
            int i, count;
            string str = "";

            count = m_BtConnDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtConnDevItem item = m_BtConnDevList[i];

                // This must build the same string as GetBtConnDevString, or strings taken from
                // that list will no longer find their entries.
                str = bytesToHexStr(item.btaddr, 0, 6, ":") + "[" + item.handle.ToString() + "]";
                if (text == str)
                {
                    break;
                }
            }
            if (i == count) return -1;

            return i;
        }
        //获取已经检索的设备字符串
        public List<string> GetBtConnDevString()
        {
            // Builds one display string per connected device in list order, so the index of a
            // string in the result is the index of its device in m_BtConnDevList.
            int i, count;
            string str = "";
            ProtSysBtConnDevItem item;
            List<string> resultList = new List<string>();

            count = m_BtConnDevList.Count();

            for (i = 0; i < count; i++)
            {
                item = m_BtConnDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":") + "[" + item.handle.ToString() + "]";
                resultList.Add(str);
            }
            return resultList;
        }

        //删除某个设备
        public void RmvBtConnDev(int index)
        {
            // Indexes outside the list are ignored, including the -1 that a failed lookup returns,
            // so the address and text overloads below can pass lookup results straight through.
            if (index < 0 || index >= m_BtConnDevList.Count()) return;

            m_BtConnDevList.RemoveAt(index);
        }
        /// <summary>
        /// Removes the first entry whose address matches, and does nothing when none matches.
        /// </summary>
        public void RmvBtConnDev(byte[] btAddr)
        {
            RmvBtConnDev(GetBtConnDevIndex(btAddr));
        }
        /// <summary>
        /// Removes the entry whose display string equals text exactly.
        /// </summary>
        public void RmvBtConnDev(string text)
        {
            RmvBtConnDev(GetBtConnDevIndex(text));
        }
        //清空已经检索的设备
        public void ClrBtConnDev()
        {
            m_BtConnDevList.Clear();
        }
        //获取设备地址
        public byte[] GetConnDevAddr(string str)
        {
            // Returns the stored address of the entry whose display string is str.
            int index = GetBtConnDevIndex(str);
            if (index < 0)
            {
                // A miss returns a new all-zero address instead of null, so callers always get six
                // bytes.
                byte[] btAddr = { 0, 0, 0, 0, 0, 0 };
                return btAddr;
            }
            else
            { 
                // This is the list item's own array, not a copy, so writing into the result
                // changes the stored entry.
                return m_BtConnDevList[index].btaddr;
            }
        }

        //设备信息数据
        //获取已经检索的设备数量
        public int GetBtPeerDevCount()
        {
            int count = m_BtPeerDevList.Count();

            return count;
        }

        /// <summary>
        /// Same first-match address search as GetBtConnDevIndex(byte[]), run over the paired list.
        /// </summary>
        public int GetBtPeerDevIndex(byte[] btAddr)
        {
            int i, count;
            string str = "", cmp = "";

            cmp = bytesToHexStr(btAddr, 0, 6, ":");

            count = m_BtPeerDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtPeerDevItem item = m_BtPeerDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":");
                if (cmp == str)
                {
                    break;
                }
            }
            if (i == count) return -1;

            return i;
        }
        /// <summary>
        /// Matches text against the string GetBtPeerDevString builds: the address, then a
        /// device-type label in brackets. The label comes from StaticData.EnmDevType, and a type
        /// byte that matches none of its three codes gets the 未知设备 label.
        /// </summary>
        public int GetBtPeerDevIndex(string text)
        {
            int i, count;
            string str = "";

            count = m_BtPeerDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtPeerDevItem item = m_BtPeerDevList[i];

                // This label chain must stay identical to the one in GetBtPeerDevString, or
                // lookups by display string will stop working.
                str = bytesToHexStr(item.btaddr, 0, 6, ":") + "[";
                if (item.dtype == ((byte)StaticData.EnmDevType.COMPUTER)) str += "电脑设备";
                else if (item.dtype == ((byte)StaticData.EnmDevType.PHONE)) str += "手机设备";
                else if (item.dtype == ((byte)StaticData.EnmDevType.HEARDSET)) str += "耳机音箱";
                else str += "未知设备";
                str += "]";
                if (text == str)
                {
                    break;
                }
            }
            if (i == count) return -1;

            return i;
        }
        //获取已经检索的设备字符串
        public List<string> GetBtPeerDevString()
        {
            // Builds the paired-device display strings in list order; each one is the colon
            // address followed by a bracketed type label.
            int i, count;
            string str = "";
            ProtSysBtPeerDevItem item;
            List<string> resultList = new List<string>();

            count = m_BtPeerDevList.Count();

            for (i = 0; i < count; i++)
            {
                item = m_BtPeerDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":") + "[";
                if (item.dtype == ((byte)StaticData.EnmDevType.COMPUTER)) str += "电脑设备";
                else if (item.dtype == ((byte)StaticData.EnmDevType.PHONE)) str += "手机设备";
                else if (item.dtype == ((byte)StaticData.EnmDevType.HEARDSET)) str += "耳机音箱";
                else str += "未知设备";
                str += "]";
                resultList.Add(str);
            }
            return resultList;
        }

        //删除某个设备
        public void RmvBtPeerDev(int index)
        {
            // Ignores indexes outside the list, including -1 from a failed lookup.
            if (index < 0 || index >= m_BtPeerDevList.Count()) return;

            m_BtPeerDevList.RemoveAt(index);
        }
        public void RmvBtPeerDev(byte[] btAddr)
        {
            RmvBtPeerDev(GetBtPeerDevIndex(btAddr));
        }
        public void RmvBtPeerDev(string text)
        {
            RmvBtPeerDev(GetBtPeerDevIndex(text));
        }
        //清空已经检索的设备
        public void ClrBtPeerDev()
        {
            m_BtPeerDevList.Clear();
        }
        //获取设备地址
        public byte[] GetPeerDevAddr(string str)
        {
            // Returns the paired entry's own address array, or a new all-zero array when str
            // matches no entry.
            int index = GetBtPeerDevIndex(str);
            if (index < 0)
            {
                byte[] btAddr = { 0, 0, 0, 0, 0, 0 };
                return btAddr;
            }
            else
            {
                return m_BtPeerDevList[index].btaddr;
            }
        }
        
        //设备信息数据
        //获取已经检索的设备数量
        public int GetBtInqDevCount()
        {
            int count = m_BtInqDevList.Count();

            return count;
        }

        /// <summary>
        /// Same first-match address search over the inquiry list. ParseBtInquiryEvtFrame uses it to
        /// skip addresses it has already recorded.
        /// </summary>
        public int GetBtInqDevIndex(byte[] btAddr)
        {
            int i, count;
            string str = "", cmp = "";

            cmp = bytesToHexStr(btAddr, 0, 6, ":");

            count = m_BtInqDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtInqDevItem item = m_BtInqDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":");
                if (cmp == str)
                {
                    break;
                }
            }
            if (i == count) return -1;

            return i;
        }
        /// <summary>
        /// Compares only the first 17 characters of text, the length of a six-byte colon address
        /// such as 01:23:45:67:89:AB. The full display string from GetBtInqDevString, with its type
        /// and name suffix, therefore still finds its entry. Each call also writes trace lines to
        /// the log hook.
        /// </summary>
        public int GetBtInqDevIndex(string text)
        {
            int i, count;
            string str = "";

            ShowStrInLog("GetBtInqDevIndex 00:\r\n");
            ShowStrInLog("CheckDevText:" + text + "\r\n");

            count = m_BtInqDevList.Count();

            for (i = 0; i < count; i++)
            {
                ProtSysBtInqDevItem item = m_BtInqDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":");
                ShowStrInLog("SaveDevText:" + str + "\r\n");
                // Only the address prefix of text is compared; whatever follows it is ignored.
                if (text.Substring(0,17) == str)
                {
                    break;
                }
                ShowStrInLog("\r\nGetBtInqDevIndex 01:\r\n");
            }

            ShowStrInLog("GetBtInqDevIndex 03:\r\n");

            if (i == count)
                return -1;

            return i;
        }
        //获取已经检索的设备字符串
        public List<string> GetBtInqDevString()
        {
            // Builds each inquiry display string from the address, a type label and, when a name
            // was received, a dash and the name decoded with the default encoding. The type labels
            // here come from Protocol.EnmInqDevType, while the paired list uses
            // StaticData.EnmDevType.
            int i, count;
            string str = "";
            ProtSysBtInqDevItem item;
            List<string> resultList = new List<string>();

            count = m_BtInqDevList.Count();

            for (i = 0; i < count; i++)
            {
                item = m_BtInqDevList[i];

                str = bytesToHexStr(item.btaddr, 0, 6, ":") + "[";
                if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_COMPUTER)) str += "电脑设备";
                else if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_PHONE)) str += "手机设备";
                else if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_HEADSET)) str += "耳机音箱";
                else str += "未知设备";
                // A nameLen of zero means the inquiry event carried no name, so no dash is added.
                if (item.nameLen != 0)
                {
                    str += "-";
                    str += System.Text.Encoding.Default.GetString(item.btname, 0, item.nameLen);
                }
                str += "]";
                resultList.Add(str);
            }
            return resultList;
        }

        //删除某个设备
        public void RmvBtInqDev(int index)
        {
            if (index < 0 || index >= m_BtInqDevList.Count()) return;

            m_BtInqDevList.RemoveAt(index);
        }
        public void RmvBtInqDev(byte[] btAddr)
        {
            RmvBtInqDev(GetBtInqDevIndex(btAddr));
        }
        public void RmvBtInqDev(string text)
        {
            // Text shorter than 17 characters cannot hold an address, so it is rejected before the
            // lookup takes its 17-character prefix.
            if (text == null || text.Length < 17) return;

            RmvBtInqDev(GetBtInqDevIndex(text));
        }
        //清空已经检索的设备
        public void ClrBtInqDev()
        {
            m_BtInqDevList.Clear();
        }
        //获取设备地址
        public byte[] GetInqDevAddr(string str)
        {
            ShowStrInLog("GetInqDevAddr 01:\r\n");

            // Resolves the display string to an index through the address-prefix match in
            // GetBtInqDevIndex.
            int index = GetBtInqDevIndex(str);
            if (index < 0)
            {
                // A miss gives a new all-zero address.
                byte[] btAddr = { 0, 0, 0, 0, 0, 0 };
                ShowStrInLog("GetInqDevAddr 02:\r\n");
                return btAddr;
            }
            else
            {
                ProtSysBtInqDevItem item = m_BtInqDevList[index];
                ShowStrInLog("GetInqDevAddr 03:\r\n");
                // The stored item's own array is returned, not a copy.
                return item.btaddr;
            }
        }

        //指令帧：获取版本号
        public byte[] SysGetVersionCmd(ref int length)
        {
            // Each command builder returns a 20-byte body and sets length to the number of bytes
            // in use. This command has no parameters, so length is 0 and no byte of the buffer is
            // filled.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }
        //指令帧：系统重启
        public byte[] SysRebootCmd(ref int length)
        {
            // No parameters: the body is empty and length is 0, as in SysGetVersionCmd.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }
        //指令帧：系统关机
        public byte[] SysPowerOffCmd(ref int length)
        {
            // No parameters: the body is empty and length is 0.
            Byte[] pBody;


            pBody = new byte[20];

            length = 0;

            return pBody;
        }

        //指令帧：获取BT名称
        public byte[] SysGetBtNameCmd(ref int length)
        {
            // No parameters: the body is empty and length is 0.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }

        //指令帧：获取BT地址
        public byte[] SysGetBtAddrCmd(ref int length)
        {
            // No parameters: the body is empty and length is 0.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }

        //指令帧：BT查询
        public byte[] SysBtInquiryCmd(int type, int numb, int wind, int loop, int rssi, ref int length)
        {
            // Fills five body bytes in the order type, count, RSSI filter, window, loop.
            // ParseBtCmdFrame reads an INQUIRY command back in this same order.
            Byte[] pBody;

            pBody = new byte[20];

            length = 5;
            // type and numb keep only their low byte through the cast.
            pBody[0] = (byte)type; ;
            pBody[1] = (byte)numb;
            // A negative RSSI is stored as the ones' complement of its size, and the decoders undo
            // this with an XOR by 0xFF. Example: -60 & 0xFF is 0xC4, and minus 1 gives 0xC3. That
            // byte has its top bit set, so the decoder prints 负, and 0xC3 ^ 0xFF = 0x3C = 60. Zero
            // and positive values are stored as their low byte.
            if (rssi == 0)
                pBody[2] = 0;
            else if(rssi > 0)
                pBody[2] = (byte)(rssi & 0xFF);
            else
                pBody[2] = (byte)((rssi & 0xFF) -1);
            // Window and loop are masked to one byte each.
            pBody[3] = (byte)(wind & 0xFF);
            pBody[4] = (byte)(loop & 0xFF);


            return pBody;
        }

        //指令帧：取消查询
        public byte[] SysInqCancelCmd(ref int length)
        {
            // No parameters: the body is empty and length is 0.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }
        
        public byte[] AudCommNull(ref int length)
        {
            // Empty body with length 0.
            Byte[] pBody;

            pBody = new byte[20];

            length = 0;

            return pBody;
        }

        /// <summary>
        /// Forwards text to the static log hook; with no hook assigned, the text is dropped.
        /// </summary>
        private static void ShowStrInLog(string str)
        {
            if (m_ShowStrInLog != null)
            {
                m_ShowStrInLog(str);
            }
        }
        private static void ShowHexInLog(byte[] bytes, int offset, int length)
        {
            if (m_ShowHexInLog != null)
            {
                m_ShowHexInLog(bytes, offset, length);
            }
        }
        /// <summary>
        /// Forwards text to the receive-view hook, with the same null check as the log hook.
        /// </summary>
        private static void ShowStrInRecv(string str)
        {
            if (m_ShowStrInRecv != null)
            {
                m_ShowStrInRecv(str);
            }
        }
        private static void ShowHexInRecv(byte[] bytes, int offset, int length)
        {
            if (m_ShowHexInRecv != null)
            {
                m_ShowHexInRecv(bytes, offset, length);
            }
        }

        /// <summary>
        /// Reads one hex byte from the start of str. The first character must be a hex digit; a
        /// second hex digit, if present, becomes the low nibble. Examples: "A5" gives 0xA5, "7"
        /// gives 0x07, and "7z" also gives 0x07 because a second character that is not hex is
        /// ignored. Returns false for null, empty or a first character that is not hex, and in
        /// those cases number is left unchanged.
        /// </summary>
        private bool strToHex(string str, ref byte number)
        {
            byte ch;

            if (str == null || str == "")
                return false;

            if (charIsHex(str[0]))
            {
                ch = charToHex(str[0]);
            }
            else
            {
                return false;
            }
            number = ch;
            if (str.Length >= 2 && charIsHex(str[1]))
            {
                ch = charToHex(str[1]);
                // The first digit moves into the high nibble before the second digit is merged in.
                number <<= 4;
                number |= ch;
            }

            return true;
        }
        /// <summary>
        /// Packs the hex digits of str into bytes, two digits per byte, after removing spaces and
        /// skipping any other character that is not hex. length counts bytes that were started, so
        /// an odd last digit makes a byte holding just that digit. Example: "12 3" gives 0x12, 0x03
        /// and length 2. Null or empty input returns null and leaves length untouched.
        /// </summary>
        private byte[] strToBytes(string str, ref int length)
        {
            byte ch;
            int result;
            string str1;
            byte[] buffer;
            byte half = 0;

            if (str == null || str == "")
                return null;

            str1 = str.Replace(" ", "");
            // The size comes from the original string, which is never shorter than the one without
            // spaces, so every pair of digits has a slot.
            buffer = new byte[(str.Length + 1) / 2];
            result = 0;
            half = 0;
            length = 0;

            for (int i = 0; i < str1.Length; i++)
            {
                if (!charIsHex(str1[i]))
                    continue;

                ch = charToHex(str1[i]);
                // half shows whether the current byte is still waiting for its low nibble. length
                // grows when a byte is started, not when it is completed.
                if (half == 0)
                {
                    buffer[result] = ch;
                    half = 1;
                    length++;
                }
                else
                {
                    buffer[result] <<= 4;
                    buffer[result] |= ch;
                    result++;
                    half = 0;
                }
            }

            return buffer;
        }
        /// <summary>
        /// Accepts only 0-9, a-f and A-F.
        /// </summary>
        private bool charIsHex(char ch)
        {
            if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the nibble value of a hex digit, or 0xFF for any other character. Both parsers
        /// above call charIsHex first, so 0xFF never reaches their results.
        /// </summary>
        private byte charToHex(char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                return (byte)(ch - '0');
            }
            else if (ch >= 'a' && ch <= 'f')
            {
                return (byte)(ch - 'a' + 0xa);
            }
            else if (ch >= 'A' && ch <= 'F')
            {
                return (byte)(ch - 'A' + 0xa);
            }
            return 0xff;
        }
        /// <summary>
        /// Writes length bytes, starting at offset, as two uppercase hex digits each, with split
        /// between bytes but not after the last. Example: {0x0A, 0xFF} with ":" gives 0A:FF. Null
        /// bytes or a length of zero give an empty string. Six bytes with ":" give the 17-character
        /// address form that GetBtInqDevIndex compares.
        /// </summary>
        private string bytesToHexStr(byte[] bytes, int offset, int length,string split)
        {
            string hexString = "";

            if (bytes == null || length == 0)
                return "";

            for (int i = 0; i < length; i++)
            {
                //由于String.Format("{0:X2} ",bytes[i])所示的方式转换速度较慢，拆分115200波特率下消息内容不能完全显示
                hexString += bytes[offset + i].ToString("X2");
                if (i + 1 != length)
                    hexString += split;
            }

            return hexString;
        }
        /// <summary>
        /// Maps a BT channel code to a short label, or Unknown for any other value. Both the BT and
        /// LE connect and disconnect decoders use it.
        /// </summary>
        private string GetBTChannelStr(byte value)
        {
            switch (value)
            {
                case Protocol.TLKPRT_COMM_BT_CHN_ACL:
                    return "ACL";
                case Protocol.TLKPRT_COMM_BT_CHN_SCO:
                    return "SCO";
                case Protocol.TLKPRT_COMM_BT_CHN_SPP:
                    return "SPP";
                case Protocol.TLKPRT_COMM_BT_CHN_HFP_HF:
                    return "HFP-HF";
                case Protocol.TLKPRT_COMM_BT_CHN_HFP_AG:
                    return "HFP-AG";
                case Protocol.TLKPRT_COMM_BT_CHN_A2DP_SNK:
                    return "A2DP-SNK";
                case Protocol.TLKPRT_COMM_BT_CHN_A2DP_SRC:
                    return "A2DP-SRC";
                case Protocol.TLKPRT_COMM_BT_CHN_AVRCP:
                    return "AVRCP";
                case Protocol.TLKPRT_COMM_BT_CHN_MAP:
                    return "MAP";
                case Protocol.TLKPRT_COMM_BT_CHN_PBAP:
                    return "PBAP";
                case Protocol.TLKPRT_COMM_BT_CHN_HID:
                    return "HID";
                case Protocol.TLKPRT_COMM_BT_CHN_ATT:
                    return "ATT";
                case Protocol.TLKPRT_COMM_BT_CHN_IAP:
                    return "IAP";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Maps an audio channel code to a label. ParseAudioRspFrame compares the result with
        /// "Auto", so renaming that label changes how progress responses are shown.
        /// </summary>
        private string GetAudioChannelStr(byte value)
        {
            switch (value)
            {
                case Protocol.TLKPRT_COMM_AUDIO_CHN_AUTO:
                    return "Auto";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_PLAY:
                    return "Play";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_TONE:
                    return "Tone";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_SCO:
                    return "SCO";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_HFP_HF:
                    return "HFP-HF";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_HFP_AG:
                    return "HFP-AG";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_A2DP_SNK:
                    return "A2DP-SNK";
                case Protocol.TLKPRT_COMM_AUDIO_CHN_A2DP_SRC:
                    return "A2DP-SRC";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Text of the frame being decoded. ParseFrame clears it; the CMD, RSP and EVT dispatchers
        /// overwrite it with their direction prefix; then each module parser appends its fields. A
        /// module parser called on its own only adds to whatever text is already there.
        /// </summary>
        private string m_showFrameInfo;

        //解析应用层协议帧
        public void ParseFrame(byte[] pFrame, ushort frameLen)
        {
            // Header layout as read here: the high nibble of byte 3 is the packet type, its low
            // nibble together with byte 2 forms a 12-bit length, bytes 4 to 7 are a sub-header,
            // and the message body starts at byte 8. Bytes 0 and 1 are not read. frameLen must be
            // the length of the whole frame.
            ushort TotalLen,SubLen;
            ushort Offset;
            byte PType;
            byte MType, CmdID,Serial;
            string typeStr;
            string mtypeStr, dataStr;

            m_showFrameInfo = "";

            // At least eight bytes are needed before the sub-header in bytes 4 to 7 can be read.
            if (frameLen < 8)
            {
                ShowStrInLog("帧格式错误：长度[frameLen<" + frameLen.ToString() + ">]错误！\r\n");
                return;
            }

            // Example: byte 3 = 0x20 and byte 2 = 0x0C give type 2 and length 12. frameLen must
            // then be 16, and after the next step TotalLen becomes 8, the number of bytes from
            // offset 8 to the end.
            PType = (byte)((pFrame[3] & (0xF0)) >> 4);
            TotalLen = (ushort)(pFrame[3] & (0x0F));
            TotalLen <<= 8;
            TotalLen += pFrame[2];

            // The header length counts everything after the first four bytes, so a frame whose
            // received length disagrees with it is rejected.
            if(TotalLen + 4 != frameLen)
            {
                ShowStrInLog("帧格式错误：长度[frameLen<" + frameLen.ToString() + ">-pktLen<" + TotalLen.ToString() + ">]错误！\r\n");
                return;
            }
            // From here on, TotalLen is frameLen minus 8.
            TotalLen -= 4;

            typeStr = m_protocol.GetStrInPType(PType);
            // A packet type that has no known name is shown as Unknown.
            if (typeStr == "") typeStr = "Unknown";

            if (PType == (int)Protocol.EnmPType.DAT)
            {
                ushort serial = 0;
                byte channel = 0;

                //长度最小情况检查
                if (TotalLen < 4)
                {
                    ShowStrInLog("帧格式错误：[DAT]长度[pktLen<" + TotalLen.ToString() + ">]错误！\r\n");
                    return;
                }
                // In a DAT frame, byte 7 holds one less than the data length, so 0 means one data
                // byte. The frame is rejected unless TotalLen is at least SubLen + 4. Example:
                // byte 7 = 9 gives SubLen 10, which needs a TotalLen of 14 or more.
                SubLen = (ushort)(pFrame[7] + 1);
                //长度判断
                if (TotalLen < SubLen + 4)
                {
                    ShowStrInLog("帧格式错误：[DAT]长度[pktLen<" + TotalLen.ToString() + ">-msgLen<" + SubLen.ToString() + ">]错误！\r\n");
                    return;
                }

                MType = 0x00;
                mtypeStr = "None";
                // The serial is 12 bits: the low nibble of byte 5 is the high part and byte 4 the
                // low part. For example, 0x01 and 0x23 give 0x123.
                serial = (ushort)(((pFrame[5] & 0x0f) << 8) + pFrame[4]);
                Offset = 8;
                // Byte 6 names the data channel; a channel that Protocol has no name for shows as
                // Unknown.
                channel = pFrame[6];
                dataStr = m_protocol.GetStrInDataChannel(channel);
                if (dataStr == "") dataStr = "Unknown";
                // The DAT text is built here in full: type, channel, serial and the SubLen data
                // bytes as spaced hex. No decoding per channel follows.
                m_showFrameInfo = "[" + typeStr + "]<" + dataStr + "><" + serial.ToString() + ">:" + bytesToHexStr(pFrame, Offset, SubLen, " ");
            }
            else if (PType == (int)Protocol.EnmPType.CMD ||
               PType == (int)Protocol.EnmPType.RSP ||
               PType == (int)Protocol.EnmPType.EVT)
            {
                //长度最小情况检查
                if (TotalLen < 4)
                {
                    ShowStrInLog("帧格式错误：[" + typeStr + "]长度[pktLen<" + TotalLen.ToString() + ">]错误！\r\n");
                    return;
                }
                // Sub-header for CMD, RSP and EVT frames: byte 4 is the module type, byte 5 the
                // command or event ID, byte 6 the serial and byte 7 the body length. The body
                // itself starts at byte 8.
                SubLen = pFrame[7];
                MType = pFrame[4];
                CmdID = pFrame[5];
                Serial = pFrame[6];
                mtypeStr = m_protocol.GetStrInMType(MType);
                //长度判断
                if (TotalLen < (SubLen + 4) || (PType == (int)Protocol.EnmPType.RSP && SubLen < 2))
                {
                    // Reached when TotalLen is less than SubLen + 4, or when an RSP body is
                    // shorter than the two status bytes that ParseRspFrame always reads.
                    ShowStrInLog("帧格式错误：[" + typeStr + "]长度[pktLen<" + TotalLen.ToString() + ">-msgLen<" + SubLen.ToString() + ">]错误！\r\n");
                    return;
                }

                // Each of the three parsers replaces m_showFrameInfo with its own prefix before
                // its module parser appends, so the text logged below belongs to this frame only.
                if (PType == (int)Protocol.EnmPType.CMD)
                {
                    ParseCmdFrame(MType, CmdID, Serial, pFrame, 8, SubLen);
                }
                else if (PType == (int)Protocol.EnmPType.RSP)
                {
                    ParseRspFrame(MType, CmdID, Serial, pFrame, 8, SubLen);
                }
                else
                {
                    ParseEvtFrame(MType, CmdID, Serial, pFrame, 8, SubLen);
                }
            }
            else
            {
                // Unknown packet types get a label here, but none of the show switches below match
                // an unknown type, so this text is not logged.
                m_showFrameInfo = "Recv[Unknown-" + PType.ToString() + "]";
            }

            // Logging happens only after parsing, so the parsers still update lists and fields
            // even when the switch for this type is off.
            if ((PType == (int)Protocol.EnmPType.CMD && m_isShowCmd) ||
                (PType == (int)Protocol.EnmPType.RSP && m_isShowRsp) ||
                (PType == (int)Protocol.EnmPType.EVT && m_isShowEvt) ||
                (PType == (int)Protocol.EnmPType.DAT && m_isShowDat))
            {
                ShowStrInLog(m_showFrameInfo + "\r\n");
            }

        }

        /// <summary>
        /// Starts the text for a command frame with the Send[CMD] prefix, adds a module tag and the
        /// serial, and passes the body to that module's command parser. A module type outside the
        /// six handled here leaves just the prefix, with no ID or serial shown.
        /// </summary>
        public void ParseCmdFrame(byte mtype, byte cmdID, byte serial,byte[] pBody, ushort offset, ushort msgLen)
        {

            m_showFrameInfo = "Send[CMD]";

            if (mtype == ((byte)Protocol.EnmMType.SYS))
            {
                m_showFrameInfo += "<Sys><" + serial.ToString() + ">"; 
                ParseSysCmdFrame(cmdID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.AUD))
            {
                m_showFrameInfo += "<Aud><" + serial.ToString() + ">"; 
                ParseAudCmdFrame(cmdID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.FILE))
            {
                m_showFrameInfo += "<File><" + serial.ToString() + ">"; 
                ParseFileCmdFrame(cmdID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.CALL))
            {
                m_showFrameInfo += "<Call><" + serial.ToString() + ">"; 
                ParseCallCmdFrame(cmdID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.BT))
            {
                m_showFrameInfo += "<BT><" + serial.ToString() + ">"; 
                ParseBtCmdFrame(cmdID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.LE))
            {
                m_showFrameInfo += "<LE><" + serial.ToString() + ">"; 
                ParseLeCmdFrame(cmdID, pBody, offset, msgLen);
            }
        }
        /// <summary>
        /// Appends the name of a SYS command. Only HEARTBEAT has parameters: two bytes, on or off,
        /// then the interval in seconds.
        /// </summary>
        private void ParseSysCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmSysCmd.VERSION))
            {
                m_showFrameInfo += "(获取版本号)";
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.REBOOT))
            {
                m_showFrameInfo += "(系统重启)";
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.POWEROFF))
            {
                m_showFrameInfo += "(系统关机)";
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.HEARTBEAT))
            {
                m_showFrameInfo += "(打开心跳):";
                if (msgLen < 2)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // Any nonzero first byte counts as on.
                    if (pBody[offset] == 0)
                    {
                        m_showFrameInfo += ("操作-关闭心跳；");
                    }
                    else
                    {
                        m_showFrameInfo += ("操作-打开心跳；");
                    }
                    m_showFrameInfo += ("间隔-" + pBody[offset + 1].ToString() + "s");
                }
            }
            else
            {
                m_showFrameInfo += ("(未知指令-" + cmdID.ToString() + ")");
            }
        }

        /// <summary>
        /// Appends the decoded form of a BT command. The connection commands share one layout: byte
        /// 0 is the addressing format and byte 1 the channel shown by GetBTChannelStr. After those
        /// come a timeout and an address, an address alone, or a handle.
        /// </summary>
        private void ParseBtCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmBtCmd.CONNECT))
            {
                m_showFrameInfo += "(连接BT设备):";
                // CONNECT accepts only the address format and needs 10 bytes: format, channel, two
                // timeout bytes, and a six-byte address at offset 4.
                if (pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) || msgLen < 10)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // The timeout is a little-endian count of 100 ms units. For example, 0x32 0x00
                    // gives 5000 ms.
                    uint TimeOut = (uint)((pBody[offset + 3] << 8) | ((pBody[offset + 2]) ));
                    TimeOut *= 100;
                    m_showFrameInfo += "方式-地址; ";
                    m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                    m_showFrameInfo += "超时-" + TimeOut.ToString() + "ms; ";
                    m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 4, 6, ":");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DISCONNECT))
            {
                m_showFrameInfo += "(断开BT设备):";
                // The address form needs 8 bytes (format, channel, six-byte address) and the
                // handle form needs 4 (format, channel, two handle bytes). Any other format byte
                // is a format error.
                if ((pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE)) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && msgLen < 8) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE) && msgLen < 4))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    if(pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR))
                    {
                        m_showFrameInfo += "方式-地址; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 2, 6, ":");
                    }
                    else
                    {
                        // The connection handle is little-endian.
                        ushort handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                        m_showFrameInfo += "方式-句柄; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "句柄-" + handle.ToString();
                    }

                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.PROCONNECT))
            {
                m_showFrameInfo += "(连接BT Profile):";
                // PROCONNECT has no timeout, so its address starts at offset 2 and 8 bytes are
                // enough.
                if (pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) || msgLen < 8)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "方式-地址; ";
                    m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                    m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 2, 6, ":");
                }

            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.PRODISCONN))
            {
                m_showFrameInfo += "(断开BT Profile):";
                // Accepts the same two forms, with the same lengths, as DISCONNECT.
                if ((pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE)) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && msgLen < 8) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE) && msgLen < 4))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    if (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR))
                    {
                        m_showFrameInfo += "方式-地址; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 2, 6, ":");
                    }
                    else
                    {
                        // Little-endian handle, as in DISCONNECT: 0x05 then 0x01 gives 0x0105 =
                        // 261.
                        ushort handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                        m_showFrameInfo += "方式-句柄; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "句柄-" + handle.ToString();
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.INQUIRY))
            {
                m_showFrameInfo += "(搜索BT设备):";
                // Five payload bytes are read below: type, count, RSSI filter, window, loop.
                if (msgLen < 5)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    byte colData;
                    m_showFrameInfo += ("设备类型-"); 
                    // The type codes here come from Protocol.EnmBtCmd; a code outside the three
                    // gives 未知类型.
                    if (pBody[offset] == ((byte)Protocol.EnmBtCmd.INQ_COMPUTER))
                    {
                        m_showFrameInfo += ("电脑设备");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmBtCmd.INQ_PHONE))
                    {
                        m_showFrameInfo += ("手机设备");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmBtCmd.INQ_HEADSET))
                    {
                        m_showFrameInfo += ("耳机音箱");
                    }
                    else
                    {
                        m_showFrameInfo += ("未知类型");
                    }

                    m_showFrameInfo += ("; ");
                    m_showFrameInfo += "检索个数-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += ("信号筛选-");
                    // The RSSI byte is decoded the way SysBtInquiryCmd encodes it: a set top bit
                    // means negative, and an XOR with 0xFF restores the size. So 0xC3 prints 负60
                    // and 0x1E prints 正30.
                    colData = pBody[offset + 2];
                    if ((colData & 0x80) == 0)
                    {
                        m_showFrameInfo += ("正");
                    }
                    else
                    {
                        m_showFrameInfo += ("负");
                        colData ^= 0xFF;
                    }
                    m_showFrameInfo += colData.ToString() + "db; ";

                    m_showFrameInfo += "检索窗口-" + pBody[offset + 3].ToString() + "秒; ";
                    m_showFrameInfo += "检索次数-" + pBody[offset + 4].ToString() + "次; ";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.INQ_CANCEL))
            {
                m_showFrameInfo += ("(取消BT搜索)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.GETBTNAME))
            {
                m_showFrameInfo += ("(获取BT名字)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.GETBTADDR))
            {
                m_showFrameInfo += ("(获取BT地址)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SETBTNAME))
            {
                m_showFrameInfo += ("(设置BT名字):");
                // Byte 0 is the name length and the name follows it. msgLen is tested for zero
                // first so that the length byte exists. Example: a length byte of 5 needs a msgLen
                // of at least 6.
                if (msgLen == 0 || msgLen < (1 + pBody[offset]))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // The name is decoded with the platform default encoding.
                    m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 1, pBody[offset]);
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SETBTADDR))
            {
                m_showFrameInfo += ("(设置BT地址):");
                // SETBTADDR carries six raw address bytes, shown in the order received.
                if (msgLen < 6)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += bytesToHexStr(pBody, offset, 6, ":");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.VOLINCREASE))
            {
                m_showFrameInfo += ("(BT音量自增)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.VOLDECREASE))
            {
                m_showFrameInfo += ("(BT音量自减)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTPEER))
            {
                m_showFrameInfo += ("(获取配对列表):");
                if (msgLen < 2)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // LISTPEER command: the start index and the number of entries requested.
                    m_showFrameInfo += "开始序号-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "设备个数-" + pBody[offset + 1].ToString() + "; ";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DELPEER))
            {
                m_showFrameInfo += ("(删除配对列表)");
                if (msgLen < 1)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    int i;
                    // DELPEER: a count byte, then that many six-byte addresses, so a count of 2
                    // needs 13 bytes. A count of zero shows an empty list.
                    int cnt = pBody[offset];
                    if (msgLen < 1 + (cnt * 6))
                        m_showFrameInfo += ("格式错误");
                    else
                    {
                        m_showFrameInfo += "设备列表（" + cnt.ToString() + "）-";
                        for (i = 0; i < cnt; i++)
                        {
                            m_showFrameInfo += bytesToHexStr(pBody, offset + 1 + i * 6, 6, ":");
                            m_showFrameInfo += ";";
                        }
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.CLRPEER))
            {
                m_showFrameInfo += ("(清空配对列表)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTCONN))
            {
                m_showFrameInfo += ("(获取连接列表):");
                if (msgLen < 2)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "开始序号-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "设备个数-" + pBody[offset + 1].ToString() + "; ";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SCAN_SWITCH))
            {
                m_showFrameInfo += ("(开启配对模式):");
                if (msgLen < 3)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // SCAN_SWITCH carries three one-byte settings: busy policy, inquiry scan and
                    // page scan. A value that matches no constant adds 参数错误 for that field only,
                    // and decoding goes on with the next field.
                    if (pBody[offset] == ((byte)Protocol.EnmBtCmd.SCAN_IF_BUSY_RETURN))
                        m_showFrameInfo += ("遇忙退出; ");
                    else if (pBody[offset] == ((byte)Protocol.EnmBtCmd.SCAN_IF_BUSY_FORCE))
                        m_showFrameInfo += ("强制开启; ");
                    else
                        m_showFrameInfo += ("参数错误; ");

                    if (pBody[offset + 1] == ((byte)Protocol.EnmBtCmd.INQ_SCAN_ENABLE))
                        m_showFrameInfo += ("开启Inquiry Scan; ");
                    else if (pBody[offset + 1] == ((byte)Protocol.EnmBtCmd.INQ_SCAN_DISABLE))
                        m_showFrameInfo += ("关闭Inquiry Scan; ");
                    else
                        m_showFrameInfo += ("参数错误; ");

                    if (pBody[offset + 2] == ((byte)Protocol.EnmBtCmd.PAGE_SCAN_ENABLE))
                        m_showFrameInfo += ("开启Page Scan; ");
                    else if (pBody[offset + 2] == ((byte)Protocol.EnmBtCmd.PAGE_SCAN_DISABLE))
                        m_showFrameInfo += ("关闭Page Scan; ");
                    else
                        m_showFrameInfo += ("参数错误; ");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SCAN_UNSWITCH))
            {
                m_showFrameInfo += ("(关闭配对模式):");
            }
            else
            {
                m_showFrameInfo += "(未知指令-" + cmdID.ToString() + ")";
            }
        }
        
        /// <summary>
        /// Decodes LE commands using the BT connection layouts. It reuses the EnmBtCmd format codes
        /// and GetBTChannelStr, so CONNECT needs 10 bytes and DISCONNECT 8 or 4, as in
        /// ParseBtCmdFrame.
        /// </summary>
        private void ParseLeCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmLeCmd.CONNECT))
            {
                m_showFrameInfo += "(连接LE设备):";
                if (pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) || msgLen < 10)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    uint TimeOut = (uint)((pBody[offset + 3] << 8) | ((pBody[offset + 2])));
                    TimeOut *= 100;
                    m_showFrameInfo += "方式-地址; ";
                    m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                    m_showFrameInfo += "超时-" + TimeOut.ToString() + "ms; ";
                    m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 4, 6, ":");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.DISCONNECT))
            {
                m_showFrameInfo += "(断开LE设备):";
                if ((pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && pBody[offset] != ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE)) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR) && msgLen < 8) ||
                    (pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_HANDLE) && msgLen < 4))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    if(pBody[offset] == ((byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR))
                    {
                        m_showFrameInfo += "方式-地址; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "地址-" + bytesToHexStr(pBody, offset + 2, 6, ":");
                    }
                    else
                    {
                        ushort handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                        m_showFrameInfo += "方式-句柄; ";
                        m_showFrameInfo += "对象-" + GetBTChannelStr(pBody[offset + 1]) + "; ";
                        m_showFrameInfo += "句柄-" + handle.ToString();
                    }

                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.START_ADV))
            {
                m_showFrameInfo += "(开启LE广播):";
                // START_ADV: two little-endian timeout bytes in units of 100 ms, then the
                // advertising type byte. 0x0A 0x00 shows 1000ms.
                if (msgLen < 3)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    uint Timeout;
                    // The timeout is little-endian in 100 ms units, as the BT connect timeout.
                    Timeout = (uint)(pBody[offset+1] << 8 | pBody[offset]);
                    Timeout *= 100;
                    m_showFrameInfo += "超时时间-" + Timeout.ToString() + "ms; ";
                    m_showFrameInfo += "广播类型-" + pBody[offset + 2].ToString() + ";";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.STOP_ADV))
            { 
                m_showFrameInfo += "(关闭LE广播)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.GETLENAME))
            {
                m_showFrameInfo += ("(获取LE名称)");
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.GETLEADDR))
            {
                m_showFrameInfo += ("(获取LE地址)");
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.SETLENAME))
            {
                m_showFrameInfo += ("(设置LE名称):");
                // Length-prefixed name, checked the same way as SETBTNAME.
                if (msgLen == 0 || msgLen < (1 + pBody[offset]))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 1, pBody[offset]);
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.SETLEADDR))
            {
                m_showFrameInfo += ("(设置LE地址):");
                if (msgLen < 6)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += bytesToHexStr(pBody, offset, 6, ":");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.VOLINCREASE))
            {
                m_showFrameInfo += ("(LE音量自增)");
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.VOLDECREASE))
            {
                m_showFrameInfo += ("(LE音量自减)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTPEER))
            {
                // These last branches compare against EnmBtCmd IDs. Because they sit at the end of
                // the chain, they are reached only when none of the LE command IDs above matched.
                m_showFrameInfo += ("(获取LE配对列表)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DELPEER))
            {
                m_showFrameInfo += ("(删除LE配对列表)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.CLRPEER))
            {
                m_showFrameInfo += ("(清空LE配对列表)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTCONN))
            {
                m_showFrameInfo += ("(获取LE连接列表)");
            }
            else
            {
                m_showFrameInfo += "(Unknown-" + cmdID.ToString() + ")";
            }
        }
        /// <summary>
        /// Appends the name of an audio command; SETTONETYPE and SET_VOLUME are the only ones whose
        /// parameters are read here.
        /// </summary>
        private void ParseAudCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmAudCmd.START_PLAY))
            {
                m_showFrameInfo += "(开始播放)";
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.PAUSE_PLAY))
            {
                m_showFrameInfo += "(暂停播放)";
            }

            else if (cmdID == ((byte)Protocol.EnmAudCmd.NEXT_SONG))
            {
                m_showFrameInfo += ("(播放下一曲)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.LAST_SONG))
            {
                m_showFrameInfo += ("(播放上一曲)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GETSTATUS))
            {
                m_showFrameInfo += ("(获取音频状态)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_Progress))
            {
                m_showFrameInfo += ("(获取播放进度)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_Duration))
            {
                m_showFrameInfo += ("(获取播放时长)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_SNAME))
            {
                m_showFrameInfo += ("(获取歌曲名称)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_SINGER))
            {
                m_showFrameInfo += ("(获取歌手名字)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GETTONETYPE))
            {
                m_showFrameInfo += ("(获取播放模式)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.SETTONETYPE))
            {
                m_showFrameInfo += ("(设置播放模式):");
                if (msgLen == 0)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // One play-mode byte: cycle, single repeat or random. Any other value shows
                    // 未知顺序.
                    if (pBody[offset] == ((byte)Protocol.EnmAudCmd.CYCLE_MODE))
                    {
                        m_showFrameInfo += ("顺序播放");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmAudCmd.SINGLE_MODE))
                    {
                        m_showFrameInfo += ("单曲循环");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmAudCmd.RANDOM_MODE))
                    {
                        m_showFrameInfo += ("随机播放");
                    }
                    else
                    {
                        m_showFrameInfo += ("未知顺序");
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_VOLUME))
            {
                m_showFrameInfo += ("(获取系统音量):");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.SET_VOLUME))
            {
                m_showFrameInfo += ("(设置系统音量)");
                if (msgLen < 2)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // SET_VOLUME: byte 0 is the audio channel and byte 1 the volume level, shown
                    // as a plain number.
                    m_showFrameInfo += "通道-" + GetAudioChannelStr(pBody[offset]) + "; 音量-" + pBody[offset + 1].ToString();
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.VOLINCREASE))
            {
                m_showFrameInfo += ("(自动增加音量)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.VOLDECREASE))
            {
                m_showFrameInfo += ("(自动减少音量)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.ENABLE_PROGRESS))
            {
                m_showFrameInfo += ("(开启进度上报)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.DISABLE_PROGRESS))
            {
                m_showFrameInfo += ("(关闭进度上报)");
            }
            else
            {
                m_showFrameInfo += "(未知命令-" + cmdID.ToString() + ")";
            }
        }
        
        /// <summary>
        /// Appends the name of a call command. Only HOLD reads its body, taking the hold operation
        /// from the second byte. An ID outside the six handled here adds nothing after the module
        /// tag.
        /// </summary>
        public void ParseCallCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmCallCmd.DIAL))
            {
                m_showFrameInfo += "(拨打电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.HOLD))
            {
                m_showFrameInfo += "(呼叫保持):";
                if (pBody[offset + 1] == ((byte)Protocol.EnmCallCmd.HOLD_ACCEPT))
                    m_showFrameInfo += "拒绝等待，保持激活";
                else if (pBody[offset + 1] == ((byte)Protocol.EnmCallCmd.HOLD_ACCEPT_HOLD))
                    m_showFrameInfo += "接通等待，挂起激活";
                else if (pBody[offset + 1] == ((byte)Protocol.EnmCallCmd.HOLD_DISCONNECT))
                    m_showFrameInfo += "挂断激活，恢复等待";
                else
                    m_showFrameInfo += "位置操作";

            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.REDIALNUM))
            {
                m_showFrameInfo += "(末号回拨)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.ACCEPT))
            {
                m_showFrameInfo += "(接听电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.REJECT))
            {
                m_showFrameInfo += "(拒接电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.HANGUP))
            {
                m_showFrameInfo += "(挂断电话)";
            }
        }

        /// <summary>
        /// Appends the decoded form of a file-transfer command. Every body with parameters starts
        /// with an encryption flag and a data port byte. An ID outside the handled set adds nothing
        /// after the module tag.
        /// </summary>
        public void ParseFileCmdFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmFileCmd.FMIMGVER))
            {
                m_showFrameInfo += "(获取固件版本号):";
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.START))
            {
                m_showFrameInfo += "(启动文件传输):";
                // START needs 14 bytes: flag, data port, file port, quick-start byte, two
                // protocol-version bytes, a two-byte file type, a two-byte auth scheme and four
                // firmware-version bytes.
                if (msgLen < 14)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "文件端口-" + pBody[offset + 2].ToString() + "; ";
                    m_showFrameInfo += "快速启动-" + pBody[offset + 3].ToString() + "; ";
                    ulong colData;

                    byte Protocol_Version_Num;
                    byte Protocol_Version_Sub;
                    byte Protocol_Version_Mod;

                    // The protocol version is stored minor part first: byte 5 is the major number
                    // and byte 4 holds two nibbles. Example: byte 4 = 0x23 and byte 5 = 1 show
                    // 1.2.3.
                    Protocol_Version_Num = pBody[offset + 5];
                    Protocol_Version_Sub = (byte)((pBody[offset + 4] & 0xF0) >> 4);
                    Protocol_Version_Mod = (byte)((pBody[offset + 4] & 0x0F));
                    m_showFrameInfo += ("协议版本-" + Protocol_Version_Num.ToString() + "." + Protocol_Version_Sub.ToString() + "." + Protocol_Version_Mod.ToString() + "; ");

                    // Two-byte fields are little-endian: 0x01 then 0x02 gives 0x0201 = 513.
                    colData = (ulong)((pBody[offset + 7] << 8) | (pBody[offset + 6]));
                    m_showFrameInfo += ("文件类型-" + colData.ToString() + "; ");
                    colData = (ulong)((pBody[offset + 9] << 8) | (pBody[offset + 8]));
                    m_showFrameInfo += ("认证方案-" + colData.ToString() + "; ");
                    m_showFrameInfo += ("固件版本-" + pBody[offset + 10].ToString() + "." + pBody[offset + 11].ToString() + "." + pBody[offset + 12].ToString() + "." + pBody[offset + 13].ToString() + "; ");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.AUTH))
            {
                m_showFrameInfo += "(文件传输认证)";
                // AUTH needs 34 bytes: flag, port, then two 16-byte values shown as spaced hex.
                if (msgLen < 34)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";

                    m_showFrameInfo += "随机签名-" + bytesToHexStr(pBody, offset + 2, 16, " ");
                    m_showFrameInfo += "认证签名-" + bytesToHexStr(pBody, offset + 18, 16, " ");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.SECCHECK))
            {
                m_showFrameInfo += "(加密握手确认)";
                // SECCHECK needs 36 bytes: flag, port, a two-byte scheme and two 16-byte values.
                if (msgLen < 36)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    ulong colData;
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    colData = (ulong)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                    m_showFrameInfo += "加密方案-" + colData.ToString() + "; ";
                    m_showFrameInfo += "随机签名-" + bytesToHexStr(pBody, offset + 4, 16, " ");
                    m_showFrameInfo += "方案签名-" + bytesToHexStr(pBody, offset + 20, 16, " ");
                }
            }

            else if (cmdID == ((byte)Protocol.EnmFileCmd.POLICY))
            {
                m_showFrameInfo += "(设置数据方案)";
                if (msgLen < 4)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "压缩类型-" + pBody[offset + 2].ToString() + "; ";
                    m_showFrameInfo += "签名类型-" + pBody[offset + 3].ToString() + "; ";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.SETNAME))
            {
                m_showFrameInfo += "(设置文件名称)";
                // SETNAME: flag, port and a name-length byte, then the name, so the length byte
                // plus 3 must fit within msgLen. The name bytes themselves are not shown.
                if (msgLen < 3 || 3 + pBody[offset + 2] > msgLen)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "名称长度-" + pBody[offset + 2].ToString() + "; ";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.QUICK))
            {
                m_showFrameInfo += "(快速开始传输)";
                // QUICK needs 20 bytes: flag, port, a two-byte scheme and a 16-byte signature.
                if (msgLen < 0 + 20)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    ulong colData;
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    colData = (ulong)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                    m_showFrameInfo += "快启方案-" + colData.ToString() + "; ";
                    m_showFrameInfo += "快启签名-" + bytesToHexStr(pBody, offset + 4, 16, " ");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.STRTRANS))
            {
                m_showFrameInfo += "(开始文件传输)";
                // STRTRANS needs 28 bytes: flag and port, then little-endian fields for scheme
                // (2), interval (2), packet length (2) and file size (4), then a 16-byte
                // signature.
                if (msgLen < 0 + 28)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    ulong colData;
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    colData = (ulong)((pBody[offset + 3] << 8) | (pBody[offset + 2]));
                    m_showFrameInfo += "快启方案-" + colData.ToString() + "; ";
                    colData = (ulong)((pBody[offset + 5] << 8) | (pBody[offset + 4]));
                    // The interval field is divided by 10, using integer division, before it is
                    // shown in ms, so 255 shows 25ms.
                    m_showFrameInfo += "传输间隔-" + (colData / 10).ToString() + "ms; ";
                    colData = (ulong)((pBody[offset + 7] << 8) | (pBody[offset + 6]));
                    m_showFrameInfo += "单包长度-" + colData.ToString() + "; ";
                    // 32-bit little-endian file size: the bytes 0x00 0x10 0x00 0x00 give 4096.
                    colData = ((ulong)pBody[offset + 11] << 24) | ((ulong)pBody[offset + 10] << 16) | ((ulong)pBody[offset + 9] << 8) | (pBody[offset + 8]);
                    m_showFrameInfo += "文件大小-" + colData.ToString() + "; ";
                    m_showFrameInfo += "文件签名-" + bytesToHexStr(pBody, offset + 12, 16, " ");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmFileCmd.ENDTRANS))
            {
                m_showFrameInfo += "(关闭文件传输)";
                // ENDTRANS shows three single-byte fields: flag, port and transfer state.
                if (msgLen < 4)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "传输状态-" + pBody[offset + 2].ToString() + "; ";
                }
            }
        }

        /// <summary>
        /// Starts the text for a response with Recv[RSP]. Body bytes 0 and 1 are a status code and
        /// a reason code, and the module parsers only see the body that follows them.
        /// </summary>
        public void ParseRspFrame(byte mtype, byte cmdID, byte serial, byte[] pBody, ushort offset, ushort msgLen)
        {
            m_showFrameInfo = "Recv[RSP]";
            // Only status SUCCESS or COMPLETE goes on to a per-module decode. Any other status logs
            // the status and reason bytes and skips the payload.
            if (pBody[offset] != (byte)Protocol.EnmRspStatus.SUCCESS && pBody[offset] != Protocol.TLKPRT_COMM_RSP_STATUE_COMPLETE)
            {
                m_showFrameInfo += "[RSP-Status:";
                if (pBody[offset] == (byte)Protocol.EnmRspStatus.SUCCESS)
                {
                    m_showFrameInfo += "Success";
                }
                else if (pBody[offset] == (byte)Protocol.EnmRspStatus.FAILED)
                {
                    m_showFrameInfo += "Failure";
                }
                else
                {
                    m_showFrameInfo += "Execute";
                }

                // A reason that Protocol has no name for is shown as its number.
                if (m_protocol.GetStrInRspReason(pBody[offset + 1]) == "")
                {
                    m_showFrameInfo += ",Reason:" + pBody[offset + 1].ToString();
                }
                else
                {
                    m_showFrameInfo += ",Reason:" + m_protocol.GetStrInRspReason(pBody[offset + 1]);;
                }
                m_showFrameInfo += "]";
            }
            else
            {
                // Skips the status and reason bytes so the module parsers index their data from 0.
                // ParseFrame rejects RSP bodies shorter than 2 bytes, so msgLen does not wrap for
                // frames that come through it.
                offset += 2;
                msgLen -= 2;

                if (mtype == ((byte)Protocol.EnmMType.SYS))
                {
                    m_showFrameInfo += "<SYS><" + serial.ToString() + ">";
                    ParseSysRspFrame(cmdID, pBody, offset, msgLen);
                }
                else if (mtype == ((byte)Protocol.EnmMType.BT))
                {
                    m_showFrameInfo += "<BT><" + serial.ToString() + ">";
                    ParseBtRspFrame(cmdID, pBody, offset, msgLen);
                }
                else if (mtype == ((byte)Protocol.EnmMType.LE))
                {
                    m_showFrameInfo += "<LE><" + serial.ToString() + ">";
                    ParseLeRspFrame(cmdID, pBody, offset, msgLen);
                }
                else if (mtype == ((byte)Protocol.EnmMType.AUD))
                {
                    m_showFrameInfo += "<AUD><" + serial.ToString() + ">";
                    ParseAudioRspFrame(cmdID, pBody, offset, msgLen);
                }
                else if (mtype == ((byte)Protocol.EnmMType.FILE))
                {
                    m_showFrameInfo += "<FILE><" + serial.ToString() + ">";
                    ParseFileRspFrame(cmdID, pBody, offset, msgLen);
                }
                else if (mtype == ((byte)Protocol.EnmMType.CALL))
                {
                    // In responses the CALL module is tagged HFP, while commands use Call and
                    // events use CALL.
                    m_showFrameInfo += "<HFP><" + serial.ToString() + ">";
                    ParseCallRspFrame(cmdID, pBody, offset, msgLen);
                }
                else
                {
                    m_showFrameInfo += "<Unknown-" + mtype.ToString() + "><" + serial.ToString() + ">";
                }
            }
        }
        /// <summary>
        /// Appends the name and data of a SYS response; VERSION and HEARTBEAT are the ones that
        /// carry data.
        /// </summary>
        private void ParseSysRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmSysCmd.VERSION))
            {
                m_showFrameInfo += "(获取版本号):";
                // VERSION needs 10 bytes: a four-byte library version, a two-byte protocol version
                // and a four-byte application version.
                if (msgLen < 10)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    byte Version_Num;
                    byte Version_Sub;
                    ushort Version_Mod;

                    Version_Num = pBody[offset];
                    Version_Sub = pBody[offset + 1];
                    Version_Mod = (ushort)((pBody[offset + 2]<<8) | (pBody[offset + 3]));
                    // The library and application versions are shown as four separate byte values,
                    // for example 1.0.2.3.
                    m_showFrameInfo += ("库版本号（" + Version_Num + "." + Version_Sub + "." + pBody[offset+2].ToString() + "." + pBody[offset + 3].ToString() + "),");

                    Version_Num = pBody[offset+4];
                    // The protocol version is packed as in the file commands: byte 4 is the major
                    // number and byte 5 holds the minor and patch nibbles, so 1 and 0x23 give
                    // 1.2.3.
                    Version_Sub = (byte)((pBody[offset + 5] & 0xF0)>>4);
                    Version_Mod = (byte)((pBody[offset + 5] & 0x0F));
                    m_showFrameInfo += ("协议版本号（" + Version_Num + "." + Version_Sub + "." + Version_Mod + "),");

                    Version_Num = pBody[offset + 6];
                    Version_Sub = pBody[offset + 7];
                    Version_Mod = (ushort)((pBody[offset + 8] << 8) | (pBody[offset + 9]));
                    m_showFrameInfo += ("应用版本号（" + Version_Num + "." + Version_Sub + "." + pBody[offset+8] + "." + pBody[offset + 9] +")");
                }
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.REBOOT))
            {
                m_showFrameInfo += "(系统重启)";
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.POWEROFF))
            {
                m_showFrameInfo += "(系统关机)";
            }
            else if (cmdID == ((byte)Protocol.EnmSysCmd.HEARTBEAT))
            {
                m_showFrameInfo += "(心跳改变)：";
                if (msgLen == 0)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {

                    // Zero means the heartbeat is off; any other value means on.
                    if (pBody[offset] == 0)
                    {
                        m_showFrameInfo += "状态-心跳关闭";
                    }
                    else
                    {
                        m_showFrameInfo += "状态-心跳打开";
                    }
                }
            }
            else
            {
                m_showFrameInfo += "(Unknown-" + cmdID.ToString() + ")";
            }
        }
        /// <summary>
        /// Appends the name and data of a BT response. The name, address, paired-list and
        /// connection-list responses also update this object's fields and lists and set their
        /// change flags.
        /// </summary>
        private void ParseBtRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmBtCmd.CONNECT))
            {
                m_showFrameInfo += "(BT连接响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DISCONNECT))
            {
                m_showFrameInfo += "(BT断开响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.PROCONNECT))
            {
                m_showFrameInfo += "(BT连接响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.PRODISCONN))
            {
                m_showFrameInfo += "(BT断开响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.INQUIRY))
            {
                m_showFrameInfo += "(进入Inquiry状态)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.INQ_CANCEL))
            {
                m_showFrameInfo += "(退出Inquiry状态)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.GETBTNAME))
            {
                m_showFrameInfo += "(获取BT名字):";
                if (msgLen == 0 || msgLen < (1 + pBody[offset]))
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    // The name is shown, then copied into a new buffer of exactly that length,
                    // which replaces m_btName, and the change is flagged for readers of
                    // GetBtNameString.
                    m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 1, pBody[offset]);
                    m_btNameLength = pBody[offset];
                    m_btName = new byte[m_btNameLength];
                    Array.Copy(pBody, (offset + 1), m_btName, 0, m_btNameLength);
                    m_BtNameIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.GETBTADDR))
            {
                m_showFrameInfo += "(获取BT地址):";
                if (msgLen < 6)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += bytesToHexStr(pBody, offset, 6, ":");
                    // Copies into the existing m_btAddr array, so a reference obtained earlier
                    // sees the new bytes.
                    Array.Copy(pBody, offset, m_btAddr, 0, 6);
                    m_BtAddrIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SETBTNAME))
            {
                m_showFrameInfo += "(设置BT名字)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SETBTADDR))
            {
                m_showFrameInfo += "(设置BT地址)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.VOLINCREASE))
            {
                m_showFrameInfo += "(BT音量自增)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.VOLDECREASE))
            {
                m_showFrameInfo += "(BT音量自减)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTPEER))
            {
                m_showFrameInfo += "(获取配对列表):";
                // Body: total count, start index, returned count, then one 8-byte record per
                // device. Example: a returned count of 2 needs 3 + 16 = 19 bytes.
                if (msgLen < 3 || msgLen < (3 + (pBody[offset + 2] * 8)))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    ushort i;
                    ushort cnt = pBody[offset + 2];
                    m_showFrameInfo += "设备总数-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "开始序号-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "获取个数-" + pBody[offset + 2].ToString() + "; ";
                    m_showFrameInfo += "设备信息{";
                    for (i = 0; i < cnt; i++)
                    {
                        ProtSysBtPeerDevItem item;
                        item = new ProtSysBtPeerDevItem();
                        item.btaddr = new byte[6];
                        item.resv = 0;
                        // Record layout: byte 0 is the device type, byte 1 is not read, and bytes
                        // 2 to 7 are the address. resv is set to zero rather than taken from the
                        // frame.
                        item.dtype = pBody[offset + 3 + (i * 8)];

                        Array.Copy(pBody, offset + 3 + (i * 8) + 2, item.btaddr, 0, 6);
                        // Entries are appended without clearing the list or checking for
                        // duplicates, so a device sent twice appears twice.
                        m_BtPeerDevList.Add(item);

                        m_showFrameInfo += " ";
                        m_showFrameInfo += i.ToString() + "-";
                        if (item.dtype == ((byte)StaticData.EnmDevType.COMPUTER)) m_showFrameInfo += "电脑设备,";
                        else if (item.dtype == ((byte)StaticData.EnmDevType.PHONE)) m_showFrameInfo += "手机设备,";
                        else if (item.dtype == ((byte)StaticData.EnmDevType.HEARDSET)) m_showFrameInfo += "耳机音箱,";
                        else m_showFrameInfo += "未知设备,";
                        m_showFrameInfo += bytesToHexStr(item.btaddr, 0, 6, ":") + ";";
                    }
                    m_showFrameInfo += "}";

                    m_BtPeerDevIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DELPEER))
            {
                m_showFrameInfo += "(删除配对列表):";
                // DELPEER result: a count byte, then one result byte per device, where zero means
                // success.
                if (msgLen == 0 || msgLen < (1 + pBody[offset]))
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    ushort i;
                    ushort cnt = (pBody[offset]);
                    m_showFrameInfo += "结果{";
                    for (i = 0; i < cnt; i++)
                    {
                        if(pBody[offset + 1 + i] != 0)
                            m_showFrameInfo += "失败;";
                        else
                            m_showFrameInfo += "成功;";
                    }
                    m_showFrameInfo += "}";

                }
                // This is set outside the length check, so it becomes true even when the body is
                // malformed.
                m_BtPeerDevIsChange = true;
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.CLRPEER))
            {
                m_showFrameInfo += "(清空配对列表)";
                // Only the flag is set; m_BtPeerDevList itself is left as it is.
                m_BtPeerDevIsChange = true;
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTCONN))
            {
                m_showFrameInfo += "(获取连接列表)";
                // Same header and 8-byte record size as LISTPEER.
                if (msgLen < 3 || msgLen < (3 + (pBody[offset + 2] * 8)))
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    ushort i;
                    ushort cnt = pBody[offset + 2];
                    m_showFrameInfo += "设备总数-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "开始序号-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "获取个数-" + pBody[offset + 2].ToString() + "; ";
                    m_showFrameInfo += "设备信息{";
                    for (i = 0; i < cnt; i++)
                    {
                        ProtSysBtConnDevItem item;
                        item = new ProtSysBtConnDevItem();
                        item.btaddr = new byte[6];
                        // Connection records: bytes 0 and 1 are a little-endian handle and bytes 2
                        // to 7 the address, so 0x03 0x00 gives handle 3.
                        item.handle= (ushort)((pBody[offset + 3 + (i * 8) + 1])<<8 | (pBody[offset + 3 + (i * 8)]));

                        Array.Copy(pBody, offset + 3 + (i * 8) + 2, item.btaddr, 0, 6);
                        // Appended without a duplicate check, unlike connect events, which skip a
                        // handle that is already listed.
                        m_BtConnDevList.Add(item);

                        m_showFrameInfo += " ";
                        m_showFrameInfo += i.ToString() + "-";
                        m_showFrameInfo += item.handle.ToString() + ",";
                        m_showFrameInfo += bytesToHexStr(item.btaddr, 0, 6, ":") + ";";
                    }
                    m_showFrameInfo += "}";

                    m_BtConnDevIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SCAN_SWITCH))
            {
                m_showFrameInfo += ("(开启配对模式)");
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.SCAN_UNSWITCH))
            {
                m_showFrameInfo += ("(关闭配对模式):");
            }
            else
            {
                m_showFrameInfo += "(Unknown-" + cmdID.ToString() + ")";
            }
        }
        /// <summary>
        /// Appends the name and data of an LE response. Only the name and address responses carry
        /// data and update state, in the same way as their BT counterparts.
        /// </summary>
        private void ParseLeRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {

            if (cmdID == ((byte)Protocol.EnmLeCmd.CONNECT))
            {
                m_showFrameInfo += "(LE连接响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.DISCONNECT))
            {
                m_showFrameInfo += "(LE断开响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.START_ADV))
            {
                m_showFrameInfo += "(LE开启广播响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.STOP_ADV))
            {
                m_showFrameInfo += "(LE关闭广播响应)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.GETLENAME))
            {
                m_showFrameInfo += "(获取LE名称):";
                if (msgLen == 0 || msgLen < (1 + pBody[offset]))
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 1, pBody[offset]);
                    // Replaces m_leName with a new buffer of the received length and flags the
                    // change for readers of GetLeNameString.
                    m_leNameLength = pBody[offset];
                    m_leName = new byte[m_leNameLength];
                    Array.Copy(pBody, (offset + 1), m_leName, 0, m_leNameLength);
                    m_LeNameIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.GETLEADDR))
            {
                m_showFrameInfo += "(获取LE地址):";
                if (msgLen < 6)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += bytesToHexStr(pBody, offset, 6, ":");
                    // Copied into the existing m_leAddr array.
                    Array.Copy(pBody, offset, m_leAddr, 0, 6);
                    m_LeAddrIsChange = true;
                }
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.SETLENAME))
            {
                m_showFrameInfo += "(设置LE名称)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.SETLEADDR))
            {
                m_showFrameInfo += "(设置LE地址)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.VOLINCREASE))
            {
                m_showFrameInfo += "(LE音量自增)";
            }
            else if (cmdID == ((byte)Protocol.EnmLeCmd.VOLDECREASE))
            {
                m_showFrameInfo += "(LE音量自减)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTPEER))
            {
                m_showFrameInfo += "(获取LE配对列表)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.DELPEER))
            {
                m_showFrameInfo += "(删除LE配对列表)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.CLRPEER))
            {
                m_showFrameInfo += "(清空LE配对列表)";
            }
            else if (cmdID == ((byte)Protocol.EnmBtCmd.LISTCONN))
            {
                m_showFrameInfo += "(获取LE连接列表)";
            }
            else
            {
                m_showFrameInfo += "(Unknown-" + cmdID.ToString() + ")";
            }
        }
        /// <summary>
        /// Appends the name and data of an audio response; status, progress, duration, title,
        /// artist, play mode and volume carry data.
        /// </summary>
        private void ParseAudioRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmAudCmd.START_PLAY))
            {
                m_showFrameInfo += "(播放开始)";
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.PAUSE_PLAY))
            {
                m_showFrameInfo += "(播放暂停)";
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.NEXT_SONG))
            {
                m_showFrameInfo += "(播放下一曲)";
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.LAST_SONG))
            {
                m_showFrameInfo += "(播放上一曲)";
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GETSTATUS))
            {
                m_showFrameInfo += "(获取音频状态)";
                if (msgLen < 2)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    // A channel byte of 0x00 or 0xFF together with STS_PAUSE is shown as idle with
                    // no channel. Otherwise STS_PAUSE shows 结束 and any other status shows 开始.
                    if ((pBody[offset] == 0x00 || pBody[offset] == 0xFF) && pBody[offset + 1] == ((byte)Protocol.EnmAudCmd.STS_PAUSE))
                    {
                        m_showFrameInfo += "通道-无; 状态:空闲";

                    }
                    else
                    {
                        m_showFrameInfo += "通道-" + GetAudioChannelStr(pBody[offset]) + "; 状态:";
                        if (pBody[offset + 1] == ((byte)Protocol.EnmAudCmd.STS_PAUSE))
                        {
                            m_showFrameInfo += ("结束");
                        }
                        else
                        {
                            m_showFrameInfo += ("开始");
                        }
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_Progress))
            {
                m_showFrameInfo += ("(获取播放进度):");
                if (msgLen < 3)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // Byte 0 is the channel and bytes 1 and 2 a little-endian progress out of
                    // 1000: 0xF4 0x01 gives 500/1000.
                    ushort Progress = (ushort)(pBody[offset + 2] << 8 | pBody[offset + 1]);
                    m_showFrameInfo += "通道-";
                    // This depends on GetAudioChannelStr returning exactly "Auto" for the auto
                    // channel, which is shown as idle.
                    if (GetAudioChannelStr(pBody[offset]) == "Auto")
                    {
                        m_showFrameInfo += ("空闲");
                    }
                    else
                    {
                        m_showFrameInfo += GetAudioChannelStr(pBody[offset]);
                    }
                    m_showFrameInfo += "; 进度-" + Progress.ToString() + "/1000";
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_Duration))
            {
                m_showFrameInfo += ("(获取播放时长):");
                if (msgLen < 4)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // Four-byte little-endian duration in seconds; 0 and 0xFFFFFFFF mean the
                    // duration is unknown.
                    ulong Duration = ((ulong)pBody[offset + 3] << 24) | ((ulong)pBody[offset + 2] << 16) | ((ulong)pBody[offset + 1] << 8) | (pBody[offset]);
                    if (Duration == 0 || Duration == 0xFFFFFFFF)
                    {
                        m_showFrameInfo += "未知时长";
                    }
                    else
                    {
                        // Hours and minutes are shown only when they are nonzero, seconds always:
                        // 3725 gives 1时2分5秒, 65 gives 1分5秒 and 3605 gives 1时5秒.
                        ushort h_Duration = (ushort)(Duration / 3600);
                        ushort m_Duration = (ushort)((Duration / 60) % 60);
                        ushort s_Duration = (ushort)(Duration % 60);
                        m_showFrameInfo += ("时长-");
                        if (h_Duration != 0)
                        {
                            m_showFrameInfo += h_Duration.ToString() + "时";
                        }
                        if (m_Duration != 0)
                        {
                            m_showFrameInfo += m_Duration.ToString() + "分";
                        }
                        m_showFrameInfo += s_Duration.ToString() + "秒";
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_SNAME))
            {
                m_showFrameInfo += ("(获取歌曲名称):");
                // Body: name length, encoding flag, then the name, so the length plus 2 must fit
                // within msgLen. On failure, msgLen and the length byte are both printed.
                if (msgLen < 2 || ((pBody[offset]) + 2) > msgLen)
                {
                    m_showFrameInfo += "格式错误-" + msgLen.ToString() + ", " + pBody[offset].ToString();
                }
                else
                {
                    m_showFrameInfo += "文件-";
                    if (pBody[offset] == 0)
                    {
                        m_showFrameInfo += ("无");
                    }
                    else
                    {
                        // Flag 1 decodes with Encoding.Unicode, which is UTF-16 little-endian, so
                        // the length byte counts bytes and a four-character name has length 8.
                        // Flag 0 and unknown flags decode with the platform default encoding.
                        if (pBody[offset + 1] == 0)
                        {
                            m_showFrameInfo += ("(UTF8编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 2, pBody[offset]);
                        }
                        else if (pBody[offset + 1] == 1)
                        {
                            m_showFrameInfo += ("(Unicode编码)");
                            m_showFrameInfo += System.Text.Encoding.Unicode.GetString(pBody, offset + 2, pBody[offset]);
                        }
                        else
                        {
                            m_showFrameInfo += ("(未知编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 2, pBody[offset]);
                        }
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_SINGER))
            {
                m_showFrameInfo += ("(获取歌手名字):");
                // Same length-prefixed layout with an encoding flag as GET_SNAME.
                if (msgLen < 2 || ((pBody[offset]) + 2) > msgLen)
                {
                    m_showFrameInfo += "格式错误-" + msgLen.ToString() + ", " + pBody[offset].ToString();
                }
                else
                {
                    m_showFrameInfo += "歌手-";
                    if (pBody[offset] == 0)
                    {
                        m_showFrameInfo += ("无");
                    }
                    else
                    {
                        if (pBody[offset + 1] == 0)
                        {
                            m_showFrameInfo += ("(UTF8编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 2, pBody[offset]);
                        }
                        else if (pBody[offset +1] == 1)
                        {
                            m_showFrameInfo += ("(Unicode编码)");
                            m_showFrameInfo += System.Text.Encoding.Unicode.GetString(pBody, offset + 2, pBody[offset]);
                        }
                        else
                        {
                            m_showFrameInfo += ("(未知编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 2, pBody[offset]);
                        }
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GETTONETYPE))
            {
                m_showFrameInfo += ("(获取播放模式):");
                if (msgLen == 0)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    // Same play-mode codes as the SETTONETYPE command.
                    if (pBody[offset] == ((byte)Protocol.EnmAudCmd.CYCLE_MODE))
                    {
                        m_showFrameInfo += ("顺序播放");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmAudCmd.SINGLE_MODE))
                    {
                        m_showFrameInfo += ("单曲循环");
                    }
                    else if (pBody[offset] == ((byte)Protocol.EnmAudCmd.RANDOM_MODE))
                    {
                        m_showFrameInfo += ("随机播放");
                    }
                    else
                    {
                        m_showFrameInfo += ("未知顺序");
                    }
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.SETTONETYPE))
            {
                m_showFrameInfo += ("(设置播放模式)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.GET_VOLUME))
            {
                m_showFrameInfo += ("(获取系统音量):");
                if (msgLen < 2)
                {
                    m_showFrameInfo += ("格式错误");
                }
                else
                {
                    m_showFrameInfo += ("类型-");
                    // Byte 0 selects music, voice, earphone or prompt volume; byte 1 is the level.
                    if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_MUSIC)) m_showFrameInfo += "音乐音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_VOICE)) m_showFrameInfo += "语音音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_EARPHONE)) m_showFrameInfo += "耳机音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_PROMPT)) m_showFrameInfo += "提示音量";
                    else m_showFrameInfo += "未知音量";
                    m_showFrameInfo += "; 音量-" + pBody[offset + 1].ToString();
                }
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.SET_VOLUME))
            {
                m_showFrameInfo += ("(设置系统音量)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.VOLINCREASE))
            {
                m_showFrameInfo += ("(音量自增设置)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.VOLDECREASE))
            {
                m_showFrameInfo += ("(音量自减设置)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.ENABLE_PROGRESS))
            {
                m_showFrameInfo += ("(进度上报开启)");
            }
            else if (cmdID == ((byte)Protocol.EnmAudCmd.DISABLE_PROGRESS))
            {
                m_showFrameInfo += ("(关闭进度上报)");
            }
            else
            {
                m_showFrameInfo += "(Unknown-" + cmdID.ToString() + ")";
            }
        }
        /// <summary>
        /// Every file response body starts with an encryption flag and a data port. These are taken
        /// off first, so the offsets for each command below count from the byte after them. A body
        /// under 2 bytes shows a format error without the command name, and an ID outside the
        /// handled set adds nothing.
        /// </summary>
        private void ParseFileRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            byte EncryFlag, DataPort;
            if (msgLen < 2)
            {
                m_showFrameInfo += ("格式错误");
            }
            else
            {
                EncryFlag = pBody[offset];
                DataPort = pBody[offset + 1];
                offset += 2;
                msgLen -= 2;

                if (cmdID == ((byte)Protocol.EnmFileCmd.FMIMGVER))
                {
                    m_showFrameInfo += "(固件版本号):";
                    if (msgLen < 4)
                    {
                        m_showFrameInfo += ("格式错误");
                    }
                    else
                    {
                        m_showFrameInfo += pBody[offset].ToString() + "." + pBody[offset + 1].ToString() + "." + pBody[offset + 2].ToString() + "." + pBody[offset + 3].ToString() + "; ";
                    }
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.START))
                {
                    m_showFrameInfo += ("(启动文件传输):");
                    // The START response needs 28 bytes after the two removed ones: file port, a
                    // second data port byte, two protocol-version bytes, two 32-bit little-endian
                    // feature values and a 16-byte random value.
                    if (msgLen < 28)
                    {
                        m_showFrameInfo += ("格式错误");
                    }
                    else
                    {
                        byte Protocol_Version_Num;
                        byte Protocol_Version_Sub;
                        byte Protocol_Version_Mod;
                        ulong SignVesion, ComprVesion;

                        m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                        m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";
                        m_showFrameInfo += "文件端口-" + pBody[offset].ToString() + "; ";
                        m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";


                        // The major number is in the later byte and the minor and patch nibbles in
                        // the earlier one, as in the START command.
                        Protocol_Version_Num = pBody[offset + 3];
                        Protocol_Version_Sub = (byte)((pBody[offset + 2] & 0xF0) >> 4);
                        Protocol_Version_Mod = (byte)((pBody[offset + 2] & 0x0F));
                        m_showFrameInfo += ("协议版本-" + Protocol_Version_Num.ToString() + "." + Protocol_Version_Sub.ToString() + "." + Protocol_Version_Mod.ToString() + "; ");



                        ComprVesion = ((ulong)pBody[offset + 7] << 24) | ((ulong)pBody[offset + 6] << 16) | ((ulong)pBody[offset + 5] << 8) | (pBody[offset + 4]);
                        SignVesion = ((ulong)pBody[offset + 11] << 24) | ((ulong)pBody[offset + 10] << 16) | ((ulong)pBody[offset + 9] << 8) | (pBody[offset + 8]);
                        m_showFrameInfo += ("压缩特征-" + ComprVesion.ToString() + "; ");
                        m_showFrameInfo += ("签名特征-" + SignVesion.ToString() + "; ");
                        m_showFrameInfo += "随机签名-" + bytesToHexStr(pBody, offset + 12, 16, " ");
                    }
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.AUTH))
                {
                    m_showFrameInfo += "(文件传输认证)";
                    // AUTH needs 22 bytes: three little-endian 16-bit scheme values and a 16-byte
                    // random value.
                    if (msgLen < 22)
                    {
                        m_showFrameInfo += ("格式错误");
                    }
                    else
                    {
                        ulong SafeScheme;

                        m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                        m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";

                        SafeScheme = (ulong)((pBody[offset + 1] << 8) | pBody[offset]);
                        m_showFrameInfo += ("安全方案-" + SafeScheme.ToString() + "; ");
                        SafeScheme = (ulong)((pBody[offset + 3] << 8) | pBody[offset + 2]);
                        m_showFrameInfo += ("安全方案-" + SafeScheme.ToString() + "; ");
                        SafeScheme = (ulong)((pBody[offset + 5] << 8) | pBody[offset + 4]);
                        m_showFrameInfo += ("安全方案-" + SafeScheme.ToString() + "; ");
                        m_showFrameInfo += "随机签名-" + bytesToHexStr(pBody, offset + 6, 16, " ");
                    }
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.SECCHECK))
                {
                    m_showFrameInfo += "(加密握手确认)";
                    // SECCHECK returns one 16-byte signature.
                    if (msgLen < 16)
                    {
                        m_showFrameInfo += ("格式错误");
                    }
                    else
                    {
                        m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                        m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";
                        m_showFrameInfo += "方案签名-" + bytesToHexStr(pBody, offset, 16, " ");
                    }
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.POLICY))
                {
                    m_showFrameInfo += "(设置数据方案)";
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.SETNAME))
                {
                    m_showFrameInfo += "(设置文件名称)";
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.QUICK))
                {
                    // QUICK and ENDTRANS responses show only the two fields removed at the start.
                    m_showFrameInfo += ("(快速开始传输)");
                    m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";
                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.STRTRANS))
                {
                    m_showFrameInfo += ("(开始数据传输)");
                    // STRTRANS needs 8 bytes: a wait byte and a reserved byte, then little-endian
                    // timeout, interval and packet length.
                    if (msgLen < 8)
                    {
                        m_showFrameInfo += ("格式错误");
                    }
                    else
                    {
                        ulong colData;
                        m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                        m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";
                        m_showFrameInfo += "间隔等待-" + pBody[offset].ToString() + "; ";
                        m_showFrameInfo += "保留字段-" + pBody[offset + 1].ToString() + "; ";
                        colData = (ulong)((pBody[offset + 3] << 8) | pBody[offset + 2]);
                        m_showFrameInfo += ("接收超时-" + colData.ToString() + "; ");
                        colData = (ulong)((pBody[offset + 5] << 8) | pBody[offset + 4]);
                        m_showFrameInfo += ("接收间隔-" + colData.ToString() + "; ");
                        colData = (ulong)((pBody[offset + 7] << 8) | pBody[offset + 6]);
                        m_showFrameInfo += ("单包长度-" + colData.ToString() + "; ");
                    }

                }
                else if (cmdID == ((byte)Protocol.EnmFileCmd.ENDTRANS))
                {
                    m_showFrameInfo += "(结束文件传输)";
                    m_showFrameInfo += "加密标识-" + EncryFlag.ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + DataPort.ToString() + "; ";
                }
            }
        }
        /// <summary>
        /// Appends the name of a call response; none of them carries data, and an unhandled ID adds
        /// nothing.
        /// </summary>
        private void ParseCallRspFrame(byte cmdID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (cmdID == ((byte)Protocol.EnmCallCmd.DIAL))
            {
                m_showFrameInfo += "(拨打电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.HOLD))
            {
                m_showFrameInfo += "(呼叫保持)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.REDIALNUM))
            {
                m_showFrameInfo += "(末号回拨)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.ACCEPT))
            {
                m_showFrameInfo += "(接听电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.REJECT))
            {
                m_showFrameInfo += "(拒接电话)";
            }
            else if (cmdID == ((byte)Protocol.EnmCallCmd.HANGUP))
            {
                m_showFrameInfo += "(挂断电话)";
            }
        }

        /// <summary>
        /// Starts the text for an event with Recv[EVT], adds the module tag and serial, and passes
        /// the body to that module's event parser. Events have no status bytes, so offsets start at
        /// the first body byte.
        /// </summary>
        public void ParseEvtFrame(byte mtype, byte evtID, byte serial, byte[] pBody, ushort offset, ushort msgLen)
        {
            m_showFrameInfo = ("Recv[EVT]");
            if (mtype == ((byte)Protocol.EnmMType.SYS))
            {
                m_showFrameInfo += "<SYS><" + serial.ToString() + ">";
                ParseSysEvtFrame(evtID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.BT))
            {
                m_showFrameInfo += "<BT><" + serial.ToString() + ">";
                ParseBtEvtFrame(evtID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.LE))
            {
                m_showFrameInfo += "<LE><" + serial.ToString() + ">";
                ParseLeEvtFrame(evtID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.AUD))
            {
                m_showFrameInfo += "<AUD><" + serial.ToString() + ">";
                ParseAudioEvtFrame(evtID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.FILE))
            {
                m_showFrameInfo += "<FILE><" + serial.ToString() + ">";
                ParseFileEvtFrame(evtID, pBody, offset, msgLen);
            }
            else if (mtype == ((byte)Protocol.EnmMType.CALL))
            {
                m_showFrameInfo += "<CALL><" + serial.ToString() + ">";
                ParseCallEvtFrame(evtID, pBody, offset, msgLen);
            }
            else
            {
                m_showFrameInfo += "<Unknown-" + mtype.ToString() + "><" + serial.ToString() + ">";
            }
        }

        /// <summary>
        /// SYS events: READY and HANDSHAKE carry no data shown here, while BATTERY shows a voltage.
        /// </summary>
        public void ParseSysEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (evtID == ((byte)Protocol.EnmSysEvt.READY))
            {
                m_showFrameInfo += "(系统就绪)";
                
            }
            else if (evtID == ((byte)Protocol.EnmSysEvt.HANDSHAKE))
            {
                m_showFrameInfo += "(心跳握手)";
            }
            else if (evtID == ((byte)Protocol.EnmSysEvt.BATTERY))
            {
                ushort cval;
                // Voltage in mV from body bytes 1 and 2, little-endian; byte 0 is not shown.
                // Example: 0x10 0x0E gives 0x0E10 = 3600mv.
                cval = (ushort)((pBody[offset + 2] << 8) | 
                               (pBody[offset + 1]));
                m_showFrameInfo += "(电池电压):" + cval.ToString()  + "mv;";
            }
            else
            {
                m_showFrameInfo += "(未知-" + evtID.ToString() + ")";
            }
        }
        /// <summary>
        /// BT events. CONNECT and PROCONNECT share one decoder, and DISCONN and PROCONN share
        /// another, so profile events add to and remove from m_BtConnDevList just as link events
        /// do.
        /// </summary>
        public void ParseBtEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (evtID == ((byte)Protocol.EnmBtEvt.CONNECT))
            {
                m_showFrameInfo += ("(BT连接):");
                ParseBtConnectEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmBtEvt.DISCONN))
            {
                m_showFrameInfo += ("(BT断开):");
                ParseBtDisconnEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmBtEvt.PROCONNECT))
            {
                m_showFrameInfo += ("(BT Profile连接):");
                ParseBtConnectEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmBtEvt.PROCONN))
            {
                m_showFrameInfo += ("(BT Profile断开):");
                ParseBtDisconnEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmBtEvt.INQUIRY))
            {
                m_showFrameInfo += ("(BT查询)");
                // Each inquiry result event adds at most one device to m_BtInqDevList.
                ParseBtInquiryEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmBtEvt.INQ_CANCEL))
            {
                m_showFrameInfo += ("(BT查询完成)");
            }
            else
            {
                m_showFrameInfo += "(未知-" + evtID.ToString() + ")";
            }
        }
        /// <summary>
        /// LE events are only described in text; none of them updates the device lists.
        /// </summary>
        public void ParseLeEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (evtID == ((byte)Protocol.EnmLeEvt.CONNECT))
            {
                m_showFrameInfo += ("(LE连接):");
                ParseLeConnectEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmLeEvt.DISCONN))
            {
                m_showFrameInfo += ("(LE断开):");
                ParseLeDisconnEvtFrame(pBody, offset, msgLen);
            }
            else if (evtID == ((byte)Protocol.EnmLeEvt.START_ADV))
            {
                m_showFrameInfo += ("(LE广播开始)");
            }
            else if (evtID == ((byte)Protocol.EnmLeEvt.STOP_ADV))
            {
                m_showFrameInfo += ("(LE广播完成)");
            }
            else if (evtID == ((byte)Protocol.EnmLeEvt.START_SCAN))
            {
                m_showFrameInfo += ("(LE扫描开始)");
            }
            else if (evtID == ((byte)Protocol.EnmLeEvt.STOP_SCAN))
            {
                m_showFrameInfo += ("(LE扫描完成)");
            }
            else
            {
                m_showFrameInfo += "(未知-" + evtID.ToString() + ")";
            }
        }

        /// <summary>
        /// Decodes a 10-byte connect event: channel, state, a little-endian handle in bytes 2 and
        /// 3, and the address in bytes 4 to 9. When the state is SUCCESS, the device is recorded.
        /// </summary>
        public void ParseBtConnectEvtFrame(byte[] pBody, ushort offset, ushort msgLen)
        {
            if (msgLen < 10)
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {

                byte res;

                ushort handle;
                res = pBody[offset + 1];
                handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));

                m_showFrameInfo += "连接对象-" + GetBTChannelStr(pBody[offset + 0]) + "; ";
                m_showFrameInfo += "连接状态-" + pBody[offset + 1].ToString() + "; ";
                m_showFrameInfo += "连接句柄-" + handle.ToString() + "; ";

                m_showFrameInfo += "设备地址-" + bytesToHexStr(pBody, offset + 4, 6, ":") + ";";

                if (res == (byte)(Protocol.EnmConnState.SUCCESS))
                {
                    //1，判断是否已经连接过相同的设备
                    int i;
                    // Devices are matched by handle, not by address, so the same address on a new
                    // handle gets a new entry.
                    for (i = 0; i < m_BtConnDevList.Count; i++)
                    {
                        if (m_BtConnDevList.ElementAt(i).handle == handle)
                        {
                            break;
                        }
                    }
                    //2，记录新设备
                    if (i == m_BtConnDevList.Count)
                    {
                        ProtSysBtConnDevItem item;
                        item = new ProtSysBtConnDevItem();
                        item.btaddr = new byte[6];
                        item.handle = handle;

                        Array.Copy(pBody, offset + 4, item.btaddr, 0, 6);
                        m_BtConnDevList.Add(item);
                        m_BtConnDevIsChange = true;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes a 10-byte disconnect event with the same layout as a connect event, except that
        /// byte 1 is a reason. Every listed entry with that handle is removed, whatever its
        /// address.
        /// </summary>
        public void ParseBtDisconnEvtFrame(byte[] pBody, ushort offset, ushort msgLen)
        {
            if (msgLen < 10)
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {

                ushort handle;
                handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));

                m_showFrameInfo += "断开对象-" + GetBTChannelStr(pBody[offset]) + "; ";
                m_showFrameInfo += "断开原因-" + pBody[offset + 1].ToString() + "; ";
                m_showFrameInfo += "连接句柄-" + handle.ToString() + "; ";
                m_showFrameInfo += "设备地址-" + bytesToHexStr(pBody, offset + 4, 6, ":") + ";";

                //1，删除句柄相同的设备
                int i;
                for (i = 0; i < m_BtConnDevList.Count; i++)
                {
                    if (m_BtConnDevList.ElementAt(i).handle == handle)
                    {
                        m_BtConnDevList.RemoveAt(i);
                        // After a removal the scan starts again from 0, because the loop's
                        // increment turns -1 into 0. This finds every entry with the handle, not
                        // just the first.
                        i = -1;
                        m_BtConnDevIsChange = true;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes one inquiry result and records the device in m_BtInqDevList if its address is
        /// new.
        /// </summary>
        public void ParseBtInquiryEvtFrame(byte[] pBody, ushort offset, ushort msgLen)
        {
            // The name length is capped at 64 bytes because btname holds 65 bytes, which leaves
            // room for the terminator written below, and the name must fit in msgLen.
            if (msgLen < 9 || pBody[offset + 8] > 64 || msgLen < 9 + pBody[offset + 8])
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {
                byte colData;
                ProtSysBtInqDevItem item;
                item = new ProtSysBtInqDevItem();
                item.btaddr = new byte[6];
                item.btname = new byte[65];
                // Layout: byte 0 is the type, byte 1 the RSSI, bytes 2 to 7 the address, byte 8
                // the name length, and the name starts at byte 9.
                item.dtype = pBody[offset];
                item.rssi = pBody[offset+1];
                Array.Copy(pBody, offset + 2, item.btaddr, 0, 6);
                item.nameLen = pBody[offset+8];
                if (item.nameLen != 0)
                {
                    Array.Copy(pBody, offset + 9, item.btname, 0, item.nameLen);
                }
                // A zero terminator after the name. With the 64-byte cap its index is at most 64,
                // inside the 65-byte buffer.
                item.btname[item.nameLen] = 0;

                {
                    m_showFrameInfo += ("信号强度-");
                    colData = item.rssi;
                    // Same sign and XOR decoding as the inquiry command filter: 0xC3 shows 负60.
                    if ((colData & 0x80) == 0)
                    {
                        m_showFrameInfo += ("正");
                    }
                    else
                    {
                        m_showFrameInfo += ("负");
                        colData ^= 0xFF;
                    }

                    m_showFrameInfo += colData.ToString() + "; ";
                    // The raw type number is printed first, then its label from EnmInqDevType.
                    m_showFrameInfo += "设备类型-" + pBody[offset].ToString() + "; ";
                    if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_COMPUTER)) m_showFrameInfo += "电脑设备";
                    else if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_PHONE)) m_showFrameInfo += "手机设备";
                    else if (item.dtype == ((byte)Protocol.EnmInqDevType.INQ_HEADSET)) m_showFrameInfo += "耳机音箱";
                    else m_showFrameInfo += "未知设备";
                    m_showFrameInfo += "; ";
                    m_showFrameInfo += "设备地址-" + bytesToHexStr(item.btaddr, 0, 6, ":") + ";";
                    m_showFrameInfo += "设备名字-";
                    if (item.nameLen == 0)
                    {
                        m_showFrameInfo += "无";
                    }
                    else
                    {
                        m_showFrameInfo += System.Text.Encoding.Default.GetString(item.btname, 0, item.nameLen);
                    }
                }

                
                {
                    //0，判断是否已经检索过相同的设备
                    if (GetBtInqDevIndex(item.btaddr) < 0)
                    {
                        // Devices are kept unique by address. A repeat keeps the first record,
                        // including its earlier RSSI and name.
                        m_BtInqDevList.Add(item);

                        m_BtInqDevIsChange = true;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes a 12-byte LE connect event: object, state, role, address type, a little-endian
        /// handle in bytes 4 and 5, and the address in bytes 6 to 11. All fields are shown as
        /// numbers, and no list is updated.
        /// </summary>
        public void ParseLeConnectEvtFrame(byte[] pBody, ushort offset, ushort msgLen)
        {
            if (msgLen < 12)
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {
                byte res;
                ushort handle;
                res = pBody[offset + 1];
                handle = (ushort)((pBody[offset + 5] << 8) | (pBody[offset + 4]));

                m_showFrameInfo += "连接对象-" + pBody[offset + 0].ToString() + "; ";
                m_showFrameInfo += "连接状态-" + pBody[offset + 1].ToString() + "; ";
                m_showFrameInfo += "连接角色-" + pBody[offset + 2].ToString() + "; ";
                m_showFrameInfo += "地址类型-" + pBody[offset + 3].ToString() + "; ";
                m_showFrameInfo += "连接句柄-" + handle.ToString() + "; ";
                m_showFrameInfo += "设备地址-" + bytesToHexStr(pBody, offset + 6, 6, ":") + ";";
            }
        }
        /// <summary>
        /// LE disconnect uses the BT disconnect layout of 10 bytes but only shows it;
        /// m_BtConnDevList is not touched.
        /// </summary>
        public void ParseLeDisconnEvtFrame(byte[] pBody, ushort offset, ushort msgLen)
        {
            if (msgLen < 10)
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {
                ushort handle;
                handle = (ushort)((pBody[offset + 3] << 8) | (pBody[offset + 2]));

                m_showFrameInfo += "断开对象-" + pBody[offset + 0].ToString() + "; ";
                m_showFrameInfo += "断开原因-" + pBody[offset + 1].ToString() + "; ";
                m_showFrameInfo += "连接句柄-" + handle.ToString() + "; ";
                m_showFrameInfo += "设备地址-" + bytesToHexStr(pBody, offset + 4, 6, ":") + ";";
            }
        }
        /// <summary>
        /// Audio events: status, track change, volume and progress.
        /// </summary>
        public void ParseAudioEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (evtID == ((byte)Protocol.EnmEvtType.STATUS))
            {
                m_showFrameInfo += "(状态变化):";
                if (msgLen < 2)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += "通道-" + GetAudioChannelStr(pBody[offset]) + "; 状态-";
                    // Any status other than PLAYING or PAUSE is shown as 关闭.
                    if (pBody[offset + 1] == (byte)(Protocol.EnmAudioStatus.PLAYING))
                    {
                        m_showFrameInfo += "开始";
                    }
                    else if (pBody[offset + 1] == (byte)(Protocol.EnmAudioStatus.PAUSE))
                    {
                        m_showFrameInfo += "暂停";
                    }
                    else
                    {
                        m_showFrameInfo += "关闭";
                    }
                }
            }
            else if (evtID == ((byte)Protocol.EnmEvtType.CHANGE))
            {
                m_showFrameInfo += "(歌曲切换):";
                // Track change body: channel, a little-endian index in bytes 1 and 2, the name
                // length in byte 3, an encoding flag in byte 4 and the name from byte 5, so the
                // length plus 5 must fit within msgLen. Example: a name length of 10 needs at
                // least 15 bytes.
                if (msgLen < 5 || ((pBody[offset + 3]) + 5) > msgLen)
                {
                    m_showFrameInfo += "格式错误" + msgLen.ToString() + ", " + pBody[offset + 3].ToString();
                }
                else
                {
                    ushort index = (ushort)(pBody[offset + 2] << 8 | pBody[offset + 1]);
                    m_showFrameInfo += "通道-" + GetAudioChannelStr(pBody[offset]) + "; 索引-" + index.ToString() + "; 名字:";
                    if (pBody[offset + 3] == 0)
                    {
                        m_showFrameInfo += "无";
                    }
                    else
                    {
                        // Encoding flags work as in GET_SNAME: 1 means UTF-16 little-endian, and
                        // any other value uses the default encoding.
                        if (pBody[offset + 4] == 0)
                        {
                            m_showFrameInfo += ("(UTF8编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 5, pBody[offset + 3]);
                        }
                        else if (pBody[offset + 4] == 1)
                        {
                            m_showFrameInfo += ("(Unicode编码)");
                            m_showFrameInfo += System.Text.Encoding.Unicode.GetString(pBody, offset + 5, pBody[offset + 3]);
                        }
                        else
                        {
                            m_showFrameInfo += ("(未知编码)");
                            m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset + 5, pBody[offset + 3]);
                        }
                    }
                }
            }
            else if (evtID == ((byte)Protocol.EnmEvtType.VOLUME))
            {
                
                m_showFrameInfo += "(音量变化):";
                if (msgLen < 2)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += "类型-";
                    // Same volume-type codes as the GET_VOLUME response.
                    if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_MUSIC)) m_showFrameInfo += "音乐音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_VOICE)) m_showFrameInfo += "语音音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_EARPHONE)) m_showFrameInfo += "耳机音量";
                    else if (pBody[offset] == (byte)(Protocol.EnmAudSetVol.VOL_PROMPT)) m_showFrameInfo += "提示音量";
                    else m_showFrameInfo += "未知音量";
                    m_showFrameInfo += "; 音量-" + pBody[offset + 1].ToString();
                }
            }
            else if (evtID == ((byte)Protocol.EnmEvtType.PROGRESS))
            {
                m_showFrameInfo += ("(进度变化):");
                if (msgLen < 3)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    // Same progress format as GET_Progress, but an Auto channel is shown by its
                    // name rather than as idle.
                    ushort Progress = (ushort)(pBody[offset + 2] << 8 | pBody[offset + 1]);
                    m_showFrameInfo += "通道-" + GetAudioChannelStr(pBody[offset]) + "; 进度-" + Progress.ToString() + "/1000";
                }
            }
            else
            {
                m_showFrameInfo += "(未知-" + evtID.ToString() + ")";
            }
        }

        /// <summary>
        /// File events: FINISH shows flag, port and transfer state, and the two sequence events add
        /// a 32-bit little-endian sequence number in bytes 2 to 5.
        /// </summary>
        public void ParseFileEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (evtID == ((byte)Protocol.EnmFileEvt.FINISH))
            {
                m_showFrameInfo += "(文件传输完成):";
                if (msgLen < 3)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    m_showFrameInfo += "传输状态-" + pBody[offset + 2].ToString() + "; ";
                }
            }
            else if (evtID == ((byte)Protocol.EnmFileEvt.SEQHANDSHAKE))
            {
                m_showFrameInfo += "(同步握手事件)";
                if (msgLen < 6)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    ulong seqNumb;
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    // Example: the bytes 0x10 0x27 0x00 0x00 give 10000.
                    seqNumb = ((ulong)pBody[offset + 5] << 24) | ((ulong)pBody[offset + 4] << 16) | ((ulong)pBody[offset + 3] << 8) | (pBody[offset + 2]);
                    m_showFrameInfo += ("当前序号-" + seqNumb.ToString() + "; ");
                }
            }
            else if (evtID == ((byte)Protocol.EnmFileEvt.SEQCONTRANS))
            {
                m_showFrameInfo += "(同步续传事件)";

                if (msgLen < 6)
                {
                    m_showFrameInfo += "格式错误";
                }
                else
                {
                    ulong seqNumb;
                    m_showFrameInfo += "加密标识-" + pBody[offset].ToString() + "; ";
                    m_showFrameInfo += "数据端口-" + pBody[offset + 1].ToString() + "; ";
                    seqNumb = ((ulong)pBody[offset + 5] << 24) | ((ulong)pBody[offset + 4] << 16) | ((ulong)pBody[offset + 3] << 8) | (pBody[offset + 2]);
                    m_showFrameInfo += ("期望序号-" + seqNumb.ToString() + "; ");
                }
            }
            else
            {
                m_showFrameInfo += "位置消息";
            }
        }
        /// <summary>
        /// Call events share one body layout: role, direction, number length, number, name length,
        /// name. At least 4 bytes are required, which covers the three leading bytes and the
        /// name-length byte when the number is empty.
        /// </summary>
        public void ParseCallEvtFrame(byte evtID, byte[] pBody, ushort offset, ushort msgLen)
        {
            if (msgLen < 4)
            {
                m_showFrameInfo += "格式错误";
            }
            else
            {
                if (evtID == ((byte)Protocol.EnmCallEvt.HANGUP))
                {
                    m_showFrameInfo += "(电话挂断)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.START))
                {
                    m_showFrameInfo += "(电话开始)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.RING))
                {
                    m_showFrameInfo += "(电话响铃)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.ACCEPT))
                {
                    m_showFrameInfo += "(电话接通)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.HOLD))
                {
                    m_showFrameInfo += "(呼叫保持)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.WAITING))
                {
                    m_showFrameInfo += "(呼叫等待)";
                }
                else if (evtID == ((byte)Protocol.EnmCallEvt.RESUME))
                {
                    m_showFrameInfo += "(电话恢复)";
                }
                else
                {
                    m_showFrameInfo += "(未知事件)";
                    // Unknown events stop before the body is read, so only their label is shown.
                    return;
                }

                byte callrole;
                byte calldir;
                byte calllen;
                callrole = pBody[offset];
                // Any role other than HF is shown as AG.
                if (callrole == Protocol.TLKPRT_COMM_CALL_ROLE_HF)
                    m_showFrameInfo += "角色：HF；";
                else
                    m_showFrameInfo += "角色：AG；";

                calldir = pBody[offset + 1];
                if (calldir == ((byte)Protocol.EnmCallDirection.INCOMING))
                    m_showFrameInfo += "方向：来电；";
                else if (calldir == ((byte)Protocol.EnmCallDirection.OUTGOING))
                    m_showFrameInfo += "方向：拨号；";
                else
                    m_showFrameInfo += "方向：未知；";

                calllen = pBody[offset + 2];
                
                // The number and the name-length byte after it must both fit: an 11-byte number
                // needs a msgLen of at least 15.
                if (4 + calllen > msgLen)
                {
                    m_showFrameInfo += "号码：格式错误；";
                    m_showFrameInfo += "名字：格式错误；";
                }
                else
                {
                    m_showFrameInfo += "号码(" + calllen.ToString() + "):";
                    if(calllen != 0)
                        m_showFrameInfo += System.Text.Encoding.Default.GetString(pBody, offset+3, calllen);
                    m_showFrameInfo += "；";
                    // The name-length byte sits right after the number, and the check above has shown
                    // it to be in range.
                    byte namelen = pBody[offset + 3 + calllen];
                    // The name must fit as well: 11 number bytes and a 4-byte name need at least
                    // 19.
                    if ((4 + namelen + calllen) > msgLen)
                    {
                        m_showFrameInfo += "名字：格式错误；";
                    }
                    else
                    {
                        m_showFrameInfo += "名字(" + namelen.ToString() + "):";
                        // The number is decoded with the default encoding and the name as UTF-16
                        // little-endian, so namelen counts bytes and 4 bytes make a two-character
                        // name.
                        if (namelen != 0)
                            m_showFrameInfo += System.Text.Encoding.Unicode.GetString(pBody, offset + 4 + calllen, namelen);
                        m_showFrameInfo += "；";
                    }
                }
            }
        }
    }
}
