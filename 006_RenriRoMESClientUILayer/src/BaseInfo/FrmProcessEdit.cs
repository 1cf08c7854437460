using System;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 工藝信息編輯（WorkProcessArgs：m_nID, m_sProcessName）。
    /// </summary>
    public class FrmProcessEdit : FrmBaseEdit
    {
        public int m_nID = -1;
        private TextBox tbProcessName = new TextBox();
        private Label label1 = new Label();

        public FrmProcessEdit()
        {
            label1.Text = "工藝名稱";
            label1.SetBounds(30, 34, 68, 18);
            tbProcessName.SetBounds(100, 30, 322, 21);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(tbProcessName);
            ClientSize = new System.Drawing.Size(458, 200);
            BtnClose.Visible = false;
            FunctionKind = emMainOperationFunction.WorkProcess;
            FunctionTitle = Text = "工藝信息";
            HaveEditRight = true;
            Name = "FrmProcessEdit";
            BeforeDataLoaded += delegate { return new WorkProcessArgs { m_nID = Convert.ToInt32(KeyValue.ToString()) }; };
            AfterDataLoaded += delegate(ArgsBase args)
            {
                m_nID = ((WorkProcessArgs)args).m_nID;
                tbProcessName.Text = ((WorkProcessArgs)args).m_sProcessName;
            };
            BeforeSaveData += delegate { return new WorkProcessArgs { m_nID = m_nID, m_sProcessName = tbProcessName.Text.Trim() }; };
            AfterSaveData += delegate(ArgsBase args) { m_nID = ((WorkProcessArgs)args).m_nID; };
            OnCheckInput += delegate
            {
                if (tbProcessName.Text.Trim() != string.Empty) return true;
                tbProcessName.Focus();
                MessageBox.Show("請輸入工藝名稱！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            };
        }
    }
}
