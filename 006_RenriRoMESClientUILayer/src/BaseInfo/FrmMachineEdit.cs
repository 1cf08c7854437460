using System;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 機臺信息編輯（MachineArgs：m_nID, m_sMachineName）。
    /// </summary>
    public class FrmMachineEdit : FrmBaseEdit
    {
        public int m_nID = -1;
        private TextBox tbMachineName = new TextBox();
        private Label label1 = new Label();

        public FrmMachineEdit()
        {
            label1.Text = "機臺名稱";
            label1.SetBounds(30, 34, 68, 18);
            tbMachineName.SetBounds(100, 30, 322, 21);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(tbMachineName);
            ClientSize = new System.Drawing.Size(458, 200);
            BtnClose.Visible = false;
            FunctionKind = emMainOperationFunction.Machines;
            FunctionTitle = Text = "機臺信息";
            HaveEditRight = true;
            Name = "FrmMachineEdit";
            BeforeDataLoaded += delegate { return new MachineArgs { m_nID = Convert.ToInt32(KeyValue.ToString()) }; };
            AfterDataLoaded += delegate(ArgsBase args)
            {
                m_nID = ((MachineArgs)args).m_nID;
                tbMachineName.Text = ((MachineArgs)args).m_sMachineName;
            };
            BeforeSaveData += delegate { return new MachineArgs { m_nID = m_nID, m_sMachineName = tbMachineName.Text.Trim() }; };
            AfterSaveData += delegate(ArgsBase args) { m_nID = ((MachineArgs)args).m_nID; };
            OnCheckInput += delegate
            {
                if (tbMachineName.Text.Trim() != string.Empty) return true;
                tbMachineName.Focus();
                MessageBox.Show("請輸入機臺名稱！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            };
        }
    }
}
