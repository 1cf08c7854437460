/*
 * Runs a background polling thread that turns bytes accumulated in KeepBuffer into DataPackets.
 * Every 50 ms the loop asks PacketMethod.ProcessPacket for one packet and, on success, raises
 * OnParsePacket with it and the associated socket while holding a monitor on str. SocketInfo
 * appends received bytes to KeepBuffer. Terminal sets a flag that ends the loop after its current
 * iteration.
 */
using System;
using System.Threading;
using Common.Net.PacketParse;

namespace Common.Net
{
    public class ProcessBuffer
    {
        public ByteBuilder KeepBuffer = new ByteBuilder(1024 * 8);
        private bool IsBreak = false;
        private Thread t;
        public System.Net.Sockets.Socket socket;
        public string str = string.Empty;
        public event OnParsePacketDelegate OnParsePacket;
        public void Terminal()
        {
            IsBreak = true;
        }
        public void Process()
        {
            DataPacket dp = new DataPacket();
            while (!IsBreak)
            {
                if (PacketMethod.ProcessPacket(ref KeepBuffer, ref dp))
                {
                    Monitor.Enter(str);
                    if (OnParsePacket != null)
                    {
                        OnParsePacket(dp, socket, new EventArgs());
                    }
                    Monitor.Exit(str);
                }

                Thread.Sleep(50);
            }
        }
        public void Execute()
        {
            t = new Thread(new ThreadStart(this.Process));
            t.Priority = ThreadPriority.Normal;
            t.Start();
        }
    }
}
