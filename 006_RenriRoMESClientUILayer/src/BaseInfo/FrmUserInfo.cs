/*
 * Shows the user list form built on a shared browse base, and adds user-specific rules on top of
 * it. An extra toolbar button opens the identity authorisation dialog, but only if the login has
 * that permission. Edit and delete are refused for super-admin rows. Selecting a row sends an
 * identity-data request tagged with this form's window handle. The threaded result event later
 * copies the reply into IdentityDs, so each selection is followed by a matching asynchronous
 * callback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.UILayer.Base;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmUserInfo : FrmBaseBrowse
    {
        public FrmUserInfo()
        {
            // Besides layout, this wires the BeforeViewDetail, OnSelectRow, BeforeDelete and
            // OnThreadWebResult handlers defined below.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化工具栏
        /// </summary>
        protected override void InitToolbar()
        {
            try
            {
                 // The base toolbar must exist first, because the extra button is inserted into
                 // toolStrip afterwards.
                 base.InitToolbar();

                 // The button is added only when the permission check for this form name and
                 // "UserSetRight" passes; otherwise the toolbar stays as the base built it.
                 if (Manager.CheckHaveFun(this.Name, "UserSetRight"))
                 {
                     ToolStripItem obj;
                     System.Windows.Forms.Padding padd;
                     padd = new System.Windows.Forms.Padding();
                     padd.Right = 5;
                     obj = new ToolStripButton("設置身份授權");
                     // Inserting at index 0 places the button before all base buttons.
                     toolStrip.Items.Insert(0, obj);
                     // The Tag must equal the case label in ProcessToolButtonClick, because that
                     // method dispatches on it.
                     obj.Tag = "UserSetRight";
                     obj.Name = "UserSetRight";
                     obj.Padding = padd;
                     obj.ImageIndex = 1;
                 }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + err.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 重载流程处理
        /// </summary>
        /// <param name="ButtonTag"></param>
        protected override void ProcessToolButtonClick(string ButtonTag)
        {
            try
            {
                switch (ButtonTag)
                {
                    case "UserSetRight":
                        FrmUserSetRight frm = new FrmUserSetRight();
                        // The using block disposes the modal dialog once it closes, and any
                        // exception thrown while it is shown is discarded.
                        using (frm)
                        {
                            try
                            {
                                frm.ShowDialog();
                            }
                            catch (Exception)
                            {

                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                ShowError(err.Message + err.StackTrace);
            }
        }

        /// <summary>
        /// The base class calls this to get the detail/edit form, so each view or edit opens a new
        /// FrmUserInfoEdit.
        /// </summary>
        private FrmBaseEdit FrmUserInfo_BeforeViewDetail()
        {
            return new FrmUserInfoEdit();
        }

        private ArgsBase FrmUserInfo_BeforeDelete()
        {
            // Returning null when no row is current gives the base no delete arguments.
            if (dataGridView1.CurrentRow == null) return null;

            // Builds the delete request from the row's key value and its 姓名 cell. The acting
            // user's UserID comes from row 0 of the login's UserInfo table.
            ArgsBase param = new UserArgs();
            ((UserArgs)param).UserID = ToDeleteKeyValue.ToString();
            ((UserArgs)param).UserName = dataGridView1.CurrentRow.Cells["姓名"].Value.ToString();
            ((UserArgs)param).WorkLogUserID = Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserID"].ToString();
            return param;
        }

        /// <summary>
        /// Field initialisers run when the form is constructed, so the login's UserInfo table must
        /// already hold a row by then; the values are read once, not per click.
        /// </summary>
        string LoginUserID = Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["username"].ToString();
        string LoginUserCardID = Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserCardID"].ToString();
        protected override void OnEditButoonClick()
        {
            try
            {
                if (dataGridView1.CurrentRow != null )
                {
                    // Example: a row whose 等級 is 超級管理員 can be edited only when the login card ID
                    // is exactly "SuperAdmin"; any other login gets the message and the base edit
                    // never runs.
                    if (dataGridView1.CurrentRow.Cells["等級"].Value.ToString() == "超級管理員" &&
                        LoginUserCardID != "SuperAdmin")
                    {
                        MessageBox.Show("對不起，超級管理員的信息不能修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                base.OnEditButoonClick();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + err.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        protected override void OnDeleteButtonClick(bool IsConfirm)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // Unlike editing, deletion of a super-admin row is refused whoever is logged
                    // in.
                    if (dataGridView1.CurrentRow.Cells["等級"].Value.ToString() == "超級管理員")
                    {
                        MessageBox.Show("對不起，超級管理員的信息不能刪除！", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                base.OnDeleteButtonClick(IsConfirm);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Holds the last non-empty identity reply; an empty reply leaves the previous contents in
        /// place.
        /// </summary>
        private DataSet IdentityDs = new DataSet();
        private void FrmUserInfo_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            try
            {
                // Results carry the requesting window handle, so replies meant for other forms
                // sharing this event are ignored.
                if (args.Hwnd == this.Handle.ToInt32())
                {
                   // A non-blank ReturnMsg is shown and ends handling, so no data is copied for
                   // that reply.
                   if (args.ReturnMsg != null && args.ReturnMsg.Trim() != string.Empty)
                    {
                        MessageBox.Show(args.ReturnMsg);
                        return;
                    }

                    switch (args.MainOperationFunction)
                    {
                        case emMainOperationFunction.IdentityManager:
                           switch(args.SubOperationFunction)
                           {
                               case emSubOperationFunction.GetUserIdentityData:
                                   if (args.ReturnData != null && args.ReturnData.Tables.Count > 0 && args.ReturnData.Tables[0].Rows.Count > 0)
                                   {
                                       // Copy() takes the schema and rows, so later changes to
                                       // args.ReturnData do not reach IdentityDs.
                                       IdentityDs = args.ReturnData.Copy();
                                   }
                                   break;
                               default:
                                   break;
                           }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + err.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FrmUserInfo_OnSelectRow(DataGridViewRow SelectedRow)
        {
            if (dataGridView1.DataSource != null && dataGridView1.CurrentRow != null)
            {
              // Reads the key from CurrentRow, not the SelectedRow argument, and passes
              // this.Handle so the reply passes the handle check in FrmUserInfo_OnThreadWebResult.
              Logic.Manager.CmdSet.Web_GetUserIdentityData(this.Handle, emMainOperationFunction.IdentityManager,dataGridView1.CurrentRow.Cells["用戶編號"].Value.ToString(), Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["username"].ToString());
            }
        }

    }
}
