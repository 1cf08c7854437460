/*
 * A base user control that passes results from a shared web-service result event to its own
 * OnThreadWebResult subscribers. Each result is marshaled onto the UI thread and ignored unless
 * its Hwnd matches this control's handle. A matching result clears IsBusy. Timeouts and failed
 * calls show a message box instead of notifying subscribers. DisposeMe marks the control disposed
 * and unsubscribes before disposing.
 */
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.Logic;

namespace RenriRo.MES.Client.UILayer.Base
{
    public class UCBase : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UCBase()
        {
            InitializeComponent();
            // Every instance subscribes to the same Manager.CmdSet event, so each control receives
            // every result and must filter by handle.
            Manager.CmdSet.dgWebServiceResult += new ThreadWebResult(ThreadWebResult_Private);
        }
        public event ThreadWebResult OnThreadWebResult;
        private bool FIsBusy = false;
        public bool IsBusy
        {
            get { return FIsBusy; }
            set { FIsBusy = value; }
        }
        private void ThreadWebResult_Private(bool InvokeResult, ArgsBase args)
        {
            try
            {
                // Disposed is set by DisposeMe, so this returns before Invoke is attempted on a
                // control that is being torn down.
                if (Disposed)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    ThreadWebResult e = new ThreadWebResult(ThreadWebResult_Private);
                    // Invoke runs this same method synchronously on the UI thread, where
                    // InvokeRequired is false and the else branch handles the result.
                    this.Invoke(e, new object[] { InvokeResult, args });
                    return;
                }
                else
                {
                    if (IsDisposed)
                    {
                        return;
                    }

                    // Results tagged with another control's handle are ignored here.
                    if (args.Hwnd == this.Handle.ToInt32())
                    {
                        IsBusy = false;//防止自動回調的消息不能清除狀態，所以放這裏做統一處理
                        // A timeout is reported as a server access error and never reaches subscribers.
                        if (args.ErrCodeID == ErrorCode.EC_WebServiceTimeOut)
                        {
                            string strMsgInfo = string.Format("訪問服務器錯誤!\r\n錯誤信息:{0}", ErrorCode.GetErrorMsg(args.ErrCodeID));
                            MessageBox.Show(strMsgInfo, "錯誤");
                            return;
                        }
                        if (InvokeResult)
                        {
                            if (OnThreadWebResult != null)
                            {
                                OnThreadWebResult(InvokeResult, args);
                            }
                        }
                        else
                        {
                            // A failed call shows ReturnMsg and never raises OnThreadWebResult.
                            MessageBox.Show(args.ReturnMsg, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch
            {  }
        }
        private bool FDisposed = false;
        public bool Disposed
        {
            get { return FDisposed; }
            set { FDisposed = value; }
        }
        protected bool IsUseBaseFailProcess = true;
        public virtual void DisposeMe()
        {
            Disposed = true;
            // A fresh delegate removes the earlier one because delegate equality compares target
            // and method.
            Manager.CmdSet.dgWebServiceResult -= new ThreadWebResult(ThreadWebResult_Private);
            base.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCBase";
            this.Size = new System.Drawing.Size(165, 165);
            this.ResumeLayout(false);
        }
    }
}
