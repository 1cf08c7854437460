/*
 * Polls an update web service on a background thread for files that are missing locally or older
 * than the server's copy, downloads them into a temporary folder and records where each one
 * belongs. Start runs GetNewUpdateFile on a new thread. Each round, AddOneFile fills FUpdateList,
 * then UpdateFile downloads that list and writes log.txt. Progress and failures are reported only
 * through the four events, which are raised on the worker thread. After a successful batch with an
 * AfterNewFileDownloaded handler attached, the loop stops and the handler runs; StartExecutor then
 * launches Starter with the main file name and the log path.
 */
using System;
using System.Text;
using System.Threading;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client
{
    public class AutoUpdate
    {
        /// <summary>
        /// Thread running GetNewUpdateFile; created by Start and set to null only when Stop aborts
        /// it.
        /// </summary>
        Thread m_thread;
        /// <summary>
        /// The polling loop tests this before each pass, so setting it ends the loop once the
        /// current pass finishes.
        /// </summary>
        bool m_isExit = false;

        Service UpdateService = new Service();
        /// <summary>
        /// Files found out of date in the current round; cleared at the start of each round, filled
        /// by AddOneFile and consumed by UpdateFile.
        /// </summary>
        System.Collections.ArrayList FUpdateList = new System.Collections.ArrayList();

        /// <summary>
        /// 主程序文件名
        /// </summary>
        private string FMainFileName = string.Empty;
        public string MainFileName
        {
            set { FMainFileName = value;}
            get { return FMainFileName; }
        }

        /// <summary>
        /// 更新服务器地址
        /// </summary>
        private string FUpdateServerURL = "";
        public string UpdateServerURL
        {
            // The service proxy's Url follows this value, so set it before Start or the first
            // check goes to the proxy's own address.
            set {
                FUpdateServerURL = value;
                UpdateService.Url = FUpdateServerURL;
            }
            get { return FUpdateServerURL; }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        private string FSystemName = "";
        public string SystemName
        {
            set { FSystemName = value; }
            get { return FSystemName; }
        }

        /// <summary>
        /// 临时目录名
        /// </summary>
        private string FTempPath = "";
        /// <summary>
        /// Prefixed directly to file names and to log.txt, so a non-empty value needs a trailing
        /// separator; empty makes those paths relative to the current directory.
        /// </summary>
        public string TempPath
        {
            set { FTempPath = value; }
            get { return FTempPath; }
        }

        /// <summary>
        /// 自动更新周期
        /// </summary>
        private int FAutoUpdateInterval = 60;
        /// <summary>
        /// Minutes between checks; the first check runs immediately regardless.
        /// </summary>
        public int AutoUpdateInterval
        {
            set{FAutoUpdateInterval = value;}
            get{return FAutoUpdateInterval;}
        }

        /// <summary>
        /// 启动文件名
        /// </summary>
        private string FStarter = string.Empty;
        public string Starter
        {
            get{ return FStarter; }
            set{ FStarter = value; }
        }
        public event OnNewUpdateDelegate OnNewUpdate;
        public event OnDownloadFileDelegate OnDownloadFile;
        public event AfterNewFileDownloadedDelegate AfterNewFileDownloaded;
        public event OnErrorDelegate OnError;

        /// <summary>
        /// Returns true even if the later work fails; failures surface only through OnError.
        /// </summary>
        public bool Start()
        {
            ThreadStart my_ThreadDelegate = new ThreadStart(GetNewUpdateFile);
            m_thread = new Thread(my_ThreadDelegate);
            m_thread.Start();
            return true;
        }

        /// <summary>
        /// With false, only the flag is set and the loop exits after its current pass;
        /// GetNewUpdateFile uses this form to stop itself.
        /// </summary>
        public void Stop(bool IsDisposeThread)
        {
            m_isExit = true;
            if (IsDisposeThread && (m_thread != null))
            {
                try
                {
                    // A thread in any other state, such as sleeping between polls, is not aborted
                    // and relies on the flag instead.
                    if (m_thread.ThreadState == System.Threading.ThreadState.Running)
                    {
                        m_thread.Abort();
                        m_thread = null;
                    }
                }
                catch (Exception err)
                {
                    if (OnError != null) OnError(string.Format("關線程出錯!\r\n{0}",err.Message));
                }
            }
        }

        /// <summary>
        /// Only a value equal to APPTARGET, ignoring case, is mapped to the application folder; any
        /// other value is used as given and must end with a separator for the concatenation with
        /// FileName.
        /// </summary>
        private string GetLocalDirectory(string dirname)
        {
            string return_value = dirname;
            if (dirname.ToUpper() == "APPTARGET")
            {
                return_value = dirname.Replace("APPTarget", GetAppPath());
            }
            return return_value;
        }
        /// <summary>
        /// Runs on the worker thread until m_isExit is set, checking at once and then every
        /// AutoUpdateInterval minutes, sleeping 500 ms between tests of the elapsed time.
        /// </summary>
        public void GetNewUpdateFile()
        {
            DateTime LastDateTime = System.DateTime.Now;
            bool FirstTime = true;
            while (!m_isExit)
            {
                TimeSpan ts = System.DateTime.Now - LastDateTime;
                // With the default 60 and a check at 10:00, passes until 11:00 only sleep; the
                // next check then resets LastDateTime.
                if (!FirstTime && ts.TotalMinutes < AutoUpdateInterval)
                {
                    Thread.Sleep(500);
                }
                else
                {
                    FirstTime = false;
                    LastDateTime = System.DateTime.Now;
                    DataSet FileDs = new DataSet();
                    string ErrorInfo = string.Empty;
                    try
                    {
                        FUpdateList.Clear();
                        // Each returned row must carry Directory, FileName, LastUpdate, FileID,
                        // UpdateDescription and UpdateUser, or AddOneFile or this loop throws and
                        // the round is abandoned.
                        if (UpdateService.GetFileList(FSystemName,0, ref FileDs, ref ErrorInfo))
                        {
                            foreach (DataRow dr in FileDs.Tables[0].Rows)
                            {
                                string FullName = string.Format("{0}{1}", GetLocalDirectory(dr["Directory"].ToString()), dr["FileName"].ToString());
                                if (!File.Exists(FullName))
                                {
                                    AddOneFile(dr);
                                }
                                else
                                {
                                    FileInfo fi = new FileInfo(FullName);
                                    // The server's LastUpdate text is parsed with the current
                                    // culture and compared with the local file's last write time;
                                    // only a strictly newer server time triggers a download.
                                    if (System.DateTime.Parse(dr["LastUpdate"].ToString()) > fi.LastWriteTime)
                                    {
                                        AddOneFile(dr);
                                    }
                                }
                            }
                            if (FUpdateList.Count > 0)
                            {
                                if (OnNewUpdate != null) OnNewUpdate(string.Format("有{0}個文件更新!", FUpdateList.Count));
                                if (UpdateFile())
                                {
                                    if (AfterNewFileDownloaded != null)
                                    {
                                        // The flag is set before the handler runs so the loop ends
                                        // after this pass; without a handler the loop keeps
                                        // polling.
                                        Stop(false);
                                        AfterNewFileDownloaded();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Any failure, including a parse error in one row, ends only this round;
                        // the loop retries after the next interval.
                        if (OnError != null) OnError(err.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <returns></returns>
        private bool UpdateFile()
        {
            // Downloads each listed file into TempPath and returns true only when at least one
            // file was written and the log was produced; the first download or write failure
            // returns false without writing the log.
            System.Collections.ArrayList arrList = new System.Collections.ArrayList();
            foreach (FileObject fileObj in FUpdateList)
            {
                byte[] FileContent = new byte[0];
                string ErrorInfo = string.Empty;
                string tempFile = string.Format("{0}{1}", FTempPath, fileObj.FileName);
                string localFile = string.Format("{0}{1}", fileObj.Directory, fileObj.FileName);
                // Rejects names that resolve outside TempPath, such as ones climbing with ..; such
                // a file is reported and skipped, not fatal.
                if (!IsInTempPath(tempFile))
                {
                    if (OnError != null) OnError(string.Format("文件名無效!\r\n{0}", fileObj.FileName));
                    continue;
                }
                // Each line pairs the temp copy with its final target, separated by a comma.
                arrList.Add(string.Format("{0},{1}", tempFile, localFile));
                
                if (OnDownloadFile != null) OnDownloadFile(string.Format("Temp:{0} ,正式:{1}",tempFile,fileObj.FileName));
                
                if (UpdateService.DownloadFile(FSystemName,fileObj.FileID, ref FileContent, ref ErrorInfo))
                {
                    if (FileContent.Length > 0)
                    {
                        MemoryStream ms = new MemoryStream(FileContent);
                        if (File.Exists(tempFile)) File.Delete(tempFile);
                        try
                        {
                            using (FileStream fs = new FileStream(tempFile, FileMode.OpenOrCreate))
                            {
                                using (BinaryWriter w = new BinaryWriter(fs))
                                {
                                    byte[] b = new byte[4096];
                                    int startIndex = 0;
                                    while (true)
                                    {
                                        // startIndex stays 0, so each read fills the buffer from
                                        // its start with up to 4096 bytes; a 10000-byte file is
                                        // written as 4096, 4096 and 1808.
                                        int readLength = ms.Read(b, startIndex, 4096);
                                        if (readLength == 0) break;
                                        w.Write(b, 0, readLength);
                                    }
                                }
                            }
                        }
                        catch(Exception err)
                        {
                            if (OnError != null) OnError(string.Format("創建文件出錯!\r\n{0}\r\n{1}",err.Message,tempFile));
                            return false;
                        }
                    }
                }
                // Also catches a failed service call, since FileContent then keeps its empty
                // initial array unless the service replaced it.
                if (FileContent == null || FileContent.Length == 0)
                {
                    if (OnError != null) OnError(string.Format("下載文件出錯!\r\n{0}\r\n{1}", ErrorInfo, fileObj.FileName));
                    return false;
                }
            }
            if (arrList.Count > 0)
            {
                // Log layout: first line is MainFileName, then one temp,target line per file; any
                // older log is replaced.
                string logFile = string.Format("{0}log.txt",FTempPath);
                if (File.Exists(logFile)) File.Delete(logFile);
                using (FileStream fs = new FileStream(logFile, FileMode.CreateNew))
                {
                    using (StreamWriter writer = new StreamWriter(fs, Encoding.UTF8))
                    {
                        writer.WriteLine(FMainFileName);
                        foreach (string s in arrList) writer.WriteLine(s);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Launches Starter through the shell with the main file name and TempPath plus log.txt as
        /// space-separated arguments; a start failure goes to OnError with its stack trace.
        /// </summary>
        public void StartExecutor()
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = Starter;
                p.StartInfo.Arguments = string.Format("{0} {1}log.txt",FMainFileName, FTempPath);
                p.StartInfo.Verb = "Open";
                p.StartInfo.UseShellExecute = true;
                p.Start();
            }
            catch(Exception err )
            {
                if (OnError != null) OnError(err.Message + err.StackTrace);
            }
        }

        private bool IsInTempPath(string path)
        {
            try
            {
                // With TempPath C:\Temp\, a.dll resolves to C:\Temp\a.dll and passes, ..\a.dll
                // resolves to C:\a.dll and fails; the path must be longer than the base, so the
                // folder itself fails.
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(FTempPath) ? "." + Path.DirectorySeparatorChar : FTempPath);
                string fullPath = Path.GetFullPath(path);
                return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid path characters make GetFullPath throw, which counts as outside the
                // folder.
                return false;
            }
        }

        /// <summary>
        /// Startup folder of the running application, always ending with a separator so a file name
        /// can be appended directly.
        /// </summary>
        public string GetAppPath()
        {
            string FAppPath = Application.StartupPath;
            if (!FAppPath.EndsWith(Path.DirectorySeparatorChar.ToString())) FAppPath += Path.DirectorySeparatorChar;
            return FAppPath;
        }

        /// <summary>
        /// 添加一条文件记录
        /// </summary>
        /// <param name="dr"></param>
        private void AddOneFile(DataRow dr)
        {
            // Builds a FileObject from one service row; Directory goes through GetLocalDirectory
            // so it is already a local path, and int.Parse or DateTime.Parse throw on malformed
            // values.
            FileObject fileObj = new FileObject();
            fileObj.FileID = int.Parse(dr["FileID"].ToString());
            fileObj.FileName = dr["FileName"].ToString();
            fileObj.Directory = GetLocalDirectory(dr["Directory"].ToString());
            fileObj.LastUpdateDateTime = DateTime.Parse(dr["LastUpdate"].ToString());
            fileObj.UpdateDescription = dr["UpdateDescription"].ToString();
            fileObj.UpdateUser = dr["UpdateUser"].ToString();
            FUpdateList.Add(fileObj);
        }
    }

    /// <summary>
    /// Callback signatures for AutoUpdate's events; all are invoked on the update thread.
    /// </summary>
    public delegate void OnNewUpdateDelegate(string Msg);
    public delegate void OnDownloadFileDelegate(string filename);
    public delegate void OnErrorDelegate(string Msg);
    public delegate void AfterNewFileDownloadedDelegate();
}
