// Stand-in watch: a plain stand-in for the smart-watch board, not a firmware rebuild. It speaks the
// tool's framed protocol on stdin/stdout (socat puts it behind a pty), answers each CMD frame with an
// RSP frame computed from its own small state, and raises the events the command implies. Framing,
// CRC and ids come from the tool's own Protocol, Crc16 and file enums.
// Settings: WATCH_AUTH_CODE and WATCH_CRYP_CODE, the user auth and crypt codes shared with the
// File tab, default to that tab's default texts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace SmartWatchTestTool
{
    class Device
    {
        public byte type, rssi, chn;
        public byte[] addr;
        public string name;
        public ushort handle;
        public Device(byte type, byte rssi, string addr, string name)
        {
            this.type = type; this.rssi = rssi; this.name = name;
            this.addr = addr.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
        }
    }

    static class Watch
    {
        const byte OK = Protocol.TLKPRT_COMM_RSP_STATUE_SUCCESS, FAIL = Protocol.TLKPRT_COMM_RSP_STATUE_FAILURE;
        const byte CRYPT_NULL = (byte)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_NULL;
        const int UNIT_LENS = 128, WAIT_NUMB = 4;

        static readonly Protocol s_send = new Protocol();
        static readonly Stream s_out = Console.OpenStandardOutput();
        static readonly object s_lock = new object();
        static byte s_evtSerial = 0;

        static byte[] s_btName = Encoding.ASCII.GetBytes("SW-Watch"), s_leName = Encoding.ASCII.GetBytes("SW-Watch-LE");
        static byte[] s_btAddr = { 0xA4, 0xC1, 0x38, 0x10, 0x20, 0x30 }, s_leAddr = { 0xC4, 0xC1, 0x38, 0x10, 0x20, 0x31 };
        /// <summary>
        /// Inquiry reports only these four fixed devices, always in this order and with fixed
        /// signal bytes, taking as many as the command's second body byte asks for; a real board
        /// reports whatever its radio finds.
        /// </summary>
        static readonly Device[] s_nearby =
        {
            new Device(4, 0xC3, "11:22:33:44:55:01", "Headset-A"),
            new Device(2, 0xB9, "11:22:33:44:55:02", "Phone-B"),
            new Device(1, 0xAF, "11:22:33:44:55:03", "Laptop-C"),
            new Device(4, 0xA5, "11:22:33:44:55:04", "Speaker-D"),
        };
        static readonly List<Device> s_conn = new List<Device>(), s_peer = new List<Device>();
        static ushort s_nextHandle = 0x80;
        static int s_inquiry = 0;
        static Timer s_heartTimer, s_progTimer;

        static readonly string[] s_songs = { "Morning.mp3", "River.mp3", "Night.mp3" };
        static readonly string[] s_singers = { "Anna", "Ben", "Cleo" };
        static readonly uint[] s_durations = { 185, 242, 3725 };
        static int s_song = 0, s_playMode = 0, s_playState = 0;
        static DateTime s_playStart;
        static readonly byte[] s_volume = { 50, 50, 50, 50, 50 };
        static string s_lastNumber = "";

        //file transfer state
        static byte[] s_usrAuth = Code("WATCH_AUTH_CODE"), s_usrCryp = Code("WATCH_CRYP_CODE");
        static byte s_dataPort = 0, s_cryptFlag = 0;
        static int s_authSch, s_fileSize;
        static byte[] s_acpRand0 = new byte[16], s_acpRand1 = new byte[16], s_authCode = new byte[16], s_digest;
        static string s_fileName = "";
        static byte[][] s_packets;

        static byte[] Code(string env)
        {
            string text = Environment.GetEnvironmentVariable(env) ?? "Telrezo File Tran";
            byte[] code = new byte[16];
            for (int i = 0; i < 16 && i < text.Length; i++) code[i] = (byte)text[i];
            return code;
        }

        static void Log(string str)
        {
            Console.Error.WriteLine("watch: " + str);
        }

        static void Send(int ptype, int mtype, int msgID, byte serial, params byte[] body)
        {
            lock (s_lock)
            {
                byte[] head = { (byte)mtype, (byte)msgID, serial, (byte)body.Length };
                s_send.MakeFrame((byte)ptype, head, 4, body, (ushort)body.Length);
                s_out.Write(s_send.m_sendFrame, 0, s_send.m_sendLens);
                s_out.Flush();
            }
        }

        static void Rsp(int mtype, int cmdID, byte serial, byte status, params byte[] fields)
        {
            Send(Protocol.TLKPRT_COMM_PTYPE_RSP, mtype, cmdID, serial, new byte[] { status, status == OK ? (byte)0 : (byte)Protocol.ALNERIA_EFAIL }.Concat(fields).ToArray());
        }

        static void Evt(int mtype, int evtID, params byte[] body)
        {
            Send(Protocol.TLKPRT_COMM_PTYPE_EVT, mtype, evtID, s_evtSerial++, body);
        }

        static byte[] Str(byte[] text, bool withCoding)
        {
            byte[] head = withCoding ? new byte[] { (byte)text.Length, 0 } : new byte[] { (byte)text.Length };
            return head.Concat(text).ToArray();
        }

        static byte[] Md5(params byte[][] parts)
        {
            using (MD5 md5 = MD5.Create()) return md5.ComputeHash(parts.SelectMany(x => x).ToArray());
        }

        static void Main()
        {
            Protocol recv = new Protocol();
            Stream input = Console.OpenStandardInput();
            byte[] buffer = new byte[1024];
            int count;

            Evt(Protocol.TLKPRT_COMM_MTYPE_SYS, Protocol.TLKPRT_COMM_EVTID_SYS_READY);
            while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    recv.ParseFrame(buffer[i]);
                    if (!recv.RecvIsReady()) continue;
                    if (!recv.RecvCheck())
                    {
                        Log("check failure");
                        continue;
                    }
                    try
                    {
                        Handle(recv.m_recvFrame, recv.m_recvLens);
                    }
                    catch (Exception ex)
                    {
                        Log("frame error: " + ex.Message);
                    }
                }
            }
        }

        static void Handle(byte[] frame, int frameLen)
        {
            int ptype = frame[3] >> 4;
            if (ptype == Protocol.TLKPRT_COMM_PTYPE_DAT)
            {
                FileData(frame, frameLen);
                return;
            }
            if (ptype != Protocol.TLKPRT_COMM_PTYPE_CMD) return;
            int mtype = frame[4], cmdID = frame[5];
            byte serial = frame[6];
            byte[] body = new byte[frame[7]];
            Array.Copy(frame, 8, body, 0, body.Length);
            switch (mtype)
            {
                case Protocol.TLKPRT_COMM_MTYPE_SYS: Sys(cmdID, serial, body); break;
                case Protocol.TLKPRT_COMM_MTYPE_BT: Bt(cmdID, serial, body); break;
                case Protocol.TLKPRT_COMM_MTYPE_LE: Le(cmdID, serial, body); break;
                case Protocol.TLKPRT_COMM_MTYPE_AUDIO: Audio(cmdID, serial, body); break;
                case Protocol.TLKPRT_COMM_MTYPE_CALL: Call(cmdID, serial, body); break;
                case Protocol.TLKPRT_COMM_MTYPE_FILE: File(cmdID, serial, body); break;
                default: Rsp(mtype, cmdID, serial, OK); break;
            }
        }

        static void Sys(int cmdID, byte serial, byte[] body)
        {
            const int SYS = Protocol.TLKPRT_COMM_MTYPE_SYS;
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_SYS_VERSION:
                    Rsp(SYS, cmdID, serial, OK, 1, 2, 0, 3, 1, 0x10, 2, 1, 0, 5);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_SYS_REBOOT:
                    Rsp(SYS, cmdID, serial, OK);
                    Heart(0, 0);
                    // Reboot here only stops the heartbeat and sends READY 300 ms later, so the
                    // connected list and the audio state survive; a board that actually restarts
                    // drops its Bluetooth connections.
                    new Timer(_ => Evt(SYS, Protocol.TLKPRT_COMM_EVTID_SYS_READY), null, 300, Timeout.Infinite);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_SYS_POWER_OFF:
                    Rsp(SYS, cmdID, serial, OK);
                    // Power off only stops the heartbeat, and the process keeps reading and
                    // answering commands, which a switched-off board cannot do.
                    Heart(0, 0);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_SYS_SET_HEART:
                    Rsp(SYS, cmdID, serial, OK, body[0]);
                    Heart(body[0], body[1]);
                    break;
                default:
                    Rsp(SYS, cmdID, serial, FAIL);
                    break;
            }
        }

        static void Heart(byte on, byte seconds)
        {
            if (s_heartTimer != null) s_heartTimer.Dispose();
            s_heartTimer = null;
            if (on != 0 && seconds != 0)
            {
                s_heartTimer = new Timer(_ => Evt(Protocol.TLKPRT_COMM_MTYPE_SYS, Protocol.TLKPRT_COMM_EVTID_SYS_HEART_BEAT), null, seconds * 1000, seconds * 1000);
            }
        }

        static Device Known(byte[] addr)
        {
            // Any address can be connected. One not in the nearby list gives a new phone-typed
            // device with a fixed signal byte and an empty name, and BT_CONNECT reports success at
            // once, whereas a real connection to an absent device does not succeed.
            return s_nearby.FirstOrDefault(d => d.addr.SequenceEqual(addr)) ?? new Device(2, 0xC3, BitConverter.ToString(addr).Replace('-', ':'), "");
        }

        static byte[] DevList(List<Device> list, byte[] body, Func<Device, byte[]> record)
        {
            int start = body.Length > 0 ? body[0] : 0, count = body.Length > 1 ? body[1] : 0xFF;
            Device[] part = list.Skip(start).Take(Math.Min(count, Protocol.TLKPRT_COMM_CMDBODY_MAXLEN / 8 - 1)).ToArray();
            return new byte[] { (byte)list.Count, (byte)start, (byte)part.Length }.Concat(part.SelectMany(record)).ToArray();
        }

        static byte[] Handle(Device dev)
        {
            return new byte[] { (byte)dev.handle, (byte)(dev.handle >> 8) };
        }

        static void Bt(int cmdID, byte serial, byte[] body)
        {
            const int BT = Protocol.TLKPRT_COMM_MTYPE_BT;
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_BT_GET_NAME: Rsp(BT, cmdID, serial, OK, Str(s_btName, false)); break;
                case Protocol.TLKPRT_COMM_CMDID_BT_GET_ADDR: Rsp(BT, cmdID, serial, OK, s_btAddr); break;
                case Protocol.TLKPRT_COMM_CMDID_BT_SET_NAME:
                    s_btName = body.Skip(1).Take(body[0]).ToArray();
                    Rsp(BT, cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_SET_ADDR:
                    s_btAddr = body.Take(6).ToArray();
                    Rsp(BT, cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_INQUIRY:
                    Rsp(BT, cmdID, serial, OK);
                    int run = Interlocked.Increment(ref s_inquiry);
                    Device[] found = s_nearby.Take(body[1]).ToArray();
                    new Thread(() =>
                    {
                        foreach (Device dev in found)
                        {
                            Thread.Sleep(100);
                            if (run != s_inquiry) return;
                            byte[] name = Encoding.ASCII.GetBytes(dev.name);
                            Evt(BT, Protocol.TLKPRT_COMM_EVTID_BT_INQUIRY, new byte[] { dev.type, dev.rssi }.Concat(dev.addr).Concat(Str(name, false)).ToArray());
                        }
                        Thread.Sleep(100);
                        if (run == s_inquiry) Evt(BT, Protocol.TLKPRT_COMM_EVTID_BT_INQUIRY_COMPLATE);
                    }).Start();
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_INQ_CANCEL:
                    Interlocked.Increment(ref s_inquiry);
                    Rsp(BT, cmdID, serial, OK);
                    Evt(BT, Protocol.TLKPRT_COMM_EVTID_BT_INQUIRY_COMPLATE);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_CONNECT:
                {
                    Device dev = Known(body.Skip(4).Take(6).ToArray());
                    Rsp(BT, cmdID, serial, OK);
                    if (!s_conn.Contains(dev))
                    {
                        dev.chn = body[1];
                        dev.handle = s_nextHandle++;
                        s_conn.Add(dev);
                    }
                    if (!s_peer.Contains(dev)) s_peer.Add(dev);
                    Evt(BT, Protocol.TLKPRT_COMM_EVTID_BT_CONNECT, new byte[] { dev.chn, OK }.Concat(Handle(dev)).Concat(dev.addr).ToArray());
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_BT_DISCONN:
                {
                    Device dev = body[0] == (byte)Protocol.EnmBtCmd.CONNECT_FORMAT_ADDR
                        ? s_conn.FirstOrDefault(d => d.addr.SequenceEqual(body.Skip(2).Take(6)))
                        : s_conn.FirstOrDefault(d => d.handle == (body[2] | body[3] << 8));
                    if (dev == null)
                    {
                        Rsp(BT, cmdID, serial, FAIL);
                        break;
                    }
                    Rsp(BT, cmdID, serial, OK);
                    s_conn.Remove(dev);
                    Evt(BT, Protocol.TLKPRT_COMM_EVTID_BT_DISCONN, new byte[] { dev.chn, 0x16 }.Concat(Handle(dev)).Concat(dev.addr).ToArray());
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_BT_GET_CDL:
                    Rsp(BT, cmdID, serial, OK, DevList(s_conn, body, d => Handle(d).Concat(d.addr).ToArray()));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_GET_PDL:
                    Rsp(BT, cmdID, serial, OK, DevList(s_peer, body, d => new byte[] { d.type, 0 }.Concat(d.addr).ToArray()));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_BT_DEL_PDL:
                {
                    List<byte> results = new List<byte> { body[0] };
                    for (int i = 0; i < body[0]; i++)
                    {
                        byte[] addr = body.Skip(1 + i * 6).Take(6).ToArray();
                        results.Add(s_peer.RemoveAll(d => d.addr.SequenceEqual(addr)) > 0 ? OK : FAIL);
                    }
                    Rsp(BT, cmdID, serial, OK, results.ToArray());
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_BT_CLS_PDL:
                    s_peer.Clear();
                    Rsp(BT, cmdID, serial, OK);
                    break;
                // These commands are only acknowledged, with no state change and no event, where a
                // real board would change its volume or pairing state.
                default:
                    //volume up/down, pair mode on/off
                    Rsp(BT, cmdID, serial, OK);
                    break;
            }
        }

        static void Le(int cmdID, byte serial, byte[] body)
        {
            const int LE = Protocol.TLKPRT_COMM_MTYPE_LE;
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_LE_GET_NAME: Rsp(LE, cmdID, serial, OK, Str(s_leName, false)); break;
                case Protocol.TLKPRT_COMM_CMDID_LE_GET_ADDR: Rsp(LE, cmdID, serial, OK, s_leAddr); break;
                case Protocol.TLKPRT_COMM_CMDID_LE_SET_NAME:
                    s_leName = body.Skip(1).Take(body[0]).ToArray();
                    Rsp(LE, cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_LE_SET_ADDR:
                    s_leAddr = body.Take(6).ToArray();
                    Rsp(LE, cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_LE_START_ADV:
                    Rsp(LE, cmdID, serial, OK);
                    Evt(LE, Protocol.TLKPRT_COMM_EVTID_LE_ADV_START);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_LE_CLOSE_ADV:
                    Rsp(LE, cmdID, serial, OK);
                    Evt(LE, Protocol.TLKPRT_COMM_EVTID_LE_ADV_COMPELTE);
                    break;
                // LE disconnect and the volume commands are acknowledged without any effect or
                // event, whereas a real LE disconnect ends the link.
                default:
                    //disconnect, volume up/down
                    Rsp(LE, cmdID, serial, OK);
                    break;
            }
        }

        static void Audio(int cmdID, byte serial, byte[] body)
        {
            const int AUD = Protocol.TLKPRT_COMM_MTYPE_AUDIO;
            const byte PLAY = Protocol.TLKPRT_COMM_AUDIO_CHN_PLAY;
            int volType = body.Length > 0 && body[0] < s_volume.Length ? body[0] : 0;
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_START:
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_CLOSE:
                    Rsp(AUD, cmdID, serial, OK);
                    s_playState = cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_START ? (int)Protocol.EnmAudioStatus.PLAYING : (int)Protocol.EnmAudioStatus.PAUSE;
                    s_playStart = DateTime.Now;
                    Evt(AUD, Protocol.TLKPRT_COMM_EVTID_AUDIO_STATE_CHANGE, PLAY, (byte)s_playState);
                    if (cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_START) SongChange();
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT:
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_PREV:
                    Rsp(AUD, cmdID, serial, OK);
                    s_song = (s_song + (cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_PLAY_NEXT ? 1 : s_songs.Length - 1)) % s_songs.Length;
                    s_playStart = DateTime.Now;
                    SongChange();
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_STATE:
                    Rsp(AUD, cmdID, serial, OK, s_playState == 0 ? (byte)0 : PLAY, (byte)(s_playState == (int)Protocol.EnmAudioStatus.PLAYING ? 1 : (int)Protocol.EnmAudCmd.STS_PAUSE));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_PROGRESS:
                    Rsp(AUD, cmdID, serial, OK, Progress());
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_DURATION:
                    Rsp(AUD, cmdID, serial, OK, BitConverter.GetBytes(s_durations[s_song]));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_FILENAME:
                    Rsp(AUD, cmdID, serial, OK, Str(Encoding.UTF8.GetBytes(s_songs[s_song]), true));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_SINGER:
                    Rsp(AUD, cmdID, serial, OK, Str(Encoding.UTF8.GetBytes(s_singers[s_song]), true));
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_PLAY_MODE:
                    Rsp(AUD, cmdID, serial, OK, (byte)s_playMode);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_SET_PLAY_MODE:
                    s_playMode = body[0];
                    Rsp(AUD, cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_GET_VOLUME:
                    Rsp(AUD, cmdID, serial, OK, (byte)volType, s_volume[volType]);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME:
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME:
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_DEC_VOLUME:
                    int volume = cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_SET_VOLUME ? body[1]
                        : s_volume[volType] + (cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_INC_VOLUME ? 10 : -10);
                    s_volume[volType] = (byte)Math.Max(0, Math.Min(100, volume));
                    Rsp(AUD, cmdID, serial, OK);
                    Evt(AUD, Protocol.TLKPRT_COMM_EVTID_AUDIO_VOLUME_CHANGE, (byte)volType, s_volume[volType]);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_START_REPORT:
                case Protocol.TLKPRT_COMM_CMDID_AUDIO_CLOSE_REPORT:
                    Rsp(AUD, cmdID, serial, OK);
                    if (s_progTimer != null) s_progTimer.Dispose();
                    s_progTimer = null;
                    if (cmdID == Protocol.TLKPRT_COMM_CMDID_AUDIO_START_REPORT)
                    {
                        //the interval is sent in 100 ms units
                        int period = Math.Max(1, body[0] | body[1] << 8) * 100;
                        s_progTimer = new Timer(_ => Evt(AUD, Protocol.TLKPRT_COMM_EVTID_AUDIO_PROGRESS_CHANGE, Progress()), null, 0, period);
                    }
                    break;
                default:
                    Rsp(AUD, cmdID, serial, FAIL);
                    break;
            }
        }

        static void SongChange()
        {
            byte[] name = Encoding.UTF8.GetBytes(s_songs[s_song]);
            Evt(Protocol.TLKPRT_COMM_MTYPE_AUDIO, Protocol.TLKPRT_COMM_EVTID_AUDIO_SONG_CHANGE,
                new byte[] { Protocol.TLKPRT_COMM_AUDIO_CHN_PLAY, (byte)s_song, 0 }.Concat(Str(name, true)).ToArray());
        }

        /// <summary>
        /// No audio plays; progress is wall-clock time since the last start, next or previous over
        /// a fixed duration, capped at 1000 per mille. For example, 92.5 s into the first song (185
        /// s) gives 92.5*1000/185 = 500. Outside PLAYING it reads 0, where a real player holds its
        /// position while paused.
        /// </summary>
        static byte[] Progress()
        {
            double played = s_playState == (int)Protocol.EnmAudioStatus.PLAYING ? (DateTime.Now - s_playStart).TotalSeconds : 0;
            int permille = (int)Math.Min(1000, played * 1000 / s_durations[s_song]);
            return new byte[] { (byte)(s_playState == 0 ? 0 : Protocol.TLKPRT_COMM_AUDIO_CHN_PLAY), (byte)permille, (byte)(permille >> 8) };
        }

        static void Call(int cmdID, byte serial, byte[] body)
        {
            const int CALL = Protocol.TLKPRT_COMM_MTYPE_CALL;
            byte role = body.Length > 0 ? body[0] : (byte)0;
            if (cmdID == Protocol.TLKPRT_COMM_CMDID_CALL_DIAL)
            {
                s_lastNumber = Encoding.ASCII.GetString(body, 2, body[1]);
            }
            if (cmdID == Protocol.TLKPRT_COMM_CMDID_CALL_REDIAL && s_lastNumber == "")
            {
                Rsp(CALL, cmdID, serial, FAIL);
                return;
            }
            Rsp(CALL, cmdID, serial, OK);
            byte[] number = Encoding.ASCII.GetBytes(s_lastNumber);
            // Every call event names the last dialed number as an outgoing call, even for accept.
            // Dial and redial raise CALL_START and CALL_ACTIVE back to back, as if the far end
            // answered instantly, where a real call waits for the other side.
            Action<int> evt = id => Evt(CALL, id, new byte[] { role, (byte)Protocol.EnmCallDirection.OUTGOING }.Concat(Str(number, false)).Concat(new byte[] { 0 }).ToArray());
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_CALL_DIAL:
                case Protocol.TLKPRT_COMM_CMDID_CALL_REDIAL:
                    evt(Protocol.TLKPRT_COMM_EVTID_CALL_START);
                    evt(Protocol.TLKPRT_COMM_EVTID_CALL_ACTIVE);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_CALL_ACCEPT:
                    evt(Protocol.TLKPRT_COMM_EVTID_CALL_ACTIVE);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_CALL_REJECT:
                case Protocol.TLKPRT_COMM_CMDID_CALL_HUNGUP:
                    evt(Protocol.TLKPRT_COMM_EVTID_CALL_CLOSE);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_CALL_HOLD:
                    if (body[1] == (byte)Protocol.EnmCallCmd.HOLD_ACCEPT) evt(Protocol.TLKPRT_COMM_EVTID_CALL_ACTIVE);
                    else if (body[1] == (byte)Protocol.EnmCallCmd.HOLD_ACCEPT_HOLD) evt(Protocol.TLKPRT_COMM_EVTID_CALL_HELD);
                    else evt(Protocol.TLKPRT_COMM_EVTID_CALL_RESUME);
                    break;
            }
        }

        //file replies carry status, reason, the crypt flag and the data port before their fields
        static void FileRsp(int cmdID, byte serial, byte status, params byte[] fields)
        {
            Rsp(Protocol.TLKPRT_COMM_MTYPE_FILE, cmdID, serial, status, new byte[] { s_cryptFlag, s_dataPort }.Concat(fields).ToArray());
        }

        static void File(int cmdID, byte serial, byte[] body)
        {
            RandomNumberGenerator rand = RandomNumberGenerator.Create();
            switch (cmdID)
            {
                case Protocol.TLKPRT_COMM_CMDID_FILE_START_TRAN:
                {
                    s_dataPort = 0;
                    s_cryptFlag = 0;
                    s_packets = null;
                    s_authSch = body[8] | body[9] << 8;
                    rand.GetBytes(s_acpRand0);
                    int compr = 1 << ((int)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4 - 1) | 1 << ((int)FileComprScheme.DORBEZO_COMM_COMPR_SCH_LZ4_HC - 1);
                    int digest = 1 << ((int)FileDigestScheme.DORBEZO_COMM_DIGEST_SCH_CRC32 - 1);
                    FileRsp(cmdID, serial, OK, new byte[] { body[2], 7, 0x88, 0x13 }.Concat(BitConverter.GetBytes(compr)).Concat(BitConverter.GetBytes(digest)).Concat(s_acpRand0).ToArray());
                    s_dataPort = 7;
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_FILE_START_AUTH:
                {
                    byte[] iniRand0 = body.Skip(2).Take(16).ToArray();
                    s_authCode = body.Skip(18).Take(16).ToArray();
                    byte[] expect = Md5(Md5(iniRand0, s_usrAuth), Md5(s_acpRand0, s_usrAuth));
                    bool passed = s_authSch != (int)FileAuthScheme.DORBEZO_COMM_AUTH_SCH_MD5 || expect.SequenceEqual(s_authCode);
                    Log("auth " + (passed ? "passed" : "failed"));
                    rand.GetBytes(s_acpRand1);
                    FileRsp(cmdID, serial, passed ? OK : FAIL, BitConverter.GetBytes((ushort)0x9100)
                        .Concat(BitConverter.GetBytes((ushort)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_CBC))
                        .Concat(BitConverter.GetBytes((ushort)0x9102)).Concat(s_acpRand1).ToArray());
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_FILE_CRYPT_SHAKE:
                {
                    int crypSch = body[2] | body[3] << 8;
                    byte[] acpCrypt = new byte[16];
                    bool passed = true;
                    if (crypSch != (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_NONE)
                    {
                        byte[] iniCrypt = Md5(s_authCode, body.Skip(4).Take(16).ToArray(), s_usrCryp);
                        passed = crypSch == (int)FileCrypScheme.DORBEZO_COMM_CRYPT_SCH_AES128_CBC && iniCrypt.SequenceEqual(body.Skip(20).Take(16));
                        acpCrypt = Md5(s_authCode, s_acpRand1, s_usrCryp);
                        if (passed) s_cryptFlag = CRYPT_NULL;
                    }
                    Log("crypt shake " + (passed ? "passed" : "failed"));
                    FileRsp(cmdID, serial, passed ? OK : FAIL, acpCrypt);
                    break;
                }
                case Protocol.TLKPRT_COMM_CMDID_FILE_SET_FILE_NAME:
                    s_fileName = Encoding.ASCII.GetString(body, 3, body[2]);
                    FileRsp(cmdID, serial, OK);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_FILE_START_DATA:
                    s_fileSize = BitConverter.ToInt32(body, 8);
                    s_digest = body.Skip(12).Take(16).ToArray();
                    s_packets = new byte[(s_fileSize + UNIT_LENS - 1) / UNIT_LENS][];
                    //wait count, reserved, wait time 5000, interval 50 (5 ms), unit length
                    FileRsp(cmdID, serial, OK, WAIT_NUMB, 0, 0x88, 0x13, 50, 0, UNIT_LENS & 0xFF, UNIT_LENS >> 8);
                    break;
                case Protocol.TLKPRT_COMM_CMDID_FILE_CLOSE_TRAN:
                    Log("close, flag " + body[2]);
                    FileRsp(cmdID, serial, OK);
                    s_packets = null;
                    s_cryptFlag = 0;
                    break;
                case Protocol.TLKPRT_COMM_CMDID_FILE_GET_VERSION:
                    FileRsp(cmdID, serial, OK, 5, 1, 1, 0);
                    break;
                // The data-scheme and fast-start commands are acknowledged and their bodies
                // ignored, where a real board would keep the chosen scheme for the data that
                // follows.
                default:
                    //data scheme, fast start
                    FileRsp(cmdID, serial, OK);
                    break;
            }
        }

        //a file packet: data port, packet number and length (16-bit little-endian each), data
        static void FileData(byte[] frame, int frameLen)
        {
            const int FILE = Protocol.TLKPRT_COMM_MTYPE_FILE;
            if (s_packets == null || frame[4] != s_dataPort || frameLen < 13) return;
            int numb = frame[5] | frame[6] << 8, length = frame[7] | frame[8] << 8;
            if (numb < 1 || numb > s_packets.Length || frameLen != 13 + length) return;
            s_packets[numb - 1] = frame.Skip(9).Take(length).ToArray();

            int missing = Array.FindIndex(s_packets, p => p == null) + 1;
            bool waitPoint = (numb & (WAIT_NUMB - 1)) == 0;
            if (missing == 0)
            {
                byte[] data = s_packets.SelectMany(p => p).ToArray();
                bool ok = data.Length == s_fileSize && Md5(data).SequenceEqual(s_digest);
                Log("file " + s_fileName + ": " + data.Length + " bytes, md5 " + (ok ? "ok" : "mismatch"));
                s_packets = null;
                Evt(FILE, Protocol.TLKPRT_COMM_EVTID_FILE_CLOSE, s_cryptFlag, s_dataPort,
                    (byte)(ok ? FileTransFlag.DORBEZO_COMM_TRAN_FLAG_SUCCESS : FileTransFlag.DORBEZO_COMM_TRAN_FLAG_FAILURE));
            }
            else if (waitPoint || numb == s_packets.Length)
            {
                //all in up to here: shake past it; else sync back to the first one missing
                bool shake = missing > numb && numb + 1 < s_packets.Length;
                int curNumb = shake ? numb : Math.Min(missing, numb + 1);
                Evt(FILE, shake ? Protocol.TLKPRT_COMM_EVTID_FILE_SHAKE : Protocol.TLKPRT_COMM_EVTID_FILE_SYNC,
                    new byte[] { s_cryptFlag, s_dataPort }.Concat(BitConverter.GetBytes(curNumb)).ToArray());
            }
        }
    }
}
