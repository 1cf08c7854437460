// Stand-in for OpenNETCF.Compression.zlib (the Windows CE zlib wrapper that 007 DataFormatter calls):
// compress/uncompress in zlib format (RFC 1950) through SharpZipLib's Deflater/Inflater.
using System;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace OpenNETCF.Compression
{
    /// <summary>zlib return codes</summary>
    public enum ErrorCode
    {
        Ok = 0, StreamEnd = 1, NeedDictionary = 2, Errno = -1, StreamError = -2,
        DataError = -3, MemoryError = -4, BufferError = -5, VersionError = -6
    }

    /// <summary>zlib compress/uncompress into a caller's buffer; destLen gets the written length</summary>
    public static class zlib
    {
        public static ErrorCode Compress(byte[] dest, byte[] src, ref int destLen)
        {
            Deflater d = new Deflater(Deflater.DEFAULT_COMPRESSION, false);
            d.SetInput(src);
            d.Finish();
            int n = 0;
            while (!d.IsFinished && n < dest.Length)
                n += d.Deflate(dest, n, dest.Length - n);
            if (!d.IsFinished) return ErrorCode.BufferError;
            destLen = n;
            return ErrorCode.Ok;
        }

        public static ErrorCode Uncompress(byte[] dest, byte[] src, ref int destLen)
        {
            Inflater inf = new Inflater(false);
            inf.SetInput(src);
            int n = 0;
            try
            {
                while (!inf.IsFinished && n < dest.Length)
                {
                    int r = inf.Inflate(dest, n, dest.Length - n);
                    if (r == 0 && (inf.IsNeedingInput || inf.IsNeedingDictionary)) return ErrorCode.DataError;
                    n += r;
                }
                if (!inf.IsFinished) inf.Inflate(dest, n, 0);
            }
            catch (Exception)
            {
                return ErrorCode.DataError;
            }
            if (!inf.IsFinished) return ErrorCode.BufferError;
            destLen = n;
            return ErrorCode.Ok;
        }
    }
}
