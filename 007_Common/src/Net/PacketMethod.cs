/*
 * Builds and parses the framed packet format used by the TCP and UDP classes here. A packet is a
 * 0x02 start byte, 16 header bytes, the body and a 0x03 end byte, so an n-byte body gives an 18 +
 * n byte packet. The header holds version, serial, command word, sender IPv4 address, two flag
 * bytes and body length. ProcessPacket takes at most one packet off the front of an accumulating
 * buffer per call.
 */
namespace Common.Net
{
	using System;
	using System.Text;
	using System.Net;
	using System.Net.Sockets;
	/// <summary>
	/// 数据包处理相关方法
	/// </summary>
	public class PacketMethod
	{
		public const byte sAtx = 0x02;//文本开始符
		public const byte sEtx = 0x03;//文本结束符
		public const byte Packet_Head_Tag = 0x02; //数据包起始标记
		public const byte Packet_End_Tag = 0x03;  //数据包结束标记
		public const ushort Protocol_Version = 0x01; //协议版本
		/// <summary>
		/// Counts the start byte plus the 16 header bytes, so the body starts at offset 17.
		/// </summary>
		public const ushort Packet_Head_Length = 17; //数据包命令头长度(隐含命令尾长度)
		public const ushort Packet_End_Length = 1; //数据包命令尾长度
		#region 打包数据
		public static byte[] PacketData(ushort Serial, ushort CmdWord,string msg) 
		{	
			// Text is encoded with the system default code page, so the receiving side must decode
			// with a matching code page to read it back.
			byte[] data = Encoding.Default.GetBytes(msg);
			return PacketData(Serial,CmdWord,data);
		}
		public static byte[] PacketData(ushort Serial, ushort CmdWord,byte[] msg) 
		{	
			string hostName = System.Net.Dns.GetHostName();
			IPHostEntry ipHost = System.Net.Dns.Resolve(hostName);
			IPAddress [] ipAddress = ipHost.AddressList;
			string ip = string.Empty;
			// ip is always empty when tested, so the first address the local host name resolves to
			// is the one used.
			if(ip == string.Empty)
			{
				ip = ipAddress[0].ToString();
			}

			IPAddress curip = IPAddress.Parse(ip);
			uint ip_uint = uint.Parse(curip.Address.ToString());

			ByteBuilder sb = new ByteBuilder(200);
			sb.Append(Packet_Head_Tag);

			// BitConverter uses host byte order, so on a little-endian host the version, serial,
			// command word and length are written low byte first.
			byte[] ByteProtocol_Version = System.BitConverter.GetBytes(Protocol_Version);
			sb.Append(ByteProtocol_Version);

			byte[] ByteSerial = System.BitConverter.GetBytes(Serial);
			sb.Append(ByteSerial);
			
			byte[] ByteCmdWord = System.BitConverter.GetBytes(CmdWord);
			sb.Append(ByteCmdWord);

			byte[] ByteIP = System.BitConverter.GetBytes(ip_uint);
			System.Array.Reverse(ByteIP);
			sb.Append(ByteIP);

			// These fill offsets 11 and 12. ProcessPacket reads offset 12 as the need-reply flag,
			// so packets built here always decode with IsNeedReply false.
			sb.Append((byte)0);
			sb.Append((byte)0);

			byte[] ByteLength = System.BitConverter.GetBytes(msg.Length);
			sb.Append(ByteLength);
			
			sb.Append(msg);	
			sb.Append(Packet_End_Tag);
			
			//数据包的长度相关属性
			uint n = (uint)(msg.Length+Packet_Head_Length+1);
			// For example, a 5-byte body gives n = 23, which is the whole packet including the end
			// tag.
			return sb.GetElements(0,n);
		}
		#endregion		

