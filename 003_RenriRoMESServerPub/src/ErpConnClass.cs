/*
 * Holds the connection and login settings for an SAP server as plain get/set string properties,
 * with no validation and no behaviour of its own.
 */
namespace RenriRo.MES.Server.Pub
{
    /// <summary>
    /// SAP 服务器登录信息类
    /// </summary>
    public class ErpConnClass
    {
        /// <summary>
        /// Each backing field starts as an empty string, so a getter returns null only if a caller
        /// has assigned null.
        /// </summary>
        private string nSapServerIP = string.Empty;
        private string nSapSystemNumber = string.Empty;
        private string nSapClientNum = string.Empty;
        private string nSapUserID = string.Empty;
        /// <summary>
        /// The password is held as ordinary string text, and the getter returns it unchanged.
        /// </summary>
        private string nSapPassword = string.Empty;
        /// <summary>
        /// SAP 服务器IP
        /// </summary>
        public string SapServerIP
        {
            get
            {
                return nSapServerIP;
            }
            set
            {
                nSapServerIP = value;
            }
        }
        /// <summary>
        /// SAP 系统编号
        /// </summary>
        public string SapSystemNumber
        {
            get
            {
                return nSapSystemNumber;
            }
            set
            {
                nSapSystemNumber = value;
            }
        }
        /// <summary>
        /// SAP 客户端编号
        /// </summary>
        public string SapClientNum
        {
            get
            {
                return nSapClientNum;
            }
            set
            {
                nSapClientNum = value;
            }
        }
        /// <summary>
        /// SAP 登录用户名
        /// </summary>
        public string SapUserID
        {
            get
            {
                return nSapUserID;
            }
            set
            {
                nSapUserID = value;
            }
        }
        /// <summary>
        /// SAP 登录密码
        /// </summary>
        public string SapPassword
        {
            get
            {
                return nSapPassword;
            }
            set
            {
                nSapPassword = value;
            }
        }
    }
}
