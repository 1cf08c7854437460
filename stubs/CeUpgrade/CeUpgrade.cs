// Stand-in for CeUpgrade.exe, the Windows CE upgrader that the handheld starts (008 FrmMain.AfterDownloaded)
// once AutoUpdate has downloaded new files into Temp/ beside the exe. It reads Temp/log.txt (line 1 a log line,
// line 2 the main file, then one "downloaded file,target file" per line), waits for the handheld to close,
// copies each downloaded file over its target and starts RenriRo.MES.Handheld.exe again.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

public static class CeUpgrade
{
    public static int Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string log = Path.Combine(Path.Combine(dir, "Temp"), "log.txt");
        if (!File.Exists(log))
        {
            Console.Error.WriteLine("CeUpgrade: no " + log);
            return 1;
        }
        string[] lines = File.ReadAllLines(log);
        // The handheld closes right after starting the upgrader.
        Thread.Sleep(3000);
        for (int i = 2; i < lines.Length; i++)
        {
            string[] pair = lines[i].Split(',');
            if (pair.Length == 2 && File.Exists(pair[0]))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pair[1])));
                File.Copy(pair[0], pair[1], true);
                Console.WriteLine("CeUpgrade: " + pair[1]);
            }
        }
        File.Delete(log);
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(dir, "RenriRo.MES.Handheld.exe"));
        start.WorkingDirectory = dir;
        start.UseShellExecute = true;
        Process.Start(start);
        return 0;
    }
}
