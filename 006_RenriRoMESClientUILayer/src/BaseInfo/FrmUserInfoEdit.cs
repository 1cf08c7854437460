using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 用戶編輯（UserArgs：工卡號、姓名、部門、電話、Email、禁用，及所屬身份 IdentityIDInfoList）。
    /// 新用戶的密碼由服務器設為 888888。
    /// </summary>
    public class FrmUserInfoEdit : FrmBaseEdit
    {
        private string m_sUserID = "";
        private string m_sDeptID = "";
        private List<string> m_Identities = new List<string>();
        private TextBox tbUserCardID = new TextBox();
        private TextBox tbUserName = new TextBox();
        private TextBox tbDept = new TextBox();
        private Button btnDept = new Button();
        private TextBox tbTel = new TextBox();
        private TextBox tbEmail = new TextBox();
        private CheckBox chkForbid = new CheckBox();
        private CheckedListBox clbIdentity = new CheckedListBox();

        public FrmUserInfoEdit()
        {
            AddField("工卡號", tbUserCardID, 25);
            AddField("姓名", tbUserName, 55);
            AddField("部門", tbDept, 85);
            tbDept.Width = 290;
            tbDept.ReadOnly = true;
            btnDept.Text = "...";
            btnDept.SetBounds(394, 84, 28, 23);
            btnDept.Click += delegate
            {
                object id = null, name = null;
                if (new FrmSelDeptID().ShowDialog(ref id, ref name) != DialogResult.OK) return;
                m_sDeptID = id.ToString();
                tbDept.Text = name.ToString();
            };
            AddField("電話", tbTel, 115);
            AddField("Email", tbEmail, 145);
            chkForbid.Text = "禁用";
            chkForbid.SetBounds(100, 172, 100, 22);
            AddField("身份", clbIdentity, 200);
            clbIdentity.Height = 110;
            clbIdentity.CheckOnClick = true;
            groupBox1.Controls.Add(chkForbid);
            groupBox1.Controls.Add(btnDept);
            ClientSize = new System.Drawing.Size(458, 440);
            BtnClose.Visible = false;
            FunctionKind = emMainOperationFunction.UserManager;
            FunctionTitle = Text = "用戶信息";
            HaveEditRight = true;
            Name = "FrmUserInfoEdit";
            Load += delegate { CmdSet.Web_GetData(Handle, emMainOperationFunction.IdentityManager, emCompressType.None, "", "001002"); };
            BeforeDataLoaded += delegate { return new UserArgs { UserID = KeyValue.ToString() }; };
            AfterDataLoaded += delegate(ArgsBase args)
            {
                UserArgs a = (UserArgs)args;
                m_sUserID = a.UserID;
                tbUserCardID.Text = a.UserCardID;
                tbUserName.Text = a.UserName;
                tbTel.Text = a.Tel;
                tbEmail.Text = a.Email;
                chkForbid.Checked = a.IsLock == "1";
                m_sDeptID = a.DeptID;
                tbDept.Text = a.DeptName;
                m_Identities.Clear();
                if (a.IdentityIDInfoList != null) foreach (object o in a.IdentityIDInfoList) m_Identities.Add(o.ToString());
                ShowSelection();
            };
            BeforeSaveData += delegate
            {
                List<object> ids = new List<object>();
                foreach (DataRowView row in clbIdentity.CheckedItems) ids.Add(row[0].ToString());
                return new UserArgs
                {
                    UserID = m_sUserID, UserCardID = tbUserCardID.Text.Trim(), UserName = tbUserName.Text.Trim(),
                    DeptID = m_sDeptID, Tel = tbTel.Text.Trim(), Email = tbEmail.Text.Trim(),
                    IsLock = chkForbid.Checked ? "1" : "0", IdentityIDInfoList = ids.ToArray(),
                    WorkLogUserID = m_mySelfStatus.UserID
                };
            };
            AfterSaveData += delegate(ArgsBase args) { m_sUserID = ((UserArgs)args).UserID; };
            OnCheckInput += delegate
            {
                string msg = tbUserCardID.Text.Trim() == "" ? "請輸入工卡號！" : tbUserName.Text.Trim() == "" ? "請輸入姓名！"
                    : m_sDeptID == "" ? "請選擇部門！" : null;
                if (msg == null) return true;
                MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            };
        }

        private void AddField(string caption, Control c, int top)
        {
            Label lb = new Label();
            lb.Text = caption;
            lb.SetBounds(30, top + 4, 68, 18);
            c.SetBounds(100, top, 322, 21);
            groupBox1.Controls.Add(lb);
            groupBox1.Controls.Add(c);
        }

        /// <summary>
        /// 身份列表（GetData）填入身份勾選框；部門由 FrmSelDeptID 選擇。
        /// </summary>
        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            if (args.MainOperationFunction != emMainOperationFunction.IdentityManager || args.SubOperationFunction != emSubOperationFunction.GetData
                || args.ReturnData == null || args.ReturnData.Tables.Count == 0) return;
            clbIdentity.DisplayMember = args.ReturnData.Tables[0].Columns[1].ColumnName;
            clbIdentity.DataSource = args.ReturnData.Tables[0];
            ShowSelection();
        }

        private void ShowSelection()
        {
            for (int i = 0; i < clbIdentity.Items.Count; i++)
            {
                clbIdentity.SetItemChecked(i, m_Identities.Contains(((DataRowView)clbIdentity.Items[i])[0].ToString()));
            }
        }
    }
}
