using System;
using System.Windows.Forms;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.UILayer;

namespace RenriRo.MES.Client
{
    static class Program
    {
        /// <summary>
        /// 登錄後進入主窗體；主窗體以「重新登錄」（Retry）關閉時回到登錄窗體。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Manager.CmdSet = new CommandSet();
            Manager.m_mySelfStatus = new MySelfStatus();
            Manager.CmdSet.OpenWebService();
            DialogResult result = DialogResult.Retry;
            while (result == DialogResult.Retry)
            {
                using (FrmLogin frmLogin = new FrmLogin())
                {
                    if (frmLogin.ShowDialog() != DialogResult.OK)
                    {
                        break;
                    }
                }
                using (FrmMain frmMain = new FrmMain())
                {
                    result = frmMain.ShowDialog();
                }
            }
            Manager.CmdSet.Dispose();
        }
    }
}
