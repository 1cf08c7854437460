/*
 * Growable byte buffer. Append copies bytes to the end and grows the backing array by exactly the
 * shortfall. Remove cuts out a block, shifts later bytes down, and trims the array back to its
 * initial size once the used length drops below that size. curr_len counts used bytes and
 * buffer.Length is the capacity. Static helpers convert byte or char arrays to unsigned integers
 * through BitConverter.
 */
namespace Common.Net
{
	using System;

	public class ByteBuilder
	{
		private byte[] buffer;
		private uint	curr_len;
		private uint	initlen; 

		public ByteBuilder(uint InitLength)
		{
			initlen = InitLength;
			buffer = new byte[initlen];
		}

		//扩充
		private void extendspace(uint extendlen)
		{
			// The old contents pass through a temporary copy so they survive the reallocation.
			byte[] temp = new byte[buffer.Length];
			Array.Copy(buffer,temp,buffer.Length);
			buffer = new byte[buffer.Length + extendlen];
			Array.Copy(temp,buffer,temp.Length);
		}

		//缩容
		private void shrink(uint shrinklen)
		{
			byte[] temp = new byte[buffer.Length - shrinklen];
			Array.Copy(buffer,temp,temp.Length);
			buffer = new byte[temp.Length];
			Array.Copy(temp,buffer,temp.Length);
		}
		public uint Length
		{
			get{
				return curr_len;
			}
		}
		public void Append(byte[] value)
		{	
			Append(value, (uint)value.Length);
		}
		public void Append(byte value)
		{	
			byte[] bytevalue = new byte[] {value};
			Append(bytevalue, 1);
		}
		public void Append(byte[] value, uint len)
		{
			// The array grows only by the missing amount: capacity 4 with 3 used plus 5 appended
			// gives 3+5-4 = 4 more, so capacity 8. An append that overflows again reallocates
			// again.
			if (curr_len + len > buffer.Length)
				extendspace(curr_len + len - (uint)buffer.Length);

			Array.Copy(value, 0, buffer, (int)curr_len, (int)len);
			curr_len += len;
		}

		public void Remove(uint startindex, uint len)
		{
			// A length larger than the stored data is ignored silently.
			if (curr_len < len)
				return;
			// For example, with 10 used bytes, removing 3 at index 2 keeps bytes 0–1, then copies
			// bytes 5–9 (10-3-2 = 5 bytes) to index 2, leaving 7.
			byte[] newbyte = new byte[curr_len-len];
			// Keeps the bytes before startindex and the bytes after the removed block.
			Array.Copy(buffer, 0, newbyte, 0, (int)startindex);
			Array.Copy(buffer, (int)(startindex+len), newbyte, (int)startindex, (int)(curr_len-len-startindex));

			buffer = new byte[buffer.Length];
			Array.Copy(newbyte, 0, buffer, 0, newbyte.Length);
			curr_len -= len;
			
			// Example: initlen 4, capacity 8, used length falls to 3, so shrink by 8-4 and
			// capacity returns to 4.
			if(curr_len<initlen && buffer.Length>initlen)
			{
				shrink((uint)buffer.Length - initlen);
			}
		}

		public void Remove(uint len)
		{
			Remove(0, len);
		}

		public void Clear()
		{
			// Removing every used byte from the start leaves length 0, and capacity goes back to
			// the initial size.
			Remove(curr_len);
		}

		public byte[] GetElements(uint startindex, uint len)
		{
			byte[] results = new byte[len];
			Array.Copy(buffer, startindex, results, 0, (int)len);
			return results;
		}

		public uint GetElements(uint startindex, uint len, ref byte[] elements)
		{
			uint arrlen = 0;
			//读取到末尾
			if (len < curr_len - startindex)
				arrlen = len;
			else
				arrlen = curr_len - startindex;

			byte[] newbyte = new byte[arrlen];
			Array.Copy(buffer, startindex, newbyte, 0, (int)arrlen);
			elements = newbyte;
			return arrlen;
		}

		public string GetElements(uint startindex, uint len, System.Text.Encoding encoding)
		{
			byte[] newbyte = new byte[len];
			newbyte = GetElements(startindex, len);
			return encoding.GetString(newbyte);
		}
		
		public byte GetElement(uint index)
		{
			// An index at or past Length returns 0, the same as a stored zero byte.
			if (index < curr_len) return buffer[index];

			return 0;
		}

		public int Search(byte value)
		{
			return Array.IndexOf(buffer, value);
		}

		/// <summary>
		/// Reads the first four bytes in the machine's byte order.
		/// </summary>
		public static uint Bytes2Int32(byte[] value)
		{
			return BitConverter.ToUInt32(value, 0);
		}

		public static ushort Bytes2Int16(byte[] value)
		{
			return BitConverter.ToUInt16(value, 0);
		}

		/// <summary>
		/// Each char is cut to its low byte before conversion.
		/// </summary>
		public static ushort Bytes2Int16(char[] value)
		{
			byte[] bvalue = new byte[value.Length];
			for(int i=0;i<value.Length;i++)
			{
				bvalue[i] = (byte)value[i];
			}
			return Bytes2Int16(bvalue);
		}

		public static uint Bytes2Int32(char[] value)
		{
			byte[] bvalue = new byte[value.Length];
			for(int i=0;i<value.Length;i++)
			{
				bvalue[i] = (byte)value[i];
			}
			
			return Bytes2Int32(bvalue);
		}

	}
}
