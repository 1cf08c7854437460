// Stand-in for Executor.exe, the updater the desktop client starts (006 FrmMain.timer1_Tick -> AutoUpdate.StartExecutor)
// once AutoUpdate has downloaded new files into temp/ beside the exe. Arguments: "<main file> <temp folder>log.txt";
// log.txt holds the main file, then one "downloaded file,target file" per line. It waits for the client to close,
// copies each downloaded file over its target and starts the main file again.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

public static class Executor
{
    public static int Main(string[] args)
    {
        if (args.Length < 2 || !File.Exists(args[1]))
        {
            Console.Error.WriteLine("Executor: usage: Executor <main file> <log.txt>");
            return 1;
        }
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string[] lines = File.ReadAllLines(args[1]);
        // The client closes right after starting the updater.
        Thread.Sleep(3000);
        for (int i = 1; i < lines.Length; i++)
        {
            string[] pair = lines[i].Split(',');
            if (pair.Length == 2 && File.Exists(pair[0]))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pair[1])));
                File.Copy(pair[0], pair[1], true);
                Console.WriteLine("Executor: " + pair[1]);
            }
        }
        File.Delete(args[1]);
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(dir, args[0]));
        start.WorkingDirectory = Environment.CurrentDirectory;
        start.UseShellExecute = true;
        Process.Start(start);
        return 0;
    }
}
