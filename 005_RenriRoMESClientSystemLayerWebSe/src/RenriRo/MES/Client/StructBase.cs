using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client
{
    /// <summary>
    /// WebService结构，调用WebService时构造此结构
    /// </summary>
    public struct structWebserviceInfo
    {
        /// <summary>
        /// 服务器Url地址
        /// </summary>
        public string ServiceUrl;

        /// <summary>
        /// 是否启用认证服务器
        /// </summary>
        public bool IsUseProxy;

        /// <summary>
        /// 认证服务器用户名
        /// </summary>
        public string UserName;

        /// <summary>
        /// 认证服务器密码
        /// </summary>
        public string Password;

        /// <summary>
        /// 当前客户端升级程序所在位置
        /// </summary>
        public string UpdateUrl;

        /// <summary>
        /// Socket Ip 地址
        /// </summary>
        public string SocketIP;

        /// <summary>
        /// Socket 端口
        /// </summary>
        public string SocketPort;
    }

    /// <summary>
    /// 线程调用WebService方法出错
    /// </summary>
    /// <param name="args"></param>
    public delegate void ThreadWebErrorResult(ArgsBase args);

    /// <summary>
    /// 线程调用WebService方法的执行结果
    /// </summary>
    /// <param name="InvokeResult"></param>
    public delegate void ThreadWebResult(bool InvokeResult, ArgsBase args);

    /// <summary>
    /// 发送请求
    /// </summary>
    public delegate void Delegate_OnSendRequest(ArgsBase args);

}
