/*
 * Starts the handheld app: quits if another instance is running, opens the web service, then shows
 * the login dialog and runs the main form only on OK. Afterwards, or on an exception, CmdSet is
 * disposed and the application exits.
 */
using System;
using System.Windows.Forms;

using Common.Application; 
using RenriRo.MES.Handheld.Logic;
using static RenriRo.MES.Handheld.Logic.Manager;

namespace RenriRo.MES.Handheld
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Local variables
            DialogResult dlgLogin = DialogResult.Cancel;

            // Returning here comes before the web service is opened, so there is nothing to
            // dispose.
            if (SingleInstance.HandleRunningInstance())
            {
                return;
            }

            CmdSet.OpenWebService();

            try
            {
                FrmLogin frmLogin = new FrmLogin();
                dlgLogin = frmLogin.ShowDialog();

                if (dlgLogin == DialogResult.OK)
                {
                    // Application.Run blocks until FrmMain closes, so the cleanup below runs after
                    // the main window exits.
                    Application.Run(new FrmMain());
                }

                CmdSet.Dispose();
                frmLogin.Dispose();
                Application.Exit();
            }
            catch (System.Exception)
            {
                CmdSet.Dispose();
                Application.Exit();
            }
            
        }
    }
}
