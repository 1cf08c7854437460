using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// 對話框基類：內容區 panelEx2，底部按鈕區 panelEx1（確定/取消）。
    /// </summary>
    public class FrmBaseDialog : FrmBase
    {
        protected Button BtnOk = new Button();
        protected Button BtnCancel = new Button();
        protected Panel panelEx1 = new Panel();
        protected Panel panelEx2 = new Panel();

        public FrmBaseDialog()
        {
            BtnOk.Text = "確定";
            BtnOk.SetBounds(0, 12, 75, 25);
            BtnCancel.Text = "取消";
            BtnCancel.SetBounds(100, 12, 75, 25);
            BtnCancel.DialogResult = DialogResult.Cancel;
            panelEx1.Height = 49;
            panelEx1.Dock = DockStyle.Bottom;
            panelEx1.Controls.Add(BtnOk);
            panelEx1.Controls.Add(BtnCancel);
            panelEx2.Dock = DockStyle.Fill;
            Controls.Add(panelEx2);
            Controls.Add(panelEx1);
            CancelButton = BtnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
