/*
 * Binds the program to one device: it builds an ID string for the device from a kernel I/O control
 * call and compares it with the contents of a key file stored next to the application's module.
 * IsOK is the entry point; it reads the key file, keeps every other character, and compares the
 * result with the string from GetCodeID. Each outcome that reaches the comparison is logged to a
 * daily text file, and any failure gives false rather than an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;


namespace LicenceCheckRight
{
    public class CheckLicence
    {
        //获取机器码的函数 
        private static int FILE_DEVICE_HAL = 0x00000101;
        private static int FILE_ANY_ACCESS = 0x00000000;
        private static int METHOD_BUFFERED = 0;
        /// <summary>
        /// Packs the device type, access, function number and method into one control code: (0x101
        /// &lt;&lt; 16) | (0 &lt;&lt; 14) | (21 &lt;&lt; 2) | 0 gives 0x01010054.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID = ((FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (21 << 2) | METHOD_BUFFERED);
        [DllImport("coredll.dll")]
        static extern bool KernelIoControl(int IoControlCode,
        IntPtr InputBuffer, int InputBufferSize,
        byte[] OutputBuffer, int OutputBufferSize,
        ref int BytesReturned);

        private static string GetCodeID()
        {
            byte[] outBuff = new byte[256];
            int BUFF_SIZE = outBuff.Length;
            int byteReturn = 0;

            // On failure this returns null, and IsOK then treats the key as not matching.
            bool returnValue = KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuff, BUFF_SIZE, ref byteReturn);
            if (!returnValue)
            {
                return null;
            }
            else
            {
                // The reply carries its own layout: the ints at bytes 4, 12 and 16 are read as an
                // offset, a second offset and a byte count into the same buffer.
                int dwPresetIDOffset = System.BitConverter.ToInt32(outBuff, 4);
                int dwPlatformIDOffset = System.BitConverter.ToInt32(outBuff, 12);
                int dwPlatformIDSize = System.BitConverter.ToInt32(outBuff, 16);
                StringBuilder sb = new StringBuilder();

                // Sixteen bytes from the first offset become grouped hex, such as
                // "XXXXXXXX-XXXX-XXXX-XXXX-", and the bytes at the second offset follow as two hex
                // digits each.
                sb.Append(string.Format("{0:X8}-{1:X4}-{2:X4}-{3:X4}-", System.BitConverter.ToInt32(outBuff, dwPresetIDOffset), System.BitConverter.ToInt16(outBuff, dwPresetIDOffset + 4),
                    System.BitConverter.ToInt16(outBuff, dwPresetIDOffset + 6), System.BitConverter.ToInt16(outBuff, dwPresetIDOffset + 8)));
                for (int i = dwPlatformIDOffset; i < dwPlatformIDOffset + dwPlatformIDSize; i++)
                {
                    sb.Append(string.Format("{0:X2}", outBuff[i]));
                }
                return sb.ToString();
            }

        }

        public static bool IsOK()
        {
            try
            {
                if (!File.Exists(GetAppFolder() + "RenriRo.dll"))
                {
                    return false;
                }
                string szFilePath = GetAppFolder() + "RenriRo.dll";
                string szFile = Readfile(szFilePath);
                if (szFile == string.Empty || szFile == "")
                {
                    return false;
                }
                szFilePath = "";
                // Keeps only the characters at even indexes, so a key text of "A1B2C3" gives "ABC"
                // for the comparison.
                for (int i = 0; i < szFile.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        szFilePath += szFile[i];
                    }
                }
                string KEYNO = GetCodeID();
                if (szFilePath == KEYNO)
                {
                    WriteLog("OK");
                    return true;
                }
                else
                {
                    WriteLog("NOT PASS");
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        private static string GetFullAppPath()
        {
            // Takes the full path of the first module of the calling assembly; GetAppFolder
            // derives its folder from this path.
            return Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName;
        }
        private static string GetAppFolder()
        {
            string szAppFolder = String.Empty;
            FileInfo AppFileInfo = new FileInfo(GetFullAppPath());
            szAppFolder = AppFileInfo.DirectoryName;
            AppFileInfo = null;
            // The trailing backslash lets callers append a file name directly.
            if (!szAppFolder.EndsWith("\\"))
                szAppFolder += "\\";
            return szAppFolder;
        }
        private static string Readfile(string nfile)
        {
            try
            {
                StreamReader sr = new StreamReader(nfile, (System.Text.Encoding.GetEncoding("utf-8")));
                string line;
                string temp = string.Empty;
                // Each line is trimmed and the lines are joined with no separator, so line breaks
                // and surrounding spaces never reach the comparison.
                while ((line = sr.ReadLine()) != null)
                {
                    temp += line.Trim();
                }
                return temp;

            }
            catch
            {
                // Any read error gives an empty string, which IsOK rejects.
                return "";
            }

        }

        private static void WriteLog(string LogMsg)
        {
            try
            {
                string strAppLogPath = GetAppFolder() + "\\\\" + "Log" + @"\";

                if (!Directory.Exists(strAppLogPath))
                {
                    Directory.CreateDirectory(strAppLogPath);
                }
                // Each day gets its own file, named by the current date, and entries are appended
                // to it.
                string strAppLogName = string.Format(@"{0}\{1}.txt", strAppLogPath, DateTime.Now.ToString("yyyy-MM-dd"));

                StreamWriter swText = new StreamWriter(strAppLogName, true, System.Text.Encoding.Default);

                try
                {
                    swText.WriteLine(string.Format("{0}   {1}", DateTime.Now.ToString("HH:mm:ss:fff"), LogMsg));
                }
                catch (Exception) { }
                finally
                {
                    if (swText != null)
                        swText.Close();
                }
            }
            catch (Exception) { }
        }
    }
}
