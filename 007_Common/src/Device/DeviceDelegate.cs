namespace Common.Device
{
    /// <summary>
    /// 端口发送数据触发的委托事件
    /// </summary>
    /// <param name="sPortName">端口</param>
    /// <param name="sValue">数据</param>
    public delegate void DataReceived(string sPortName, string sValue);

    /// <summary>
    /// 端口发送数据触发的委托事件
    /// </summary>
    /// <param name="ComPortInfo">端口</param>
    /// <param name="sValue">数据</param>
    public delegate void DataReceivedNew(ComPortSetting ComPortInfo, string sValue);

    /// <summary>
    /// 端口错误触发的委托事件
    /// </summary>
    /// <param name="sPortName">端口</param>
    /// <param name="sValue">数据</param>
    public delegate void ErrorReceived(string sPortName, string sValue);

    /// <summary>
    /// 端口错误触发的委托事件
    /// </summary>
    /// <param name="ComPortInfo">端口</param>
    /// <param name="sValue">数据</param>
    public delegate void ErrorReceivedNew(ComPortSetting ComPortInfo, string sValue);

    /// <summary>
    /// Raised when a serial control line changes; isReady carries the new state for that port.
    /// </summary>
    public delegate void PinChanged(string sPortName, bool isReady);
}
