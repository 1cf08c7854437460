using System;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// MasterFile 編輯（MasterFileArgs：編號和刀模模腔 A x B，模腔留空即為空值）。
    /// </summary>
    public class FrmMasterFileEdit : FrmBaseEdit
    {
        public int m_nID = -1;
        private TextBox tbMasterFileNo = new TextBox();
        private TextBox tbCarvityA = new TextBox();
        private TextBox tbCarvityB = new TextBox();

        public FrmMasterFileEdit()
        {
            AddField("MasterFile編號", tbMasterFileNo, 30);
            AddField("刀模模腔 A", tbCarvityA, 60);
            AddField("刀模模腔 B", tbCarvityB, 90);
            ClientSize = new System.Drawing.Size(458, 260);
            BtnClose.Visible = false;
            FunctionKind = emMainOperationFunction.MasterFile;
            FunctionTitle = Text = "MasterFile信息";
            HaveEditRight = true;
            Name = "FrmMasterFileEdit";
            BeforeDataLoaded += delegate { return new MasterFileArgs { m_nID = Convert.ToInt32(KeyValue.ToString()) }; };
            AfterDataLoaded += delegate(ArgsBase args)
            {
                MasterFileArgs a = (MasterFileArgs)args;
                m_nID = a.m_nID;
                tbMasterFileNo.Text = a.m_sMasterFileNo;
                tbCarvityA.Text = a.m_bIsMouldCarvityANull ? "" : a.m_nMouldCarvityA.ToString();
                tbCarvityB.Text = a.m_bIsMouldCarvityBNull ? "" : a.m_nMouldCarvityB.ToString();
            };
            BeforeSaveData += delegate
            {
                MasterFileArgs a = new MasterFileArgs { m_nID = m_nID, m_sMasterFileNo = tbMasterFileNo.Text.Trim() };
                a.m_bIsMouldCarvityANull = tbCarvityA.Text.Trim() == "";
                a.m_bIsMouldCarvityBNull = tbCarvityB.Text.Trim() == "";
                if (!a.m_bIsMouldCarvityANull) a.m_nMouldCarvityA = Convert.ToInt32(tbCarvityA.Text.Trim());
                if (!a.m_bIsMouldCarvityBNull) a.m_nMouldCarvityB = Convert.ToInt32(tbCarvityB.Text.Trim());
                return a;
            };
            AfterSaveData += delegate(ArgsBase args) { m_nID = ((MasterFileArgs)args).m_nID; };
            OnCheckInput += delegate
            {
                int n;
                string msg = tbMasterFileNo.Text.Trim() == "" ? "請輸入MasterFile編號！"
                    : (tbCarvityA.Text.Trim() != "" && !ValidInt32(tbCarvityA.Text.Trim(), out n))
                      || (tbCarvityB.Text.Trim() != "" && !ValidInt32(tbCarvityB.Text.Trim(), out n)) ? "刀模模腔須為整數！" : null;
                if (msg == null) return true;
                MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            };
        }

        private void AddField(string caption, TextBox tb, int top)
        {
            Label lb = new Label();
            lb.Text = caption;
            lb.SetBounds(20, top + 4, 100, 18);
            tb.SetBounds(125, top, 297, 21);
            groupBox1.Controls.Add(lb);
            groupBox1.Controls.Add(tb);
        }
    }
}
