/*
 * Accepts TCP connections on a listening socket and sets up one SocketInfo session for each.
 * ProcessAcceptResults is the accept callback. It ends the accept, drops older sessions from the
 * same remote address, copies this object's handlers and settings into the new session, and starts
 * the session's parser and first receive. It then raises OnAccept and re-arms BeginAccept. Both
 * socket lists are static, so every AcceptInfo in the process shares them. MillionSocketConnection
 * sends framed packets to one client found by its IP address.
 */
namespace Common.Net
{
	using System;
	using System.Net.Sockets;
	using System.Net;
	using System.Collections;
	using System.Threading;

	//**********************************************************
	// AcceptInfo Class
	//**********************************************************
	// The main purpose of this class is to hold all pertinent*
	// session information.                                   *
	//**********************************************************
	public class AcceptInfo : IDisposable
	{
		/// <summary>
		/// Holds accepted sockets that finished setup. GetSocketConnection searches them by remote
		/// address and RemoveSocket takes them out. The synchronized wrapper lets accept callbacks
		/// on pool threads add entries while other threads read or remove them.
		/// </summary>
		static ArrayList PendingSocketList = ArrayList.Synchronized(new ArrayList());
		/// <summary>
		/// Holds live SocketInfo sessions. Before a new session is added, any earlier one with a
		/// non-null socket and the same remote address is disposed and removed.
		/// </summary>
		static ArrayList SocketInfoList = ArrayList.Synchronized(new ArrayList());
		public System.Net.Sockets.Socket ListeningSocket;
		/// <summary>
		/// The AcceptInfo itself must be passed as the async state with this callback, because
		/// ProcessAcceptResults casts AsyncState back to AcceptInfo.
		/// </summary>
		public AsyncCallback AcceptCallback = new AsyncCallback(ProcessAcceptResults);

		/// <summary>
		/// These delegates are copied into each SocketInfo when it is accepted. A handler added
		/// after a connection is accepted therefore reaches only later connections.
		/// </summary>
		private OnReceiveDataNoParseDelegate FOnReceiveDataNoParse;
		private OnSendDataDelegate FOnSendData;
		private OnReceiveDelegate FOnReceive;
		private OnDownloadFileDelegate FOnDownloadFile;
		private OnDownloadFinishedDelegate FOnDownloadFinished;
		private OnUploadFileDelegate FOnUploadFile;
		private OnUploadFinishedDelegate FOnUploadFinished;
		private OnSocketErrorDelegate FOnSocketError;

