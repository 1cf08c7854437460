/*
 * Runs SOAP calls off the caller's thread: callers queue ArgsBase requests with AddTask, a single
 * background thread sends them in order through the Service proxy's GetData, and each reply goes
 * to dgThreadWebResult subscribers on that background thread. Start must run first, pointing the
 * proxy at the given URL before the worker exists. Failures during a call raise
 * OnWebServiceException with a fixed message instead of throwing. Stop aborts the proxy and the
 * worker and clears the queue.
 */
namespace RenriRo.MES.Handheld.SystemLayer
{
    using RenriRo.MES.Handheld.SystemLayer.WebService;
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class ThreadWebService : IDisposable
    {
        /// <summary>
        /// Shared by AddTask callers and the worker; the head item stays in the list while it is
        /// processed and is removed only afterwards, so TaskCount includes the request in flight.
        /// </summary>
        private ArrayList m_taskArr = ArrayList.Synchronized(new ArrayList());
        public Service m_web = new Service();
        private Thread m_thread = null;
        /// <summary>
        /// Set by Stop; the worker checks it every 50 ms while idle and again before taking each
        /// task.
        /// </summary>
        private bool m_isExit = false;
        private ThreadWebResult m_threadWebResult = null;
        private Delegate_OnWebServiceException m_onWebServiceException = null;

        public event ThreadWebResult dgThreadWebResult
        {
            // The synchronized accessors lock on this instance while combining delegates, so
            // handlers added from several threads are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_threadWebResult += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_threadWebResult -= value;
            }
        }

        public event Delegate_OnWebServiceException OnWebServiceException
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_onWebServiceException += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_onWebServiceException -= value;
            }
        }

        public string Url
        {
            get
            {
                return this.m_web.Url;
            }
        }

        public int Timeout
        {
            get
            {
                return this.m_web.Timeout;
            }
            set
            {
                this.m_web.Timeout = value;
            }
        }

        public int TaskCount
        {
            get
            {
                return this.m_taskArr.Count;
            }
        }

        /// <summary>
        /// 60000 ms is one minute; SetWebServiceInfo replaces it when Start is called.
        /// </summary>
        public ThreadWebService()
        {
            this.m_web.Timeout = 60000;
        }

        public void Dispose()
        {
            this.Stop();
        }

        /// <summary>
        /// Returns false while no worker thread exists, so a request made before Start is refused
        /// rather than queued with nothing to run it.
        /// </summary>
        public bool AddTask(ArgsBase args)
        {
            if (this.m_thread == null)
            {
                return false;
            }
            Monitor.Enter(this.m_taskArr);
            this.m_taskArr.Add(args);
            Monitor.Exit(this.m_taskArr);
            return true;
        }

        /// <summary>
        /// Checks the URL by parsing it into a Uri; a malformed string returns false and leaves the
        /// proxy's Url and Timeout as they were.
        /// </summary>
        public bool SetWebServiceInfo(StructWebserviceInfo webInfo)
        {
            Uri uri;
            try
            {
                uri = new Uri(webInfo.ServiceUrl);
            }
            catch
            {
                return false;
            }
            this.m_web.Url = webInfo.ServiceUrl;
            // 0x15f90 is 90000 ms, so every call made after Start may wait up to 90 seconds.
            this.m_web.Timeout = 0x15f90;
            return true;
        }

        public bool Start(StructWebserviceInfo webInfo)
        {
            if (!this.SetWebServiceInfo(webInfo))
            {
                return false;
            }
            ThreadStart start = new ThreadStart(this.StartWebThread);
            this.m_thread = new Thread(start);
            this.m_thread.Start();
            return true;
        }

        /// <summary>
        /// Aborts any pending proxy request before flagging exit, then aborts the worker and drops
        /// queued tasks; the queue is cleared only when a worker was created.
        /// </summary>
        public void Stop()
        {
            if (this.m_web != null)
            {
                this.m_web.Abort();
                this.m_web = null;
            }
            this.m_isExit = true;
            if (this.m_thread != null)
            {
                try
                {
                    this.m_thread.Abort();
                    this.m_thread = null;
                }
                catch
                {
                }
                this.m_taskArr.Clear();
            }
        }

        /// <summary>
        /// Virtual so a subclass can take over result handling; the base raises dgThreadWebResult
        /// with the object returned by the service, not the one that was queued.
        /// </summary>
        public virtual void WebResultParse(ArgsBase args)
        {
            if (this.m_threadWebResult != null)
            {
                this.m_threadWebResult(args);
            }
        }

        /// <summary>
        /// Waits for a task, sends the head item, passes on the result, then removes it, so
        /// requests run one at a time in the order AddTask queued them.
        /// </summary>
        private void StartWebThread()
        {
            bool res = false;
            while (!this.m_isExit)
            {
                while (this.m_taskArr.Count <= 0)
                {
                    if (this.m_isExit)
                    {
                        break;
                    }
                    Thread.Sleep(50);
                }
                if (this.m_isExit)
                {
                    break;
                }
                Monitor.Enter(this.m_taskArr);
                // Reads the head without removing it; removal happens only after the call has
                // finished.
                ArgsBase args = (ArgsBase)this.m_taskArr[0];
                Monitor.Exit(this.m_taskArr);
                try
                {
                    try
                    {
                        // GetData replaces args with the object built from the server's reply, so
                        // handlers receive that object.
                        res = this.m_web.GetData(ref args);
                        this.WebResultParse(args);
                    }
                    catch (Exception)
                    {
                        // A failure in the call or in a result handler ends here, because
                        // WebResultParse runs inside this try; the task is still removed below, so
                        // a failed request is not retried.
                        if (this.m_onWebServiceException != null)
                        {
                            this.m_onWebServiceException("訪問WebService出錯!");
                        }
                    }
                }
                catch (Exception)
                {
                    if (this.m_onWebServiceException != null)
                    {
                        this.m_onWebServiceException("訪問WebService出錯!");
                    }
                }
                Monitor.Enter(this.m_taskArr);
                // The count is checked again because Stop may have cleared the list while the call
                // was running.
                if (this.m_taskArr.Count > 0)
                {
                    this.m_taskArr.RemoveAt(0);
                }
                Monitor.Exit(this.m_taskArr);
                Thread.Sleep(50);
            }
        }
    }
}
