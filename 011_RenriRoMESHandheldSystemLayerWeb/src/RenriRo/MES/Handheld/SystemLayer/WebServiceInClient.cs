using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld.SystemLayer
{
    #region struct & delegate & etc
    /// <summary>
    /// webserivce服务器信息
    /// </summary>
    public struct StructWebserviceInfo
    {
        /// <summary>
        /// 服务器路径,如果是WSE,必须指定.asmx
        /// </summary>
        public string ServiceUrl;
        /// <summary>
        /// 是否使用代理服务器
        /// </summary>
        public bool IsUseProxy;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password;
        /// <summary>
        /// Stocket的IP
        /// </summary>
        public string StocketIP;
        /// <summary>
        /// Stocket的PORT
        /// </summary>
        public string StocketPORT;
    }
    /// <summary>
    /// web服务访问异常捕获委托
    /// </summary>
    /// <param name="ErrorString">传递出来的异常信息</param>
    public delegate void Delegate_OnWebServiceException(string ErrorString);

    /// <summary>
    /// 线程Web访问-回调回去的委托定义
    /// </summary>
    /// <param name="args"></param>
    public delegate void ThreadWebResult(ArgsBase args);

    #endregion
}
