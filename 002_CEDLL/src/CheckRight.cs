/*
 * Returns true while the current local time is before a fixed cutoff. Past the cutoff it shows a
 * warning box and returns false; if the comparison throws, it returns false without showing
 * anything.
 */
using System;
using System.Windows.Forms;

namespace CEDLL
{
    public class CheckRight
    {
        public static bool isCorrect()
        {
            try
            {
                if (DateTime.Now > Convert.ToDateTime("2012-12-01"))
                {
                    MessageBox.Show("请使用正版软件，谢谢 ！ \n 深圳万碧", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
