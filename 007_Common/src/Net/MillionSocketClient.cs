/*
 * A TCP client that connects to a server given as an IPv4 string and port, and sends packets
 * framed by PacketMethod. Received bytes are appended to a ProcessBuffer, whose parsed packets
 * return through RecvData and are raised as OnRecvData. Receiving is a chain of asynchronous
 * reads: each completed read appends its bytes and starts the next read. Failures during connect
 * and send are reported to OnError.
 */
namespace Common.Net
{
	using System;
	using System.Net.Sockets;
	

	//**********************************************************
	// SocketClient类
	//**********************************************************
	public class MillionSocketClient : IDisposable
	{
		private const int DataBufferSize = 4096;
		public AsyncCallback AsyncReceiveCallback = new AsyncCallback(ProcessReceiveResults);
    
		public Socket socket;
		/// <summary>
		/// A single read buffer serves every receive. Its bytes are appended to KeepBuffer before
		/// the next BeginReceive reuses it.
		/// </summary>
		public byte[] Buffer = new byte[DataBufferSize];

		private int FPort;
		private string FServerIP; 
		
		public int Port
		{
			get{return FPort;}
			set
			{
				FPort = value;
			}
		}
		public string ServerIP
		{
			get{return FServerIP;}
			set
			{
				FServerIP = value;
			}
		}
		public  ProcessBuffer PB;
		private OnRecvDataDelegate FOnRecvData;
		private OnErrorDelegate FOnError;

		public event OnRecvDataDelegate OnRecvData
		{ 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add { FOnRecvData+=value;} 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove {FOnRecvData-=value;} 
		}
		public event OnErrorDelegate OnError
		{ 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add { FOnError+=value;} 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove {FOnError-=value;} 
		}

		public void Dispose()
		{
			if(socket != null)
			{
				socket.Close();
			}
			PB.Terminal();
			GC.SuppressFinalize(this); 
		}
		
		public MillionSocketClient()
		{
			PB = new ProcessBuffer();
			PB.socket = this.socket;
			PB.OnParsePacket+=new OnParsePacketDelegate(RecvData);	
			PB.Execute();
		}

		/// <summary>
		/// Parser callback. It forwards each parsed packet to OnRecvData with this client as the
		/// sender.
		/// </summary>
		public void RecvData(DataPacket DP,Socket s, EventArgs e)
		{
			if(this.FOnRecvData!=null) 
			{
				FOnRecvData(this,DP,e);
			}
		}
		/// <summary>
		/// Returns false without trying when ServerIP is empty. A failure in parsing the address,
		/// the blocking connect or starting the receive is reported to OnError and returns false.
		/// The receive loop starts only after the connect succeeds.
		/// </summary>
		public bool Connect() 
		{
			bool bConnect = false;
			if(FServerIP == string.Empty)
			{
				return false;
			}
			try 
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
				System.Net.IPAddress Address = System.Net.IPAddress.Parse(FServerIP);
				System.Net.IPEndPoint Endpoint = new System.Net.IPEndPoint(Address,FPort);
				socket.Connect(Endpoint);
				socket.BeginReceive(Buffer,0,DataBufferSize,SocketFlags.None, new AsyncCallback(ProcessReceiveResults),this);
				bConnect = true;
			}
			catch(SocketException e) 
			{
				if(this.FOnError!=null)
				{
					FOnError(this,e);
				}
			}
			catch(Exception e) 
			{
				if(this.FOnError!=null)
				{
					FOnError(this,e);
				}
			}
			return bConnect;
		}

		public bool SendText(string text) 
		{			
			return SendText((ushort)5,text);
		}

		/// <summary>
		/// Returns true when Send reports more than zero bytes. The serial is 1, and the
		/// one-argument overload uses command word 5.
		/// </summary>
		public bool SendText(ushort CmdWord,string text) 
		{			
			bool bSent = false;
			try 
			{
				byte[] data = PacketMethod.PacketData((ushort)1,CmdWord,text);
				bSent = socket.Send(data,data.Length,SocketFlags.None)>0;
			}
			catch(Exception e)
			{
				if(this.FOnError!=null)
				{
					FOnError(this,e);
				}
			}
			return bSent;
		}

        /// <summary>
        /// Sends command 31 with the local time as its text body. Unlike SendText it catches
        /// nothing, so a failed send throws to the caller.
        /// </summary>
        public bool SendHeartPacket()
        {
			byte[] data = null;
            data = PacketMethod.PacketData((ushort)1,(ushort)SocketCommand.HeartCmd_Request,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return socket.Send(data,data.Length,SocketFlags.None)>0;
        }

		/// <summary>
		/// A zero-byte read means the server closed the connection, so no new receive is started
		/// and the loop ends. A SocketException is logged and also ends it, and an
		/// ObjectDisposedException after Dispose is swallowed. The KeepBuffer lock matters because
		/// ProcessPacket locks the buffer object it parses.
		/// </summary>
		private static void ProcessReceiveResults(IAsyncResult ar)
		{
			MillionSocketClient v = (MillionSocketClient)ar.AsyncState;
			try 
			{
				int read = v.socket.EndReceive(ar);
                System.Net.IPEndPoint remoteep = (System.Net.IPEndPoint)v.socket.RemoteEndPoint;
				if (read !=0) 
				{						
					System.Threading.Monitor.Enter(v.PB.KeepBuffer);
					v.PB.KeepBuffer.Append(v.Buffer,(uint)read);
					System.Threading.Monitor.Exit(v.PB.KeepBuffer);	

					v.socket.BeginReceive(v.Buffer,0,v.Buffer.Length,SocketFlags.None,v.AsyncReceiveCallback,v);
				}
			}
			catch(System.ObjectDisposedException)
			{
				return;
			}
			catch(System.Net.Sockets.SocketException e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
