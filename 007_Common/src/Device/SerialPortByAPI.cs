/*
 * Opens a serial port through the CommLine base and relays each received text line and each
 * receive error to subscribers, tagged with the port name. OpenPort fills one shared settings
 * object, hands it to Setup and then opens the port. The base class reads that same object back
 * through CommSettings and calls OnRxLine and OnRxException, which forward to the handler fields
 * that the two events maintain. Lines or errors that arrive while no handler is attached are
 * dropped.
 */
using System;
using Common.CommBase;
using Common.Device;
using Common.Win32API;

/// <summary>
///    使用API和串口通信
/// </summary>
namespace Common.Device
{
    /// <summary>
    /// 使用API和串口通讯
    /// </summary>
    public class SerialPortByAPI : CommLine
    {
        /// <summary>
        /// 是否已经建立串口通讯
        /// </summary>
        public bool Opened
        {
            // Opened only mirrors the base class's Online flag.
            get { return this.Online; }
        }

        #region 串口设置参数
        /// <summary>
        /// 串口设置参数
        /// </summary>
        private CommLineSettings settings = new CommLineSettings();
        #endregion

        #region 数据收发事件处理
        /// <summary>
        /// 处理数据接收功能
        /// </summary>
        private DataReceived dataReceivedHandler;
        /// <summary>
        /// 处理出错消息功能
        /// </summary>
        private ErrorReceived errorReceivedHandler;
        #endregion

        #region 构造函数

        /// <summary>
        /// 串口通讯类
        /// </summary>
        public SerialPortByAPI()
        {
        }

        #endregion

        #region 打开串口
        /// <summary>
        /// 初始化并打开串口
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="baudRate">波特率</param>
        /// <param name="parity">通讯校验位</param>
        /// <param name="byteSize">数据位</param>
        /// <param name="stopBits">停止位</param>
        /// <returns></returns>
        public bool OpenPort(string portName, int baudRate, CommBase.Parity parity, int byteSize, CommBase.StopBits stopBits)
        {
            // The same settings instance is reused, so calling OpenPort again overwrites the
            // earlier values.
            settings.port = portName;
            settings.baudRate = baudRate;
            settings.parity = parity;
            settings.dataBits = byteSize;
            settings.stopBits = stopBits;
            // Incoming text is split into lines at carriage return, and each complete line reaches
            // OnRxLine.
            settings.rxTerminator = ASCII.CR;
            settings.rxStringBufferSize = 4096;

            settings.transactTimeout = 500;// 设置超时时间
            
            // Setup receives the filled settings before the parameterless OpenPort runs, so the
            // port opens with these values.
            Setup(settings);
            return OpenPort();
        }

        #endregion

        #region 串口通讯基类的变化
        //虚拟函数，取得串口通讯的信息
        protected override CommBaseSettings CommSettings()
        {
            // Returns the instance filled by OpenPort, which holds CommLineSettings defaults until
            // then.
            return settings;
        }

        //虚拟函数，接收发过来的数据
        protected override void OnRxLine(string s)
        {
            // Passing the port name lets one handler serve several ports.
            if (dataReceivedHandler != null)
                dataReceivedHandler(settings.port, s);
        }

        //虚拟函数，接收出错信息
        protected override void OnRxException(Exception e)
        {
            // Only the exception's message is forwarded, not the exception object.
            if (errorReceivedHandler != null)
                errorReceivedHandler(settings.port, e.Message);
        }
        #endregion

        #region 添加事件
        /// <summary>
        /// 接收到串口数据时,所触发的事件
        /// </summary>
        public event DataReceived OnDataReceived
        {
            // Synchronized accessors lock on this instance, so concurrent add and remove calls
            // cannot lose each other's changes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { dataReceivedHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { dataReceivedHandler -= value; }               
        }

        /// <summary>
        /// 接收到串口错误数据时所触发的事件
        /// </summary>
        public event ErrorReceived OnErrorReceived
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { errorReceivedHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { errorReceivedHandler -= value; }   
        }
        #endregion
    }
}
