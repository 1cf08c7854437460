/*
 * A background parser for UDPClient. Received bytes accumulate in KeepBuffer, and a
 * lowest-priority thread wakes every 500 ms to take at most one complete packet and raise
 * OnParsePacket with it.
 */
namespace Common.Net
{
	using System;
	using System.Net.Sockets;
	using System.Threading;

	/// <summary>
	/// ProcessBuffer 的摘要说明。
	/// </summary>
	internal class ProcessUDPClientBuffer
	{
		public ByteBuilder KeepBuffer = new ByteBuilder((uint)8192);
		public string str = string.Empty;
		private OnParseUDPPacketDelegate FOnParsePacket;
		public event OnParseUDPPacketDelegate OnParsePacket 
		{ 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add 
			{ 
				FOnParsePacket += value;
			} 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove 
			{   
				FOnParsePacket -= value;
			} 
		}
	 	 	 
		private bool IsBreak = false;
		private Thread t;

		/// <summary>
		/// Waits at most 2 s for the loop to notice IsBreak. Execute must have run first, since t
		/// is null until then.
		/// </summary>
		public void Terminal()
		{
			IsBreak = true;
			t.Join(2000);
		}

		public void Process()
		{
			DataPacket dp;
			dp = new DataPacket();
			while(!IsBreak)
			{				
				// Only one packet is taken per wake-up, so a buffer holding several packets is
				// worked off over several 500 ms cycles.
				if(PacketMethod.ProcessPacket(ref KeepBuffer,ref dp))
				{
					System.Threading.Monitor.Enter(str);
					if(this.FOnParsePacket!=null)				
						this.FOnParsePacket(dp,new EventArgs());
					System.Threading.Monitor.Exit(str);
				}
				Thread.Sleep(500);
			}
		}
			
		public void Execute()
		{
			t = new Thread(new ThreadStart(this.Process));
			t.Priority = ThreadPriority.Lowest;
			t.Start();
		}
	}
}
