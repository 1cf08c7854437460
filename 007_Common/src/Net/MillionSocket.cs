/*
 * Sets up and starts a TCP listener and a UDP worker, and hands accepted TCP clients to an
 * AcceptInfo that does the per-connection work. Callers set the ports, bind address and
 * directories and attach event handlers before calling Start, because Start copies the handlers
 * and settings into AcceptInfo only once. Start starts the UDP worker first, then resolves an
 * address if none is set. It then binds and listens, wires AcceptInfo and posts an asynchronous
 * accept. TCP setup errors go to OnStartError instead of being thrown. GetSocketConnection and
 * Dispose work through the objects that Start creates.
 */
using System;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using Common.Net.PacketParse;

namespace Common.Net
{
    /// <summary>
    /// millionsocket all-in-one control
    /// </summary>
    public class MillionSocket : IDisposable
    {
        /// <summary>
        /// TCP port, 6060 by default. It is read only by Start, so changing it afterwards does not
        /// move a running listener.
        /// </summary>
        [System.ComponentModel.Description("侦听端口")]
        public int ListenPort
        {
            get
            {
                return FListenPort;
            }
            set
            {
                FListenPort = value;
            }
        }
        /// <summary>
        /// UDP port, 6061 by default, passed to the UDPInfo constructor at Start.
        /// </summary>
        [System.ComponentModel.Description("UDP侦听端口")]
        public int UDPListenPort
        {
            get
            {
                return FUDPListenPort;
            }
            set
            {
                FUDPListenPort = value;
            }
        }
        /// <summary>
        /// When left empty, Start fills in the first resolved host address and writes it back here,
        /// so after Start this returns the address actually bound.
        /// </summary>
        [System.ComponentModel.Description("绑定IP地址,在服务器上有多个IP时必须指定,否则将随机绑定一个IP")]
        public string ServerIP
        {
            get
            {
                return FServerIP;
            }
            set
            {
                FServerIP = value;
            }
        }
        /// <summary>
        /// Copied to AcceptInfo at Start. Later changes do not reach connections already being
        /// served.
        /// </summary>
        [System.ComponentModel.Description("下载文件存放目录")]
        public string DownloadDir
        {
            get
            {
                return FDownloadDir;
            }
            set
            {
                FDownloadDir = value;
            }
        }
        [System.ComponentModel.Description("文件上传保存目录")]
        public string UploadDir
        {
            get
            {
                return FUploadDir;
            }
            set
            {
                FUploadDir = value;
            }
        }

        #region 触发事件
        /// <summary>
        /// These events are relayed to AcceptInfo only for handlers attached before Start. Handlers
        /// attached later are never invoked by connections.
        /// </summary>
        [System.ComponentModel.Description("在接收到数据且没有解析前触发，使用者可以知道收到了多少数据")]
        public event OnReceiveDataNoParseDelegate OnReceiveDataNoParse;

        [System.ComponentModel.Description("在发送数据时触发，使用者可以知道发送了多少数据")]
        public event OnSendDataDelegate OnSendData;

        [System.ComponentModel.Description("在接收到数据,解析之后触发此事件,可在此书写业务代码,进行相关数据处理")]
        public event OnReceiveDelegate OnReceive;

        [System.ComponentModel.Description("在开始侦听出错时触发此事件")]
        public event OnStartErrorDelegate OnStartError;

        [System.ComponentModel.Description("在有新的客户端连接上来时触发此事件")]
        public event OnAcceptDelegate OnAccept;

        [System.ComponentModel.Description("在客户端断开链接时触发此事件")]
        public event OnDisconnectDelegate OnDisconnect;

        [System.ComponentModel.Description("在下载文件时触发此事件")]
        public event OnDownloadFileDelegate OnDownloadFile;

        [System.ComponentModel.Description("在文件下载完成时触发此事件")]
        public event OnDownloadFinishedDelegate OnDownloadFinished;

        [System.ComponentModel.Description("在上传文件时触发此事件")]
        public event OnUploadFileDelegate OnUploadFile;

        [System.ComponentModel.Description("在文件上传完成时触发此事件")]
        public event OnUploadFinishedDelegate OnUploadFinished;
        #endregion

        #region 属性字段
        private int FListenPort = 6060;
        private int FUDPListenPort = 6061;
        private string FServerIP = string.Empty;
        private string FDownloadDir = string.Empty;
        private string FUploadDir = string.Empty;
        #endregion

