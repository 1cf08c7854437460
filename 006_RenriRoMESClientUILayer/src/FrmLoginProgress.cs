using System.Drawing;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer
{
    /// <summary>
    /// 登錄等待提示。
    /// </summary>
    public class FrmLoginProgress : Form
    {
        public FrmLoginProgress()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(300, 70);
            Text = "登錄";
            Label lbl = new Label();
            lbl.Text = "正在登錄，請稍候...";
            lbl.SetBounds(12, 10, 276, 20);
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.SetBounds(12, 36, 276, 18);
            Controls.Add(lbl);
            Controls.Add(bar);
        }
    }
}