		private OnAcceptDelegate FOnAccept;
		private OnDisconnectDelegate FOnDisconnect;
		public string DownloadDir = string.Empty;
		public string UploadDir = string.Empty;
		public bool WriteDB = false;
		public bool UserHeartPacket = false;
		public event OnReceiveDataNoParseDelegate OnReceiveDataNoParse {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnReceiveDataNoParse += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnReceiveDataNoParse -= value;
			}
		}
		public event OnSendDataDelegate OnSendData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnSendData += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnSendData -= value;
			}
		}
		public event OnReceiveDelegate OnReceive {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnReceive += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnReceive -= value;
			}
		}
		public event OnDownloadFileDelegate OnDownloadFile {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnDownloadFile += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnDownloadFile -= value;
			}
		}
		public event OnDownloadFinishedDelegate OnDownloadFinished {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnDownloadFinished += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnDownloadFinished -= value;
			}
		}
		public event OnUploadFileDelegate OnUploadFile {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnUploadFile += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnUploadFile -= value;
			}
		}
		public event OnUploadFinishedDelegate OnUploadFinished {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnUploadFinished += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnUploadFinished -= value;
			}
		}
		public event OnSocketErrorDelegate OnSocketError {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnSocketError += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnSocketError -= value;
			}
		}

		/// <summary>
		/// OnAccept and OnDisconnect are raised by this class rather than passed to sessions. Both
		/// carry the socket handle as a long, so a handler can pair an accept with its disconnect.
		/// </summary>
		public event OnAcceptDelegate OnAccept {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnAccept += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnAccept -= value;
			}
		}

		public event OnDisconnectDelegate OnDisconnect {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add {
				FOnDisconnect += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove {
				FOnDisconnect -= value;
			}
		}
        
		/// <summary>
		/// Only the listening socket is stored here. Accepting begins when
		/// ListeningSocket.BeginAccept is called with AcceptCallback and this object as state,
		/// which is how ProcessAcceptResults re-arms it.
		/// </summary>
		public AcceptInfo(Socket ListenSocket, object obj)
		{
			ListeningSocket = ListenSocket; 
		}

		/// <summary>
		/// Disposes every session in the shared static list, including sessions accepted by other
		/// AcceptInfo instances, and then closes the listener. Each step logs its own failure, so a
		/// throw while disposing sessions still lets the listener close.
		/// </summary>
		public void Dispose()
		{
			try
			{
				foreach(SocketInfo v in SocketInfoList) 
				{
					v.Dispose();
				}
			}
			catch(Exception exp)
			{
				Console.WriteLine(exp.Message);
			}
			try
			{
				// Closing the listener completes any pending BeginAccept with
				// ObjectDisposedException. ProcessAcceptResults catches it and returns, which ends
				// the accept loop.
				ListeningSocket.Close();
			}
			catch(Exception exp)
			{
				Console.WriteLine(exp.Message);
			}
			GC.SuppressFinalize(this); 
		}

		/// <summary>
		/// Raises OnDisconnect with the handle, removes the socket from the pending list, then
		/// closes it. ArrayList.Remove does nothing for an absent item, so this also serves the
		/// failed-setup path, where the socket was never added.
		/// </summary>
		public void RemoveSocket(Socket s)
		{
			if (this.FOnDisconnect != null)
				this.FOnDisconnect(this, (long)s.Handle, new EventArgs());
			PendingSocketList.Remove(s);
			s.Close();
		}

		public void RemoveAllSockets()
		{
			// Walks backward because each RemoveSocket shrinks the list, and forward indexing
			// would skip entries.
			for (int index = PendingSocketList.Count - 1; index >= 0; index--)
				RemoveSocket((Socket)PendingSocketList[index]);
		}

		public static void AddSocket(Socket s)
		{
			PendingSocketList.Add(s);
		}

		private static void ProcessAcceptResults(IAsyncResult ar)
		{
			object obj;
			SocketInfo v;
			Socket s;
			AcceptInfo ai;
			bool setupFailed = false;

			//get a socket from async state object
			ai = (AcceptInfo)ar.AsyncState; 
			try
			{
				// If the listener is closed or the accept fails, the method returns here without
				// calling BeginAccept, so no further connections are accepted.
				s = ai.ListeningSocket.EndAccept(ar);
			}
			catch(System.ObjectDisposedException)
			{
				return;
			}
			catch(System.Net.Sockets.SocketException)
			{
				return;
			}
			// Walks backward because RemoveAt shifts later entries. The match is on the peer's
			// numeric address only, so a client reconnecting from the same IP on a different port
			// replaces its old session.
			for(int i=SocketInfoList.Count-1;i>=0;i--) 
			{
				obj = SocketInfoList[i];
				if(obj !=null) 
				{
					v = (SocketInfo)obj;
					if(v.s!=null)
					if(v.RemoteIPAddress == ((IPEndPoint)s.RemoteEndPoint).Address.Address)
					{
						v.Dispose();
						SocketInfoList.RemoveAt(i);
					}
				}
			}
	
			v = new SocketInfo(s,ai);
			SocketInfoList.Add(v); 
			try
			{
				// RemoteIPAddress takes the numeric IPAddress.Address value, the same form the
				// duplicate check above compares.
				v.RemoteIPAddress = ((IPEndPoint)s.RemoteEndPoint).Address.Address;
				v.OnReceiveDataNoParse += ai.FOnReceiveDataNoParse;
				v.OnSendData += ai.FOnSendData;
				v.OnReceive += ai.FOnReceive;
				v.OnUploadFile += ai.FOnUploadFile;
				v.OnUploadFinished += ai.FOnUploadFinished;
				v.OnDownloadFile += ai.FOnDownloadFile;
				v.OnDownloadFinished += ai.FOnDownloadFinished;
				v.DownloadDir = ai.DownloadDir;
				v.UploadDir = ai.UploadDir;
				v.WriteDB = ai.WriteDB;

				// Each session gets its own ProcessBuffer bound to its socket, and packets parsed
				// from it are delivered to the session's DealWithCommandWord.
				v.PB =new ProcessBuffer();
				v.PB.socket = v.s;
				v.PB.OnParsePacket +=new OnParsePacketDelegate(v.DealWithCommandWord);	
				v.PB.Execute();
				// The receive uses the session's own Buffer and callback, with the session as
				// state, so the receive chain continues inside SocketInfo.
				v.s.BeginReceive(v.Buffer, 0, v.Buffer.Length, SocketFlags.None, v.AsyncReceiveCallback, v); 

				if (ai.FOnAccept != null) 
				{
					ClientInfo ci = new ClientInfo();
					ci.ClientIP = IPAddress.Parse(((IPEndPoint)v.s.RemoteEndPoint).Address.ToString()).ToString();
					ci.Port = ((IPEndPoint)v.s.RemoteEndPoint).Port;
					ci.Tag = (long)v.s.Handle;
					ai.FOnAccept(ai, ci, new EventArgs());
				}
		
			}
			catch(SocketException)
			{
				v.AI.RemoveSocket(v.s);
				v.Dispose();
				setupFailed = true;
			}
			/*准备应答下一个Socket的连接*/
			try
			{
				// The next accept is armed only after this connection's setup, so setups for one
				// listener never overlap. If BeginAccept throws, the method returns before
				// AddSocket, and the new socket stays out of the pending list.
				ai.ListeningSocket.BeginAccept(ai.AcceptCallback, ai);
			}
			catch(Exception)
			{
				return;
			}
			// Only sockets whose setup succeeded become visible to GetSocketConnection.
			if (!setupFailed)
				AcceptInfo.AddSocket(s);
		}

		/// <summary>
		/// 根据客户端IP地址获取socket连接
		/// </summary>
		/// <param name="ClientIP"></param>
		/// <returns></returns>
		public Socket GetSocketConnection(string ClientIP)
		{
			Socket socket = null;
			try 
			{
				for(int i = PendingSocketList.Count-1;i>=0;i--) 
				{
					Socket s = (Socket)PendingSocketList[i];
					if(s!=null)
					{
						try
						{
							if(((IPEndPoint)s.RemoteEndPoint).Address.ToString() == ClientIP)
							{
								socket = s;
								break;
							}
						}
						catch(Exception)
						{
						}
					}
				}
			}
			catch(Exception) 
			{

			}

			return socket;
		}

	}

	/// <summary>
	/// MillionSocket套接字连接对象
	/// </summary>
	public class MillionSocketConnection
	{
		private Socket socket;

		public MillionSocketConnection(MillionSocket millionSocket,string ClientIP)
		{
			// socket stays null when no connection matched, and then every SendMessage returns -1.
			socket = millionSocket.GetSocketConnection(ClientIP);
		}

		public int SendMessage(string Value)
		{
			return SendMessage((ushort)5,Value);
		}

		/// <summary>
		/// Locks on the socket so two threads sending through it do not interleave packet bytes.
		/// The serial is fixed at 100. Returns the byte count Send reports, or -1 when there is no
		/// socket or the send throws; the one-argument overload uses command word 5.
		/// </summary>
		public int SendMessage(ushort CmdWord,string Value)
		{
			int SentCount=-1;
			if(socket!=null)
			{
				System.Threading.Monitor.Enter(socket);
				try
				{	
					byte[] data = PacketMethod.PacketData((ushort)100,CmdWord,Value);
					SentCount = socket.Send(data,data.Length,SocketFlags.None);							
				}
				catch(Exception exp)
				{
					Console.WriteLine(exp.Message);
				}
				finally 
				{
					System.Threading.Monitor.Exit(socket);
				}
			}
			return SentCount;
		}
	}
}
