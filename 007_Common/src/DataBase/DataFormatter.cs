/*
 * Converts a DataSet to bytes and back in four formats: plain BinaryFormatter output, that output
 * inside a single-entry Zip archive, that output in a BZip2 stream, or the DataSet's XML
 * compressed with zlib. Each format has its own writer and reader, and bytes must go back through
 * the matching reader. Only the XML reader that takes bytes falls back to reading uncompressed
 * XML. The binary writers set RemotingFormat on the DataSet they are given, so they change the
 * caller's object. The zlib helpers return sizes through ref parameters and show failure with null
 * instead of an exception.
 */
using System;
using System.Data;
using System.IO;

using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using OpenNETCF.Compression;

namespace Common.DataBase
{
    public class DataFormatter
    {
        private DataFormatter()
        {
        }
        public static byte[] GetBinaryFormatData(DataSet dsOriginal)
        {
            byte[] b = null;
            MemoryStream  stream = new MemoryStream();
            IFormatter formatter=new BinaryFormatter();
            // Binary remoting format makes the DataSet write its table contents in binary form
            // instead of XML inside the formatter payload; the setting stays on the caller's
            // DataSet afterwards.
            dsOriginal.RemotingFormat = SerializationFormat.Binary;
            formatter.Serialize(stream, dsOriginal);
            b = stream.ToArray();
            stream.Close();
            stream.Dispose();

            return b;
        }
        public static DataSet RetrieveDataSet(byte[] binaryData)
        {
            DataSet ds = null;
            MemoryStream stream = new MemoryStream(binaryData);
            IFormatter formatter = new BinaryFormatter();
            // Throws if the bytes did not come from GetBinaryFormatData, for example if they came
            // from the Zip or BZip2 writers, because those bytes are compressed.
            object obj = formatter.Deserialize(stream);
            ds = (DataSet)obj;
            return ds;
        }

