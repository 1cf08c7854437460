namespace RenriRo.MES.Client.SystemLayer
{
    using RenriRo.MES.Client.SystemLayer.WebService;
    using System;
    using System.Collections;
    using System.Net;
    using System.Threading;

    /// <summary>
    /// Runs queued ArgsBase requests one at a time on a background thread and reports each reply
    /// through dgThreadWebResult; a failed call comes back with ErrCodeID -100 (web service time-out).
    /// </summary>
    public class ThreadWebService : IDisposable
    {
        /// <summary>
        /// The queue is shared between the UI thread (AddTask, Stop) and the worker. Only the
        /// worker ever removes items, and always from index 0, so requests are answered in the
        /// order they were added.
        /// </summary>
        private ArrayList m_taskArr = ArrayList.Synchronized(new ArrayList());
        public Service m_web = new Service();
        private Thread m_thread = null;
        private bool m_isExit = false;

        public event ThreadWebResult dgThreadWebResult;

        public ThreadWebService()
        {
            // Default used until SetWebServiceInfo runs. That method raises it to 90000 ms
            // (0x15f90).
            this.m_web.Timeout = 60000;
        }

        public void Dispose()
        {
            this.Stop();
        }

        /// <summary>
        /// Returns false until Start has created the worker, and again after Stop, so the request
        /// is not queued.
        /// </summary>
        public bool AddTask(ArgsBase args)
        {
            if (this.m_thread == null)
            {
                return false;
            }
            lock (this.m_taskArr)
            {
                this.m_taskArr.Add(args);
            }
            return true;
        }

        public bool SetWebServiceInfo(structWebserviceInfo webInfo)
        {
            try
            {
                // Rejects a URL that Uri cannot parse before any setting is changed, so a bad
                // address leaves the previous configuration intact.
                new Uri(webInfo.ServiceUrl);
            }
            catch
            {
                return false;
            }
            this.m_web.Url = webInfo.ServiceUrl;
            // 0x15f90 = 90000 ms, overriding the 60000 ms set in the constructor.
            this.m_web.Timeout = 0x15f90;
            if (webInfo.IsUseProxy)
            {
                this.m_web.Proxy = WebRequest.DefaultWebProxy;
                this.m_web.Proxy.Credentials = new NetworkCredential(webInfo.UserName, webInfo.Password);
            }
            else
            {
                this.m_web.Proxy = null;
            }
            return true;
        }

        /// <summary>
        /// A second call (OpenWebService after new settings) only applies the settings to the
        /// running worker.
        /// </summary>
        public bool Start(structWebserviceInfo webInfo)
        {
            if (!this.SetWebServiceInfo(webInfo))
            {
                return false;
            }
            if (this.m_thread == null)
            {
                this.m_isExit = false;
                this.m_thread = new Thread(new ThreadStart(this.StartWebThread));
                this.m_thread.IsBackground = true;
                this.m_thread.Start();
            }
            return true;
        }

        public void Stop()
        {
            // Order matters. The exit flag is set first so the worker will not raise a result for
            // the call that Abort is about to cut short.
            this.m_isExit = true;
            this.m_web.Abort();
            this.m_thread = null;
            // Queued requests are dropped without any result being raised for them.
            this.m_taskArr.Clear();
        }

        private void StartWebThread()
        {
            while (!this.m_isExit)
            {
                if (this.m_taskArr.Count <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                // Read without the lock. This is safe because only this thread removes items, and
                // Stop is the only other remover.
                ArgsBase args = (ArgsBase)this.m_taskArr[0];
                bool res = false;
                try
                {
                    res = this.m_web.GetData(ref args);
                }
                catch (Exception ex)
                {
                    // If GetData throws, args is still the request that was sent, because GetData
                    // reassigns it only after Invoke returns. res stays false.
                    args.ErrCodeID = -100;
                    args.ReturnMsg = ex.Message;
                }
                lock (this.m_taskArr)
                {
                    // Stop may have cleared the queue while the call was running, so the count is
                    // rechecked before removing.
                    if (this.m_taskArr.Count > 0)
                    {
                        this.m_taskArr.RemoveAt(0);
                    }
                }
                if (!this.m_isExit && this.dgThreadWebResult != null)
                {
                    this.dgThreadWebResult(res, args);
                }
            }
        }
    }
}
