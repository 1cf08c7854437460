/*
 * Runs the login screen. imgOK_Click, or Enter in the password box, checks that both fields are
 * filled, sends an asynchronous login request and shows a progress form; the answer arrives later
 * in FrmLogin_OnThreadWebResult. A successful answer stores the permission data set for the
 * session, saves the login ID to the local file data.bin and closes the form with OK. Load reads
 * the same file to fill the user-name list. DisplayUserInfo refills the password box whenever the
 * typed name matches a saved entry, and saved passwords are encrypted with Windows DPAPI for the
 * current user and then Base64-encoded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer
{
    public partial class FrmLogin : RenriRo.MES.Client.UILayer.Base.FrmBase
    {
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            // Removes the window frame; the docked background picture fills the whole client area
            // instead.
            this.FormBorderStyle = FormBorderStyle.None;
        }
        #endregion

        #region 错误内容
        /// <summary>
        /// 窗体取消按鈕單擊事件
        /// </summary>
        private void imgCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗體確認按鈕單擊事件
        /// </summary>
        private void imgOK_Click(object sender, EventArgs e)
        {
            // Both checks run before any request is sent, so an empty name or password never
            // reaches the server.
            if (cmbUserName.Text == string.Empty)
            {
                MessageBox.Show("請輸入用戶名！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (tbPasswd.Text == string.Empty)
            {
                MessageBox.Show("請輸入登陸密碼！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string Org = string.Empty;

            // The call does not return the reply; it comes back through OnThreadWebResult, tagged
            // with this form's Handle.
            RenriRo.MES.Client.Logic.Manager.CmdSet.Web_Login(this.Handle, cmbUserName.Text, tbPasswd.Text, Org);

            // The progress form is hidden again by the result handler or by the timeout handler.
            frmLoginProgress.Show();
        }

        /// <summary>
        /// 登入成功返回
        /// </summary>
        private void FrmLogin_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            // Handles only the password-verification reply addressed to this window; other results
            // raised on the form are skipped.
            if (args.Hwnd == this.Handle.ToInt32() &&
                args.MainOperationFunction == emMainOperationFunction.UserManager &&
                args.SubOperationFunction == emSubOperationFunction.VerifyPassword)
            {
                
                frmLoginProgress.Hide();
                if (args.OperatorResult)
                {
                    global::User user = new global::User();
                    // FileMode.Create truncates an existing data.bin, so the whole users
                    // dictionary is written each time, not just this entry.
                    FileStream fs = new FileStream("data.bin", FileMode.Create);
                    BinaryFormatter binFormat = new BinaryFormatter();
                    user.LoginID = cmbUserName.Text.Trim();
                    // cbPW is hidden, so its Checked state comes from DisplayUserInfo. A name that
                    // already had a saved password keeps it, and other names are saved with an
                    // empty one.
                    if (cbPW.Checked)
                    {
                        user.Pwd = ProtectPassword(tbPasswd.Text.Trim());
                    }
                    else
                    {
                        user.Pwd = "";
                    }
                    
                    // Removing the entry first lets Add replace it instead of throwing on a
                    // duplicate key.
                    if (users.ContainsKey(user.LoginID))
                    {
                        users.Remove(user.LoginID);
                    }
                    users.Add(user.LoginID, user);
                    binFormat.Serialize(fs, users);
                    fs.Close();

                    // Copy detaches the permission data from the reply object before it is kept
                    // for the session.
                    RenriRo.MES.Client.Logic.Manager.m_mySelfStatus.PopedomDataSet = args.ReturnData.Copy();
                    // Setting DialogResult closes the form and hands OK to whoever showed it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    cmbUserName.Focus();
                    MessageBox.Show(args.ReturnMsg, "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        //参数配置F5
        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F5 opens the network settings even when a child control has
            // focus.
            if (e.KeyCode == Keys.F5)
            {
                FrmNetConfig.NetConfig();
            }
        }

        /// <summary>
        /// 窗体加载时的样式初始化
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Selects the first language and the only link entry so that neither combo box starts
            // empty.
            cmbLang.SelectedIndex = 0;
            combLink.SelectedIndex = 0;
            // Without data.bin, the users dictionary stays empty and the name list offers no
            // suggestions.
            if (File.Exists("data.bin"))
            {
                using (FileStream fs = new FileStream("data.bin", FileMode.Open))
                {
                    users = (Dictionary<string, global::User>)new BinaryFormatter().Deserialize(fs);
                }
                foreach (string loginID in users.Keys)
                {
                    cmbUserName.Items.Add(loginID);
                }
            }
            cmbUserName.Focus();
            this.Text = "Fabrikam 生產管理 V2016.10";
        }

        private void tbUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on a blank name leaves focus in the name box.
                if (cmbUserName.Text.Trim() == "")
                    return;

                tbPasswd.Focus();
            }
        }

        private void tbPasswd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the password box submits exactly as the OK image does.
                this.imgOK_Click(this,e);
            }
        }

        private void FrmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The progress form is created together with the login form, so it is closed and
            // disposed with it.
            frmLoginProgress.Close();
            frmLoginProgress.Dispose();
        }

        private void FrmLogin_OnWebServiceTimeOut(string ErrorMsg)
        {
            frmLoginProgress.Hide();
            MessageBox.Show(ErrorMsg, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void imgSetting_Click(object sender, EventArgs e)
        {
            FrmNetConfig.NetConfig();
        }

        private void cmbUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayUserInfo();
        }

        private void cmbUserName_TextChanged(object sender, EventArgs e)
        {
            this.DisplayUserInfo();
        }

        /// <summary>
        /// Runs on every text change as well as on selection, so typing fills the password as soon
        /// as the trimmed text matches a saved name. For example, "ab" clears the box and "abc"
        /// fills it if "abc" is saved.
        /// </summary>
        private void DisplayUserInfo()
        {
            string userName = this.cmbUserName.Text.Trim();
            if (!users.ContainsKey(userName))
            {
                this.tbPasswd.Text = "";
                return;
            }
            global::User user = users[userName];
            this.tbPasswd.Text = UnprotectPassword(user.Pwd);
            // Ticks cbPW only when a non-empty password was stored, which keeps it saved on the
            // next successful login.
            this.cbPW.Checked = this.tbPasswd.Text.Trim().Length > 0;
        }

        private static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return "";
            // CurrentUser scope ties the encrypted bytes to this Windows account, and Base64 turns
            // them into a string for User.Pwd.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private static string UnprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored))
                return "";
            // A stored value that is not valid Base64, or cannot be decrypted under this account,
            // is shown unchanged instead of raising an error.
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }
    }
}
