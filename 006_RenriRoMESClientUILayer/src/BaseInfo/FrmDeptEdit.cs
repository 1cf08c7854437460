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
        private TextBox tbLastDept = new TextBox();
        private Button btnLastDept = new Button();
        private DataTable m_dtDept;

        public FrmDeptEdit()
        {
            Label lb = new Label();
            lb.Text = "部門名稱";
            lb.SetBounds(30, 34, 68, 18);
            tbDeptName.SetBounds(100, 30, 322, 21);
            Label lb2 = new Label();
            lb2.Text = "上級部門";
            lb2.SetBounds(30, 64, 68, 18);
            tbLastDept.SetBounds(100, 60, 290, 21);
            tbLastDept.ReadOnly = true;
            btnLastDept.Text = "...";
            btnLastDept.SetBounds(394, 59, 28, 23);
            btnLastDept.Click += delegate
            {
                object id = null, name = null;
                if (new FrmSelectDept().ShowDialog(ref id, ref name) != DialogResult.OK || id.ToString() == m_sDeptID) return;
                m_sLastDeptID = id.ToString();
                tbLastDept.Text = name.ToString();
            };
            groupBox1.Controls.AddRange(new Control[] { lb, tbDeptName, lb2, tbLastDept, btnLastDept });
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
                return new DeptArgs { DeptID = m_sDeptID, DeptName = tbDeptName.Text.Trim(), LastDeptID = m_sLastDeptID };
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
        /// 部門列表（GetData）用來顯示上級部門的名稱；上級部門由 FrmSelectDept 選擇，不選即頂層部門。
        /// </summary>
        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            if (args.MainOperationFunction != emMainOperationFunction.DeptManager || args.SubOperationFunction != emSubOperationFunction.GetData
                || args.ReturnData == null || args.ReturnData.Tables.Count == 0) return;
            m_dtDept = args.ReturnData.Tables[0];
            SelectLastDept();
        }

        private void SelectLastDept()
        {
            if (m_dtDept == null) return;
            foreach (DataRow dr in m_dtDept.Rows)
            {
                if (dr[0].ToString() == m_sLastDeptID) tbLastDept.Text = dr[1].ToString();
            }
        }
    }
}
