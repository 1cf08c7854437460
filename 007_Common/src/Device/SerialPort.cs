/*
 * Wraps a System.IO.Ports.SerialPort: the settings are pass-through properties, and the port's
 * data, error and pin-change notifications are re-raised through three custom events whose add and
 * remove accessors are synchronized. The constructor creates the inner port and attaches the three
 * forwarding handlers once, so subscribers can be added before or after opening. OpenPort always
 * closes first, then sets DTR, RTS, buffer sizes and the receive threshold before opening.
 * WriteData and both OpenPort overloads report failure as false instead of throwing. Incoming data
 * is read as text with ReadExisting and handed to subscribers together with the port name.
 */
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace Common.Device
{
    #region 事件处理类
    #endregion


    public class SerialPort
    {
        //保护级别为Protected 主要是方便以后可能有别的串口需要此类
        protected System.IO.Ports.SerialPort objSerialPort;

        /// <summary>
        /// 端口波特率
        /// </summary>
        public Int32 Rate
        {
            set { objSerialPort.BaudRate = value; }
            get { return objSerialPort.BaudRate; }
        }

        /// <summary>
        /// 端口数据位
        /// </summary>
        public Int32 Bits
        {
            set { objSerialPort.DataBits = value; }
            get { return objSerialPort.DataBits; }
        }

        /// <summary>
        /// 端口名
        /// </summary>
        public String PortName
        {
            set { objSerialPort.PortName = value; }
            get { return objSerialPort.PortName; }
        }

        /// <summary>
        /// 端口校验方式
        /// </summary>
        public Parity Parity
        {
            set { objSerialPort.Parity = value; }
            get { return objSerialPort.Parity; }
        }

        /// <summary>
        /// 端口状态
        /// </summary>
        public bool IsOpened
        {
            get { return objSerialPort.IsOpen; }
        }

        /// <summary>
        /// 端口停止位
        /// </summary>
        public StopBits StopBits
        {
            set { objSerialPort.StopBits = value; }
            get { return objSerialPort.StopBits; }
        }

        public String NewLine
        {
            set { objSerialPort.NewLine = value; }
            get { return objSerialPort.NewLine; }
        }

        #region 接受处理数据委托

        /// <summary>
        /// Null until the first subscriber is added; port_DataReceived checks it before reading, so
        /// with no subscriber the received bytes stay in the input buffer.
        /// </summary>
        private DataReceived dataReceivedHandler;
        public event DataReceived dgDataReceived
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a delegate in the read-modify-write of +=.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                dataReceivedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                dataReceivedHandler -= value;
            }
        }

        private ErrorReceived errorReceivedHandler;
        //定义接收错误处理事件
        public event ErrorReceived dgErrorReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                errorReceivedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                errorReceivedHandler -= value;
            }
        }

        /// <summary>
        /// Subscribers receive the port name and a bool; see port_PinChanged for where that bool
        /// comes from.
        /// </summary>
        private PinChanged pinChangedHandler;
        //定义串口状态变化处理
        public event PinChanged dgPinChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                pinChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                pinChangedHandler -= value;
            }
        }

        #endregion

        /// <summary>
        /// 系统串口实现
        /// </summary>
        public SerialPort()
        {
            objSerialPort = new System.IO.Ports.SerialPort();

            //设置事件处理函数
            objSerialPort.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
            objSerialPort.PinChanged += new SerialPinChangedEventHandler(port_PinChanged);
            objSerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);
        }

        /// <summary>
        /// 终结器 用于释放资源
        /// </summary>
        ~SerialPort()
        {
            // Runs when the object is collected: it closes the port if it is still open, then
            // releases the inner port.
            ClosePort();
            objSerialPort.Dispose();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data">byte[]数组</param>
        /// <returns>布尔值 成功返回true 失败返回false</returns>
        public bool WriteData(byte[] data)
        {
            // A closed port returns false without trying to write. A null array throws at
            // data.Length inside the try, and the catch turns that into false.
            if (objSerialPort.IsOpen == true)
            {
                try
                {
                    objSerialPort.Write(data, 0, data.Length);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void ClosePort()
        {
            // Does nothing when the port is already closed; any error from Close is swallowed.
            if (objSerialPort.IsOpen == true)
                try
                {
                    objSerialPort.Close();
                }
                catch { }
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        /// <returns>布尔值 成功返回true 失败返回false</returns> 
        public bool OpenPort()
        {
            try
            {
                // Closing first means a call on an open port reopens it with the current settings.
                // It also allows the buffer sizes below to be set, because System.IO.Ports rejects
                // buffer size changes while the port is open.
                ClosePort();

                objSerialPort.DtrEnable = true;//如果不设置为true 某些工业仪器不能接受或发送信息 比如无线收发模块PTR8000

                objSerialPort.RtsEnable = true;

                objSerialPort.ReadBufferSize = 10240;//接收缓存大小

                objSerialPort.WriteBufferSize = 10240;//发送缓存大小

                // A threshold of 1 makes DataReceived fire as soon as a single byte is waiting.
                objSerialPort.ReceivedBytesThreshold = 1;//设置内部缓冲区中的字符对象数目

                objSerialPort.Open();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        /// <param name="strPortName">端口名字</param>
        /// <param name="intRate">波特率</param>
        /// <param name="intBits">数据位</param>
        /// <param name="parity">使用枚举类型Parity 无校验 奇校验 偶校验 标志位校验 空格校验</param>
        /// <param name="stopBits">使用枚举类型StopBits 无停止位 1位停止位 2位停止位 1.5位停止位</param>
        /// <returns></returns>
        public bool OpenPort(string strPortName, int intRate, int intBits, Parity parity, StopBits stopBits)
        {
            // The arguments are applied only when the port is closed. If it is already open they
            // are ignored, and OpenPort() just closes and reopens it with the old settings.
            if (!IsOpened)
            {
                objSerialPort.Parity = parity;
                objSerialPort.StopBits = stopBits;
                objSerialPort.PortName = strPortName;
                objSerialPort.DataBits = intBits;
                objSerialPort.BaudRate = intRate;
            }

            return OpenPort();
        }

        #region try只完成对数据的处理
        /// <summary>
        /// 数据处理 try仅对数据有效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (dataReceivedHandler != null)
            {   //确定委托对象是否为空 避免处理非法数据
                try
                {   //接受缓存中的字符并转换成ASCII码
                    // Takes everything currently buffered and decodes it with the port's Encoding,
                    // so one event can carry several bytes or part of a message. Exceptions from
                    // the read or from a subscriber are caught and written to the console.
                    String buffer = objSerialPort.ReadExisting();
                    dataReceivedHandler(objSerialPort.PortName, buffer);  //串口数据接收事件 事件及时回归放心处理
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message.ToString());
                }
            }
        }
        #endregion

        #region 串口错误事件
        /// <summary>
        /// 串口错误接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            if (errorReceivedHandler != null)
            {
                // Passes the port name and the string form of the event arguments.
                errorReceivedHandler(objSerialPort.PortName, e.ToString());
            }
        }
        #endregion

        #region 端口状态改变 CTS端改变
        /// <summary>
        /// 串口状态变化处理 SerialPinChanges枚举列出了CD CTS DsrHolding Break Ring RLsdHolding CDHolding
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void port_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            if (pinChangedHandler != null)
            {
                // Always reports the DSR line state, whichever pin actually changed; e.EventType
                // is not consulted.
                bool pinStatus = objSerialPort.DsrHolding;   //这里改为任意状态
                pinChangedHandler(objSerialPort.PortName, pinStatus);
            }
        }
        #endregion
    }
}
