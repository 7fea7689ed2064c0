/*
 * Names the file-transfer part of the framed protocol. The id enums take their values from
 * Protocol constants, so a change of number in Protocol carries over to them, while the status,
 * flag and scheme enums fix their own numbers. Each of the four scheme enums uses 0 for its NONE
 * member.
 */
namespace SmartWatchTestTool
{
    //file transfer: message type, command and event ids, as MainForm.FileProtocol.cs names them
    public enum FileTrans
    {
        DORBEZO_COMM_MTYPE_FILE_RSP = Protocol.TLKPRT_COMM_MTYPE_FILE
    }

    public enum FileTransCommander
    {
        /// <summary>
        /// Names here differ from Protocol's. FILE_START is Protocol's START_TRAN, FILE_TRAN_AUTH
        /// is its START_AUTH, FILE_CLOSE is CLOSE_TRAN and GET_VERSION_INFO is FILE_GET_VERSION, so
        /// when matching frames, search by the Protocol name.
        /// </summary>
        DORBEZO_COMM_CMDID_FILE_START = Protocol.TLKPRT_COMM_CMDID_FILE_START_TRAN,
        DORBEZO_COMM_CMDID_FILE_TRAN_AUTH = Protocol.TLKPRT_COMM_CMDID_FILE_START_AUTH,
        DORBEZO_COMM_CMDID_FILE_CRYPT_SHAKE = Protocol.TLKPRT_COMM_CMDID_FILE_CRYPT_SHAKE,
        DORBEZO_COMM_CMDID_FILE_SET_DATA_SCH = Protocol.TLKPRT_COMM_CMDID_FILE_SET_DATA_SCH,
        DORBEZO_COMM_CMDID_FILE_SET_FILE_NAME = Protocol.TLKPRT_COMM_CMDID_FILE_SET_FILE_NAME,
        DORBEZO_COMM_CMDID_FILE_FAST_START = Protocol.TLKPRT_COMM_CMDID_FILE_FAST_START,
        DORBEZO_COMM_CMDID_FILE_START_DATA = Protocol.TLKPRT_COMM_CMDID_FILE_START_DATA,
        DORBEZO_COMM_CMDID_FILE_CLOSE = Protocol.TLKPRT_COMM_CMDID_FILE_CLOSE_TRAN,
        DORBEZO_COMM_CMDID_GET_VERSION_INFO = Protocol.TLKPRT_COMM_CMDID_FILE_GET_VERSION
    }

    public enum FileTransEvtID
    {
        DORBEZO_COMM_EVTID_FILE_CLOSE = Protocol.TLKPRT_COMM_EVTID_FILE_CLOSE,
        DORBEZO_COMM_EVTID_FILE_SHAKE = Protocol.TLKPRT_COMM_EVTID_FILE_SHAKE,
        DORBEZO_COMM_EVTID_FILE_SYNC = Protocol.TLKPRT_COMM_EVTID_FILE_SYNC
    }

    //the response the handshake waits for; 0 means idle
    public enum FileTransStatus
    {
        /// <summary>
        /// Only odd numbers from 1 to 15 are named, one for each awaited response; the even numbers
        /// between them have no member here.
        /// </summary>
        DORBEZO_COMM_FILE_STATUS_WAITRSP1 = 1,
        DORBEZO_COMM_FILE_STATUS_WAITRSP3 = 3,
        DORBEZO_COMM_FILE_STATUS_WAITRSP5 = 5,
        DORBEZO_COMM_FILE_STATUS_WAITRSP7 = 7,
        DORBEZO_COMM_FILE_STATUS_WAITRSP9 = 9,
        DORBEZO_COMM_FILE_STATUS_WAITRSP11 = 11,
        DORBEZO_COMM_FILE_STATUS_WAITRSP13 = 13,
        DORBEZO_COMM_FILE_STATUS_WAITRSP15 = 15
    }

    //the flag of the close command and the close event
    public enum FileTransFlag
    {
        DORBEZO_COMM_TRAN_FLAG_SUCCESS = 0,
        DORBEZO_COMM_TRAN_FLAG_FAILURE = 1,
        DORBEZO_COMM_TRAN_FLAG_PAUSE = 2
    }

    public enum FileComprScheme
    {
        DORBEZO_COMM_COMPR_SCH_NONE = 0,
        DORBEZO_COMM_COMPR_SCH_LZ4 = 1,
        DORBEZO_COMM_COMPR_SCH_LZ4_HC = 2
    }

    public enum FileDigestScheme
    {
        DORBEZO_COMM_DIGEST_SCH_NONE = 0,
        DORBEZO_COMM_DIGEST_SCH_CRC32 = 1
    }

    public enum FileAuthScheme
    {
        DORBEZO_COMM_AUTH_SCH_NONE = 0,
        /// <summary>
        /// Neither 0x8101 nor the crypt scheme 0x9101 fits in a byte, so these schemes need at
        /// least a 16-bit field wherever they are carried.
        /// </summary>
        DORBEZO_COMM_AUTH_SCH_MD5 = 0x8101
    }

    //AES128_NULL is the encryption-flag byte of the file commands while a crypt scheme is on
    public enum FileCrypScheme
    {
        DORBEZO_COMM_CRYPT_SCH_NONE = 0,
        DORBEZO_COMM_CRYPT_SCH_AES128_NULL = 0x80,
        DORBEZO_COMM_CRYPT_SCH_AES128_CBC = 0x9101
    }
}
