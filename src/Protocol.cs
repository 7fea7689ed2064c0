/*
 * Defines the numeric codes of a device protocol (packet types, message types, command and event
 * ids, response statuses, error reasons, channels) and builds and parses the byte frames that
 * carry them. The constructor fills one code-to-name dictionary per group. The lookup methods
 * convert names to codes and back, and pick a table from a packet-type name, then a message-type
 * name, then isCmd. MakeFrame builds one outgoing frame in m_sendFrame, and ParseFrame rebuilds
 * incoming frames byte by byte in m_recvFrame using a static state machine. After the byte that
 * completes a frame, RecvIsReady and RecvCheck must run before the next ParseFrame call, because
 * that call starts a new frame.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace SmartWatchTestTool
{
    class Protocol
    {
        //communicate packet define
        public const int TLKPRT_COMM_HEAD_SIGN0 = 0x7F;     //first byte of frame header
        /// <summary>
        /// Both header bytes are 0x7F and both tail bytes are 0x80. ParseFrame starts a frame only
        /// after two 0x7F in a row, and marks it ready only after two 0x80 following the checksum.
        /// </summary>
        public const int TLKPRT_COMM_HEAD_SIGN1 = 0x7F;     //second byte of frame header
        public const int TLKPRT_COMM_TAIL_SIGN0 = 0x80;     //first byte of frame tail
        public const int TLKPRT_COMM_TAIL_SIGN1 = 0x80;     //second byte of frame tail
        /// <summary>
        /// The 8 bytes are what MakeFrame adds around the head and body: two 0x7F signs, two
        /// length/type bytes, two checksum bytes and two 0x80 signs.
        /// </summary>
        public const int TLKPRT_COMM_FRM_EXTLEN = 8;        //frame head length and frame tail length
        public const int TLKPRT_COMM_CMDHEAD_LENS = 4;    //command frame header length
        public const int TLKPRT_COMM_DATHEAD_LENS = 4;      //data frame header length
        public const int TLKPRT_COMM_CMDBODY_MAXLEN = 240;   //command frame body length
        public const int TLKPRT_COMM_DATBODY_MAXLEN = 256;   //data frame body length
        /// <summary>
        /// 4 + 256 = 260, the most head and body bytes together that fit one frame buffer.
        /// </summary>
        public const int TLKPRT_COMM_FRM_DATA_MAXLEN = (TLKPRT_COMM_DATHEAD_LENS + TLKPRT_COMM_DATBODY_MAXLEN);    //frame body length
        /// <summary>
        /// 260 + 8 = 268 bytes, the size of both frame buffers. ParseFrame accepts a length field
        /// of at most 264 because 4 more bytes (checksum and tail) follow the counted part, so a
        /// received frame always fits.
        /// </summary>
        public const int TLKPRT_COMM_FRM_MAXLEN = (TLKPRT_COMM_FRM_DATA_MAXLEN + TLKPRT_COMM_FRM_EXTLEN);          //frame length

        //communication state
        public const int TLKPRT_COMM_STATE_NONE = 0x00;    //none
        public const int TLKPRT_COMM_STATE_START = 0x01;    //start
        public const int TLKPRT_COMM_STATE_CLOSE = 0x02;    //close
        public const int TLKPRT_COMM_STATE_PAUSE = 0x03;    //pause, wait flow response

        //response status
        public const int TLKPRT_COMM_RSP_STATUE_SUCCESS = 0x00;        //success
        public const int TLKPRT_COMM_RSP_STATUE_FAILURE = 0x01;        //failure
        public const int TLKPRT_COMM_RSP_STATUE_COMPLETE = 0x02;   //operate complete

        //response status reason
        public const int TLKPRT_COMM_RSP_REASON_NONE = 0x00;    //success
        public const int TLKPRT_COMM_RSP_REASON_PARAM = 0x01;   //parameter error
        public const int TLKPRT_COMM_RSP_REASON_STATUS = 0x02;  //status error
        public const int TLKPRT_COMM_RSP_REASON_ACCESS = 0x03;  //access error
        public const int TLKPRT_COMM_RSP_REASON_TIMEOUT = 0x04; //operate time out

        //phone call role type
        public const int TLKPRT_COMM_CALL_ROLE_AG = 0x01;  //call role is AG
        public const int TLKPRT_COMM_CALL_ROLE_HF = 0x00;  //call role is HF

        //A2DP role type
        public const int TLKPRT_COMM_A2DP_ROLE_SNK = 0x00;     //A2DP role is SINK
        public const int TLKPRT_COMM_A2DP_ROLE_SRC = 0x01;     //A2DP role is SOURCE

        //bt channel type
        public const int TLKPRT_COMM_BT_CHN_ACL = 0x00;        //ACL channel
        public const int TLKPRT_COMM_BT_CHN_SCO = 0x01;        //SCO channel
        /// <summary>
        /// The high nibble groups these values: 0x0_ for ACL and SCO, 0x1_ for SPP through PBAP,
        /// and 0x2_ for ATT, HID and IAP.
        /// </summary>
        public const int TLKPRT_COMM_BT_CHN_SPP = 0x10;        //SPP channel
        public const int TLKPRT_COMM_BT_CHN_HFP_HF = 0x11;     //HFP HF channel
        public const int TLKPRT_COMM_BT_CHN_HFP_AG = 0x12;     //HFP AG channel
        public const int TLKPRT_COMM_BT_CHN_A2DP_SNK = 0x13;   //A2DP SINK channel
        public const int TLKPRT_COMM_BT_CHN_A2DP_SRC = 0x14;   //A2DP SOURCE channel
        public const int TLKPRT_COMM_BT_CHN_AVRCP = 0x15;      //AVRCP channel
        public const int TLKPRT_COMM_BT_CHN_MAP = 0x16;        //MAP channel
        public const int TLKPRT_COMM_BT_CHN_PBAP = 0x17;       //PBAP channel
        public const int TLKPRT_COMM_BT_CHN_ATT = 0x21;        //ATT channel
        public const int TLKPRT_COMM_BT_CHN_HID = 0x22;        //HID channel
        public const int TLKPRT_COMM_BT_CHN_IAP = 0x23;        //IAP channel

        //audio channel type
        public const int TLKPRT_COMM_AUDIO_CHN_AUTO = 0x00;     //auto select
        public const int TLKPRT_COMM_AUDIO_CHN_PLAY = 0x01;     //local play
        public const int TLKPRT_COMM_AUDIO_CHN_TONE = 0x02;     //tone
        public const int TLKPRT_COMM_AUDIO_CHN_SCO = 0x06;      //SCO
        public const int TLKPRT_COMM_AUDIO_CHN_HFP_HF = 0x07;   //HFP HF
        public const int TLKPRT_COMM_AUDIO_CHN_HFP_AG = 0x08;   //HFP AG
        public const int TLKPRT_COMM_AUDIO_CHN_A2DP_SRC = 0x09; //A2DP SOURCE
        public const int TLKPRT_COMM_AUDIO_CHN_A2DP_SNK = 0x0A; //A2DP SINK

        //communicate packet define
        public const int TLKPRT_COMM_PTYPE_CMD = 0x00;  //packet type is CMD
        /// <summary>
        /// These values go into the high nibble of the fourth frame byte, so only values below 16
        /// survive. The low nibble of that byte holds length bits 8 to 11.
        /// </summary>
        public const int TLKPRT_COMM_PTYPE_RSP = 0x01;  //packet type is RSP
        public const int TLKPRT_COMM_PTYPE_EVT = 0x02;  //packet type is EVT
        public const int TLKPRT_COMM_PTYPE_DAT = 0x03;  //packet type is DAT

        //message type define
        public const int TLKPRT_COMM_MTYPE_NONE = 0x00;    //none
        public const int TLKPRT_COMM_MTYPE_SYS = 0x01; //system command
        public const int TLKPRT_COMM_MTYPE_BT = 0x02;  //bt command
        public const int TLKPRT_COMM_MTYPE_LE = 0x03;  //le command
        public const int TLKPRT_COMM_MTYPE_DBG = 0x04; //debug command
        public const int TLKPRT_COMM_MTYPE_FILE = 0x05;    //file command
        public const int TLKPRT_COMM_MTYPE_CALL = 0x06;    //phone call command
        public const int TLKPRT_COMM_MTYPE_AUDIO = 0x07;   //audio command
        /// <summary>
        /// 0x07 + 1 = 8, one past the highest message type.
        /// </summary>
        public const int TLKPRT_COMM_MTYPE_MAX = (TLKPRT_COMM_MTYPE_AUDIO + 1);   //max message value

        //data channel define
        public const int TLKPRT_COMM_DATA_CHANNEL_0 = 0x01;    //data channel 0
        /// <summary>
        /// Each wire value is one more than the channel number in its name: channel 1 is 0x02 and
        /// channel 7 is 0x08. No data channel has the value 0.
        /// </summary>
        public const int TLKPRT_COMM_DATA_CHANNEL_1 = 0x02;    //data channel 1
        public const int TLKPRT_COMM_DATA_CHANNEL_2 = 0x03;    //data channel 2
        public const int TLKPRT_COMM_DATA_CHANNEL_3 = 0x04;    //data channel 3
        public const int TLKPRT_COMM_DATA_CHANNEL_4 = 0x05;    //data channel 4
        public const int TLKPRT_COMM_DATA_CHANNEL_5 = 0x06;    //data channel 5
        public const int TLKPRT_COMM_DATA_CHANNEL_6 = 0x07;    //data channel 6
        public const int TLKPRT_COMM_DATA_CHANNEL_7 = 0x08;    //data channel 7

        //system command id
        public const int TLKPRT_COMM_CMDID_SYS_NONE = 0x00; //command none
        public const int TLKPRT_COMM_CMDID_SYS_VERSION = 0x01;  //get version
        public const int TLKPRT_COMM_CMDID_SYS_REBOOT = 0x02;   //reboot deep watch
        public const int TLKPRT_COMM_CMDID_SYS_POWER_OFF = 0x03;    //power off
        public const int TLKPRT_COMM_CMDID_SYS_SET_HEART = 0x05;    //set ttl communicate heart tickout

        //bt command id
        public const int TLKPRT_COMM_CMDID_BT_CONNECT = 0x01;   //connect bt wireless device
        public const int TLKPRT_COMM_CMDID_BT_DISCONN = 0x02;   //disconnecte bt wireless device
        public const int TLKPRT_COMM_CMDID_BT_CONNECT_PROFILE = 0x03;   //connect profile
        public const int TLKPRT_COMM_CMDID_BT_DISCONN_PROFILE = 0x04;   //disconnect profile
        public const int TLKPRT_COMM_CMDID_BT_INQUIRY = 0x05;   //inquiry bt device
        public const int TLKPRT_COMM_CMDID_BT_INQ_CANCEL = 0x06;    //inquiry bt device cancel
        public const int TLKPRT_COMM_CMDID_BT_GET_NAME = 0x11; //get bluetooth name
        public const int TLKPRT_COMM_CMDID_BT_GET_ADDR = 0x12; //get bluetooth address
        public const int TLKPRT_COMM_CMDID_BT_SET_NAME = 0x13; //set bluetooth name
        public const int TLKPRT_COMM_CMDID_BT_SET_ADDR = 0x14; //set bluetooth address
        public const int TLKPRT_COMM_CMDID_BT_VOL_INC = 0x15; //bt event - coder send volume up
        public const int TLKPRT_COMM_CMDID_BT_VOL_DEC = 0x16; //bt event - coder send volume down
        public const int TLKPRT_COMM_CMDID_BT_GET_PDL = 0x21;       //get paired device list
        public const int TLKPRT_COMM_CMDID_BT_DEL_PDL = 0x22;       //delete paired device list
        public const int TLKPRT_COMM_CMDID_BT_CLS_PDL = 0x23;       //clear paired device list
        public const int TLKPRT_COMM_CMDID_BT_GET_CDL = 0x24;       //get connectabled device list
        public const int TLKPRT_COMM_CMDID_BT_START_PAIR = 0x31;    //start bluetooth pair
        public const int TLKPRT_COMM_CMDID_BT_CLOSE_PAIR = 0x32;    //close bluetooth pair

        //le command id
        public const int TLKPRT_COMM_CMDID_LE_CONNECT = 0x01;   //connect bt wireless device
        /// <summary>
        /// LE ids reuse the BT id values (0x11 is GET_NAME in both), so an id names a command only
        /// together with its message type. This is why the id lookups below take an mtype string.
        /// </summary>
        public const int TLKPRT_COMM_CMDID_LE_DISCONN = 0x02;   //disconnecte bt wireless device
        public const int TLKPRT_COMM_CMDID_LE_START_ADV = 0x06; //start connectable adv
        public const int TLKPRT_COMM_CMDID_LE_CLOSE_ADV = 0x07; //cancel connectable adv
        public const int TLKPRT_COMM_CMDID_LE_GET_NAME = 0x11; //get bluetooth name
        public const int TLKPRT_COMM_CMDID_LE_GET_ADDR = 0x12; //get bluetooth address
        public const int TLKPRT_COMM_CMDID_LE_SET_NAME = 0x13; //set bluetooth name
        public const int TLKPRT_COMM_CMDID_LE_SET_ADDR = 0x14; //set bluetooth address
        public const int TLKPRT_COMM_CMDID_LE_VOL_INC = 0x15; //bt event - coder send volume up
        public const int TLKPRT_COMM_CMDID_LE_VOL_DEC = 0x16; //bt event - coder send volume down
        public const int TLKPRT_COMM_CMDID_LE_GET_PDL = 0x21;   //get paired device list
        public const int TLKPRT_COMM_CMDID_LE_DEL_PDL = 0x22;   //delete paired device list
        public const int TLKPRT_COMM_CMDID_LE_CLS_PDL = 0x23;   //clear paired device list
        public const int TLKPRT_COMM_CMDID_LE_GET_CDL = 0x24;   //get connectabled device list

        //debug command id
        public const int TLKPRT_COMM_CMDID_DBG_START_TONE = 0x01;  //start tone
        public const int TLKPRT_COMM_CMDID_DBG_GET_PHONE_BOOK = 0x02;  //get phone book
        public const int TLKPRT_COMM_CMDID_DBG_SET_USB_MODE = 0x03;    //set usb mode
        public const int TLKPRT_COMM_CMDID_DBG_SIMULATE_KEY = 0x04; //simulate key
        
        //file command id
        public const int TLKPRT_COMM_CMDID_FILE_START_TRAN = 0x01;    //start transfer
        public const int TLKPRT_COMM_CMDID_FILE_START_AUTH = 0x02;    //start authentication
        public const int TLKPRT_COMM_CMDID_FILE_CRYPT_SHAKE = 0x03;    //crypt handshake
        public const int TLKPRT_COMM_CMDID_FILE_SET_DATA_SCH = 0x06;    //set transfer data channel
        public const int TLKPRT_COMM_CMDID_FILE_SET_FILE_NAME = 0x07;   //set file transfer name
        public const int TLKPRT_COMM_CMDID_FILE_FAST_START = 0x10;    //start fast transmit     
        public const int TLKPRT_COMM_CMDID_FILE_START_DATA = 0x11;    //start data transfer
        public const int TLKPRT_COMM_CMDID_FILE_CLOSE_TRAN = 0x12;    //close transmit
        public const int TLKPRT_COMM_CMDID_FILE_GET_VERSION = 0x20;    //get file version

        //phone call command id
        public const int TLKPRT_COMM_CMDID_CALL_NONE = 0x00;  //none command
        public const int TLKPRT_COMM_CMDID_CALL_DIAL = 0x01;  //call dial
        public const int TLKPRT_COMM_CMDID_CALL_HOLD = 0x02;  //call hold
        public const int TLKPRT_COMM_CMDID_CALL_REDIAL = 0x03;    //re call dial
        public const int TLKPRT_COMM_CMDID_CALL_ACCEPT = 0x04;    //call accept
        public const int TLKPRT_COMM_CMDID_CALL_REJECT = 0x05;    //call reject
        public const int TLKPRT_COMM_CMDID_CALL_HUNGUP = 0x06;    //phone hungup

        //audio command id
        public const int TLKPRT_COMM_CMDID_AUDIO_NONE = 0x00;   //none command
        public const int TLKPRT_COMM_CMDID_AUDIO_PLAY_START = 0x01; //audio played start
        public const int TLKPRT_COMM_CMDID_AUDIO_PLAY_CLOSE = 0x02; //audio played close
        public const int TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT = 0x05;  //play next audio
        public const int TLKPRT_COMM_CMDID_AUDIO_PLAY_PREV = 0x06;  //play prev audio
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_STATE = 0x11;  //get played state
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_PROGRESS = 0x12;  //get played progress
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_DURATION = 0x13;  //get played duration
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_FILENAME = 0x14;  //get played filename
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_SINGER = 0x15;  //get played singer
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_PLAY_MODE = 0x21;  //get played mode
        public const int TLKPRT_COMM_CMDID_AUDIO_SET_PLAY_MODE = 0x22;  //set played mode
        public const int TLKPRT_COMM_CMDID_AUDIO_GET_VOLUME = 0x23;   //get local device volume
        public const int TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME = 0x24;   //set local device volume
        public const int TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME = 0x25;   //increase local device volume
        public const int TLKPRT_COMM_CMDID_AUDIO_DEC_VOLUME = 0x26;   //decrease local device volume
        public const int TLKPRT_COMM_CMDID_AUDIO_START_REPORT = 0x27;   //start report audio status
        public const int TLKPRT_COMM_CMDID_AUDIO_CLOSE_REPORT = 0x28;   //close report audio status

        //system event id
        public const int TLKPRT_COMM_EVTID_SYS_NONE = 0x00; //event id none
        public const int TLKPRT_COMM_EVTID_SYS_READY = 0x01;    //deep watch ready
        public const int TLKPRT_COMM_EVTID_SYS_HEART_BEAT = 0x02;   //heart beat
        public const int TLKPRT_COMM_EVTID_SYS_BATTERY = 0x03;  //get battery capacity

        //le event id
        public const int TLKPRT_COMM_EVTID_LE_NONE = 0x00;  //event id none
        public const int TLKPRT_COMM_EVTID_LE_CONNECT = 0x01;   //remote device le connect
        public const int TLKPRT_COMM_EVTID_LE_DISCONN = 0x02;   //remote device le disconnect
        public const int TLKPRT_COMM_EVTID_LE_ADV_START = 0x05; //start adv
        public const int TLKPRT_COMM_EVTID_LE_ADV_COMPELTE = 0x06; //adv complete
        public const int TLKPRT_COMM_EVTID_LE_SCAN_START = 0x07;   //start scan
        public const int TLKPRT_COMM_EVTID_LE_SCAN_COMPELTE = 0x08;   //scan complete

        //bt event id
        public const int TLKPRT_COMM_EVTID_BT_NONE = 0x00;  //event id none
        public const int TLKPRT_COMM_EVTID_BT_CONNECT = 0x01;   //remote device bt connect
        public const int TLKPRT_COMM_EVTID_BT_DISCONN = 0x02;   //remote device bt disconnect
        public const int TLKPRT_COMM_EVTID_BT_PROFILE_CONNECT = 0x03;   //remote device profile connect
        public const int TLKPRT_COMM_EVTID_BT_PROFILE_DISCONN = 0x04;   //remote device profile disconnect
        public const int TLKPRT_COMM_EVTID_BT_INQUIRY = 0x05;   //inquiry bluetooth device
        public const int TLKPRT_COMM_EVTID_BT_INQUIRY_COMPLATE = 0x06;  //inquiry complete
        
        //audio event id
        public const int TLKPRT_COMM_EVTID_AUDIO_NONE = 0x00;   //event id none
        public const int TLKPRT_COMM_EVTID_AUDIO_STATE_CHANGE = 0x01;   //played status changed
        public const int TLKPRT_COMM_EVTID_AUDIO_SONG_CHANGE = 0x02;    //played song changed
        public const int TLKPRT_COMM_EVTID_AUDIO_VOLUME_CHANGE = 0x03;  //local device volume
        public const int TLKPRT_COMM_EVTID_AUDIO_PROGRESS_CHANGE = 0x04;    //report played progress

        //file event id
        public const int TLKPRT_COMM_EVTID_FILE_CLOSE = 0x01;    //transfer close
        public const int TLKPRT_COMM_EVTID_FILE_SHAKE = 0x02;    //crypt handshake
        public const int TLKPRT_COMM_EVTID_FILE_SYNC = 0x03;    //transfer synchronize

        //phone call event id
        public const int TLKPRT_COMM_EVTID_CALL_NONE = 0x00;  //none command
        public const int TLKPRT_COMM_EVTID_CALL_CLOSE = 0x01; //call is closed
        public const int TLKPRT_COMM_EVTID_CALL_START = 0x02; //call is started
        public const int TLKPRT_COMM_EVTID_CALL_ALART = 0x03; //call alart
        public const int TLKPRT_COMM_EVTID_CALL_ACTIVE = 0x04;    //call is active
        public const int TLKPRT_COMM_EVTID_CALL_HELD = 0x05;  //call is held
        public const int TLKPRT_COMM_EVTID_CALL_WAIT = 0x06;  //call is waiting
        public const int TLKPRT_COMM_EVTID_CALL_RESUME = 0x07;    //call is resume

        //usb mode type
        public const int TLKUSB_MODTYPE_UDB = 0x00;    //UDB Mode
        public const int TLKUSB_MODTYPE_AUD = 0x01;    //Audio Mode
        public const int TLKUSB_MODTYPE_MSC = 0x02;    //Mass Storage Mode
        public const int TLKUSB_MODTYPE_CDC = 0x03;    //Communication Mode
        public const int TLKUSB_MODTYPE_HID = 0x04;    //Human interface deviece Mode
        public const int TLKUSB_MODTYPE_USR = 0x05;    //customer define Mode

        //pbap book position type
        public const int BTP_PBAP_BOOK_POSI_PHONE = 0x00;    //phone book
        public const int BTP_PBAP_BOOK_POSI_SIM1 = 0x01; //sim1 card book
        public const int BTP_PBAP_BOOK_POSI_SIM2 = 0x02; //sim2 card book
        public const int BTP_PBAP_BOOK_POSI_SIM3 = 0x03; //sim3 card book
        public const int BTP_PBAP_BOOK_POSI_SIM4 = 0x04; //sim4 card book

        //pbap phone book type
        public const int BTP_PBAP_BOOK_TYPE_PHONE_BOOK = 0x00;   //phone book
        public const int BTP_PBAP_BOOK_TYPE_INCOMING_HISTORY = 0x01;   //incoming call history
        public const int BTP_PBAP_BOOK_TYPE_OUTCOMING_HISTORY = 0x02;   //outcoming call history
        public const int BTP_PBAP_BOOK_TYPE_MISSED_CALL = 0x03;   //missed call history
        public const int BTP_PBAP_BOOK_TYPE_COMBINED_HISTORY = 0x04;   //combined call history

        //pbap phone book list sort type
        public const int BTP_PBAP_BOOK_SORT_INDEX = 0x00;   //sort by index
        public const int BTP_PBAP_BOOK_SORT_ALPHA = 0x01;   //sort by character
        public const int BTP_PBAP_BOOK_SORT_PHONE = 0x02;   //sort by phone number

        //service error type(must sync with server define)
        public const int ALNERIA_ENONE = 0x00;  //none error
        /// <summary>
        /// m_rspReasonDic is keyed by these codes. The values have gaps (0x0C, 0x16 to 0x1E, 0x20
        /// to 0x24, 0x30 to 0x40, 0x49), and a code in a gap gets an empty name from
        /// GetStrInRspReason.
        /// </summary>
        public const int ALNERIA_EFAIL = 0x01;  //fail operate or others
        public const int ALNERIA_EBUSY = 0x02;  //resource busy or locked
        public const int ALNERIA_EOPEN = 0x03;  //open error
        public const int ALNERIA_EREAD = 0x04;  //read error
        public const int ALNERIA_ESEEK = 0x05;  //seek error
        public const int ALNERIA_ECTRL = 0x06;  //ctrl error
        public const int ALNERIA_EWRITE = 0x07; //write error
        public const int ALNERIA_ECLOSE = 0x08; //close errro
        public const int ALNERIA_EPARAM = 0x09; //param error
        public const int ALNERIA_EALIGN = 0x0A; //align error
        public const int ALNERIA_EFAULT = 0x0B; //fault error
        public const int ALNERIA_EHANDLE = 0x0D;    //invalid handle
        public const int ALNERIA_EFORMAT = 0x0E;    //format error
        public const int ALNERIA_EREPEAT = 0x0F;    //repeat operate
        public const int ALNERIA_ESTATUS = 0x10;   //status error
        public const int ALNERIA_ETIMEOUT = 0x11;   //operate timed out
        public const int ALNERIA_EINVALID = 0x12;   //invalid argument or command
        public const int ALNERIA_EILLEGAL = 0x13;   //illegal operate
        public const int ALNERIA_EOPERATE = 0x14;   //operate error
        public const int ALNERIA_EOVERFLOW = 0x15;  //buffer overflow
        public const int ALNERIA_EUNKNOWN = 0x1F;   //unkown error
        public const int ALNERIA_EDENY = 0x25;  //access denied
        public const int ALNERIA_EROLE = 0x26;  //Role Error
        public const int ALNERIA_ETYPE = 0x27;  //file type or other type error
        public const int ALNERIA_EFULL = 0x28;  //queue or other is full, cannot add new element
        public const int ALNERIA_EAGAIN = 0x29; //try again
        public const int ALNERIA_EEMPTY = 0x2A; //empty
        public const int ALNERIA_ECHECK = 0x2B; //checksum error
        public const int ALNERIA_EQUOTA = 0x2C; //The quota is insufficient and more space needs to be allocated.
        public const int ALNERIA_ELENGTH = 0x2D;    //length error or too long
        public const int ALNERIA_EVERSION = 0x2E;   //version not support
        public const int ALNERIA_EUNREACH = 0x2F;   //destination Unreachable
        public const int ALNERIA_ENODEV = 0x41; //no such device
        public const int ALNERIA_ENOMEM = 0x42; //not enough memory
        public const int ALNERIA_ENOITEM = 0x43;    //not enough item
        public const int ALNERIA_ENODATA = 0x44;    //no data
        public const int ALNERIA_ENOPERM = 0x45;    //operation not permitted
        public const int ALNERIA_ENONAME = 0x46;    //unknown node or service
        public const int ALNERIA_ENOREADY = 0x47;   //not ready
        public const int ALNERIA_ENOSPACE = 0x48;   //no space left on device
        public const int ALNERIA_ENOOBJECT = 0x4A;  //object is not exist
        public const int ALNERIA_ENOSUPPORT = 0x4B; //not support
        public const int ALNERIA_EEXIST = 0x62;  //file already exists
        public const int ALNERIA_EALREADY = 0x66;    //handler already in progress
        public const int ALNERIA_EENCODE = 0x67; //encode error
        public const int ALNERIA_EDECODE = 0x68; //decode error

        /// <summary>
        /// These are ParseFrame's receive states, in the order a frame passes through them: HEAD,
        /// ATTR, BODY (skipped when the length field is 4), CHECK, TAIL, then READY until the next
        /// byte arrives.
        /// </summary>
        public const int TLKDEV_SERIAL_MSTATE_HEAD = 0x00;  //header mode
        public const int TLKDEV_SERIAL_MSTATE_ATTR = 0x01;  //attribute mode
        public const int TLKDEV_SERIAL_MSTATE_BODY = 0x02;  //body mode
        public const int TLKDEV_SERIAL_MSTATE_CHECK = 0x03; //checksum mode
        public const int TLKDEV_SERIAL_MSTATE_TAIL = 0x04;  //tail mode
        public const int TLKDEV_SERIAL_MSTATE_READY = 0x05; //ready mode

        /// <summary>
        /// Because this field and the length below are static, every Protocol instance shares them,
        /// while m_recvFrame and m_recvLens belong to each instance. Feeding bytes to two instances
        /// would drive one parse state while writing into two buffers.
        /// </summary>
        private static int sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_HEAD;    //mode value
        /// <summary>
        /// Its meaning depends on the state. In HEAD and TAIL it counts matched sign bytes. In ATTR
        /// and CHECK it counts bytes taken so far. In BODY it holds the number of body bytes still
        /// to come.
        /// </summary>
        private static int sAlneriaDevSerialMakeLength = 0;  //length value

        /// <summary>
        /// Each table maps a wire code to its display name, and the Get* methods below scan it in
        /// either direction. Keys are unique within a table. A name lookup returns the key of the
        /// first entry whose name matches.
        /// </summary>
        public Dictionary<int, string> m_packetType = new Dictionary<int, string>();
        public Dictionary<int, string> m_messageType = new Dictionary<int, string>();
        public Dictionary<int, string> m_dataChannel = new Dictionary<int, string>();
        
        /// <summary>
        /// There is one command-id table per message type. Ids repeat across them (0x01 is in every
        /// one), so a code has a name only together with its message type.
        /// </summary>
        public Dictionary<int, string> m_mTypeSysCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeBtCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeLeCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeDbgCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeAudioCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeFileCmdID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeCallCmdID = new Dictionary<int, string>();

        /// <summary>
        /// The lookups read these event-id tables instead of the command tables when isCmd is
        /// false.
        /// </summary>
        public Dictionary<int, string> m_mTypeSysEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeBtEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeLeEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeDbgEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeAudioEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeFileEvtID = new Dictionary<int, string>();
        public Dictionary<int, string> m_mTypeCallEvtID = new Dictionary<int, string>();

        /// <summary>
        /// These are filled from the response status constants. The reason table is filled from the
        /// ALNERIA_ codes, not from the TLKPRT_COMM_RSP_REASON_ constants.
        /// </summary>
        public Dictionary<int, string> m_rspStatusDic = new Dictionary<int, string>();
        public Dictionary<int, string> m_rspReasonDic = new Dictionary<int, string>();

        public Dictionary<int, string> m_usbModeTypeDic = new Dictionary<int, string>();
        
        public Dictionary<int, string> m_phoneBookPosiDic = new Dictionary<int, string>();
        public Dictionary<int, string> m_phoneBookTypeDic = new Dictionary<int, string>();
        public Dictionary<int, string> m_phoneBookSortDic = new Dictionary<int, string>();

        /// <summary>
        /// Only ParseFrame writes this buffer. Once RecvIsReady is true it holds the whole frame,
        /// from the first 0x7F to the last 0x80, and is m_recvLens bytes long.
        /// </summary>
        public byte[] m_recvFrame = new byte[TLKPRT_COMM_FRM_MAXLEN];
        /// <summary>
        /// Only MakeFrame writes this buffer, starting at index 0 each time, so the previous frame
        /// is overwritten on every call.
        /// </summary>
        public byte[] m_sendFrame = new byte[TLKPRT_COMM_FRM_MAXLEN];

        /// <summary>
        /// While a frame is being assembled this is the next write index. Once the state is READY
        /// it is the total frame length, and RecvCheck finds the checksum relative to it.
        /// </summary>
        public ushort m_recvLens = 0;
        /// <summary>
        /// This is the total length of the last frame MakeFrame built, tail included, and so the
        /// number of bytes of m_sendFrame to send.
        /// </summary>
        public ushort m_sendLens = 0;

        //enum views of the constants above, as DataHandler names them
        public enum EnmPType { CMD = TLKPRT_COMM_PTYPE_CMD, RSP = TLKPRT_COMM_PTYPE_RSP, EVT = TLKPRT_COMM_PTYPE_EVT, DAT = TLKPRT_COMM_PTYPE_DAT }
        /// <summary>
        /// There is no member for TLKPRT_COMM_MTYPE_DBG (0x04), so casting that value gives an
        /// unnamed enum value that prints as a number.
        /// </summary>
        public enum EnmMType { SYS = TLKPRT_COMM_MTYPE_SYS, BT = TLKPRT_COMM_MTYPE_BT, LE = TLKPRT_COMM_MTYPE_LE, FILE = TLKPRT_COMM_MTYPE_FILE, CALL = TLKPRT_COMM_MTYPE_CALL, AUD = TLKPRT_COMM_MTYPE_AUDIO }
        /// <summary>
        /// There is no member for TLKPRT_COMM_RSP_STATUE_COMPLETE (0x02).
        /// </summary>
        public enum EnmRspStatus { SUCCESS = TLKPRT_COMM_RSP_STATUE_SUCCESS, FAILED = TLKPRT_COMM_RSP_STATUE_FAILURE }
        public enum EnmConnState { SUCCESS = TLKPRT_COMM_RSP_STATUE_SUCCESS }
        public enum EnmSysCmd { VERSION = TLKPRT_COMM_CMDID_SYS_VERSION, REBOOT = TLKPRT_COMM_CMDID_SYS_REBOOT, POWEROFF = TLKPRT_COMM_CMDID_SYS_POWER_OFF, HEARTBEAT = TLKPRT_COMM_CMDID_SYS_SET_HEART }
        /// <summary>
        /// HANDSHAKE carries the heart-beat event id 0x02.
        /// </summary>
        public enum EnmSysEvt { READY = TLKPRT_COMM_EVTID_SYS_READY, HANDSHAKE = TLKPRT_COMM_EVTID_SYS_HEART_BEAT, BATTERY = TLKPRT_COMM_EVTID_SYS_BATTERY }
        /// <summary>
        /// This enum holds command ids and body field codes together, so many members share values.
        /// CONNECT_FORMAT_HANDLE, INQ_COMPUTER, SCAN_IF_BUSY_FORCE, INQ_SCAN_ENABLE and
        /// PAGE_SCAN_ENABLE all equal CONNECT (1), INQ_PHONE equals DISCONNECT (2), and INQ_HEADSET
        /// equals PRODISCONN (4). ToString on such a value can return any of the sharing names, so
        /// compare with the member you mean.
        /// </summary>
        public enum EnmBtCmd
        {
            CONNECT = TLKPRT_COMM_CMDID_BT_CONNECT, DISCONNECT = TLKPRT_COMM_CMDID_BT_DISCONN,
            PROCONNECT = TLKPRT_COMM_CMDID_BT_CONNECT_PROFILE, PRODISCONN = TLKPRT_COMM_CMDID_BT_DISCONN_PROFILE,
            INQUIRY = TLKPRT_COMM_CMDID_BT_INQUIRY, INQ_CANCEL = TLKPRT_COMM_CMDID_BT_INQ_CANCEL,
            GETBTNAME = TLKPRT_COMM_CMDID_BT_GET_NAME, GETBTADDR = TLKPRT_COMM_CMDID_BT_GET_ADDR,
            SETBTNAME = TLKPRT_COMM_CMDID_BT_SET_NAME, SETBTADDR = TLKPRT_COMM_CMDID_BT_SET_ADDR,
            VOLINCREASE = TLKPRT_COMM_CMDID_BT_VOL_INC, VOLDECREASE = TLKPRT_COMM_CMDID_BT_VOL_DEC,
            LISTPEER = TLKPRT_COMM_CMDID_BT_GET_PDL, DELPEER = TLKPRT_COMM_CMDID_BT_DEL_PDL,
            CLRPEER = TLKPRT_COMM_CMDID_BT_CLS_PDL, LISTCONN = TLKPRT_COMM_CMDID_BT_GET_CDL,
            SCAN_SWITCH = TLKPRT_COMM_CMDID_BT_START_PAIR, SCAN_UNSWITCH = TLKPRT_COMM_CMDID_BT_CLOSE_PAIR,
            //body codes: connect format, inquiry device type, pair mode switches
            CONNECT_FORMAT_ADDR = 0, CONNECT_FORMAT_HANDLE = 1,
            INQ_COMPUTER = 1, INQ_PHONE = 2, INQ_HEADSET = 4,
            SCAN_IF_BUSY_RETURN = 0, SCAN_IF_BUSY_FORCE = 1,
            INQ_SCAN_DISABLE = 0, INQ_SCAN_ENABLE = 1,
            PAGE_SCAN_DISABLE = 0, PAGE_SCAN_ENABLE = 1
        }
        /// <summary>
        /// PROCONN carries the profile-disconnect id 0x04, and INQ_CANCEL carries the
        /// inquiry-complete id 0x06.
        /// </summary>
        public enum EnmBtEvt
        {
            CONNECT = TLKPRT_COMM_EVTID_BT_CONNECT, DISCONN = TLKPRT_COMM_EVTID_BT_DISCONN,
            PROCONNECT = TLKPRT_COMM_EVTID_BT_PROFILE_CONNECT, PROCONN = TLKPRT_COMM_EVTID_BT_PROFILE_DISCONN,
            INQUIRY = TLKPRT_COMM_EVTID_BT_INQUIRY, INQ_CANCEL = TLKPRT_COMM_EVTID_BT_INQUIRY_COMPLATE
        }
        /// <summary>
        /// The values come from the EnmBtCmd inquiry codes, so both enums always hold the same 1, 2
        /// and 4.
        /// </summary>
        public enum EnmInqDevType { INQ_COMPUTER = EnmBtCmd.INQ_COMPUTER, INQ_PHONE = EnmBtCmd.INQ_PHONE, INQ_HEADSET = EnmBtCmd.INQ_HEADSET }
        /// <summary>
        /// The paired and connectable list ids (0x21 to 0x24), which m_mTypeLeCmdID does name, have
        /// no member here.
        /// </summary>
        public enum EnmLeCmd
        {
            CONNECT = TLKPRT_COMM_CMDID_LE_CONNECT, DISCONNECT = TLKPRT_COMM_CMDID_LE_DISCONN,
            START_ADV = TLKPRT_COMM_CMDID_LE_START_ADV, STOP_ADV = TLKPRT_COMM_CMDID_LE_CLOSE_ADV,
            GETLENAME = TLKPRT_COMM_CMDID_LE_GET_NAME, GETLEADDR = TLKPRT_COMM_CMDID_LE_GET_ADDR,
            SETLENAME = TLKPRT_COMM_CMDID_LE_SET_NAME, SETLEADDR = TLKPRT_COMM_CMDID_LE_SET_ADDR,
            VOLINCREASE = TLKPRT_COMM_CMDID_LE_VOL_INC, VOLDECREASE = TLKPRT_COMM_CMDID_LE_VOL_DEC
        }
        /// <summary>
        /// STOP_ADV is the advertising-complete id 0x06, and STOP_SCAN is the scan-complete id
        /// 0x08.
        /// </summary>
        public enum EnmLeEvt
        {
            CONNECT = TLKPRT_COMM_EVTID_LE_CONNECT, DISCONN = TLKPRT_COMM_EVTID_LE_DISCONN,
            START_ADV = TLKPRT_COMM_EVTID_LE_ADV_START, STOP_ADV = TLKPRT_COMM_EVTID_LE_ADV_COMPELTE,
            START_SCAN = TLKPRT_COMM_EVTID_LE_SCAN_START, STOP_SCAN = TLKPRT_COMM_EVTID_LE_SCAN_COMPELTE
        }
        /// <summary>
        /// Ids and body codes share this enum as well. SINGLE_MODE equals START_PLAY (1),
        /// RANDOM_MODE equals PAUSE_PLAY (2), and CYCLE_MODE and STS_PAUSE are both 0. PAUSE_PLAY
        /// is the play-close id 0x02, and LAST_SONG is the play-previous id 0x06.
        /// </summary>
        public enum EnmAudCmd
        {
            START_PLAY = TLKPRT_COMM_CMDID_AUDIO_PLAY_START, PAUSE_PLAY = TLKPRT_COMM_CMDID_AUDIO_PLAY_CLOSE,
            NEXT_SONG = TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT, LAST_SONG = TLKPRT_COMM_CMDID_AUDIO_PLAY_PREV,
            GETSTATUS = TLKPRT_COMM_CMDID_AUDIO_GET_STATE, GET_Progress = TLKPRT_COMM_CMDID_AUDIO_GET_PROGRESS,
            GET_Duration = TLKPRT_COMM_CMDID_AUDIO_GET_DURATION, GET_SNAME = TLKPRT_COMM_CMDID_AUDIO_GET_FILENAME,
            GET_SINGER = TLKPRT_COMM_CMDID_AUDIO_GET_SINGER, GETTONETYPE = TLKPRT_COMM_CMDID_AUDIO_GET_PLAY_MODE,
            SETTONETYPE = TLKPRT_COMM_CMDID_AUDIO_SET_PLAY_MODE, GET_VOLUME = TLKPRT_COMM_CMDID_AUDIO_GET_VOLUME,
            SET_VOLUME = TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME, VOLINCREASE = TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME,
            VOLDECREASE = TLKPRT_COMM_CMDID_AUDIO_DEC_VOLUME, ENABLE_PROGRESS = TLKPRT_COMM_CMDID_AUDIO_START_REPORT,
            DISABLE_PROGRESS = TLKPRT_COMM_CMDID_AUDIO_CLOSE_REPORT,
            //play mode codes, and the stopped state of GET_STATE
            CYCLE_MODE = 0, SINGLE_MODE = 1, RANDOM_MODE = 2,
            STS_PAUSE = 0
        }
        /// <summary>
        /// This enum and the two plain enums after it use literal values that are not taken from
        /// any constant in this class.
        /// </summary>
        public enum EnmAudSetVol { VOL_MUSIC = 1, VOL_VOICE = 2, VOL_EARPHONE = 3, VOL_PROMPT = 4 }
        public enum EnmAudioStatus { PLAYING = 1, PAUSE = 2 }
        /// <summary>
        /// Despite the general name, these are only the audio event ids 0x01 to 0x04. The same
        /// numbers mean other events under other message types.
        /// </summary>
        public enum EnmEvtType
        {
            STATUS = TLKPRT_COMM_EVTID_AUDIO_STATE_CHANGE, CHANGE = TLKPRT_COMM_EVTID_AUDIO_SONG_CHANGE,
            VOLUME = TLKPRT_COMM_EVTID_AUDIO_VOLUME_CHANGE, PROGRESS = TLKPRT_COMM_EVTID_AUDIO_PROGRESS_CHANGE
        }
        /// <summary>
        /// SECCHECK is the crypt handshake 0x03, POLICY is the data channel setting 0x06, QUICK is
        /// fast start 0x10, STRTRANS and ENDTRANS are data start 0x11 and transfer close 0x12, and
        /// FMIMGVER is the version query 0x20.
        /// </summary>
        public enum EnmFileCmd
        {
            START = TLKPRT_COMM_CMDID_FILE_START_TRAN, AUTH = TLKPRT_COMM_CMDID_FILE_START_AUTH,
            SECCHECK = TLKPRT_COMM_CMDID_FILE_CRYPT_SHAKE, POLICY = TLKPRT_COMM_CMDID_FILE_SET_DATA_SCH,
            SETNAME = TLKPRT_COMM_CMDID_FILE_SET_FILE_NAME, QUICK = TLKPRT_COMM_CMDID_FILE_FAST_START,
            STRTRANS = TLKPRT_COMM_CMDID_FILE_START_DATA, ENDTRANS = TLKPRT_COMM_CMDID_FILE_CLOSE_TRAN,
            FMIMGVER = TLKPRT_COMM_CMDID_FILE_GET_VERSION
        }
        /// <summary>
        /// FINISH is the transfer-close event 0x01, SEQHANDSHAKE is the crypt handshake event 0x02,
        /// and SEQCONTRANS is the sync event 0x03.
        /// </summary>
        public enum EnmFileEvt { FINISH = TLKPRT_COMM_EVTID_FILE_CLOSE, SEQHANDSHAKE = TLKPRT_COMM_EVTID_FILE_SHAKE, SEQCONTRANS = TLKPRT_COMM_EVTID_FILE_SYNC }
        /// <summary>
        /// The hold operation codes share this enum with the command ids, so HOLD_ACCEPT_HOLD
        /// equals DIAL (1) and HOLD_DISCONNECT equals HOLD (2).
        /// </summary>
        public enum EnmCallCmd
        {
            DIAL = TLKPRT_COMM_CMDID_CALL_DIAL, HOLD = TLKPRT_COMM_CMDID_CALL_HOLD,
            REDIALNUM = TLKPRT_COMM_CMDID_CALL_REDIAL, ACCEPT = TLKPRT_COMM_CMDID_CALL_ACCEPT,
            REJECT = TLKPRT_COMM_CMDID_CALL_REJECT, HANGUP = TLKPRT_COMM_CMDID_CALL_HUNGUP,
            //hold operations, the second body byte of HOLD
            HOLD_ACCEPT = 0, HOLD_ACCEPT_HOLD = 1, HOLD_DISCONNECT = 2
        }
        /// <summary>
        /// RING is the alert event 0x03, ACCEPT is the active event 0x04, and HANGUP is the close
        /// event 0x01.
        /// </summary>
        public enum EnmCallEvt
        {
            HANGUP = TLKPRT_COMM_EVTID_CALL_CLOSE, START = TLKPRT_COMM_EVTID_CALL_START,
            RING = TLKPRT_COMM_EVTID_CALL_ALART, ACCEPT = TLKPRT_COMM_EVTID_CALL_ACTIVE,
            HOLD = TLKPRT_COMM_EVTID_CALL_HELD, WAITING = TLKPRT_COMM_EVTID_CALL_WAIT,
            RESUME = TLKPRT_COMM_EVTID_CALL_RESUME
        }
        public enum EnmCallDirection { INCOMING = 0, OUTGOING = 1 }

        //Constructor
        public Protocol()
        {
            //packet type
            m_packetType.Add(TLKPRT_COMM_PTYPE_CMD, "CMD");   //command frame
            // GetStrListInPType, GetMTypeStrListByPType and GetMsgIDStrListByPType compare these
            // four names as literals. Renaming one here without changing those methods stops its
            // packet type from being offered or recognised. Every table uses Add, which throws on
            // a repeated key, so two constants with equal values cannot share a table.
            m_packetType.Add(TLKPRT_COMM_PTYPE_RSP, "RSP");   //response frame
            m_packetType.Add(TLKPRT_COMM_PTYPE_EVT, "EVT");   //event reprot frame
            m_packetType.Add(TLKPRT_COMM_PTYPE_DAT, "DAT");   //data frame

            //message type
            m_messageType.Add(TLKPRT_COMM_MTYPE_SYS, "SYSTEM");
            // GetMsgIDByMType, GetMsgStrByMType and GetMsgIDStrListByMType match these names as
            // literals, so they must change together. No entry is added for
            // TLKPRT_COMM_MTYPE_NONE.
            m_messageType.Add(TLKPRT_COMM_MTYPE_BT, "BT");
            m_messageType.Add(TLKPRT_COMM_MTYPE_LE, "LE");
            m_messageType.Add(TLKPRT_COMM_MTYPE_DBG, "DBG");
            m_messageType.Add(TLKPRT_COMM_MTYPE_AUDIO, "AUDIO");
            m_messageType.Add(TLKPRT_COMM_MTYPE_FILE, "FILE");
            m_messageType.Add(TLKPRT_COMM_MTYPE_CALL, "CALL");

            //data channel type
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_0, "Channel 0");
            // The names run from "Channel 0" to "Channel 7", stored under wire values 1 to 8.
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_1, "Channel 1");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_2, "Channel 2");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_3, "Channel 3");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_4, "Channel 4");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_5, "Channel 5");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_6, "Channel 6");
            m_dataChannel.Add(TLKPRT_COMM_DATA_CHANNEL_7, "Channel 7");

            //system cmdid and evtid
            m_mTypeSysCmdID.Add(TLKPRT_COMM_CMDID_SYS_VERSION, "VERSION");
            m_mTypeSysCmdID.Add(TLKPRT_COMM_CMDID_SYS_REBOOT, "REBOOT");
            m_mTypeSysCmdID.Add(TLKPRT_COMM_CMDID_SYS_POWER_OFF, "POWER_OFF");
            m_mTypeSysCmdID.Add(TLKPRT_COMM_CMDID_SYS_SET_HEART, "SET_HEART");

            // The event names use mixed case, unlike the command names, and every lookup compares
            // names case-sensitively.
            m_mTypeSysEvtID.Add(TLKPRT_COMM_EVTID_SYS_READY, "READY");
            m_mTypeSysEvtID.Add(TLKPRT_COMM_EVTID_SYS_HEART_BEAT, "HeartBeat");
            m_mTypeSysEvtID.Add(TLKPRT_COMM_EVTID_SYS_BATTERY, "Battery");

            //le cmdid and evtid
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_CONNECT, "LE_CONNECT");
            // There are fourteen LE command names, including the paired and connectable device
            // list ids that EnmLeCmd has no members for.
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_DISCONN, "LE_DISCONN");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_START_ADV, "LE_START_ADV");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_CLOSE_ADV, "LE_CLOSE_ADV");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_GET_NAME, "LE_GET_NAME");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_GET_ADDR, "LE_GET_ADDR");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_SET_NAME, "LE_SET_NAME");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_SET_ADDR, "LE_SET_ADDR");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_GET_PDL, "LE_GET_PDL");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_DEL_PDL, "LE_DEL_PDL");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_CLS_PDL, "LE_CLS_PDL");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_GET_CDL, "LE_GET_CDL");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_VOL_INC, "LE_VOL_INC");
            m_mTypeLeCmdID.Add(TLKPRT_COMM_CMDID_LE_VOL_DEC, "LE_VOL_DEC");

            // Event names repeat command names such as "LE_CONNECT" but sit in a separate table,
            // so the code returned for a name depends on the isCmd flag passed to the lookup.
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_CONNECT, "LE_CONNECT");
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_DISCONN, "LE_DISCONN");
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_ADV_START, "ADV_START");
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_ADV_COMPELTE, "ADV_COMPLETE");
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_SCAN_START, "SCAN_START");
            m_mTypeLeEvtID.Add(TLKPRT_COMM_EVTID_LE_SCAN_COMPELTE, "SCAN_COMPLETE");
             
            //bt cmdid and evtid 
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_CONNECT, "BT_CONNECT");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_DISCONN, "BT_DISCONN");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_CONNECT_PROFILE, "BT_CONN_PROF");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_DISCONN_PROFILE, "BT_DISC_PROF");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_INQUIRY, "BT_INQUIRY");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_INQ_CANCEL, "BT_INQ_CANCEL");
            
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_GET_NAME, "BT_GET_NAME");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_GET_ADDR, "BT_GET_ADDR");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_SET_NAME, "BT_SET_NAME");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_SET_ADDR, "BT_SET_ADDR");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_VOL_INC, "BT_VOL_INC");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_VOL_DEC, "BT_VOL_DEC");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_GET_PDL, "BT_GET_PDL");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_DEL_PDL, "BT_DEL_PDL");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_CLS_PDL, "BT_CLS_PDL");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_GET_CDL, "BT_GET_CDL");

            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_START_PAIR, "BT_START_PAIR");
            m_mTypeBtCmdID.Add(TLKPRT_COMM_CMDID_BT_CLOSE_PAIR, "BT_CLOSE_PAIR");
            
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_CONNECT, "BT_CONNECT");
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_DISCONN, "BT_DISCONN");
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_PROFILE_CONNECT, "BT_PROF_CONN");
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_PROFILE_DISCONN, "BT_PROF_DISC");
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_INQUIRY, "BT_INQUIRY");
            // This name contains a space, so a reverse lookup must pass "BT_INQUIRY Complete"
            // exactly.
            m_mTypeBtEvtID.Add(TLKPRT_COMM_EVTID_BT_INQUIRY_COMPLATE, "BT_INQUIRY Complete");

            //debug cmdid and evtid
            m_mTypeDbgCmdID.Add(TLKPRT_COMM_CMDID_DBG_START_TONE, "START_TONE");
            m_mTypeDbgCmdID.Add(TLKPRT_COMM_CMDID_DBG_GET_PHONE_BOOK, "GET_PHONE_BOOK");
            m_mTypeDbgCmdID.Add(TLKPRT_COMM_CMDID_DBG_SET_USB_MODE, "SET_USB_MODE");
            m_mTypeDbgCmdID.Add(TLKPRT_COMM_CMDID_DBG_SIMULATE_KEY, "DBG_SIMULATE_KEY");

            // The debug event table has only this entry, stored under key 0
            // (TLKPRT_COMM_EVTID_SYS_NONE). An event list for DBG therefore has one item, and its
            // name lookup returns 0 whether it matches or not.
            m_mTypeDbgEvtID.Add(TLKPRT_COMM_EVTID_SYS_NONE, "None");

            //audio cmdid and evtid
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_PLAY_START, "PLAY_START");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_PLAY_CLOSE, "PLAY_CLOSE");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT, "PLAY_NEXT");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_PLAY_PREV, "PLAY_PREV");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_STATE, "GET_STATE");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_PROGRESS, "GET_PROGRESS");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_DURATION, "GET_DURATION");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_FILENAME, "GET_FILENAME");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_SINGER, "GET_SINGER");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_PLAY_MODE, "GET_PLAY_MODE");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_SET_PLAY_MODE, "SET_PLAY_MODE");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_GET_VOLUME, "GET_VOLUME");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME, "SET_VOLUME");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME, "INC_VOLUME");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_DEC_VOLUME, "DEC_VOLUME");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_START_REPORT, "START_REPORT");
            m_mTypeAudioCmdID.Add(TLKPRT_COMM_CMDID_AUDIO_CLOSE_REPORT, "CLOSE_REPORT");

            m_mTypeAudioEvtID.Add(TLKPRT_COMM_EVTID_AUDIO_STATE_CHANGE, "STATE_CHANGE");
            m_mTypeAudioEvtID.Add(TLKPRT_COMM_EVTID_AUDIO_SONG_CHANGE, "SONG_CHANGE");
            m_mTypeAudioEvtID.Add(TLKPRT_COMM_EVTID_AUDIO_VOLUME_CHANGE, "VOLUME_CHANGE");
            m_mTypeAudioEvtID.Add(TLKPRT_COMM_EVTID_AUDIO_PROGRESS_CHANGE, "PROGRESS_CHANGE");

            //file cmdid and evtid
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_START_TRAN, "START_TRAN");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_START_AUTH, "START_AUTH");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_CRYPT_SHAKE, "CRYPT_SHAKE");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_SET_DATA_SCH, "SET_DATA_SCH");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_SET_FILE_NAME, "SET_FILE_NAME");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_FAST_START, "FAST_START");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_START_DATA, "START_DATA");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_CLOSE_TRAN, "CLOSE_TRANS");
            m_mTypeFileCmdID.Add(TLKPRT_COMM_CMDID_FILE_GET_VERSION, "GET_VERSION");

            m_mTypeFileEvtID.Add(TLKPRT_COMM_EVTID_FILE_CLOSE, "TRANS_CLOSE");
            m_mTypeFileEvtID.Add(TLKPRT_COMM_EVTID_FILE_SHAKE, "TRANS_SHAKE");
            m_mTypeFileEvtID.Add(TLKPRT_COMM_EVTID_FILE_SYNC, "TRANS_SYNC");
            
            //call cmdid and evtid
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_DIAL, "Dial");
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_HOLD, "Hold");
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_REDIAL, "Redail");
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_ACCEPT, "Accept");
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_REJECT, "Reject");
            m_mTypeCallCmdID.Add(TLKPRT_COMM_CMDID_CALL_HUNGUP, "HungUp");

            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_CLOSE, "Close");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_START, "Start");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_ALART, "Alart");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_ACTIVE, "Active");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_HELD, "Held");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_WAIT, "Wait");
            m_mTypeCallEvtID.Add(TLKPRT_COMM_EVTID_CALL_RESUME, "Resume");

            //response status
            m_rspStatusDic.Add(TLKPRT_COMM_RSP_STATUE_SUCCESS, "Success");
            // There are only three statuses, so a status byte outside 0 to 2 has no name.
            m_rspStatusDic.Add(TLKPRT_COMM_RSP_STATUE_FAILURE, "Failure");
            m_rspStatusDic.Add(TLKPRT_COMM_RSP_STATUE_COMPLETE, "Complete");

            //response reason
            m_rspReasonDic.Add(ALNERIA_ENONE, "None");
            // ALNERIA_ENONE is key 0, so GetKeyInRspReason("None") returns the same 0 as text that
            // is not in the table.
            m_rspReasonDic.Add(ALNERIA_EFAIL, "fail operate or others");
            m_rspReasonDic.Add(ALNERIA_EBUSY, "resource busy or locked");
            m_rspReasonDic.Add(ALNERIA_EOPEN, "open error");
            m_rspReasonDic.Add(ALNERIA_EREAD, "read error");
            m_rspReasonDic.Add(ALNERIA_ESEEK, "seek error");
            m_rspReasonDic.Add(ALNERIA_ECTRL, "ctrl error");
            m_rspReasonDic.Add(ALNERIA_EWRITE, "write error");
            m_rspReasonDic.Add(ALNERIA_ECLOSE, "close errro");
            m_rspReasonDic.Add(ALNERIA_EPARAM, "param error");
            m_rspReasonDic.Add(ALNERIA_EALIGN, "align error");
            m_rspReasonDic.Add(ALNERIA_EFAULT, "fault error");
            m_rspReasonDic.Add(ALNERIA_EHANDLE, "invalid handle");
            m_rspReasonDic.Add(ALNERIA_EFORMAT, "format error");
            m_rspReasonDic.Add(ALNERIA_EREPEAT, "repeat operate");
            m_rspReasonDic.Add(ALNERIA_ESTATUS, "status error");
            m_rspReasonDic.Add(ALNERIA_ETIMEOUT, "operate timed out");
            m_rspReasonDic.Add(ALNERIA_EINVALID, "invalid argument or command");
            m_rspReasonDic.Add(ALNERIA_EILLEGAL, "illegal operate");
            m_rspReasonDic.Add(ALNERIA_EOPERATE, "operate error");
            m_rspReasonDic.Add(ALNERIA_EOVERFLOW, "buffer overflow");
            m_rspReasonDic.Add(ALNERIA_EUNKNOWN, "unkown error");
            m_rspReasonDic.Add(ALNERIA_EDENY, "access denied");
            m_rspReasonDic.Add(ALNERIA_EROLE, "Role Error");
            m_rspReasonDic.Add(ALNERIA_ETYPE, "file type or other type error");
            m_rspReasonDic.Add(ALNERIA_EFULL, "queue or other is full, cannot add new element");
            m_rspReasonDic.Add(ALNERIA_EAGAIN, "try again");
            m_rspReasonDic.Add(ALNERIA_EEMPTY, "empty");
            m_rspReasonDic.Add(ALNERIA_ECHECK, "checksum error");
            m_rspReasonDic.Add(ALNERIA_EQUOTA, "The quota is insufficient and more space needs to be allocated.");
            m_rspReasonDic.Add(ALNERIA_ELENGTH, "length error or too long");
            m_rspReasonDic.Add(ALNERIA_EVERSION, "version not support");
            m_rspReasonDic.Add(ALNERIA_EUNREACH, "destination Unreachable");
            m_rspReasonDic.Add(ALNERIA_ENODEV, "no such device");
            m_rspReasonDic.Add(ALNERIA_ENOMEM, "not enough memory");
            m_rspReasonDic.Add(ALNERIA_ENOITEM, "not enough item");
            m_rspReasonDic.Add(ALNERIA_ENODATA, "no data");
            m_rspReasonDic.Add(ALNERIA_ENOPERM, "operation not permitted");
            m_rspReasonDic.Add(ALNERIA_ENONAME, "unknown node or service");
            m_rspReasonDic.Add(ALNERIA_ENOREADY, "not ready");
            m_rspReasonDic.Add(ALNERIA_ENOSPACE, "no space left on device");
            m_rspReasonDic.Add(ALNERIA_ENOOBJECT, "object is not exist");
            m_rspReasonDic.Add(ALNERIA_ENOSUPPORT, "not support");
            m_rspReasonDic.Add(ALNERIA_EEXIST, "file already exists");
            m_rspReasonDic.Add(ALNERIA_EALREADY, "handler already in progress");
            m_rspReasonDic.Add(ALNERIA_EENCODE, "encode error");
            m_rspReasonDic.Add(ALNERIA_EDECODE, "decode error");

            //usb mode
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_UDB, "UDB");
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_AUD, "AUD");
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_MSC, "MSC");
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_CDC, "CDC");
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_HID, "HID");
            m_usbModeTypeDic.Add(TLKUSB_MODTYPE_USR, "USR");

            //phone book
            m_phoneBookPosiDic.Add(BTP_PBAP_BOOK_POSI_PHONE, "POSI_PHONE");
            m_phoneBookPosiDic.Add(BTP_PBAP_BOOK_POSI_SIM1, "POSI_SIM1");
            m_phoneBookPosiDic.Add(BTP_PBAP_BOOK_POSI_SIM2, "POSI_SIM2");
            m_phoneBookPosiDic.Add(BTP_PBAP_BOOK_POSI_SIM3, "POSI_SIM3");
            m_phoneBookPosiDic.Add(BTP_PBAP_BOOK_POSI_SIM4, "POSI_SIM4");

            m_phoneBookTypeDic.Add(BTP_PBAP_BOOK_TYPE_PHONE_BOOK, "TYPE_PHONE_BOO");
            m_phoneBookTypeDic.Add(BTP_PBAP_BOOK_TYPE_INCOMING_HISTORY, "TYPE_INCOMING_HISTORY");
            m_phoneBookTypeDic.Add(BTP_PBAP_BOOK_TYPE_OUTCOMING_HISTORY, "TYPE_OUTCOMING_HISTORY");
            m_phoneBookTypeDic.Add(BTP_PBAP_BOOK_TYPE_MISSED_CALL, "TYPE_MISSED_CALL");
            m_phoneBookTypeDic.Add(BTP_PBAP_BOOK_TYPE_COMBINED_HISTORY, "TYPE_COMBINED_HISTORY");

            m_phoneBookSortDic.Add(BTP_PBAP_BOOK_SORT_INDEX, "SORT_INDEX");
            m_phoneBookSortDic.Add(BTP_PBAP_BOOK_SORT_ALPHA, "SORT_ALPHA");
            m_phoneBookSortDic.Add(BTP_PBAP_BOOK_SORT_PHONE, "SORT_PHONE");
        }
        //------------------------------------packet type---------------------------------------------
        public int GetKeyInDictionary(Dictionary<int, string> dir, string msgStr)
        {
            // This searches names, not keys. It walks every entry in turn and returns the key of
            // the first one whose name equals msgStr, using ordinal, case-sensitive string
            // comparison.
            foreach (KeyValuePair<int, string> kvp in dir)
            {
                if (kvp.Value == msgStr)
                {
                    return kvp.Key;
                }
            }
            // A miss returns 0, which is also a real key in several tables: packet type CMD,
            // response status Success, ALNERIA_ENONE, USB mode UDB, the first phone-book position,
            // type and sort, and the single debug event. The result alone cannot tell a miss from
            // those entries.
            return 0; //若不存在
        }

        /// <summary>
        /// This gets the name for a code by walking every entry and comparing keys. Keys are
        /// unique, so the result matches a direct indexed lookup. An absent code gives an empty
        /// string rather than an exception.
        /// </summary>
        public string GetStrInDictionary(Dictionary<int, string> dir, int value)
        {
            foreach (KeyValuePair<int, string> kvp in dir)
            {
                if (kvp.Key == value)
                {
                    return kvp.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// The caller's existing list is refilled rather than replaced: it is cleared first and
        /// then gets every name in the dictionary's enumeration order. The list passed by ref must
        /// not be null.
        /// </summary>
        public void GetStrListInDictionary(Dictionary<int, string> dir, ref List<string> msgList)
        {
            msgList.Clear();
            foreach (KeyValuePair<int, string> kvp in dir)
            {
                msgList.Add(kvp.Value);
            }
        }

        /// <summary>
        /// Both "Success" and a name not in the table return 0.
        /// </summary>
        public int GetKeyInRspStatus(string msgStr)
        {
            return this.GetKeyInDictionary(m_rspStatusDic, msgStr);
        }

        public string GetStrInRspStatus(int value)
        {
            return this.GetStrInDictionary(m_rspStatusDic, value);
        }

        public void GetStrListRspStatus(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_rspStatusDic, ref msgList);
        }

        /// <summary>
        /// This matches the full description text the constructor stored, so "try again" gives
        /// 0x29. Text not in the table gives 0, the same as "None".
        /// </summary>
        public int GetKeyInRspReason(string msgStr)
        {
            return this.GetKeyInDictionary(m_rspReasonDic, msgStr);
        }

        public string GetStrInRspReason(int value)
        {
            return this.GetStrInDictionary(m_rspReasonDic, value);
        }

        public void GetStrListRspReason(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_rspReasonDic, ref msgList);
        }

        /// <summary>
        /// It accepts "CMD", "RSP", "EVT" or "DAT". "CMD" and an unknown name both give 0.
        /// </summary>
        public int GetKeyInPType(string msgStr)
        {
            return this.GetKeyInDictionary(m_packetType, msgStr);
        }

        public string GetStrInPType(int value)
        {
            return this.GetStrInDictionary(m_packetType, value);
        }

        /// <summary>
        /// Unlike the other list getters, this list is fixed rather than read from m_packetType. It
        /// offers only CMD and DAT, never RSP or EVT.
        /// </summary>
        public void GetStrListInPType(ref List<string> msgList)
        {
            msgList.Clear();
            msgList.Add("CMD");
            msgList.Add("DAT");
        }

        /// <summary>
        /// Channel keys run from 1 to 8, so a 0 returned here can only mean the name was not found.
        /// </summary>
        public int GetKeyInDataChannel(string msgStr)
        {
            return this.GetKeyInDictionary(m_dataChannel, msgStr);
        }

        public string GetStrInDataChannel(int value)
        {
            return this.GetStrInDictionary(m_dataChannel, value);
        }

        public void GetStrListInDataChannel(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_dataChannel, ref msgList);
        }

        /// <summary>
        /// A miss returns 0, which equals TLKPRT_COMM_MTYPE_NONE. The "NONE" placeholder from
        /// GetMTypeStrListByPType is not in the table and also ends up as this 0.
        /// </summary>
        public int GetKeyInMType(string msgStr)
        {
            return this.GetKeyInDictionary(m_messageType, msgStr);
        }

        public string GetStrInMType(int value)
        {
            return this.GetStrInDictionary(m_messageType, value);
        }

        public void GetStrListInMType(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_messageType, ref msgList);
        }

        /// <summary>
        /// This chooses the message-type choices for a packet-type name: the seven names in
        /// m_messageType for CMD, RSP and EVT, and the single placeholder "NONE" for anything else,
        /// DAT included.
        /// </summary>
        public void GetMTypeStrListByPType(string ptype, ref List<string> msgList)
        {
            msgList.Clear();
            if (ptype == "CMD" || ptype == "RSP"  || ptype == "EVT")
            {
                this.GetStrListInMType(ref msgList);
            }
            else
            {
                msgList.Add("NONE");
            }
        }

        /// <summary>
        /// A DAT frame carries a data channel instead of a message id, so DAT lists channel names
        /// and ignores mtype and isCmd. CMD, RSP and EVT use the per-message-type tables, with
        /// isCmd choosing command or event ids. Any other ptype leaves the list empty after the
        /// Clear.
        /// </summary>
        public void GetMsgIDStrListByPType(string ptype, string mtype, ref List<string> msgList, bool isCmd)
        {
            msgList.Clear();
            if (ptype == "DAT")
            {
                this.GetStrListInDataChannel(ref msgList);
            }
            else if (ptype == "CMD" || ptype == "RSP" || ptype == "EVT")
            {
                this.GetMsgIDStrListByMType(mtype, ref msgList, isCmd);
            }
        }

        /// <summary>
        /// This converts an id name to its code by first picking the table from the message-type
        /// name, which must exactly match a name stored in m_messageType. An unknown mtype and an
        /// unknown id name both return 0.
        /// </summary>
        public int GetMsgIDByMType(string mtype, string msgStr, bool isCmd)
        {
            if (mtype == "SYSTEM")
                return this.GetKeyInMTypeSys(msgStr, isCmd);
            else if (mtype == "AUDIO")
                return this.GetKeyInMTypeAudio(msgStr, isCmd);
            else if (mtype == "FILE")
                return this.GetKeyInMTypeFile(msgStr, isCmd);
            else if (mtype == "BT")
                return this.GetKeyInMTypeBt(msgStr, isCmd);
            else if (mtype == "LE")
                return this.GetKeyInMTypeLe(msgStr, isCmd);
            else if (mtype == "DBG")
                return this.GetKeyInMTypeDbg(msgStr, isCmd);
            else if (mtype == "CALL")
                return this.GetKeyInMTypeCall(msgStr, isCmd);
            else
                return 0;
        }

        /// <summary>
        /// This is the reverse of GetMsgIDByMType, with the same dispatch. An unknown mtype or code
        /// gives an empty string. For example, mtype "AUDIO", value 0x12 and isCmd true give
        /// "GET_PROGRESS".
        /// </summary>
        public string GetMsgStrByMType(string mtype, int value, bool isCmd)
        {
            if (mtype == "SYSTEM")
                return this.GetStrInMTypeSys(value, isCmd);
            else if (mtype == "AUDIO")
                return this.GetStrInMTypeAudio(value, isCmd);
            else if (mtype == "FILE")
                return this.GetStrInMTypeFile(value, isCmd);
            else if (mtype == "CALL")
                return this.GetStrInMTypeCall(value, isCmd);
            else if (mtype == "BT")
                return this.GetStrInMTypeBt(value, isCmd);
            else if (mtype == "LE")
                return this.GetStrInMTypeLe(value, isCmd);
            else if (mtype == "DBG")
                return this.GetStrInMTypeDbg(value, isCmd);
            else
                return "";
        }

        /// <summary>
        /// This is the list form of the same dispatch. The names it fills are exactly the strings
        /// GetMsgIDByMType accepts back for the same mtype and isCmd.
        /// </summary>
        public void GetMsgIDStrListByMType(string mtype, ref List<string> msgList, bool isCmd)
        {
            // No branch runs for an unknown mtype, so this Clear is what leaves the caller with an
            // empty list instead of its old items.
            msgList.Clear();
            if (mtype == "SYSTEM")
                this.GetStrListInMTypeSys(ref msgList, isCmd);
            else if (mtype == "AUDIO")
                this.GetStrListInMTypeAudio(ref msgList, isCmd);
            else if (mtype == "FILE")
                this.GetStrListInMTypeFile(ref msgList, isCmd);
            else if (mtype == "CALL")
                this.GetStrListInMTypeCall(ref msgList, isCmd);
            else if (mtype == "BT")
                this.GetStrListInMTypeBt(ref msgList, isCmd);
            else if (mtype == "LE")
                this.GetStrListInMTypeLe(ref msgList, isCmd);
            else if (mtype == "DBG")
                this.GetStrListInMTypeDbg(ref msgList, isCmd);
        }

        /// <summary>
        /// Every per-message-type method below follows this pattern: isCmd true reads the
        /// command-id table and false reads the event-id table. Command and event ids overlap (0x01
        /// is VERSION as a command and READY as an event), so the wrong isCmd gives a valid but
        /// wrong name or code.
        /// </summary>
        public int GetKeyInMTypeSys(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeSysCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeSysEvtID, msgStr);
        }

        public string GetStrInMTypeSys(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeSysCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeSysEvtID, value);
        }

        public void GetStrListInMTypeSys(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeSysCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeSysEvtID, ref msgList);
        }

        public int GetKeyInMTypeLe(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeLeCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeLeEvtID, msgStr);
        }

        public string GetStrInMTypeLe(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeLeCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeLeEvtID, value);
        }

        public void GetStrListInMTypeLe(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeLeCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeLeEvtID, ref msgList);
        }

        public int GetKeyInMTypeBt(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeBtCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeBtEvtID, msgStr);
        }

        public string GetStrInMTypeBt(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeBtCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeBtEvtID, value);
        }

        public void GetStrListInMTypeBt(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeBtCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeBtEvtID, ref msgList);
        }

        /// <summary>
        /// With isCmd false the table holds only "None" at key 0, so the result is 0 whatever the
        /// name.
        /// </summary>
        public int GetKeyInMTypeDbg(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeDbgCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeDbgEvtID, msgStr);
        }

        public string GetStrInMTypeDbg(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeDbgCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeDbgEvtID, value);
        }

        /// <summary>
        /// With isCmd false the list has the single item "None".
        /// </summary>
        public void GetStrListInMTypeDbg(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeDbgCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeDbgEvtID, ref msgList);
        }

        public int GetKeyInMTypeAudio(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeAudioCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeAudioEvtID, msgStr);
        }

        public string GetStrInMTypeAudio(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeAudioCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeAudioEvtID, value);
        }

        public void GetStrListInMTypeAudio(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeAudioCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeAudioEvtID, ref msgList);
        }

        public int GetKeyInMTypeFile(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeFileCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeFileEvtID, msgStr);
        }

        public string GetStrInMTypeFile(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeFileCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeFileEvtID, value);
        }

        public void GetStrListInMTypeFile(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeFileCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeFileEvtID, ref msgList);
        }

        public int GetKeyInMTypeCall(string msgStr, bool isCmd)
        {
            if (isCmd)
                return this.GetKeyInDictionary(m_mTypeCallCmdID, msgStr);
            else
                return this.GetKeyInDictionary(m_mTypeCallEvtID, msgStr);
        }

        public string GetStrInMTypeCall(int value, bool isCmd)
        {
            if (isCmd)
                return this.GetStrInDictionary(m_mTypeCallCmdID, value);
            else
                return this.GetStrInDictionary(m_mTypeCallEvtID, value);
        }

        public void GetStrListInMTypeCall(ref List<string> msgList, bool isCmd)
        {
            if (isCmd)
                this.GetStrListInDictionary(m_mTypeCallCmdID, ref msgList);
            else
                this.GetStrListInDictionary(m_mTypeCallEvtID, ref msgList);
        }

        /// <summary>
        /// Key 0 is "UDB", so "UDB" and a name not in the table both return 0.
        /// </summary>
        public int GetKeyInUsbMode(string msgStr)
        {
            return this.GetKeyInDictionary(m_usbModeTypeDic, msgStr);
        }

        public string GetStrInUsbMode(int value)
        {
            return this.GetStrInDictionary(m_usbModeTypeDic, value);
        }

        public void GetStrListInUsbMode(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_usbModeTypeDic, ref msgList);
        }

        /// <summary>
        /// The phone-book position, type and sort tables all start at key 0, so their name lookups
        /// have the same ambiguity between the first entry and a miss.
        /// </summary>
        public int GetKeyInPBPosi(string msgStr)
        {
            return this.GetKeyInDictionary(m_phoneBookPosiDic, msgStr);
        }

        public string GetStrInPBPosi(int value)
        {
            return this.GetStrInDictionary(m_phoneBookPosiDic, value);
        }

        public void GetStrListInPBPosi(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_phoneBookPosiDic, ref msgList);
        }

        public int GetKeyInPBType(string msgStr)
        {
            return this.GetKeyInDictionary(m_phoneBookTypeDic, msgStr);
        }

        public string GetStrInPBType(int value)
        {
            return this.GetStrInDictionary(m_phoneBookTypeDic, value);
        }

        public void GetStrListInPBType(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_phoneBookTypeDic, ref msgList);
        }

        public int GetKeyInPBSort(string msgStr)
        {
            return this.GetKeyInDictionary(m_phoneBookSortDic, msgStr);
        }

        public string GetStrInPBSort(int value)
        {
            return this.GetStrInDictionary(m_phoneBookSortDic, value);
        }

        public void GetStrListInPBSort(ref List<string> msgList)
        {
            this.GetStrListInDictionary(m_phoneBookSortDic, ref msgList);
        }

        //-------------------------Frame operate-------------------------------------------
        public bool RecvIsReady()
        {
            // This is true only between the byte that completes a frame's tail and the next
            // ParseFrame call, which resets the state. The state is static, so it reflects bytes
            // fed to any instance.
            if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_READY)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This builds one frame in m_sendFrame and leaves its length in m_sendLens. The layout is:
        /// 0x7F 0x7F, length low byte, type nibble plus length bits 8 to 11, head, body, CRC low,
        /// CRC high, 0x80 0x80. For example, a 4-byte head and a 6-byte body give a length field of
        /// 14 (2+2+4+6), a CRC over bytes 2 to 13, and an 18-byte frame. The method always returns
        /// true.
        /// </summary>
        public bool MakeFrame(byte pktType, byte[] pHead, ushort headLen, byte[] pBody, ushort bodyLen)
        {
            ushort crc16 = 0;

            // The index restarts at 0 so every frame overwrites the previous one from the start of
            // the buffer.
            m_sendLens = 0;
            m_sendFrame[m_sendLens++] = (TLKPRT_COMM_HEAD_SIGN0);
            m_sendFrame[m_sendLens++] = (TLKPRT_COMM_HEAD_SIGN1);
            // Byte 2 starts at zero because the length low byte is ORed into it after the head and
            // body are copied.
            m_sendFrame[m_sendLens++] = 0;

            // Only the low 4 bits of pktType are kept, shifted into the high nibble, which leaves
            // the low nibble zero for the length bits. For example, EVT 0x02 becomes 0x20.
            byte packtype = (byte)((pktType & 0x0F) << 4);
            m_sendFrame[m_sendLens++] = (packtype);//communication channel
            // A zero length skips the copy, so pHead (and pBody below) is not read and may be null
            // in that case.
            if (headLen != 0)
            {
                // headLen + bodyLen must be at most 260 to fit the 268-byte buffer with the 8
                // framing bytes. A larger total makes the copy or a later write throw instead of
                // truncating.
                Array.Copy(pHead, 0, m_sendFrame, m_sendLens, headLen);
                m_sendLens += headLen;
            }

            if (bodyLen != 0)
            {
                Array.Copy(pBody, 0, m_sendFrame, m_sendLens, bodyLen);
                m_sendLens += bodyLen;
            }

            // The length counts every byte written so far, including the two 0x7F signs. It is
            // ORed onto the zeroed byte 2 and the type nibble of byte 3. For example, 264 (0x108)
            // puts 0x08 in byte 2 and 0x1 in the low nibble of byte 3.
            m_sendFrame[2] |= (byte)(m_sendLens & 0xFF);
            m_sendFrame[3] |= (byte)((m_sendLens & 0xF00) >> 8);

            // The CRC runs only after the length is written, so it protects the length field too.
            // Starting at offset 2, it covers the length/type bytes, head and body but not the
            // 0x7F signs. RecvCheck recomputes it over the same span.
            crc16 = Crc16.crc16_calc(m_sendFrame, 2, (ushort)(m_sendLens - 2));
            // The CRC is written low byte first, and RecvCheck reads it back in that same order.
            m_sendFrame[m_sendLens++] = (byte)(crc16 & 0xFF);
            m_sendFrame[m_sendLens++] = (byte)((crc16 & 0xFF00) >> 8);
            // The tail signs come after the CRC and are not covered by it.
            m_sendFrame[m_sendLens++] = (TLKPRT_COMM_TAIL_SIGN0);
            m_sendFrame[m_sendLens++] = (TLKPRT_COMM_TAIL_SIGN1);

            return true;
        }

        /// <summary>
        /// This checks the assembled frame's stored CRC against one recomputed over the same bytes
        /// MakeFrame covers. It changes no state, so it can run any number of times until the next
        /// ParseFrame call clears the frame.
        /// </summary>
        public bool RecvCheck()
        {
            ushort crc16 = 0;
            ushort crcbak = 0;

            // Outside READY the buffer may hold a partial frame. READY also guarantees m_recvLens
            // is at least 8 (length field 4 plus 2 CRC and 2 tail bytes), so the indexes below
            // stay in range.
            if (sAlneriaDevSerialMakeState != TLKDEV_SERIAL_MSTATE_READY)
                return false;

            // The stored CRC sits just before the two tail bytes, low byte first. In a 22-byte
            // frame it is bytes 18 (low) and 19 (high).
            crcbak = (ushort)((m_recvFrame[m_recvLens - 3] << 8) + m_recvFrame[m_recvLens - 4]);
            // The count m_recvLens − 6 leaves out the two head signs, two CRC bytes and two tail
            // signs. A 22-byte frame gives 16 bytes, indexes 2 to 17.
            crc16 = Crc16.crc16_calc(m_recvFrame, 2, (ushort)(m_recvLens - 6));

            if (crcbak == crc16)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This feeds one received byte into the frame assembler and must be called for each byte
        /// in stream order. Bytes before a 0x7F 0x7F pair are dropped. Any framing mismatch returns
        /// to searching for a header without signalling an error, so a damaged frame is lost
        /// silently and the next one can still be found.
        /// </summary>
        public void ParseFrame(byte rbyte)
        {
            // A finished frame lasts only until the next byte arrives. That byte clears READY and
            // starts a new search, so the frame must be checked and read right after the byte that
            // completed it.
            if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_READY)
            {
                sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_HEAD;
                sAlneriaDevSerialMakeLength = 0;
            }

            if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_HEAD)
            {//check header sign,signs used to separate each frame for consistency
                // In this state the length field counts matched sign bytes: 0 means none yet, and
                // 1 means one 0x7F has been seen.
                if ((sAlneriaDevSerialMakeLength == 0) && (rbyte == TLKPRT_COMM_HEAD_SIGN0))
                {
                    sAlneriaDevSerialMakeLength++;
                }
                else if ((sAlneriaDevSerialMakeLength == 1) && (rbyte == TLKPRT_COMM_HEAD_SIGN1))
                {
                    // The signs are stored only now, so m_recvLens restarts at 0 only when a full
                    // header pair has been seen.
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_ATTR;
                    sAlneriaDevSerialMakeLength = 0;

                    m_recvLens = 0;
                    m_recvFrame[m_recvLens++] = (TLKPRT_COMM_HEAD_SIGN0);//write fram header sign
                    m_recvFrame[m_recvLens++] = (TLKPRT_COMM_HEAD_SIGN1);
                }
                else
                {
                    // A byte that does not continue the pair drops a half-matched sign. For
                    // example, 0x7F 0x00 0x7F 0x7F starts the frame at the third byte.
                    sAlneriaDevSerialMakeLength = 0;
                }
            }
            else if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_ATTR)
            {
                // This counts the two length/type bytes, which land at indexes 2 and 3.
                sAlneriaDevSerialMakeLength++;
                m_recvFrame[m_recvLens++] = rbyte;//write fram body length and attribute
                // After only the first of the two bytes it returns and waits for the second.
                if (sAlneriaDevSerialMakeLength < 2)
                    return;
                //entry frame body reception as received body length value
                sAlneriaDevSerialMakeLength = ((m_recvFrame[3] & 0x0F) << 8) | m_recvFrame[2];
                // The 12-bit length is byte 2 plus the low nibble of byte 3, since the high nibble
                // holds the packet type. It counts the signs and these two bytes, so it is at
                // least 4, and length + 4 must not exceed 268. For example, bytes 0x12 0x30 give
                // length 18.
                if (sAlneriaDevSerialMakeLength + 4 > TLKPRT_COMM_FRM_MAXLEN ||
                    sAlneriaDevSerialMakeLength < 4) //注意:frame最小长度为4: EFRM+ATTR
                {
                    // A bad length abandons the frame and searches for a header from the next
                    // byte. The bytes already stored are overwritten once a new header arrives.
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_HEAD;
                    sAlneriaDevSerialMakeLength = 0;
                }
                else if (sAlneriaDevSerialMakeLength == 4)
                {//only command and attribute frame
                    // A length of 4 means no head or body bytes, so the checksum comes next.
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_CHECK;
                    sAlneriaDevSerialMakeLength = 0;
                }
                else
                {
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_BODY;
                    // From here the field counts the bytes still to receive: a length of 18 leaves
                    // 14.
                    sAlneriaDevSerialMakeLength -= 4;
                }

            }
            else if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_BODY)
            {
                // The byte is stored before the zero test, so the last body byte is kept.
                sAlneriaDevSerialMakeLength--;
                m_recvFrame[m_recvLens++] = rbyte;//write frame body date
                if (sAlneriaDevSerialMakeLength != 0)
                    return;
                //read frame body completed
                sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_CHECK;
                // The count is reset so CHECK counts its two bytes from zero.
                sAlneriaDevSerialMakeLength = 0;
            }
            else if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_CHECK)
            {
                // The two CRC bytes are only stored here. RecvCheck compares them later.
                sAlneriaDevSerialMakeLength++;
                m_recvFrame[m_recvLens++] = rbyte;//write frame check code
                if (sAlneriaDevSerialMakeLength < 2)
                    return;
                //entry tail reception
                sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_TAIL;
                sAlneriaDevSerialMakeLength = 0;
            }
            else if (sAlneriaDevSerialMakeState == TLKDEV_SERIAL_MSTATE_TAIL)
            { //tail sign
                // The tail is matched the same way as the header: the first 0x80 is counted but
                // not stored yet.
                if ((sAlneriaDevSerialMakeLength == 0) && (rbyte == TLKPRT_COMM_TAIL_SIGN0))
                {
                    sAlneriaDevSerialMakeLength++;
                }
                else if ((sAlneriaDevSerialMakeLength == 1) && (rbyte == TLKPRT_COMM_TAIL_SIGN1))
                {
                    // Both tail bytes are written only once both match, so m_recvLens then equals
                    // the full frame length, for example 22 for a length field of 18.
                    m_recvFrame[m_recvLens++] = (TLKPRT_COMM_TAIL_SIGN0);
                    m_recvFrame[m_recvLens++] = (TLKPRT_COMM_TAIL_SIGN1);
                    // RecvIsReady and RecvCheck test for READY, and it lasts until the next
                    // ParseFrame call.
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_READY;
                    sAlneriaDevSerialMakeLength = 0;
                }
                else
                {
                    // Any other byte drops the frame. This byte is consumed and not tried as a
                    // header sign, so a 0x7F here cannot begin the next frame.
                    sAlneriaDevSerialMakeState = TLKDEV_SERIAL_MSTATE_HEAD;
                    sAlneriaDevSerialMakeLength = 0;
                }
            }
        }
    }
}
