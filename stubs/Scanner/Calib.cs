// Stand-in for the Casio scanner SDK (Calib.OBReadLibNet.Api, Calib.SystemLibNet.Api).
// Scans come from a text file a tester appends to while the program runs: each new line is one
// scan. The file is $SCANNER_INPUT, else scanner.txt in the current directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Calib.OBReadLibNet
{
    public static class Api
    {
        internal static readonly Queue<string> Scans = new Queue<string>();
        private static string current;
        private static long readPos;
        private static bool opened;

        internal static string InputFile
        {
            get { return Environment.GetEnvironmentVariable("SCANNER_INPUT") ?? "scanner.txt"; }
        }

        public static int OBRLoadConfigFile() { return 0; }
        public static int OBRSetDefaultSymbology() { return 0; }
        public static int OBRSetScanningKey(int key) { return 0; }
        public static int OBRSetScanningCode(int code) { return 0; }
        public static int OBRSetBuffType(int type) { return 0; }
        public static int OBRSetScanningNotification(byte method, IntPtr hwnd) { return 0; }

        /// <summary>Starts from the end of the input file, so only lines written later are scans.</summary>
        public static int OBROpen(IntPtr hwnd, int mode)
        {
            lock (Scans)
            {
                readPos = File.Exists(InputFile) ? new FileInfo(InputFile).Length : 0;
                opened = true;
            }
            return 0;
        }

        public static int OBRClose()
        {
            lock (Scans) { opened = false; Scans.Clear(); current = null; }
            return 0;
        }

        public static int OBRClearBuff()
        {
            lock (Scans) { current = null; }
            return 0;
        }

        public static int OBRGetStatus(ref int changeStatus, ref byte decodeNum)
        {
            lock (Scans)
            {
                if (current == null && Scans.Count > 0)
                {
                    current = Scans.Dequeue();
                }
                changeStatus = current == null ? 0 : 1;
                decodeNum = (byte)(current == null ? 0 : 1);
            }
            return 0;
        }

        public static int OBRGets(byte[] buffer, ref int decType, ref byte size)
        {
            lock (Scans)
            {
                byte[] data = Encoding.ASCII.GetBytes(current ?? "");
                int n = Math.Min(Math.Min(data.Length, buffer.Length), 255);
                Array.Copy(data, buffer, n);
                size = (byte)n;
                decType = 0;
            }
            return 0;
        }

        /// <summary>Reads the lines appended to the input file since the last call.</summary>
        internal static void Poll()
        {
            lock (Scans)
            {
                if (!opened || !File.Exists(InputFile))
                {
                    return;
                }
                using (FileStream fs = new FileStream(InputFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs.Length < readPos)
                    {
                        readPos = 0;
                    }
                    fs.Seek(readPos, SeekOrigin.Begin);
                    StreamReader reader = new StreamReader(fs, Encoding.ASCII);
                    string text = reader.ReadToEnd();
                    int end = text.LastIndexOf('\n');
                    if (end < 0)
                    {
                        return;
                    }
                    readPos += Encoding.ASCII.GetByteCount(text.Substring(0, end + 1));
                    foreach (string line in text.Substring(0, end).Split('\n'))
                    {
                        if (line.Trim().Length > 0)
                        {
                            Scans.Enqueue(line.Trim());
                        }
                    }
                }
            }
        }
    }
}

namespace Calib.SystemLibNet
{
    public static class Api
    {
        private static volatile bool terminate;

        /// <summary>Blocks until a scan is queued (timeout -1: no limit) or SysTerminateWaitEvent.</summary>
        public static int SysWaitForEvent(IntPtr hEvent, string eventName, int timeout)
        {
            terminate = false;
            DateTime until = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            while (!terminate && DateTime.Now < until)
            {
                OBReadLibNet.Api.Poll();
                lock (OBReadLibNet.Api.Scans)
                {
                    if (OBReadLibNet.Api.Scans.Count > 0)
                    {
                        return 0;
                    }
                }
                Thread.Sleep(100);
            }
            return -1;
        }

        public static int SysTerminateWaitEvent()
        {
            terminate = true;
            return 0;
        }
    }
}
