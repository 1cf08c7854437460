/*
 * Provides serial-port base classes. CommBase opens a SerialPort from the settings its subclass
 * returns and starts a background thread that reads in chunks and hands each byte to OnRxChar. The
 * volatile online flag is what both threads use to start and stop. CommLine builds those bytes
 * into lines split at a terminator and gives each line either to a waiting Transact call, as its
 * reply, or to OnRxLine.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using CommPortException = Common.Device.CommPortException;
using Common.Win32API;

namespace Common.Win32API
{
    /// <summary>
    /// ASCII 控制字符 (行结束符等)
    /// </summary>
    public enum ASCII : byte
    {
        NULL = 0x00, STX = 0x02, ETX = 0x03, EOT = 0x04, ACK = 0x06, BEL = 0x07, BS = 0x08,
        HT = 0x09, LF = 0x0A, VT = 0x0B, FF = 0x0C, CR = 0x0D, NAK = 0x15, ESC = 0x1B, SP = 0x20
    }
}

namespace Common.CommBase
{
    /// <summary>校验位</summary>
    public enum Parity { none = 0, odd = 1, even = 2, mark = 3, space = 4 }

    /// <summary>停止位</summary>
    public enum StopBits { one = 1, two = 2, onePointFive = 3 }

    /// <summary>
    /// 串口基本设置
    /// </summary>
    public class CommBaseSettings
    {
        public string port = "COM1:";
        public int baudRate = 2400;
        public Parity parity = Parity.none;
        public int dataBits = 8;
        public StopBits stopBits = StopBits.one;
    }

    /// <summary>
    /// 串口通讯基类: 打开/关闭端口, 后台线程接收字节交给 OnRxChar
    /// </summary>
    public abstract class CommBase : IDisposable
    {
        private SerialPort port;
        private Thread rxThread;
        private volatile bool online;

        /// <summary>端口是否已打开</summary>
        public bool Online
        {
            get { return online; }
        }

        /// <summary>
        /// 按 CommSettings() 打开端口并启动接收线程; 端口不可用时返回 false
        /// </summary>
        public bool OpenPort()
        {
            // An already open port also returns false, the same as a failure to open.
            if (online) return false;
            CommBaseSettings cs = CommSettings();
            try
            {
                // "COM1:" becomes "COM1"; the enum casts rely on Parity none..space (0–4) and
                // StopBits one, two, onePointFive (1–3) having the same numbers as their
                // System.IO.Ports counterparts.
                port = new SerialPort(cs.port.TrimEnd(':'), cs.baudRate, (System.IO.Ports.Parity)cs.parity,
                    cs.dataBits, (System.IO.Ports.StopBits)cs.stopBits);
                // The timeout makes Read return every 200 ms, so the loop rechecks online well
                // within the 1000 ms that ClosePort waits.
                port.ReadTimeout = 200;
                port.Open();
            }
            catch (Exception)
            {
                port = null;
                return false;
            }
            online = true;
            rxThread = new Thread(ReceiveThread);
            rxThread.IsBackground = true;
            rxThread.Start();
            return true;
        }

        /// <summary>关闭端口</summary>
        public void ClosePort()
        {
            if (!online) return;
            online = false;
            // Clearing online first lets the loop exit; the join is skipped when ClosePort runs on
            // the receive thread itself, as from OnRxChar, since a thread cannot wait for itself.
            if (rxThread != null && rxThread != Thread.CurrentThread) rxThread.Join(1000);
            port.Close();
            port = null;
        }

        public void Dispose()
        {
            ClosePort();
        }

        /// <summary>发送字节</summary>
        protected void Send(byte[] data)
        {
            if (!online) throw new CommPortException("Offline");
            port.Write(data, 0, data.Length);
        }

        private void ReceiveThread()
        {
            byte[] buf = new byte[1024];
            try
            {
                while (online)
                {
                    int n;
                    try { n = port.Read(buf, 0, buf.Length); }
                    catch (TimeoutException) { continue; }
                    // OnRxChar and anything it calls run on this background thread, one byte at a
                    // time in arrival order.
                    for (int i = 0; i < n; i++) OnRxChar(buf[i]);
                }
            }
            catch (Exception e)
            {
                // Closing the port can make a pending Read throw; because online is already false
                // by then, that exception is not reported.
                if (online) OnRxException(new CommPortException(e));
            }
        }

        /// <summary>取得串口设置</summary>
        protected virtual CommBaseSettings CommSettings()
        {
            return new CommBaseSettings();
        }

        /// <summary>收到一个字节</summary>
        protected virtual void OnRxChar(byte ch)
        {
        }

        /// <summary>接收线程出错</summary>
        protected virtual void OnRxException(Exception e)
        {
        }
    }

    /// <summary>
    /// 按行收发的串口设置
    /// </summary>
    public class CommLineSettings : CommBaseSettings
    {
        public ASCII rxTerminator = ASCII.CR;
        public int rxStringBufferSize = 256;
        public int transactTimeout = 500;
    }

    /// <summary>
    /// 按行收发的串口: 接收的文本在行结束符处分行交给 OnRxLine, Transact 发送后等待一行应答
    /// </summary>
    public abstract class CommLine : CommBase
    {
        private byte rxTerm = (byte)ASCII.CR;
        private int bufferSize = 256;
        private int transTimeout = 500;
        private readonly StringBuilder rxLine = new StringBuilder();
        /// <summary>
        /// Signalled means no Transact is waiting; Transact resets it, and the receive thread sets
        /// it when the reply line arrives.
        /// </summary>
        private readonly ManualResetEvent transFlag = new ManualResetEvent(true);
        private string rxString = "";

        /// <summary>应用行设置</summary>
        protected void Setup(CommLineSettings s)
        {
            rxTerm = (byte)s.rxTerminator;
            bufferSize = s.rxStringBufferSize;
            transTimeout = s.transactTimeout;
        }

        /// <summary>发送文本 (ASCII)</summary>
        protected void Send(string s)
        {
            Send(Encoding.ASCII.GetBytes(s));
        }

        /// <summary>发送文本并等待一行应答, 超过 transactTimeout 毫秒抛出 CommPortException</summary>
        protected string Transact(string s)
        {
            transFlag.Reset();
            Send(s);
            if (!transFlag.WaitOne(transTimeout))
            {
                // Setting the flag again sends later lines to OnRxLine instead of to a caller that
                // has given up.
                transFlag.Set();
                throw new CommPortException("Timeout");
            }
            return rxString;
        }

        protected override void OnRxChar(byte ch)
        {
            if (ch != rxTerm)
            {
                // Characters past bufferSize are dropped, so a 300-byte line is cut to its first
                // 256; the terminator itself is never stored, so OK followed by CR yields OK.
                if (rxLine.Length < bufferSize) rxLine.Append((char)ch);
                return;
            }
            string line = rxLine.ToString();
            rxLine.Length = 0;
            // A reset flag means Transact is waiting, so the line becomes its reply and is not
            // passed to OnRxLine.
            if (!transFlag.WaitOne(0))
            {
                rxString = line;
                transFlag.Set();
            }
            else
            {
                OnRxLine(line);
            }
        }

        /// <summary>收到一行 (不含行结束符)</summary>
        protected virtual void OnRxLine(string s)
        {
        }
    }
}
