/*
 * Serves one accepted client connection. Receive callbacks copy incoming bytes into the KeepBuffer
 * of the attached ProcessBuffer and re-post the receive until the peer closes or errors.
 * DealWithCommandWord takes one parsed DataPacket, sends the generic acknowledgement and
 * dispatches by command word to heartbeat, server time, file download, a three-step upload
 * (request, data, finished) or a business handler. The business handler calls OnReceive and sends
 * back its returned string. Upload sessions live in UploadFileList across packets. File paths are
 * confined to DownloadDir and UploadDir by IsInsideFolder. All outgoing data goes through send,
 * which raises OnSendData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using Common.Net.PacketParse;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Threading;

namespace Common.Net
{
    /// <summary>
    /// This class is used to manage every client communicates with the server,one SocketInfo object for one Client
    /// every received or sending bytes will invoke the TransformData() method to send the data that is not string but 
    /// is defined protocol data.it will receive many DataPacket from client communication.
    /// </summary>
    public class SocketInfo : IDisposable
    {
        #region Fields
        #region Size of data block
        /// <summary>
        /// Block size for the receive buffer, for each file chunk read during a download and for
        /// the upload packet builder.
        /// </summary>
        private const int DataBufferSize = 4096;
        #endregion
        #region Buffer for receive packet
        /// <summary>
        /// Reused for every receive. Its bytes are copied out before the next receive is posted, so
        /// one pending receive never overwrites unread data.
        /// </summary>
        public byte[] Buffer = new byte[DataBufferSize];
        #endregion
        #region Asynchronus receive callback
        /// <summary>
        /// Built in the constructor and handed to BeginReceive, with this object as the async
        /// state.
        /// </summary>
        public AsyncCallback AsyncReceiveCallback;
        #endregion
        #region
        public System.Net.Sockets.Socket s;
        #endregion
        #region AcceptInfo
        public AcceptInfo AI;
        #endregion
        #region ProcessBuffer in this socketinfo
        /// <summary>
        /// Not set by the constructor. It must be assigned before the first receive completes or
        /// Dispose runs, since both dereference it.
        /// </summary>
        public ProcessBuffer PB;
        #endregion
        #region whether write client info to backend backend database
        public bool WriteDB = false;
        #endregion
        #region RemoteIPAddress
        public long RemoteIPAddress = 0;
        #endregion
        #region LocalPort RemotePort
        private int LocalPort = 0, RemotePort = 0;
        #endregion
        #region sIP
        /// <summary>
        /// Refreshed with the peer address on every completed receive.
        /// </summary>
        private string sIP = string.Empty;
        #endregion
        #region Defined event declare
        #region Download sub file folder
        public string DownloadDir = string.Empty;
        #endregion
        #region Upload sub file folder
        public string UploadDir = string.Empty;
        #endregion
        #region OnReceiveDataNoParse event
        public event OnReceiveDataNoParseDelegate OnReceiveDataNoParse;
        #endregion
        #region OnSendData event
        public event OnSendDataDelegate OnSendData;
        #endregion
        #region OnReceive event
        public event OnReceiveDelegate OnReceive;
        #endregion
        #region the download file event declare
        public event OnDownloadFileDelegate OnDownloadFile;
        #endregion
        #region the download finished event handler
        public event OnDownloadFinishedDelegate OnDownloadFinished;
        #endregion
        #region the upload file event handler
        public event OnUploadFileDelegate OnUploadFile;
        #endregion
        #region the upload file finished event hanlder
        public event OnUploadFinishedDelegate OnUploadFinished;
        #endregion
        #region the error event handler
        public event OnSocketErrorDelegate OnSocketError;
        #endregion
        #endregion
        #region Buffer for incoming data
        private System.Text.StringBuilder KeepBuffer = new System.Text.StringBuilder();
        #endregion
        #region Local and Remote IP string
        private string LocalIP = string.Empty;
        private string RemoteIP = string.Empty;
        #endregion
        #region UploadFileList
        /// <summary>
        /// Holds UploadFile records for uploads in progress. ProcessUploadRequest adds them,
        /// ProcessUploadFinished removes them, and lookups scan linearly by SessionID.
        /// </summary>
        private ArrayList UploadFileList = new ArrayList();
        #endregion
        #endregion
        #region Structure Function
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="NewSocket"></param>
        /// <param name="AI"></param>
        public SocketInfo(System.Net.Sockets.Socket NewSocket, AcceptInfo AI)
        {
            // The socket must already be connected: both endpoints are cast to IPEndPoint and
            // cached once as address strings and ports.
            AsyncReceiveCallback = new AsyncCallback(ProcessReceiveResults);
            this.s = NewSocket;
            this.AI = AI;
            this.LocalIP = ((IPEndPoint)s.LocalEndPoint).Address.ToString();
            this.LocalPort = ((IPEndPoint)s.LocalEndPoint).Port;
            this.RemoteIP = ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
            this.RemotePort = ((IPEndPoint)s.RemoteEndPoint).Port;
        }
        #endregion
        #region Method Implements
        #region Dispose
        public void Dispose()
        {
            #region terminal thread
            // Sets the parser thread's stop flag first; that thread leaves its loop after its
            // current pass.
            PB.Terminal();
            #endregion
            try
            {
                // Errors from a socket that is already shut down are only logged, so Dispose still
                // completes when reached from either close path below.
                s.Disconnect(false);
                s.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Callback For Asynchronous Receive
        /// <summary>
        /// This function will trigger when the Client is Closed Connection,so we have to dispose the object
        /// </summary>
        /// <param name="ar"></param>
        private void ProcessReceiveResults(IAsyncResult ar)
        {
            // The state is the SocketInfo passed to BeginReceive. Socket, buffer and parser are
            // taken from it, while the raw-data event uses this instance's handlers.
            SocketInfo state = (SocketInfo)ar.AsyncState;
            try
            {
                int byteCount = state.s.EndReceive(ar);
                IPEndPoint rip = (IPEndPoint)state.s.RemoteEndPoint;
                state.sIP = rip.Address.ToString();
                // Zero bytes means the peer closed the connection. The socket is removed from
                // AcceptInfo and disposed, and no new receive is posted, which ends the loop.
                if (byteCount == 0)
                {
                    state.AI.RemoveSocket(state.s);
                    state.Dispose();
                    return;
                }
                #region 
                if (OnReceiveDataNoParse != null)
                    OnReceiveDataNoParse(byteCount, new EventArgs());
                #endregion

                // Only byteCount bytes are appended, for example 1500 of the 4096-byte buffer. The
                // lock serializes appends with other code that locks the same ByteBuilder.
                lock (state.PB.KeepBuffer)
                {
                    state.PB.KeepBuffer.Append(state.Buffer, (uint)byteCount);
                }
                // The next receive is posted only after the copy, keeping exactly one receive
                // outstanding per connection.
                state.s.BeginReceive(state.Buffer, 0, state.Buffer.Length, SocketFlags.None,
                                        state.AsyncReceiveCallback, state);
            }
            catch (ObjectDisposedException)
            { }
            catch (SocketException ex)
            {
                // A socket error is handled like a graceful close: the socket is removed from
                // AcceptInfo and disposed.
                state.AI.RemoveSocket(state.s);
                state.Dispose();
                Console.WriteLine(ex.Message);
            }
        }
        #endregion
        #region GetFileStream
        private bool GetFileStream(string sessionid, ref System.IO.BinaryWriter binarywriter)
        {
            bool Result = false;
            foreach (UploadFile uf in UploadFileList)
                if (uf.SessionID == sessionid)
                {
                    binarywriter = uf.binarywriter;
                    Result = true;
                    break;
                }
            return Result;
        }
        /// <summary>
        /// Returns the first record with an equal SessionID. On a miss it returns false and leaves
        /// the caller's argument as it was.
        /// </summary>
        private bool GetUploadFile(string sessionid, ref UploadFile uploadfile)
        {
            bool Result = false;
            foreach (UploadFile uf in UploadFileList)
                if (uf.SessionID == sessionid)
                {
                    uploadfile = uf;
                    Result = true;
                    break;
                }
            return Result;
        }
        #endregion
        #region 处理不同的命令
        public void DealWithCommandWord(DataPacket DP, Socket s, EventArgs e)
        {
            try
            {
                byte[] btmp = null;

                // Any packet flagged IsNeedReply gets an ARQ_OK acknowledgement before command
                // handling. For example, a heartbeat that needs a reply receives both ARQ_OK and
                // the heartbeat answer.
                if (DP.IsNeedReply)
                {
                    btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.ARQ_OK, String.Empty);
                    send(btmp, btmp.Length);
                }

                // The connect test is answered here. Because the switch has no case for it, it
                // then also reaches ProcessBusinessPacket through the default branch.
                if (DP.CmdWord == (ushort)PacketCmd.REQU_CONNECT_TEST)
                {
                    btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.ARQ_RET_CONNECT_TEST, String.Empty);
                    send(btmp, btmp.Length);
                }

                switch (DP.CmdWord)
                {
                    case (ushort)PacketCmd.REQU_HEART_PACKET:
                        ProcessHeartPacket(DP);
                        break;
                    case (ushort)PacketCmd.REQU_DOWNLOAD_FILE:
                        ProcessDownload(DP);
                        break;
                    case (ushort)PacketCmd.REQU_UPLOAD_FILE:
                        ProcessUploadRequest(DP);
                        break;

                    case (ushort)PacketCmd.UPLOAD_FILE_DATA:
                        ProcessUpload(DP);
                        break;
                    case (ushort)PacketCmd.REQU_UPLOAD_FILE_FINISHED:
                        ProcessUploadFinished(DP);
                        break;
                    case (ushort)PacketCmd.REQU_SERVER_TIME:
                        ProcessTimeChange(DP);
                        break;
                    default:
                        ProcessBusinessPacket(DP);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any handler, such as malformed packet data, are written to the
                // console and go no further than this method.
                Console.WriteLine(ex.Message);
            }
        }
        void ProcessTimeChange(DataPacket DP)
        {
            byte[] btmp = null;
            if (DP.IsNeedReply)
            {
                // Replies only when asked. The text is the local time in yyyy-MM-dd HH:mm:ss form,
                // prefixed with a literal T.
                btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.ARQ_RET_SERVER_TIME, DateTime.Now.ToString("Tyyyy-MM-dd HH:mm:ss"));
                send(btmp, btmp.Length);
            }
        }
        void ProcessDownload(DataPacket DP)
        {
            // The data is decoded with the system default encoding as name|datetime|flag. Fewer
            // than three fields throws, and the exception is caught by DealWithCommandWord, so no
            // reply is sent.
            string sData = Encoding.Default.GetString(DP.Data);
            string filename = this.DownloadDir + "\\" + (sData.Split('|'))[0];
            string datetime = (sData.Split('|'))[1];
            string sLastWriteTime = (sData.Split('|'))[2];

            byte[] btmp = null;
            bool IsSuccess = false;
            string ErrorInfo = String.Empty;
            long filelen = 0;
            // The containment check comes before the existence check, so a name such as ..\x that
            // leaves DownloadDir is rejected.
            if (false == IsInsideFolder(this.DownloadDir, filename))
            {
                ErrorInfo = "Invalid file name!";
            }
            else if (false == System.IO.File.Exists(filename))
            {
                ErrorInfo = "File not exist!";
            }
            else
            {
                FileInfo fi = new FileInfo(filename);
                filelen = fi.Length;
                // A flag of "0" sends the file only if it was written after the client's datetime,
                // otherwise replying "No update!". Any other flag sends it unconditionally. An
                // unparsable datetime throws.
                if (sLastWriteTime == "0")//file compare to empty
                {
                    if (fi.LastWriteTime > DateTime.Parse(datetime))
                    {
                        IsSuccess = true;
                    }
                    else
                    {
                        ErrorInfo = "No update!";
                    }
                }
                else
                {
                    IsSuccess = true;
                }
            }

            if (IsSuccess)
            {
                // The file length goes out first as text. The one-second pause follows before the
                // raw bytes.
                btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.RET_DOWNLOAD_SUCC, filelen.ToString());
                send(btmp, btmp.Length);
                Thread.Sleep(1000);//delay time for client,to make sure get the file length first,then treat as File handle

                FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                try
                {
                    long counter = 0;
                    fs.Seek(0, SeekOrigin.Begin);
                    byte[] buffer = null;
                    int readlen = 0;
                    while (true)
                    {
                        buffer = new byte[DataBufferSize];
                        // The last chunk may be short. For a 10000-byte file the reads are 4096,
                        // 4096 and 1808, and counter becomes 4096, 8192 and 10000.
                        readlen = br.Read(buffer, 0, DataBufferSize);
                        if (readlen == 0)
                            break;
                        counter += this.send(buffer, readlen);

                        if (OnDownloadFile != null)
                        {
                            ClientInfo c = new ClientInfo();
                            c.ClientIP = DP.IP;
                            c.Port = RemotePort;
                            OnDownloadFile(this, c, filename, filelen, counter, new EventArgs());
                        }
                        // With full sends, counter reaches filelen on the last chunk, so the
                        // finished event fires there; the next read returns 0 and ends the loop.
                        if (counter >= filelen)
                        {
                            if (OnDownloadFinished != null)
                            {
                                ClientInfo c = new ClientInfo();
                                c.ClientIP = DP.IP;
                                c.Port = RemotePort;
                                OnDownloadFinished(this, c, filename);
                            }
                        }

                        // A 50 ms pause per 4096-byte chunk caps the rate near 20 chunks per
                        // second, about 81920 bytes per second.
                        System.Threading.Thread.Sleep(50);
                    }
                }
                finally
                {
                    // Reader and stream are closed even if a send throws partway through.
                    br.Close();
                    fs.Close();
                }
            }
            else
            {
                // The failure reply carries the reason text set above.
                btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.RET_DOWNLOAD_FAILE, ErrorInfo);
                send(btmp, btmp.Length);
            }
        }

        void ProcessUploadRequest(DataPacket DP)
        {
            byte[] btmp = null;

            // The session id is sent before the name is parsed or validated. If the path leaves
            // UploadDir the method returns with no record, so data packets for that session find
            // nothing and are dropped.
            string sessionid = System.Guid.NewGuid().ToString();
            btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.ARQ_RET_UPLOAD_REQU, sessionid);
            send(btmp, btmp.Length);

            string sData = Encoding.Default.GetString(DP.Data);
            string filename = this.UploadDir + "\\" + (sData.Split('|'))[0];
            // The length must fit in an int. A malformed value throws after the session id has
            // already been sent.
            int filelen = int.Parse((sData.Split('|'))[1]);

            if (false == IsInsideFolder(this.UploadDir, filename))
                return;

            // An existing target is deleted now, before any data has arrived.
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);

            UploadFile uploadrecord = new UploadFile();
            uploadrecord.SessionID = sessionid;
            uploadrecord.FileName = filename;
            // Data is written to a temporary file named after the session id in UploadDir.
            // CreateNew throws if that file already exists.
            uploadrecord.TmpFileName = UploadDir + "\\" + sessionid;

            uploadrecord.FileLen = filelen;

            FileStream fs = new FileStream(uploadrecord.TmpFileName, System.IO.FileMode.CreateNew);
            uploadrecord.FileHandle = fs;

            uploadrecord.binarywriter = new System.IO.BinaryWriter(fs);
            uploadrecord.starttime = DateTime.Now;//used later to caculate inlet-bandwidth & outlet-bandwidth

            UploadFileList.Add(uploadrecord);
        }

        void ProcessUpload(DataPacket DP)
        {
            // Layout: the first 36 bytes are the session id, which is the length of a Guid string,
            // and the rest is file data.
            ByteBuilder bb = new ByteBuilder((uint)DataBufferSize);
            bb.Append(DP.Data);

            string sessionid = bb.GetElements(0u, 36u, System.Text.Encoding.Default);
            UploadFile uf = new UploadFile();
            // Data for an unknown session is ignored without a reply.
            if (GetUploadFile(sessionid, ref uf))
            {
                uf.binarywriter.Write(bb.GetElements(36u, bb.Length - 36u));

                if (OnUploadFile != null)
                {
                    ClientInfo c = new ClientInfo();
                    c.ClientIP = DP.IP;
                    c.Port = RemotePort;
                    // Progress is reported as the declared FileLen against the current length of
                    // the temporary stream.
                    OnUploadFile(this, c, uf.FileName, uf.FileLen, uf.FileHandle.Length, new EventArgs());
                }

            }
        }
        #region ProcessUploadFinished
        void ProcessUploadFinished(DataPacket DP)
        {
            // Starts as a fresh record, so if the session is unknown the finished event receives
            // that record's FileName.
            UploadFile uf = new UploadFile();
            string sessionid = Encoding.Default.GetString(DP.Data);
            if (GetUploadFile(sessionid, ref uf))
            {
                // The writer is closed before the temporary file is copied over the final name
                // (overwriting it) and deleted; removing the record ends the session.
                uf.binarywriter.BaseStream.Close();
                uf.binarywriter.Close();

                System.IO.File.Copy(uf.TmpFileName, uf.FileName, true);
                System.IO.File.Delete(uf.TmpFileName);

                UploadFileList.Remove(uf);

            }

            // The finished event and the reply below are sent whether or not the session id
            // matched a record.
            if (OnUploadFinished != null)
            {
                ClientInfo c = new ClientInfo();
                c.ClientIP = DP.IP;
                c.Port = RemotePort;
                OnUploadFinished(this, c, uf.FileName);
            }

            byte[] btmp = null;
            //完全文件接收完成后,向客户端发送文件接收完成的命令
            btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.REQU_UPLOAD_FILE_FINISHED, String.Empty);
            send(btmp, btmp.Length);
        }
        #endregion

        #endregion
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder + "\\");
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }
        #region for Customer method implements
        public void ProcessHeartPacket(DataPacket DP)
        {
            byte[] btmp = null;
            // A heartbeat is always answered with the server's local time, whether or not
            // IsNeedReply is set.
            btmp = PacketMethod.PacketData(DP.Serial, (ushort)PacketCmd.ARQ_RET_HEART_PACKET, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            send(btmp, btmp.Length);
        }
        #region defined process handle method
        /// <summary>
        /// this method is to handle the received packet which is not a common packet and defined by sending side
        /// the sending side must invoke a SendData(Byte[]) method or send exactly byte stream.
        /// it will handle the received packet and trigger another event(OnReceive)
        /// </summary>
        /// <param name="DP"></param>
        private void ProcessBusinessPacket(DataPacket DP)
        {
            if (OnReceive != null)
            {
                #region get the return string
                string sReturn = string.Empty;
                // Default reply command. The OnReceive handler may change it through the ref
                // parameter.
                ushort command = 1;

                if (OnReceive != null)
                {
                    OnReceiveDelegate caller = new OnReceiveDelegate(OnReceive);
                    // The handler runs through BeginInvoke, but the busy loop below waits for it,
                    // so the parser thread is held until it returns.
                    AsyncResult ar = (AsyncResult)caller.BeginInvoke(this, DP, ref command, new EventArgs(), null, null);
                    while (false == ar.IsCompleted)
                    { }
                    //当异步执行完成才获取返回值
                    sReturn = caller.EndInvoke(ref command, ar);
                }

                #endregion
                // Only a non-empty return string produces a reply, using a fixed serial of 500 and
                // the handler's command word.
                if (sReturn.Length > 0)
                {
                    byte[] btmp = PacketMethod.PacketData((ushort)500, command, sReturn);
                    send(btmp, btmp.Length);
                }
            }
        }
        #endregion
        #endregion

        #region 发送字符数据同时触发统计功能的内部方法
        /// <summary>
        /// Sends on this connection's socket and raises OnSendData with the byte count Send
        /// returned, which is also the return value.
        /// </summary>
        private int send(byte[] value, int length)
        {
            int Result = 0;
            Result = s.Send(value, length, SocketFlags.None);
            if (OnSendData != null)
                OnSendData(Result, new EventArgs());
            return Result;
        }
        #endregion
        #endregion
    }
}