		#region 解析数据包
		/// <summary>
		/// Returns true only when a complete packet and its end tag were removed from the front of
		/// buffer. dp's header fields may be overwritten even when it returns false, so callers
		/// read dp only on true. The buffer is locked for the whole parse.
		/// </summary>
		public static bool ProcessPacket(ref ByteBuilder buffer,ref DataPacket dp)
		{
			bool bProcessed = false;
			if(buffer.Length>0)
			{
				System.Threading.Monitor.Enter(buffer);
				int n = buffer.Search(PacketMethod.Packet_Head_Tag);
				bool bFoundHeadTag = false;
				
				// If there is no start byte, the whole buffer is discarded. If the start byte is
				// past offset 0, its offset goes to Remove and this call returns false, so parsing
				// resumes on the next call.
				switch(n) 
				{
					case -1 :
						buffer.Clear();
						break;
					case 0 :
						bFoundHeadTag = true;
						break;
					default :
						buffer.Remove((uint)n);
						break;
				}
				if (bFoundHeadTag && buffer.Length >= PacketMethod.Packet_Head_Length) 
				{
					//将buffer前17个字符的命令头复制
					byte[] ByteProtocol_Version = new byte[2];
					byte[] ByteSerial = new byte[2];
					byte[] ByteCmdWord = new byte[2];
					byte[] ByteClientIP = new byte[4];
					byte[] ByteLength = new byte[4];
				
					ByteProtocol_Version = buffer.GetElements(1,2);
					ByteSerial = buffer.GetElements(3,2);
					ByteCmdWord = buffer.GetElements(5,2);
					ByteClientIP = buffer.GetElements(7,4);
					// Offset 11 is read and discarded.
					buffer.GetElement(11);
					byte bIsNeedReply = buffer.GetElement(12);					
					ByteLength = buffer.GetElements(13,4);					
				
					uint iLength = ByteBuilder.Bytes2Int32(ByteLength);				
				
					dp.Protocol_Ver = ByteBuilder.Bytes2Int16(ByteProtocol_Version);
					dp.IP = string.Format("{0}.{1}.{2}.{3}",ByteClientIP[3],ByteClientIP[2],ByteClientIP[1],ByteClientIP[0]);
					dp.Serial = ByteBuilder.Bytes2Int16(ByteSerial); 					
					dp.CmdWord = ByteBuilder.Bytes2Int16(ByteCmdWord);
					dp.IsNeedReply = (bIsNeedReply==1)?true:false;				
					//如果有整个包的数据,处理完毕后将此数据包从buffer中移除
					if ((ulong)buffer.Length>=18UL+iLength && buffer.GetElement((uint)(Packet_Head_Length+iLength))==PacketMethod.Packet_End_Tag) 
					{
						dp.Data = new byte[(int)iLength];
						dp.Data = buffer.GetElements(Packet_Head_Length,iLength);	
						buffer.Remove(0,(uint)(18+iLength));
						bProcessed = true;
					}
					else if ((ulong)buffer.Length>=18UL+iLength)
					{
						try
						{
							buffer.Remove(0,(uint)(Packet_Head_Length+iLength));
						}
						catch(Exception em) 
						{
							Console.WriteLine(em.Message);
						}
					}
				}
				System.Threading.Monitor.Exit(buffer);
			}	
			return bProcessed;
		}
		#endregion

		#region IP地址转换
		/// <summary>
		/// 将IP转为总位数int 值
		/// </summary>
		/// <param name="ipvalue"></param>
		/// <returns></returns>
		public static int IPToNumber(string ipvalue) 
		{
			string[] ipstringarr = ipvalue.Split(".".ToCharArray());
			string hexstring = "";
			foreach(string str in ipstringarr) 
			{
				hexstring += Convert.ToInt16(str).ToString("x2");
				
			}
			return Int32.Parse(hexstring,System.Globalization.NumberStyles.HexNumber);
		}

		/// <summary>
		/// 将int转为ip
		/// </summary>
		/// <param name="ipvalue"></param>
		/// <returns></returns>
		public static string NumberToIP(char[] ipvalue) 
		{ 
			return ""; 
		}
		#endregion
    }	
}
