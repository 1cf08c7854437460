/*
 * A worker thread drains datagrams queued by UDPInfo. Every 200 ms it takes the oldest entry,
 * parses at most one packet from it, and passes that packet with the sender endpoint to
 * UDPInfo.DealWithCommandWord.
 */
namespace Common.Net
{
	using System.Net.Sockets;
	using System.Threading;
	using System.Collections;

	/// <summary>
	/// ProcessBuffer 的摘要说明。
	/// </summary>
	internal class ProcessUDPBuffer
	{  	 	 
		public ArrayList UDPPacketBuffer = ArrayList.Synchronized(new ArrayList());	
		private bool IsBreak = false;
		private Thread t;
        private UDPInfo FUDPInfo;

        public void SetUDPInfoObject(UDPInfo udpInfo)
        {
            FUDPInfo = udpInfo;
        }
		/// <summary>
		/// Execute must have run first, since t is null until then. Join waits at most 2 s.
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
				if(UDPPacketBuffer.Count>0)
				{
					UDPPacketInfo upi = (UDPPacketInfo)UDPPacketBuffer[0];
					ByteBuilder bb = new ByteBuilder((uint)1024);
					bb.Append(upi.data);
					if(PacketMethod.ProcessPacket(ref bb,ref dp))
					{
                        if (FUDPInfo != null)
                        {
                            FUDPInfo.DealWithCommandWord(dp, upi.ep);
                        }
					}
					// The entry is removed whether or not parsing succeeded, so a datagram that
					// does not parse is dropped.
					UDPPacketBuffer.RemoveAt(0);
				}
				Thread.Sleep(200);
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
