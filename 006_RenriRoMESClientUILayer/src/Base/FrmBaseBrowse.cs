using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// 單表瀏覽窗體基類：按 FunctionKind 取數據填入 dataGridView1，新增/修改交給 BeforeViewDetail
    /// 給出的編輯窗體，刪除按 KeyField 取鍵值交給 BeforeDelete 組裝的參數。
    /// </summary>
    public class FrmBaseBrowse : FrmBaseTool
    {
        protected Panel panel1 = new Panel();
        protected DataGridView dataGridView1 = new DataGridView();
        protected RenriRo.MES.Client.Logic.reportDataTable.CustomDisplay customDisplay = new RenriRo.MES.Client.Logic.reportDataTable.CustomDisplay();

        public emMainOperationFunction FunctionKind;
        public string KeyField = string.Empty;
        public bool EnableCustom = false;
        public string CustomButtonText = "定制顯示";
        protected object ToDeleteKeyValue;

        public event Delegate_BeforeViewDetail BeforeViewDetail;
        public event Delegate_BeforeDelete BeforeDelete;
        public event Delegate_OnSelectRow OnSelectRow;

        public FrmBaseBrowse()
        {
            panel1.Dock = DockStyle.Fill;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
            panel1.Controls.Add(dataGridView1);
            pnlContainer.Controls.Add(panel1);
            toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip_ItemClicked);
            OnThreadWebResult += new ThreadWebResult(FrmBaseBrowse_OnThreadWebResult);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;
            // The layout file is named after the form's Name and read from the application path.
            // It is loaded before the first LoadData, so the first bind already uses it.
            customDisplay.dtCustomDisplay.Load(Common.Application.Pub.GetAppPath() + Name + ".CustomDisplay.xml");
            AfterBaseLoad();
            LoadData(true);
        }

        protected override void InitToolbar()
        {
            base.InitToolbar();
            if (EnableCustom)
            {
                ToolStripItem ts = toolStrip.Items.Add(CustomButtonText);
                ts.Tag = "Custom";
            }
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ProcessToolButtonClick(Convert.ToString(e.ClickedItem.Tag));
        }

        /// <summary>
        /// 每個工具按鈕在基類處理後都經過這裏；"Custom" 打開字段定制。
        /// </summary>
        protected virtual void ProcessToolButtonClick(string ButtonTag)
        {
            if (ButtonTag == "Custom")
            {
                using (FrmSetColumns frm = new FrmSetColumns())
                {
                    frm.CustomDisplay = customDisplay;
                    frm.DataGridView = dataGridView1;
                    frm.ShowDialog();
                    ApplyCustomDisplay();
                }
            }
        }

        protected virtual void AfterBaseLoad() { }

        protected override void LoadData(bool IsCheckBusy)
        {
            // Passing true skips the request while one is still pending. Reloads after a save or
            // delete pass false so they are always sent.
            if (IsCheckBusy && IsBusy) return;
            IsBusy = true;
            // The Tag is sent with the request as a string; an unset Tag becomes an empty string.
            if (IsUsePage)
                Manager.CmdSet.Web_GetData(Handle, FunctionKind, emCompressType.None, FSearchCondition, CurrPage, PageRecord, Convert.ToString(Tag));
            else
                Manager.CmdSet.Web_GetData(Handle, FunctionKind, emCompressType.None, FSearchCondition, Convert.ToString(Tag));
        }

        private void FrmBaseBrowse_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            // Replies for another FunctionKind, or a GetData reply with no tables, leave the grid
            // untouched.
            if (args.MainOperationFunction == FunctionKind && args.SubOperationFunction == emSubOperationFunction.GetData
                && args.ReturnData != null && args.ReturnData.Tables.Count > 0)
            {
                dataGridView1.DataSource = args.ReturnData.Tables[0];
                SetRowCnt(args.ReturnData.Tables[0].Rows.Count);
                AfterShowData(args);
            }
            else if (args.MainOperationFunction == FunctionKind && args.SubOperationFunction == emSubOperationFunction.DeleteData)
            {
                LoadData(false);
            }
            // Called for every reply to this form, including ones not handled above, so derived
            // forms can react to their own operations.
            ThreadWebResultProcess(args);
        }

        protected virtual void ThreadWebResultProcess(ArgsBase args) { }

        protected virtual void AfterShowData(ArgsBase args) { }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The layout is reapplied after every bind, because the grid's columns come from the
            // bound table.
            ApplyCustomDisplay();
        }

        /// <summary>
        /// 有定制字段時只顯示這些字段，按定制的順序和寬度。
        /// </summary>
        private void ApplyCustomDisplay()
        {
            DataTable dt = customDisplay.dtCustomDisplay;
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                // Single quotes in the column name are doubled so the name is valid inside the
                // Select filter string.
                DataRow[] rows = dt.Select(string.Format("FieldName='{0}'", col.Name.Replace("'", "''")));
                // An empty layout table means no customization, so every column is shown.
                col.Visible = rows.Length > 0 || dt.Rows.Count == 0;
                if (rows.Length > 0)
                {
                    col.Width = Convert.ToInt32(rows[0]["Width"]);
                    // Clamped to the last position. For example, with 5 columns, a saved Index of
                    // 9 becomes 4.
                    col.DisplayIndex = Math.Min(Convert.ToInt32(rows[0]["Index"]), dataGridView1.Columns.Count - 1);
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (OnSelectRow != null && dataGridView1.CurrentRow != null) OnSelectRow(dataGridView1.CurrentRow);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && EnableEdit) OnEditButtonClick();
        }

        protected override void OnNewButtonClick() { OnNewButoonClick(); }
        protected override void OnEditButtonClick() { OnEditButoonClick(); }

        protected virtual void OnNewButoonClick()
        {
            ShowDetail(true);
        }

        protected virtual void OnEditButoonClick()
        {
            if (CanEditData()) ShowDetail(false);
        }

        private void ShowDetail(bool IsInsert)
        {
            if (BeforeViewDetail == null) return;
            FrmBaseEdit frm = BeforeViewDetail();
            if (frm == null) return;
            // The edit form comes from the BeforeViewDetail handler and is disposed here once the
            // modal dialog closes.
            using (frm)
            {
                frm.Tag = Tag;
                // The key is read from the KeyField column of the current row, so KeyField must
                // name a column in the grid.
                if (!IsInsert) frm.KeyValue = dataGridView1.CurrentRow.Cells[KeyField].Value;
                frm.IsInsert = IsInsert;
                frm.ShowDialog(this);
            }
            // The grid reloads after the dialog closes whatever the dialog's result.
            LoadData(false);
        }

        protected virtual bool CanEditData()
        {
            return dataGridView1.CurrentRow != null;
        }

        protected virtual bool ConfirmDelete()
        {
            return MessageBox.Show("確定刪除當前記錄嗎？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        protected override void OnDeleteButtonClick(bool NeedConfirm)
        {
            if (dataGridView1.CurrentRow == null || BeforeDelete == null) return;
            if (NeedConfirm && !ConfirmDelete()) return;
            // Stored before BeforeDelete is raised so the handler can read the key when it builds
            // the arguments.
            ToDeleteKeyValue = dataGridView1.CurrentRow.Cells[KeyField].Value;
            ArgsBase args = BeforeDelete();
            // A null from the handler cancels the delete without marking the form busy.
            if (args == null) return;
            IsBusy = true;
            Manager.CmdSet.Web_DeleteData(Handle, FunctionKind, args);
        }

        protected void ClearDataGridViewDataTable(DataGridView dgv)
        {
            if (dgv.DataSource is DataTable) ((DataTable)dgv.DataSource).Clear();
        }

        protected void ClearDataGridViewDataView(DataGridView dgv)
        {
            // This clears the underlying table, which also empties every other view over it.
            if (dgv.DataSource is DataView) ((DataView)dgv.DataSource).Table.Clear();
            else ClearDataGridViewDataTable(dgv);
        }

        protected bool IsDBNull(object value)
        {
            return value == null || value == DBNull.Value;
        }
    }
}
