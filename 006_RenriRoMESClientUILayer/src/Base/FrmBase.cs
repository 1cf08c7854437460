using System;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.Logic;

namespace RenriRo.MES.Client.UILayer.Base
{
    public delegate void Delegate_OnBusy(bool IsBusy);
    public delegate void Delegate_SetRowCnt(int RowCnt);
    public delegate void Delegate_OnWebServiceTimeOut(string ErrorMsg);
    public delegate FrmBaseEdit Delegate_BeforeViewDetail();
    public delegate ArgsBase Delegate_BeforeDelete();
    public delegate void Delegate_OnSelectRow(DataGridViewRow row);
    public delegate ArgsBase Delegate_BeforeLoadData();
    public delegate void Delegate_AfterDataLoaded(ArgsBase args);
    public delegate bool Delegate_OnCheckInput();
    public delegate ArgsBase Delegate_BeforeSaveData();
    public delegate void Delegate_AfterSaveData(ArgsBase args);

    /// <summary>
    /// 所有窗體的基類：標題頭、繁忙狀態，以及只收本窗體句柄的 WebService 結果（UCBase 的做法）。
    /// </summary>
    public class FrmBase : Form
    {
        public event Delegate_OnBusy OnBusy;
        public event Delegate_SetRowCnt OnSetRowCnt;
        public event ThreadWebResult OnThreadWebResult;
        public event Delegate_OnWebServiceTimeOut OnWebServiceTimeOut;

        private Panel pnlHeader = new Panel();
        private Label lblTitle = new Label();
        private Label lblDescription = new Label();

        public FrmBase()
        {
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 57;
            pnlHeader.BackColor = Color.White;
            lblTitle.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            lblTitle.SetBounds(12, 8, 600, 22);
            lblDescription.SetBounds(24, 32, 600, 18);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(lblDescription);
            Controls.Add(pnlHeader);
            // Every form subscribes to the one shared result event, so each form sees every reply.
            // ThreadWebResult_Private keeps only the replies carrying this form's handle.
            Manager.CmdSet.dgWebServiceResult += new ThreadWebResult(ThreadWebResult_Private);
        }

        public string FunctionTitle
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string FunctionDescription
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        public bool ShowHeader
        {
            get { return pnlHeader.Visible; }
            set { pnlHeader.Visible = value; }
        }

        private bool FIsBusy = false;
        public bool IsBusy
        {
            get { return FIsBusy; }
            set
            {
                FIsBusy = value;
                if (OnBusy != null)
                {
                    OnBusy(value);
                }
            }
        }

        protected void SetRowCnt(int RowCnt)
        {
            if (OnSetRowCnt != null)
            {
                OnSetRowCnt(RowCnt);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Docked first, so the header stays above the toolbars the designers dock at the top.
            pnlHeader.SendToBack();
            base.OnLoad(e);
        }

        /// <summary>
        /// Raised on the ThreadWebService worker thread.
        /// </summary>
        private void ThreadWebResult_Private(bool InvokeResult, ArgsBase args)
        {
            // BeginInvoke needs a live window handle. Replies that arrive before the handle exists
            // or after disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new ThreadWebResult(ThreadWebResult_Private), new object[] { InvokeResult, args });
                return;
            }
            // Requests record the form's Handle as Hwnd. Replies sent for other forms stop here.
            if (args.Hwnd != this.Handle.ToInt32())
            {
                return;
            }
            // Busy is cleared for any reply to this form, including errors, before the outcome is
            // examined.
            IsBusy = false;
            // A time-out never reaches OnThreadWebResult. If OnWebServiceTimeOut has no
            // subscriber, a message box is shown instead.
            if (args.ErrCodeID == ErrorCode.EC_WebServiceTimeOut)
            {
                string strMsgInfo = string.Format("訪問服務器錯誤!\r\n錯誤信息:{0}", ErrorCode.GetErrorMsg(args.ErrCodeID));
                if (OnWebServiceTimeOut != null)
                {
                    OnWebServiceTimeOut(strMsgInfo);
                }
                else
                {
                    MessageBox.Show(strMsgInfo, "錯誤");
                }
                return;
            }
            // A false InvokeResult shows the server's ReturnMsg, and subscribers are not called.
            if (InvokeResult)
            {
                if (OnThreadWebResult != null)
                {
                    OnThreadWebResult(InvokeResult, args);
                }
            }
            else
            {
                ShowError(args.ReturnMsg);
            }
        }

        /// <summary>
        /// 作為 MDI 子窗體顯示；同一功能（Tag）已打開時只激活它並返回 false。
        /// </summary>
        public bool ShowMDIChild(Form mdiParent)
        {
            foreach (Form f in mdiParent.MdiChildren)
            {
                // Only a form of the same type with an equal Tag counts as already open. The
                // static Equals also matches two null Tags.
                if (f.GetType() == GetType() && Equals(f.Tag, Tag))
                {
                    f.Activate();
                    return false;
                }
            }
            MdiParent = mdiParent;
            WindowState = FormWindowState.Maximized;
            Show();
            return true;
        }

        public void ShowError(string Msg)
        {
            MessageBox.Show(Msg, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void GridViewDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        /// <summary>
        /// 在行頭畫行號。
        /// </summary>
        public void DataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The rectangle is the row header minus 4 pixels, keeping the right-aligned number off
            // the header's edge.
            Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // RowIndex is zero-based, so rows are numbered from 1.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rect,
                dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Manager.CmdSet != null)
            {
                // A new delegate with the same target and method removes the subscription added in
                // the constructor.
                Manager.CmdSet.dgWebServiceResult -= new ThreadWebResult(ThreadWebResult_Private);
            }
            base.Dispose(disposing);
        }
    }
}