        //boolean variable indicates whether write Clientinfo to backend database
        bool FWriteDB = false;
        //IPEndPoint，本机地址+侦听的端口
        IPEndPoint ServerPoint = null;
        //侦听Socket
        System.Net.Sockets.Socket ListenSocket;

        /// <summary>
        /// Null until Start gets past Listen. GetSocketConnection dereferences it, so it needs a
        /// successful Start first.
        /// </summary>
        AcceptInfo AI = null;

        /// <summary>
        /// Created at the top of Start, before any TCP setup.
        /// </summary>
        UDPInfo udpInfo = null;
        #region 构造函数
        public MillionSocket()
        {

        }
        #endregion
        #region Method Implements
        #region Dispose
        /// <summary>
        /// Either worker may still be null if Start was never called or failed early, hence the
        /// null checks.
        /// </summary>
        public void Dispose()
        {
            #region Free AI
            if (AI != null)
                AI.Dispose();
            #endregion
            #region Free udpInfo
            if (udpInfo != null)
                udpInfo.Dispose();
            #endregion
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Start the Server
        /// <summary>
        /// start the server
        /// </summary>
        public void Start()
        {
            //udp asynchronous worker
            udpInfo = new UDPInfo(FUDPListenPort);

            // This runs outside the try block, so a failure starting the UDP worker propagates to
            // the caller and is not routed to OnStartError.
            udpInfo.Start();

            try
            {
                //通过DNS得到所有的IP地址
                string HostName = Dns.GetHostName();
                // Resolves the local host name to its address list; the first entry becomes the
                // default bind address.
                IPHostEntry myEntry = Dns.Resolve(HostName);
                //得到所有的IP地址
                IPAddress[] MyAddresslist = myEntry.AddressList;

                if (FServerIP == string.Empty)
                {
                    // Stores the chosen address back into the field, which is why ServerIP reports
                    // it after Start.
                    FServerIP = MyAddresslist[0].ToString();
                }
                //根据给定的IP进行绑定
                IPAddress IP = IPAddress.Parse(FServerIP);

                //create listen socket
                ListenSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.IP);
                //创建一个ip+端口实例
                ServerPoint = new IPEndPoint(IP, FListenPort);
                //将端口和Listen作的socket进行绑定
                ListenSocket.Bind(ServerPoint);
                //开始侦听，同时可以挂起的客户端的个数为5
                ListenSocket.Listen(5);
                //用来管理客户端链接的对象                

                AI = new AcceptInfo(ListenSocket, this);

                // Each event is copied as it stands now; the null checks avoid subscribing an
                // empty delegate.
                if (OnReceiveDataNoParse != null)
                    AI.OnReceiveDataNoParse += OnReceiveDataNoParse;

                if (OnSendData != null)
                    AI.OnSendData += OnSendData;

                if (OnReceive != null)
                    AI.OnReceive += OnReceive;

                if (OnAccept != null)
                    AI.OnAccept += OnAccept;

                if (OnDisconnect != null)
                    AI.OnDisconnect += OnDisconnect;

                if (OnDownloadFile != null)
                    AI.OnDownloadFile += OnDownloadFile;

                if (OnDownloadFinished != null)
                    AI.OnDownloadFinished += OnDownloadFinished;

                if (OnUploadFile != null)
                    AI.OnUploadFile += OnUploadFile;

                if (OnUploadFinished != null)
                    AI.OnUploadFinished += OnUploadFinished;

                // Directories and the database flag are copied by value into AcceptInfo.
                AI.DownloadDir = FDownloadDir;
                AI.UploadDir = FUploadDir;

                AI.WriteDB = FWriteDB;
                //Perform an asynchronous accept
                AI.ListeningSocket.BeginAccept(AI.AcceptCallback, AI);
            }
            catch (Exception ex)
            {
                // Only the exception message is passed on. With no subscriber the error goes
                // unreported and Start returns normally.
                if (OnStartError != null)
                    OnStartError(this, ex.Message, new EventArgs());
            }
        }
        #endregion
        #region Get the Client's Socket
        /// <summary>
        /// Looks up the connected client socket by its IP string through AcceptInfo; requires Start
        /// to have created AI.
        /// </summary>
        public System.Net.Sockets.Socket GetSocketConnection(string ClientIP)//取得当前连接用户的IP。 
        {
            return AI.GetSocketConnection(ClientIP);
        }
        #endregion
        #endregion
    }
}
