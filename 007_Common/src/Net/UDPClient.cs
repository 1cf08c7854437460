/*
 * A UDP heartbeat client. Start connects a datagram socket to the server, runs a 5-second timer
 * that sends a heartbeat request on each tick, and starts a receive loop feeding a
 * ProcessUDPClientBuffer. Parsed heartbeat replies update lastRecvServerReplyTime. Dispose stops
 * the timer and the parser thread.
 */
using System;

using System.Net;
using System.Net.Sockets;
using System.Timers;

namespace Common.Net
{
	/// <summary>
	/// UDPClient 的摘要说明。
	/// </summary>
	public class UDPClient : IDisposable
	{ 
		private const int Buffer_Length = 1024;

		private byte[] buffer = new byte[Buffer_Length]; //接受数据缓存
		Socket ListenUDP;
		EndPoint ep;

		private ProcessUDPClientBuffer ProcessUDP = new ProcessUDPClientBuffer();
		System.Timers.Timer timer;
		System.Timers.Timer timer1;
		/// <summary>
		/// Time of the last heartbeat reply (command 32); it starts as the construction time.
		/// </summary>
		DateTime lastRecvServerReplyTime = DateTime.Now;

		int FPort;
		public int Port
		{
			get {return FPort;}
			set {FPort=value;}
		}

		private string FServer = "127.0.0.1";
		public string Server
		{
			get 
			{
				return FServer;
			}
		
			set 
			{
				FServer = value;
			}
		}

		private int FSendHeartInterval;
		public int SendHeartInterval
		{
			get {return FSendHeartInterval;}
			set {FSendHeartInterval=value;}
		}

		public UDPClient(string ServerIP, int Port,int HeartInterval)
		{
			FServer = ServerIP;
			FPort = Port;
			FSendHeartInterval = HeartInterval; 
		}
		/// <summary>
		/// 异步发送应答
		/// </summary>
		/// <param name="ar"></param>
		private void LocalSend(IAsyncResult ar)
		{  
				try
				{
					ListenUDP.EndSendTo(ar);
				}
				catch(Exception exp)
				{
					Console.WriteLine(exp.Message);
				}
		}
		/// <summary>
		/// 异步接收数据
		/// </summary>
		/// <param name="ar"></param>
		private void LocalReceive(IAsyncResult ar)
		{
			try 
			{
				
				// ep is overwritten with the sender address. Only the received bytes are copied
				// into KeepBuffer, and a fresh array is allocated before the next receive.
				int received = ListenUDP.EndReceiveFrom(ar,ref ep);
				byte[] data = new byte[received];
				Array.Copy(buffer,0,data,0,received);
				ProcessUDP.KeepBuffer.Append(data);
				buffer = new byte[Buffer_Length];
				ListenUDP.BeginReceiveFrom(buffer,0,Buffer_Length,SocketFlags.None,ref ep, new AsyncCallback(LocalReceive),ListenUDP);
			}
			catch(Exception exp)
			{
				// On any failure the error is logged and the receive is restarted once. If that
				// restart also throws, the loop ends.
				Console.WriteLine(exp.Message);
				try
				{
					ListenUDP.BeginReceiveFrom(buffer,0,Buffer_Length,SocketFlags.None,ref ep, new AsyncCallback(LocalReceive),ListenUDP);
				}
				catch(Exception exp2)
				{
					Console.WriteLine(exp2.Message);
				}
			}
		}
		/// <summary>
		/// Only command 32 is acted on; every other parsed packet is ignored.
		/// </summary>
		public void DealWithCommandWord(DataPacket DP, EventArgs e)
		{			
			switch(DP.CmdWord)
			{
				case (ushort)SocketCommand.HeartCmd_Reply :
					lastRecvServerReplyTime = System.DateTime.Now;
					break;
			}
		}
		public void Start() 
		{
			try 
			{
				// A repeated Start disposes the earlier timer, so only one heartbeat timer is
				// running.
				if(timer!=null)
				{
					timer.Dispose();
				}
				timer = new System.Timers.Timer(5000); 
				timer.Elapsed += new ElapsedEventHandler(TimeElapsedEvent);
				timer.Start();

				ProcessUDP.OnParsePacket +=new OnParseUDPPacketDelegate(DealWithCommandWord);	
				ProcessUDP.Execute();

				ListenUDP = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
				IPAddress server = IPAddress.Parse(FServer);
				ep = new IPEndPoint(server,FPort);
				ListenUDP.Connect(ep);
				ListenUDP.BeginReceiveFrom(buffer,0,Buffer_Length,SocketFlags.None,ref ep, new AsyncCallback(LocalReceive),ListenUDP);		        
			}
			catch(Exception exp) 
			{
				Console.Write(exp.Message);
			}
		}

		/// <summary>
		/// The timer is stopped during the tick and restarted in finally, so ticks never overlap
		/// and a failed send still keeps the heartbeat going. Each request goes out roughly 5 s
		/// after the previous tick ends, with serial 1 and the local time as its body.
		/// </summary>
		private void TimeElapsedEvent(object sender,System.Timers.ElapsedEventArgs e) 
		{
			timer.Stop();
			try 
			{
				byte[] data = null;
				data = PacketMethod.PacketData((ushort)1,(ushort)SocketCommand.HeartCmd_Request,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				ListenUDP.BeginSendTo(data,0,data.Length, SocketFlags.None, ep,new AsyncCallback(LocalSend),ListenUDP);
			}
			finally 
			{
				timer.Start();
			}
		}


		
		private void Time1ElapsedEvent(object sender,System.Timers.ElapsedEventArgs e) 
		{
			timer1.Stop();
			try 
			{
			}
			finally 
			{
				timer1.Start();
			}
		}

		public void Dispose()
		{
			if(timer!=null)
			{
				timer.Stop();
			}
			ProcessUDP.Terminal();
			GC.SuppressFinalize(this); 
		}
	}
}
