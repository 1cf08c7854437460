/*
 * Login dialog built on BaseForm. The card number and password are sent with
 * Manager.CmdSet.Web_Login, tagged with this form's handle. The reply comes back through
 * OnThreadWebResult on the UI thread, and only VerifyPassword replies for this handle are handled.
 * Success stores the user ID, card number and the whole returned DataSet in Manager.m_mySelfStatus
 * and closes the dialog with OK. A failure or a web-service exception shows the message, and the
 * form stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// 登錄: card number and password are checked by the server (VerifyPassword); on success the
    /// operator and his functions go to Manager.m_mySelfStatus and the dialog returns OK.
    /// </summary>
    public class FrmLogin : CE_Common.BaseForm
    {
        private Label lblUserCard = new Label();
        private TextBox tbUserCard = new TextBox();
        private Label lblPassword = new Label();
        private TextBox tbPassword = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmLogin()
        {
            Text = "登錄";
            Title = Text;
            ClientSize = new Size(240, 294);
            // Manual position at 0,0 puts the 240-wide dialog at the top-left corner of the
            // handheld screen.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            MaximizeBox = false;
            MinimizeBox = false;
            lblUserCard.Text = "工卡號:";
            lblUserCard.SetBounds(10, 60, 60, 20);
            tbUserCard.Name = "tbUserCard";
            tbUserCard.SetBounds(75, 58, 150, 20);
            lblPassword.Text = "密碼:";
            lblPassword.SetBounds(10, 95, 60, 20);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.SetBounds(75, 93, 150, 20);
            btnOK.Text = "登錄";
            // The button starts at x 122, just right of the 120-wide status label. It is 26 high
            // at y 4, which fits the 34-high bottom bar. The Cancel button ends at 180 + 55 = 235.
            btnOK.SetBounds(122, 4, 55, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "退出";
            btnCancel.SetBounds(180, 4, 55, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBody.Controls.AddRange(new Control[] { lblUserCard, tbUserCard, lblPassword, tbPassword });
            // Brought to the front so these controls show above the background picture that was
            // added to pnlBody first.
            lblUserCard.BringToFront(); tbUserCard.BringToFront(); lblPassword.BringToFront(); tbPassword.BringToFront();
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Controls.Add(btnCancel);
            // Enter in either text box triggers btnOK_Click, and Esc triggers the Cancel button.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            OnThreadWebResult += new SystemLayer.ThreadWebResult(FrmLogin_OnThreadWebResult);
            OnWebServiceException += new SystemLayer.Delegate_OnWebServiceException(FrmLogin_OnWebServiceException);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The card number is trimmed, so blank input is refused locally. The password is sent
            // as typed, even when it is empty.
            if (tbUserCard.Text.Trim() == string.Empty)
            {
                ShowErrorMsg("請輸入工卡號！");
                return;
            }
            StatusText = "正在登錄...";
            // Handle tags the request so the reply can be matched to this form below.
            Manager.CmdSet.Web_Login(Handle, tbUserCard.Text.Trim(), tbPassword.Text);
        }

        private void FrmLogin_OnThreadWebResult(ArgsBase args)
        {
            // Every open screen receives every reply, so this drops replies from other windows and
            // other operations.
            if (args.Hwnd != Handle.ToInt32() || args.SubOperationFunction != emSubOperationFunction.VerifyPassword)
            {
                return;
            }
            StatusText = "";
            // Both the success flag and data are needed; a success with null data falls through to
            // the message branch.
            if (args.OperatorResult && args.ReturnData != null)
            {
                // The first row of the UserInfo table is taken as the logged-in operator.
                DataRow user = args.ReturnData.Tables["UserInfo"].Rows[0];
                Manager.m_mySelfStatus.UserID = user["UserID"].ToString();
                Manager.m_mySelfStatus.UserCard = user["UserCardID"].ToString();
                Manager.m_mySelfStatus.PopedomDataSet = args.ReturnData;
                // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
                // caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                ShowErrorMsg(args.ReturnMsg);
                tbPassword.Focus();
                // The password is selected so the next typing replaces it.
                tbPassword.SelectAll();
            }
        }

        private void FrmLogin_OnWebServiceException(string ErrorString)
        {
            // Clears the "正在登錄..." status set when the request was sent.
            StatusText = "";
            ShowErrorMsg(ErrorString);
        }
    }
}
