/*
 * Small file helpers: an existence check, the config file path, and reading a stream into a byte
 * array.
 */
using System;
using System.IO;

namespace Common.File
{
	/// <summary>
	/// 文件功能库.
	/// </summary>
	public class Pub
	{
        public static bool IsFileExists(string filePath)
        {
            return System.IO.File.Exists(filePath);
        }

        /// <summary>
        /// 客户端配置文件 Config.ini 的路径 (程序目录下)
        /// </summary>
        public static string GetConfigPath()
        {
            // The file name is appended directly to the result of GetAppPath, with no separator
            // added here.
            return Common.Application.Pub.GetAppPath() + "Config.ini";
        }

		public static byte[] ConvertStreamToByteArray(Stream stream) 
		{   
			// Convert Stream to Byte[]   
			int byteReaded; 
			MemoryStream memoryStream = new MemoryStream();   
			// Reads from the current position one byte at a time until ReadByte returns -1; the
			// stream is neither rewound nor closed.
			while ( (byteReaded = stream.ReadByte()) != -1 )
			{
				memoryStream.WriteByte((byte)byteReaded); 
			} 
			return memoryStream.ToArray();
		}
	}
}
