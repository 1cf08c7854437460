/*
 * A UDP heartbeat server. Start binds on every local address at Port and runs a receive loop that
 * queues each datagram with its sender endpoint. A ProcessUDPBuffer thread parses the queued
 * datagrams and calls back DealWithCommandWord, which answers every parsed packet with a heartbeat
 * reply to its sender.
 */
using System;

using System.Net;
using System.Net.Sockets;

namespace Common.Net
{
	/// <summary>
	/// Summary description for UDPInfo.
	/// </summary>
	internal class UDPInfo : IDisposable
	{
		private const int Buffer_Length = 1024;
		Socket ListenUDP;

		private byte[] buffer = new byte[Buffer_Length]; //接受数据缓存
		/// <summary>
		/// Each receive overwrites this with the sender's address; it starts as any address, port
		/// 0.
		/// </summary>
		private EndPoint ep = new IPEndPoint(IPAddress.Any,0);
		private ProcessUDPBuffer ProcessUDP = new ProcessUDPBuffer();

		int FPort;
		public int Port
		{
			get {return FPort;}
			set {FPort=value;}
		}

		public UDPInfo(int Port)
		{
			FPort = Port;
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
				
				// The whole 1024-byte array is queued whatever the received count, and the
				// packet's own length field and end tag mark where its data stops. The endpoint is
				// copied because the next receive overwrites ep, and a new buffer is allocated so
				// the queued entry keeps its bytes.
				ListenUDP.EndReceiveFrom(ar,ref ep);
				UDPPacketInfo upi = new UDPPacketInfo();
				upi.data = buffer;
				upi.ep = new IPEndPoint(((IPEndPoint)ep).Address,((IPEndPoint)ep).Port);
				ProcessUDP.UDPPacketBuffer.Add(upi);
				buffer = new byte[Buffer_Length];
				ListenUDP.BeginReceiveFrom(buffer,0,Buffer_Length,SocketFlags.None,ref ep, new AsyncCallback(LocalReceive),ListenUDP);

			}
			catch(Exception exp)
			{
				Console.WriteLine(exp.Message);
				// An ObjectDisposedException, such as after Dispose closes the socket, ends the
				// loop. Any other error restarts the receive once.
				if (!(exp is ObjectDisposedException))
				{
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
		}

        /// <summary>
        /// Replies with command 32, echoes the request's serial and sends the local time as the
        /// body. It then logs the sender and the request body, decoded with the default code page.
        /// </summary>
        public void DealWithCommandWord(DataPacket DP, EndPoint ep)
        {
            byte[] data = null;
            data = PacketMethod.PacketData(DP.Serial, (ushort)SocketCommand.HeartCmd_Reply, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            ListenUDP.BeginSendTo(data, 0, data.Length, SocketFlags.None, ep, new AsyncCallback(LocalSend), ListenUDP);
            System.Console.WriteLine(string.Format("{0},{1}",((IPEndPoint)ep).ToString(),System.Text.Encoding.Default.GetString(DP.Data)));
        }

		public void Start() 
		{
			try 
			{
                // ProcessUDPBuffer must hold this object before datagrams arrive, or its null
                // check drops every parsed packet.
                ProcessUDP.SetUDPInfoObject(this);
				ProcessUDP.Execute();

				ListenUDP = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
				IPEndPoint p = new IPEndPoint(IPAddress.Any,FPort);
				ListenUDP.Bind((EndPoint)p);
				ListenUDP.BeginReceiveFrom(buffer,0,Buffer_Length,SocketFlags.None,ref ep, new AsyncCallback(LocalReceive),ListenUDP);		        
			}
			catch(Exception exp) 
			{
				Console.Write(exp.Message);
			}
		}

		public void Dispose()
		{
			ProcessUDP.Terminal();
			if (ListenUDP != null)
				ListenUDP.Close();
			GC.SuppressFinalize(this); 
		}
	}
}
