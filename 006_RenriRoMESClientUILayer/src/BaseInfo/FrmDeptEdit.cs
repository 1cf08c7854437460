using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 部門編輯（DeptArgs：DeptID, DeptName, LastDeptID 上級部門，空為頂層）。
    /// </summary>
    public class FrmDeptEdit : FrmBaseEdit
    {
        private string m_sDeptID = "";
        private string m_sLastDeptID = "";
        private TextBox tbDeptName = new TextBox();
        private ComboBox cbLastDept = new ComboBox();

        public FrmDeptEdit()
        {
            Label lb = new Label();
            lb.Text = "部門名稱";
            lb.SetBounds(30, 34, 68, 18);
            tbDeptName.SetBounds(100, 30, 322, 21);
            Label lb2 = new Label();
            lb2.Text = "上級部門";
            lb2.SetBounds(30, 64, 68, 18);
            cbLastDept.SetBounds(100, 60, 322, 21);
            cbLastDept.DropDownStyle = ComboBoxStyle.DropDownList;
            groupBox1.Controls.AddRange(new Control[] { lb, tbDeptName, lb2, cbLastDept });
            ClientSize = new System.Drawing.Size(458, 230);
            BtnClose.Visible = false;
            FunctionKind = emMainOperationFunction.DeptManager;
            FunctionTitle = Text = "部門信息";
            HaveEditRight = true;
            Name = "FrmDeptEdit";
            Load += delegate { CmdSet.Web_GetData(Handle, emMainOperationFunction.DeptManager, emCompressType.None, "", ""); };
            BeforeDataLoaded += delegate { return new DeptArgs { DeptID = KeyValue.ToString() }; };
            AfterDataLoaded += delegate(ArgsBase args)
            {
                m_sDeptID = ((DeptArgs)args).DeptID;
                tbDeptName.Text = ((DeptArgs)args).DeptName;
                m_sLastDeptID = ((DeptArgs)args).LastDeptID;
                SelectLastDept();
            };
            BeforeSaveData += delegate
            {
                DataRowView row = cbLastDept.SelectedItem as DataRowView;
                return new DeptArgs { DeptID = m_sDeptID, DeptName = tbDeptName.Text.Trim(), LastDeptID = row == null ? "" : row[0].ToString() };
            };
            AfterSaveData += delegate { if (IsInsert) Close(); };
            OnCheckInput += delegate
            {
                if (tbDeptName.Text.Trim() != string.Empty) return true;
                tbDeptName.Focus();
                MessageBox.Show("請輸入部門名稱！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            };
        }

        /// <summary>
        /// 部門列表（GetData）填入上級部門下拉框，首項空白即頂層部門；本部門不可作為自己的上級。
        /// </summary>
        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            if (args.MainOperationFunction != emMainOperationFunction.DeptManager || args.SubOperationFunction != emSubOperationFunction.GetData
                || args.ReturnData == null || args.ReturnData.Tables.Count == 0) return;
            DataTable dt = args.ReturnData.Tables[0].Copy();
            DataRow top = dt.NewRow();
            top[1] = "";
            dt.Rows.InsertAt(top, 0);
            if (KeyValue != null)
            {
                foreach (DataRow dr in dt.Select(string.Format("部門編號='{0}'", KeyValue.ToString().Replace("'", "''")))) dt.Rows.Remove(dr);
            }
            cbLastDept.DisplayMember = dt.Columns[1].ColumnName;
            cbLastDept.DataSource = dt;
            SelectLastDept();
        }

        private void SelectLastDept()
        {
            if (!(cbLastDept.DataSource is DataTable)) return;
            DataTable dt = (DataTable)cbLastDept.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][0].ToString() == m_sLastDeptID) cbLastDept.SelectedIndex = i;
            }
        }
    }
}
