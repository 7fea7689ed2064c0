using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartWatchTestTool.Tests
{
    /// <summary>
    /// A pty pair from socat: one end linked as /dev/ttyUSB97, so the tool's scan lists it; the other
    /// end is the stand-in watch, or a second pty the test reads and writes itself.
    /// </summary>
    public sealed class Line : IDisposable
    {
        public const string Port = "/dev/ttyUSB97";
        public const string Peer = "/tmp/swtt-peer";
        static readonly string Root = FindRoot();
        readonly Process m_socat;
        readonly StringBuilder m_log = new StringBuilder();

        public static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "README.md"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        FileStream m_peer;
        readonly System.Collections.Generic.List<byte> m_received = new System.Collections.Generic.List<byte>();

        Line(string other, string env)
        {
            File.Delete(Port);
            File.Delete(Peer);
            ProcessStartInfo info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " " + other);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            if (env != null) info.EnvironmentVariables[env.Split('=')[0]] = env.Split('=')[1];
            m_socat = Process.Start(info);
            m_socat.ErrorDataReceived += (s, e) => { lock (m_log) m_log.AppendLine(e.Data); };
            m_socat.BeginErrorReadLine();
            Tool.Until(() => File.Exists(Port) && (other.StartsWith("EXEC") || File.Exists(Peer)), 10000);
        }

        /// <summary>The stand-in watch on the far end; env is one NAME=value setting for it.</summary>
        public static Line Watch(string env = null)
        {
            return new Line("EXEC:\"mono " + Path.Combine(Root, "stubs/watch/bin/Watch.exe") + "\"", env);
        }

        /// <summary>A bare pty on the far end; the test reads what the tool writes and answers.</summary>
        public static Line Bare()
        {
            Line line = new Line("pty,raw,echo=0,link=" + Peer, null);
            line.m_peer = new FileStream(Peer, FileMode.Open, FileAccess.ReadWrite);
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int count;
                try
                {
                    while ((count = line.m_peer.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (line.m_received) line.m_received.AddRange(buffer.Take(count));
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return line;
        }

        /// <summary>Every byte the tool wrote so far.</summary>
        public byte[] Received
        {
            get { lock (m_received) return m_received.ToArray(); }
        }

        /// <summary>The frames the tool wrote so far, each whole, signs and CRC included.</summary>
        public byte[][] Frames
        {
            get
            {
                byte[] data = Received;
                var frames = new System.Collections.Generic.List<byte[]>();
                for (int i = 0; i + 4 <= data.Length; i++)
                {
                    if (data[i] != 0x7F || data[i + 1] != 0x7F) continue;
                    int length = (data[i + 2] | (data[i + 3] & 0x0F) << 8) + 4;
                    if (i + length > data.Length) break;
                    frames.Add(data.Skip(i).Take(length).ToArray());
                    i += length - 1;
                }
                return frames.ToArray();
            }
        }

        /// <summary>Waits for a CMD frame of this message type and id; returns its body.</summary>
        public byte[] WaitCmd(int mtype, int cmdID)
        {
            byte[] frame = null;
            Tool.Until(() => (frame = Frames.FirstOrDefault(f => f[3] >> 4 == 0 && f[4] == mtype && f[5] == cmdID)) != null, 10000);
            Assert.True(frame != null, "no CMD " + mtype + "/" + cmdID);
            return frame.Skip(8).Take(frame[7]).ToArray();
        }

        public void Write(byte[] data)
        {
            m_peer.Write(data, 0, data.Length);
            m_peer.Flush();
        }

        /// <summary>A frame as the tool's own Protocol builds it.</summary>
        public static byte[] Frame(int ptype, byte[] head, params byte[] body)
        {
            Protocol protocol = new Protocol();
            protocol.MakeFrame((byte)ptype, head, (ushort)head.Length, body, (ushort)body.Length);
            return protocol.m_sendFrame.Take(protocol.m_sendLens).ToArray();
        }

        /// <summary>A reply or event with its 4-byte message head.</summary>
        public void Send(int ptype, int mtype, int msgID, params byte[] body)
        {
            Write(Frame(ptype, new byte[] { (byte)mtype, (byte)msgID, 0, (byte)body.Length }, body));
        }

        /// <summary>What the watch wrote to its stderr.</summary>
        public string WatchLog
        {
            get { lock (m_log) return m_log.ToString(); }
        }

        public void Dispose()
        {
            if (m_peer != null) m_peer.Dispose();
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(5000);
            File.Delete(Port);
            File.Delete(Peer);
        }
    }

    /// <summary>
    /// The tool's window, created and shown as Program does, on the one UI thread all tests share;
    /// the test finds controls by name, clicks them and reads the boxes back through Invoke.
    /// </summary>
    public sealed class Tool : IDisposable
    {
        static readonly Control s_ui = StartUiThread();
        public MainForm Form;

        static Control StartUiThread()
        {
            Control ui = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                ui = new Control();
                ui.Handle.ToString();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        public Tool()
        {
            ManualResetEvent loaded = new ManualResetEvent(false);
            s_ui.Invoke((Action)(() =>
            {
                Form = new MainForm();
                Form.Load += (s, e) => loaded.Set();
                Form.Show();
            }));
            Assert.True(loaded.WaitOne(30000), "the window did not load");
        }

        public static void Until(Func<bool> done, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeout) Thread.Sleep(20);
        }

        public T Call<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public Control Find(string name)
        {
            return Call(() => Form.Controls.Find(name, true).Single());
        }

        public string Text(string name)
        {
            Control control = Find(name);
            return Call(() => control.Text);
        }

        public void Set(string name, string text)
        {
            Control control = Find(name);
            Do(() => control.Text = text);
        }

        /// <summary>Picks an item of a list box as a user would.</summary>
        public void Select(string name, object item)
        {
            ComboBox box = (ComboBox)Find(name);
            Do(() =>
            {
                box.SelectedIndex = -1;
                if (item is int) box.SelectedIndex = (int)item;
                else box.SelectedItem = item;
            });
        }

        public void Check(string name, bool value)
        {
            CheckBox box = (CheckBox)Find(name);
            Do(() => box.Checked = value);
        }

        /// <summary>
        /// Brings the button's tab to the front, as a user would, and clicks it; a click that opens
        /// a dialog is not waited for.
        /// </summary>
        public void Click(string name, bool wait = true)
        {
            Button button = (Button)Find(name);
            Action click = () =>
            {
                TabPage page = button.Parent as TabPage;
                if (page != null) ((TabControl)page.Parent).SelectedTab = page;
                button.PerformClick();
            };
            if (wait) Do(click);
            else Form.BeginInvoke(click);
        }

        /// <summary>Picks a file in the open-file dialog that 选择文件 shows.</summary>
        public void ChooseFile(string path)
        {
            Click("BtnFileSelect", false);
            Form dialog = null;
            Until(() => (dialog = Call(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form))) != null, 10000);
            Assert.NotNull(dialog);
            Do(() =>
            {
                Control[] all = dialog.Controls.Cast<Control>().ToArray();
                Control label = all.Single(c => c is Label && c.Text == "File name:");
                all.Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
                ((Button)all.Single(c => c is Button && c.Text == "Open")).PerformClick();
            });
            Until(() => Text("TxtFileSelect") == Path.GetFileName(path), 5000);
        }

        public string Log
        {
            get { return Text("TxtLogData"); }
        }

        /// <summary>Waits for the log to hold every part; the log is returned either way.</summary>
        public string WaitLog(params string[] parts)
        {
            Until(() => parts.All(Log.Contains), 10000);
            string log = Log;
            foreach (string part in parts) Assert.True(log.Contains(part), "missing " + part + " in the log:\n" + log);
            return log;
        }

        public void ClearLog()
        {
            Click("BtnLogClear");
        }

        /// <summary>Scans, picks the line's port and opens it.</summary>
        public void Open()
        {
            Click("BtnScanDevice");
            ComboBox device = (ComboBox)Find("CmbDevice");
            Do(() => device.SelectedItem = Line.Port);
            Click("BtnOpenDevice");
            WaitLog("打开串口成功!");
        }

        public void Dispose()
        {
            if (Text("BtnOpenDevice") == "关闭设备") Click("BtnOpenDevice");
            // The window's timers outlive it; stopped here so none touches it once it is gone.
            foreach (var field in typeof(MainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(System.Timers.Timer)))
            {
                System.Timers.Timer timer = (System.Timers.Timer)field.GetValue(Form);
                if (timer != null) timer.Dispose();
            }
            Do(() => Form.Close());
        }
    }
}
