/*
 * Sends text through a local MillionSocket server and client and checks the reply text and command
 * word that the server handler sets. Also checks that PacketMethod.ProcessPacket reports no packet
 * until the last byte of a framed packet has arrived.
 */
using System;
using System.Text;
using System.Threading;
using Common.Net;
using Xunit;

public class NetTests
{
    [Fact]
    public void ServerAnswersClientText()
    {
        // Listens on loopback on fixed ports 46060 (TCP) and 46061 (UDP).
        MillionSocket server = new MillionSocket { ServerIP = "127.0.0.1", ListenPort = 46060, UDPListenPort = 46061 };
        server.OnReceive += (object sender, DataPacket dp, ref ushort cmd, EventArgs e) =>
        {
            // Setting cmd through the ref parameter sets the command word of the reply, which the
            // client reads back as CmdWord 7.
            cmd = 7;
            return "ok:" + Encoding.Default.GetString(dp.Data);
        };
        server.Start();
        MillionSocketClient client = new MillionSocketClient { ServerIP = "127.0.0.1", Port = 46060 };
        string reply = null;
        ushort replyCmd = 0;
        ManualResetEvent got = new ManualResetEvent(false);
        client.OnRecvData += (sender, dp, e) =>
        {
            replyCmd = dp.CmdWord;
            reply = Encoding.Default.GetString(dp.Data);
            got.Set();
        };
        try
        {
            Assert.True(client.Connect());
            Assert.True(client.SendText("hello"));
            // Waits at most five seconds for the reply; the finally block disposes both ends even
            // when an assertion fails.
            Assert.True(got.WaitOne(5000));
            Assert.Equal("ok:hello", reply);
            Assert.Equal(7, replyCmd);
        }
        finally
        {
            client.Dispose();
            server.Dispose();
        }
    }

    [Fact]
    public void PacketWithoutItsEndByteWaitsForIt()
    {
        byte[] packet = PacketMethod.PacketData(1, 7, "hello");
        ByteBuilder received = new ByteBuilder(8192);
        // Appends everything except the final byte, so the buffer holds an incomplete packet.
        received.Append(packet, (uint)packet.Length - 1);
        DataPacket dp = new DataPacket();
        Assert.False(PacketMethod.ProcessPacket(ref received, ref dp));
        received.Append(packet[packet.Length - 1]);
        Assert.True(PacketMethod.ProcessPacket(ref received, ref dp));
        Assert.Equal("hello", Encoding.Default.GetString(dp.Data));
    }
}
