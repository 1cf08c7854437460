/*
 * Finds another running process started from the same executable file as this one and brings its
 * main window to the foreground. The public HandleRunningInstance asks GetRunningInstance for a
 * match. That method lists processes with the same process name and keeps the first whose main
 * module path equals ours and whose id differs. If one is found, the private overload activates
 * its main window and the public method returns true; otherwise it returns false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common.Application
{
    public class SingleInstance
    {
        const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);


        private static bool HandleRunningInstance(Process instance)
        {
            // Returns whether the window was activated, but the public overload discards this
            // result.
            return SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Dispose all duplicate instance of runing application
        /// </summary>
        /// <returns>success or not</returns>
        public static bool HandleRunningInstance()
        {
            Process instance = GetRunningInstance();
            if (instance != null)
            {
                HandleRunningInstance(instance);
                // True means another instance exists, even when bringing its window forward
                // failed.
                return true;
            }
            return false;
        }

        private static Process GetRunningInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();
            // The full executable path is the identity key, so a same-named program started from
            // another folder does not count as a duplicate.
            string currentFileName = currentProcess.MainModule.FileName;
            Process[] ps = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process p in ps)
            {
                //It turns main module to get the process unique ID
                try
                {
                    // Reading MainModule of another process can throw Win32Exception, for example
                    // when access is denied. Such processes are skipped and the search goes on.
                    if (p.MainModule.FileName == currentFileName && p.Id != currentProcess.Id)
                        return p;
                }
                catch (Win32Exception)
                {
                }
            }
            // Null when no other process matches, including when only this process has the name.
            return null;
        }
    }
} 
