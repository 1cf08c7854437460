/*
 * Gives WinForms code three helpers: a user32 import for reparenting a window handle, the startup
 * folder with a trailing separator, and a check for an open form.
 */
using System;
using System.Runtime.InteropServices ;
using System.Web;
using System.Windows.Forms;

namespace Common.Application
{
    public class Pub 
    {
        /// <summary>
        /// Win32 call that makes hWndNewParent the parent window of hWndChild; both are raw
        /// handles.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// 获得当前应用程序路径
        /// </summary>
        /// <returns></returns>
        public static string GetAppPath()
        {
            string appPath = System.Windows.Forms.Application.StartupPath;

            // Adds a trailing separator so callers can append a file name directly, for example
            // "C:\\App" becomes "C:\\App\\".
            if (!appPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                appPath = appPath + System.IO.Path.DirectorySeparatorChar;

            return appPath;
        }
        /// <summary>
        /// Scans Application.OpenForms and compares each form's Name property, not its caption,
        /// with case-sensitive equality, stopping at the first match.
        /// </summary>
        public static bool IsFormOpened(string formName)
        {
            foreach (Form appframe in System.Windows.Forms.Application.OpenForms)
            {
                if (appframe.Name == formName)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