        //压缩格式1：需要知道自己的压缩类型是用什么方式
        #region 压缩格式1
        public static byte[] GetBinaryFormatDataForZip(DataSet dsOriginal)
        {
            byte[] b = null;
            dsOriginal.RemotingFormat = SerializationFormat.Binary;
            MemoryStream stream = new MemoryStream();
            ZipOutputStream  zipStream = new ZipOutputStream(stream);
            // The single archive entry is named after DataSetName; the reader ignores the name and
            // just opens the first entry.
            zipStream.PutNextEntry(new ZipEntry(dsOriginal.DataSetName));
            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(zipStream, dsOriginal);
            zipStream.CloseEntry();
            // Closing the zip stream writes the end of the archive before ToArray is taken;
            // MemoryStream.ToArray still works after the underlying stream is closed.
            zipStream.Close();
            b = stream.ToArray();
            stream.Close();
            stream.Dispose();

            return b;
        }
        public static byte[] GetBinaryFormatDataForZip(DataSet dsOriginal,string SavePath)
        {
            byte[] b = GetBinaryFormatDataForZip(dsOriginal);
            // FileMode.Create overwrites any existing file at SavePath; the same bytes are also
            // returned to the caller.
            FileStream fs = new FileStream(SavePath,FileMode.Create);
            fs.Write(b, 0, b.Length);
            fs.Close();
            fs.Dispose();
            return b;
        }
        public static DataSet RetrieveDataSetForZip(byte[] binaryData)
        {       
            DataSet ds = null;
            MemoryStream stream = new MemoryStream(binaryData);
            IFormatter formatter = new BinaryFormatter();
            ZipInputStream zipStream = new ZipInputStream(stream);
            // Moves to the first entry so that Deserialize reads that entry's data and not the
            // archive headers.
            zipStream.GetNextEntry();
            object obj = formatter.Deserialize(zipStream);
            zipStream.CloseEntry();
            zipStream.Close();
            ds = (DataSet)obj;
            return ds;
        }
        #endregion
        //压缩格式2:自己知道是什么压缩格式
        #region 压缩格式2
        public static byte[] GetBinaryFormatDataForBZip2(DataSet dsOriginal)
        {
            byte[] b = null;
            MemoryStream stream = new MemoryStream();
            BZip2OutputStream bzip2 = new BZip2OutputStream(stream);
            IFormatter formatter = new BinaryFormatter();
            dsOriginal.RemotingFormat = SerializationFormat.Binary;
            formatter.Serialize(bzip2, dsOriginal);
            // Close flushes the last compressed block, so the bytes in the memory stream are
            // complete before ToArray copies them.
            bzip2.Close();
            b = stream.ToArray();
            stream.Close();
            stream.Dispose();
            return b;
        }
        public static void GetBinaryFormatDataForBZip2(DataSet dsOriginal, string SavePath)
        {
            byte[] b = GetBinaryFormatDataForBZip2(dsOriginal);
            FileStream fs = new FileStream(SavePath, FileMode.Create);
            fs.Write(b, 0, b.Length);
            fs.Close();
            fs.Dispose();
        }
        public static DataSet RetrieveDataSetForBZip2(byte[] binaryData)
        {
            DataSet ds = null;
            MemoryStream stream = new MemoryStream(binaryData);
            IFormatter formatter = new BinaryFormatter();
            BZip2InputStream bzip2 = new BZip2InputStream(stream);
            object obj = formatter.Deserialize(bzip2);
            bzip2.Close();
            ds = (DataSet)obj;
            return ds;
        }
        #endregion
        #region 压缩格式3：常用压缩方式:xml格式压缩
        public static Stream Serialize(DataSet objDs)
        {
            try
            {
                Stream stream = new MemoryStream();
                // The returned stream is left positioned at its end after WriteXml, so readers
                // must reset Position to 0; any exception gives null.
                objDs.WriteXml(stream);
                return stream;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] Serialize(string data, ref int len)
        {
            // Encoding.Default uses the machine's ANSI code page, so text that code page cannot
            // hold is lost, and the reader must decode with the same code page.
            byte[] b = System.Text.Encoding.Default.GetBytes(data);
            // The output buffer is twice the input size; for example 1,000 input bytes get a
            // 2,000-byte buffer, and nLen receives the actual compressed length, which the result
            // is trimmed to.
            byte[] bCompress = new byte [b.Length*2];
            int nLen = 0;
            ErrorCode errorCode = zlib.Compress(bCompress, b ,ref nLen);
            if (errorCode == ErrorCode.Ok)
            {
                b = new byte[nLen];
                Array.Copy(bCompress, b, nLen);
                len = nLen;
            }
            else
            {
                b = null;
            }
            return b;

        }

        public static byte[] Serialize(DataSet objDs, ref int len)
        {
            Stream stream = Serialize(objDs);
            BinaryReader br = new BinaryReader(stream);
            // Rewinds the XML stream, which Serialize(DataSet) leaves at its end; without this
            // ReadBytes would return nothing.
            br.BaseStream.Position = 0;

            len = Convert.ToInt32(stream.Length);

            byte[] b = new byte[len];
            b = br.ReadBytes(len);

            byte[] bCompress = new byte[len * 2];
            int nLen = 0;
            ErrorCode errorCode = zlib.Compress(bCompress, b, ref nLen);
            if (errorCode == ErrorCode.Ok)
            {
                b = new byte[nLen];
                Array.Copy(bCompress, b, nLen);
                len = nLen;
            }
            else
            {
                b = null;
            }
            return b;
        }

        public static DataSet Deserialize(Stream stream)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(stream);
                return ds;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] Deserialize(byte[] b, ref int afterLen)
        {
            try
            {
                // Room for output up to fifty times the compressed size; for example a 200-byte
                // input allows up to 10,000 bytes, and afterLen receives the real length.
                byte[] b1 = new byte[b.Length * 50];
                ErrorCode errorCode;
                errorCode = zlib.Uncompress(b1, b, ref afterLen);
                Stream stream;
                if (errorCode == ErrorCode.Ok)
                {
                    stream = new MemoryStream(b1, 0, afterLen);
                    b = new byte[afterLen];
                    Array.Copy(b1, b, afterLen);

                    return b;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public static DataSet Deserialize(byte[] b)
        {
            try
            {
                int nLen = 0;
                byte[] b1 = new byte[b.Length * 50];
                ErrorCode errorCode;
                errorCode = zlib.Uncompress(b1, b, ref nLen);
                Stream stream=null;
                if (errorCode == ErrorCode.Ok)
                {
                    // On success the XML is read only from the first nLen bytes of the oversized
                    // buffer.
                    stream = new MemoryStream(b1, 0, nLen);
                }
                else
                {
                    // If zlib fails, the bytes are treated as plain, uncompressed XML, so data
                    // written by Serialize(DataSet) without compression still loads.
                    stream = new MemoryStream(b);
                }
                stream.Position = 0;
                return Deserialize(stream);
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }
}
