/*
 * Polls a web service on a background thread for the file list of one system, then downloads any
 * file that is missing locally or newer on the server into a Temp folder beside the assembly.
 * Start launches GetNewUpdateFile, and each pass refills FUpdateList and m_sFileIDList. UpdateFile
 * then fetches the contents of those IDs, writes them to Temp and records temp and destination
 * pairs in log.txt. When that succeeds and AfterNewFileDownloaded has a handler, polling is
 * stopped before the handler runs. StartExecutor launches the Starter program through the shell.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Reflection;
using System.Data;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
	/// <summary>
	/// 自動升級器，檢測服務器上文件是否有更新，並從服務器上將最新文件下載到本地。
	/// </summary>
    public class AutoUpdate
    {

        public string MainFileName
        {
            set{FMainFileName = value;}
            get{return FMainFileName;}
        }

        /// <summary>
        /// Web-service proxy used for both the list and the content requests; the UpdateServerURL
        /// setter also repoints this proxy's Url.
        /// </summary>
        private Service UpdateService = new Service();

        /// <summary>
        /// FileObject entries for the files that need updating in the current pass; cleared at the
        /// start of every pass.
        /// </summary>
        private ArrayList FUpdateList = new ArrayList();
        private string FMainFileName = string.Empty; 
        /// <summary>
        /// Comma-separated FileIDs with a trailing comma, for example IDs 3 and 7 give "3,7,"; it
        /// is passed as-is to GetFileDataList.
        /// </summary>
        private string m_sFileIDList = "";


        private string FUpdateServerURL = "";
        public string UpdateServerURL
        {
            set
            {
                FUpdateServerURL = value;
                UpdateService.Url = FUpdateServerURL;
            }
            get{return FUpdateServerURL;}
        }

        private string FSystemName = "";
        public string SystemName
        {
            set{FSystemName = value;}
            get{return FSystemName;}
        }

        /// <summary>
        /// Minutes between checks; the first check runs immediately, without waiting.
        /// </summary>
        private int FAutoUpdateInterval = 60;
        public int AutoUpdateInterval
        {
            set{FAutoUpdateInterval = value;}
            get{return FAutoUpdateInterval;}
        }

        /// <summary>
        /// Program or document that StartExecutor opens through the shell.
        /// </summary>
        private string FStarter = string.Empty;
        public string Starter
        {
            set
            {
                FStarter = value;
            }
            get
            {
                return FStarter;
            }
        }


        public event OnNewUpdateDelegate OnNewUpdate = null;
        public event OnDownloadFileDelegate OnDownloadFile = null;
        public event AfterNewFileDownloadedDelegate AfterNewFileDownloaded = null;
        public event OnErrorDelegate OnError = null;

        #region 自動升級

        private Thread m_thread = null;
        /// <summary>
        /// Loop flag for the polling thread; Stop sets it, and Start does not clear it, so a thread
        /// started after Stop leaves its loop at once.
        /// </summary>
        private bool m_isExit = false;

        /// <summary>        
        /// 開始檢測遠端主機上是否有新版本文件
        /// </summary>
        public bool Start()
        {
            // Always returns true; the new thread runs the polling loop until m_isExit is set.
            ThreadStart ts = new ThreadStart(GetNewUpdateFile);
            m_thread = new Thread(ts);
            m_thread.Start();
            return true;
        }

        /// <summary>
        /// 停止檢測遠端主機上是否有新版本文件
        /// </summary>
        public void Stop(bool IsDisposeThread)
        {
            // The loop notices the flag within one 500 ms sleep, or after the pass it is running
            // finishes.
            m_isExit = true;
            if (IsDisposeThread)
            {
                if (m_thread != null)
                {
                    try
                    {
                        // The thread is aborted and the reference cleared only when disposal is
                        // requested; a failure is reported through OnError instead of being
                        // thrown.
                        m_thread.Abort();
                        m_thread = null;
                    }
                    catch (Exception ex)
                    {
                        if (OnError != null)
                        {
                            this.OnError(string.Format("關線程出錯!\r\n{0}", ex.Message));
                        }
                    }
                }
            }
        }
        #endregion

        #region 獲取路徑
        /// <summary>
        /// 獲取臨時目錄
        /// </summary>
        /// <returns></returns>
        public static string GetTempPath()
        {
            // For a process path "\App\" this gives "\App\Temp\".
            return GetProcessPath() + "Temp" + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 獲取.Net應用程序的當前目錄
        /// </summary>
        /// <returns>返回.Net應用程序的當前目錄</returns>
        /// <remarks>
        /// .Net 中，System.Environment.CurrentDirectory和
        /// System.IO.Directory.GetCurrentDirectory()返回的路徑可能在程序休眠一段
        /// 時間後，會有意想不到的的改變，所以探討其他方式獲取路徑。程序調試的時候，
        /// Application.StartupPath返回的是應用程序的安裝路徑。
        /// 此函數返回的路徑可能不是應用程序當前操作路徑。但是我確定它返回的路徑不會
        /// 使程序運行出現錯誤。
        /// </remarks>
        public static string GetProcessPath()
        {
            string sPath = "";
            string sFilePath = "";
            // CodeBase is a URI for the calling assembly; it is turned into a local path, and the
            // directory of that file is used.
            sPath = System.Reflection.Assembly.GetCallingAssembly().GetName().CodeBase;
            sPath = new Uri(sPath).LocalPath;

            System.IO.FileInfo file = new System.IO.FileInfo(sPath);
            sFilePath = file.Directory.FullName;

            // Guarantees a trailing separator so callers can append file names directly.
            if (sFilePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false)
            {
                sFilePath = sFilePath + System.IO.Path.DirectorySeparatorChar;
            }
            return sFilePath;

        }

        private string GetLocalDirectory(string dirname)
        {
            string sLocalDir = dirname;

            // "APPTARGET" in any letter case maps to the program directory; any other value is
            // returned unchanged and later concatenated with the file name with no separator
            // added, so it must end with one.
            if (dirname.ToUpper() == "APPTARGET")
            {
                sLocalDir = AutoUpdate.GetProcessPath();
            }
            return sLocalDir;
        }
        #endregion

        #region 聯網獲取最新文件
        /// <summary>
        /// 定時檢測服務器上需要更新的文件，並下載到臨時目錄
        /// </summary>
        public void GetNewUpdateFile()
        {
            DateTime dt = System.DateTime.Now;
            bool first = true;
            while (!m_isExit)
            {
                // Wakes every 500 ms and only proceeds on the first pass or once the interval has
                // elapsed; for example, with 60 minutes and a last check at 10:00, a wake at 10:30
                // sleeps again.
                System.TimeSpan ts = System.DateTime.Now - dt;
                if (!first && ts.TotalMinutes < AutoUpdateInterval)
                {
                    Thread.Sleep(500);
                    continue;
                }

                first = false;
                dt = System.DateTime.Now;

                DataSet ds = new DataSet();

                string sError = string.Empty;

                //記錄需要更新文件的FileID
                m_sFileIDList = "";              

                try
                {
                    FUpdateList.Clear();

                    // Only the first table of the returned DataSet is read; a false result skips
                    // the pass silently.
                    if (UpdateService.GetFileList(FSystemName, 0, ref ds, ref sError))
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string sLocalFileName = string.Format("{0}{1}",
                                GetLocalDirectory(dr["Directory"].ToString()), dr["FileName"].ToString());
                            //沒有此文件
                            if (!File.Exists(sLocalFileName))
                            {
                                AddOneFile(dr);
                                m_sFileIDList += dr["FileID"].ToString() + ",";
                            }
                            else
                            {
                                FileInfo fi = new FileInfo(sLocalFileName);
                                // Only a strictly later server time counts as newer; equal times
                                // leave the file alone, and DateTime.Parse uses the current
                                // culture.
                                if (DateTime.Parse(dr["LastUpdate"].ToString()) > fi.LastWriteTime)
                                {
                                    AddOneFile(dr);
                                    m_sFileIDList += dr["FileID"].ToString() + ",";
                                }
                            }
                        }

                        //有最新版本
                        if (FUpdateList.Count > 0)
                        {
                            if (OnNewUpdate != null)
                            {
                                OnNewUpdate(string.Format("有{0}個文件更新!", FUpdateList.Count));
                            }
                            // UpdateFile returns true only after at least one file and log.txt
                            // were written.
                            if (UpdateFile())
                            {
                                if (AfterNewFileDownloaded != null)
                                {
                                    // Only the flag is set here, with no abort, because this code
                                    // runs on the polling thread itself; the handler also runs on
                                    // this thread, and the loop ends after it returns.
                                    Stop(false);
                                    AfterNewFileDownloaded();
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    if (OnError != null)
                    {
                        // Any exception in a pass, such as a parse or file error, is reported, and
                        // the loop carries on to the next interval.
                        OnError(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 更新文件
        /// </summary>
        /// <returns></returns>
        private bool UpdateFile()
        {
            ArrayList al = new ArrayList();
            string log = string.Empty;
            //更新列表
            string TempPath = GetTempPath();
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            DataSet ds = new DataSet();
            string sError = string.Empty;
            // Each returned row carries the file bytes in its "Images" column.
            if (UpdateService.GetFileDataList(m_sFileIDList, ref ds, ref sError))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string sFileName = dr["FileName"].ToString();
                    // Rejects names carrying directory parts, so "sub\a.dll" differs from its
                    // GetFileName result and is skipped and left out of the log.
                    if (!IsPlainFileName(sFileName))
                    {
                        if (OnError != null)
                        {
                            OnError(string.Format("文件名無效!\r\n{0}", sFileName));
                        }
                        continue;
                    }
                    string tmpPath = string.Format("{0}{1}", TempPath, sFileName);
                    string localpath = string.Format("{0}{1}", GetLocalDirectory(dr["Directory"].ToString()), sFileName);

                    // Log entry of the form "temp,destination", for example
                    // "\App\Temp\a.dll,\App\a.dll".
                    al.Add(string.Format("{0},{1}", tmpPath, localpath));

                    // Empty content aborts the whole update with false; temp files already written
                    // stay, and no log is written.
                    byte[] bit = (Byte[])dr["Images"];
                    if (bit.Length > 0)
                    {
                        // Deleting first matters because OpenOrCreate would otherwise keep old
                        // trailing bytes when the new content is shorter.
                        if (File.Exists(tmpPath))
                        {
                            File.Delete(tmpPath);
                        }
                        FileStream fs = null;
                        try
                        {
                            fs = new FileStream(tmpPath, FileMode.OpenOrCreate);
                            fs.Write(bit, 0, bit.Length);
                        }
                        catch (Exception ex)
                        {
                            if (OnError != null)
                            {
                                OnError(
                                    string.Format("創建文件出錯!\r\n{0}\r\n{1}",
                                                  ex.Message,
                                                  tmpPath));

                            }
                            // A single write failure ends the pass without writing log.txt.
                            return false;
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                    else
                    {
                        if (OnError != null)
                        {
                            OnError(string.Format("下載文件出錯!\r\n{0}", sFileName));
                        }
                        return false;
                    }
                }
                // If every row was skipped, no log is written and the method returns false.
                if (al.Count > 0)
                {
                    string logFile = Path.Combine(TempPath, "log.txt");
                    if (File.Exists(logFile))
                    {
                        File.Delete(logFile);
                    }

                    // CreateNew is safe here only because any earlier log was deleted just above.
                    FileStream stream = new FileStream(logFile, FileMode.CreateNew);
                    try
                    {
                        StreamWriter sw = new StreamWriter(stream, Encoding.UTF8);
                        try
                        {
                            // The first line comes from log, which is never filled and so is
                            // blank; the main file name follows, then one pair per line, so
                            // readers of log.txt depend on this order.
                            sw.WriteLine(log);
                            sw.WriteLine(FMainFileName);
                            foreach (string str in al)
                            {
                                sw.WriteLine(str);
                            }
                        }
                        finally
                        {
                            if (sw != null)
                            {
                                sw.Close();
                            }
                        }
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        #endregion

        #region 自動啟動執行程序
        /// <summary>
        /// 啟動自動升級程序
        /// </summary>
        public void StartExecutor()
        {
            try
            {
                // Runs Starter through the shell with the "Open" verb; a failure is passed to
                // OnError with its stack trace.
                System.Diagnostics.Process Executor = new System.Diagnostics.Process();
                Executor.StartInfo.FileName = Starter;
                Executor.StartInfo.Verb = "Open";
                Executor.StartInfo.UseShellExecute = true;
                Executor.Start();
            }
            catch (System.Exception ex)
            {
                if (OnError != null)
                {
                    OnError(ex.Message + ex.StackTrace);
                }
            }
        }
        #endregion

        private static bool IsPlainFileName(string name)
        {
            // Accepts "a.dll" but rejects "", ".", "..", and any name containing a directory
            // separator.
            return name.Length > 0 && name != "." && name != ".." && name == Path.GetFileName(name);
        }

        /// <summary>
        /// FileID must be numeric and LastUpdate must be parseable; otherwise the exception ends
        /// the pass through the polling loop's catch.
        /// </summary>
        private void AddOneFile(DataRow dr)
		{
			FileObject item = new FileObject();
            item.FileID = int.Parse(dr["FileID"].ToString());
			item.FileName = dr["FileName"].ToString();
            item.Directory = GetLocalDirectory(dr["Directory"].ToString());
            item.LastUpdateDateTime = DateTime.Parse(dr["LastUpdate"].ToString());
            item.UpdateDescription = dr["UpdateDescription"].ToString();
			item.UpdateUser = dr["UpdateUser"].ToString();
			FUpdateList.Add(item);	
        }
    }
}
