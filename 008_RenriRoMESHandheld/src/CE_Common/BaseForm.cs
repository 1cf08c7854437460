/*
 * Builds the common frame of the handheld screens on top of FrmBase: a title label on top, a
 * bottom bar with a status label on the left, and a body panel holding a background picture that
 * fills the rest. It also subscribes to Manager.CmdSet.OnWebServiceException, moves each error
 * message onto the form's UI thread and raises it again as its own OnWebServiceException. Dispose
 * removes that subscription. Screens set Title and StatusText and add their controls to pnlBody
 * and pnlBottom.
 */
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;

namespace RenriRo.MES.Handheld.CE_Common
{
    /// <summary>
    /// Frame of the menu-like screens: title bar, body (pnlBody, holding its background as first
    /// child, so the screen's own controls count from 1) and bottom bar (pnlBottom, status text
    /// left, buttons added by the screen).
    /// </summary>
    public class BaseForm : FrmBase
    {
        /// <summary>
        /// picBackground is added here first and docks Fill, so controls added later lie under it
        /// until they are brought to the front, which FrmLogin does.
        /// </summary>
        protected Panel pnlBody = new Panel();
        protected Panel pnlBottom = new Panel();
        private PictureBox picBackground = new PictureBox();
        private Label lblTitle = new Label();
        private Label lblStatus = new Label();

        public event Delegate_OnWebServiceException OnWebServiceException;

        public BaseForm()
        {
            // full screen of the handheld, no window frame
            FormBorderStyle = FormBorderStyle.None;
            picBackground.Dock = DockStyle.Fill;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 20;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.SteelBlue;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblStatus.Dock = DockStyle.Left;
            // The 120 pixels leave the right side of the bar for the screen's buttons; FrmLogin
            // places its first button at x 122.
            lblStatus.Width = 120;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 34;
            pnlBottom.Controls.Add(lblStatus);
            pnlBody.Dock = DockStyle.Fill;
            pnlBody.Controls.Add(picBackground);
            // The Fill panel is added before the Top and Bottom controls because docking lays out
            // the last-added control first. The title and bottom bar therefore take their strips,
            // and pnlBody gets what remains.
            Controls.Add(pnlBody);
            Controls.Add(pnlBottom);
            Controls.Add(lblTitle);
            Manager.CmdSet.OnWebServiceException += new Delegate_OnWebServiceException(CmdSet_OnWebServiceException);
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string StatusText
        {
            set { lblStatus.Text = value; }
        }

        public void ShowErrorMsg(string sMsg)
        {
            MessageBox.Show(sMsg, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        private void CmdSet_OnWebServiceException(string ErrorString)
        {
            // Invoke needs a live window handle, so errors that arrive before the handle exists or
            // after disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread and blocks the calling
                // thread until it returns.
                Invoke(new Delegate_OnWebServiceException(CmdSet_OnWebServiceException), new object[] { ErrorString });
                return;
            }
            if (OnWebServiceException != null)
            {
                OnWebServiceException(ErrorString);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same method and target equals the one added in the
            // constructor, so this removes it; without that, CmdSet would keep calling into the
            // disposed form.
            Manager.CmdSet.OnWebServiceException -= new Delegate_OnWebServiceException(CmdSet_OnWebServiceException);
            base.Dispose(disposing);
        }
    }
}
