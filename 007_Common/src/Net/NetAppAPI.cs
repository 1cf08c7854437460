/*
 * Defines the callback signatures, configuration and packet records for a socket-based network
 * module. The callbacks cover start and socket errors, client accept and disconnect, upload and
 * download progress, and received packets. Struct_NetConfig carries the server address, the TCP
 * and UDP ports and the two file directories. UDPPacketInfo and UploadFile are internal
 * bookkeeping records, and DataPacket carries a message's header values and payload bytes to
 * handlers.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Security.Permissions;

namespace Common.Net
{
    #region 委托定义
    //解析无协议定义的加密数据
    public delegate void OnParsePacketDelegate(DataPacket dataPacet, Socket socket, EventArgs e); 
    public delegate void OnStartErrorDelegate(object sender, string ErrorMsg, EventArgs e);
    public delegate void OnSocketErrorDelegate(object sender, string ErrorMsg, EventArgs e);
    public delegate void OnAcceptDelegate(object sender, ClientInfo socketinfo, EventArgs e);
    /// <summary>
    /// A disconnect identifies the client only by a long tag, not by a ClientInfo.
    /// </summary>
    public delegate void OnDisconnectDelegate(object sender, long socktag, EventArgs e);
    /// <summary>
    /// filelen is the total size and uploadlen the bytes so far, so 512 of 2048 means 25 percent. A
    /// filelen of zero needs guarding before dividing.
    /// </summary>
    public delegate void OnUploadFileDelegate(object sender, ClientInfo clientInfo, string filename, long filelen, long uploadlen, EventArgs e);
    public delegate void OnUploadFinishedDelegate(object sender, ClientInfo clientInfo, string filename);
    public delegate void OnDownloadFileDelegate(object sender, ClientInfo clientInfo, string filename, long filelen, long downloadedlen, EventArgs e);
    public delegate void OnDownloadFinishedDelegate(object sender, ClientInfo clienInfo, string filename);
    public delegate void OnSendDataDelegate(int data_length, EventArgs e);
    public delegate void OnReceiveDataNoParseDelegate(int data_length, EventArgs e);
    public delegate void OnRecvDataDelegate(object sender, DataPacket datapacket, EventArgs e); //接收用户自定义格式数据

    /// <summary>
    /// Unlike the other handlers, this one returns a string and can pass a command value back
    /// through the ref parameter ReturnCmd.
    /// </summary>
    public delegate string OnReceiveDelegate(object sender, DataPacket datapacket, ref ushort ReturnCmd, EventArgs e);
    public delegate void OnParseUDPPacketDelegate(DataPacket dataPacet, EventArgs e); //解析无协议定义的加密数据
    public delegate void OnErrorDelegate(object sender, Exception e);
    #endregion

    #region 结构定义
    /// <summary>
    /// NetAPI模块构造函数的参数
    /// </summary>
    public struct Struct_NetConfig
    {
        /// <summary>
        /// 服务器IP
        /// <remarks>
        /// 服务器需要配置一个IP地址作为连接IP，分为下面两种情况：
        /// 1、服务器只配置一块网卡，IP可以为空字符串或"127.0.0.1"。
        /// 2、服务器配置了多块网卡，连接IP请输入客户端要访问的网卡的IP地址。
        /// </remarks>
        /// </summary>
        public String ServerIP;
        /// <summary>
        /// 监听端口
        /// <remarks>此端口号是客户端们要访问的端口号。</remarks>
        /// </summary>
        public int ListenPort;

        /// <summary>
        /// UDP监听端口
        /// <remarks>此端口号是客户端们要访问的端口号。无TCP协议函数用</remarks>
        /// </summary>
        public int UDPListenPort;
        /// <summary>
        /// 服务器接收上传文件缓存路径
        /// <remarks>
        /// 1、服务器接收客户端上传的文件会存在一个临时的缓存文件中，下载目录就是为了存放这些缓存文件，当下载完毕后该文件将转存到文件下载路径里的正式文件，同时删除该缓存文件。
        /// 2、下载目录在Vista及windows2003下的写权限，请参考下图设置，以防不必要的权限问题，导致上传的文件不能写入该目录里。
        /// <image url="..\ReferImages/CacheDirPromission.jpg"/>
        /// </remarks>
        /// </summary>
        public String DownloadDir;
        /// <summary>
        /// 服务器发送文件目录
        /// <remarks>
        /// 1、服务器端开的开放的供下载的目录，如果客户端请求的下载路径和本路径的子路径相同，则文件可以顺利下载。
        /// </remarks>
        /// </summary>
        public String UploadDir;
    }

    internal struct UDPPacketInfo
    {
        public EndPoint ep;
        public Byte[] data;
    }


    /// <summary>
    /// Copies of this struct share the same FileStream and BinaryWriter objects, so closing through
    /// one copy closes them for all. FileLen is an int, capping sizes at 2,147,483,647 bytes, while
    /// the progress delegates use long.
    /// </summary>
    internal struct UploadFile
    {
        public string SessionID;
        public String FileName;
        public String TmpFileName;
        public int FileLen;
        public FileStream FileHandle;
        public BinaryWriter binarywriter;
        internal DateTime starttime;
    }
    public struct DataPacket
    {
        public UInt16   Protocol_Ver;
        public String   IP;
        /// <summary>
        /// Serial and CmdWord are unsigned 16-bit values, so each ranges from 0 to 65535.
        /// </summary>
        public UInt16   Serial;
        public UInt16   CmdWord;
        public bool     IsNeedReply;
        public byte[]   Data;
    }
    #endregion
}
