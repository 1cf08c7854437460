using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld.CE_Common
{
    /// <summary>
    /// Base of every handheld screen: hands each reply of Manager.CmdSet to OnThreadWebResult on
    /// the screen's own (UI) thread. Replies for every window arrive; the screens filter by Hwnd.
    /// </summary>
    public class FrmBase : Form
    {
        public event ThreadWebResult OnThreadWebResult;

        public FrmBase()
        {
            Manager.CmdSet.dgWebServiceResult += new ThreadWebResult(CmdSet_WebServiceResult);
        }

        private void CmdSet_WebServiceResult(ArgsBase args)
        {
            // Replies come on the web worker thread.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new ThreadWebResult(CmdSet_WebServiceResult), new object[] { args });
                return;
            }
            if (OnThreadWebResult != null)
            {
                OnThreadWebResult(args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            Manager.CmdSet.dgWebServiceResult -= new ThreadWebResult(CmdSet_WebServiceResult);
            base.Dispose(disposing);
        }
    }
}
