/*
 * Launches external programs. ShellExecute starts a file with arguments and releases its Process
 * object at once, without waiting for it. The two-argument overload shows a window and goes
 * through the shell. RunCmd runs a command under cmd.exe with all three standard streams
 * redirected, then returns whatever the command printed to standard output.
 */
namespace Common.Application 
{
	using System.Diagnostics;

	public class Shell
	{
		public static void ShellExecute(string filePath, string arguments)
		{
			ShellExecute(filePath, arguments, false, true);
		}
		public static void ShellExecute(string filePath, string arguments, bool CreateNoWindow, bool UseShellExecute)
		{
			Process p = new Process();

			p.StartInfo.FileName = filePath; //exe
			p.StartInfo.Arguments = arguments; //params

			p.StartInfo.CreateNoWindow = CreateNoWindow; //false:show  true:hide
			p.StartInfo.UseShellExecute = UseShellExecute;
	
			p.Start();

			// Close and Dispose only free the local handle; the started program keeps running on
			// its own.
			p.Close();
			p.Dispose();
		}

		public static string RunCmd(string command)
		{
			Process p = new Process();

			p.StartInfo.FileName = "cmd.exe";
			p.StartInfo.Arguments = "/c " + command;

			p.StartInfo.UseShellExecute = false;
			// Redirection needs UseShellExecute false, which is set just above.
			p.StartInfo.RedirectStandardInput = true;
			p.StartInfo.RedirectStandardOutput = true;
			p.StartInfo.RedirectStandardError = true;
			p.StartInfo.CreateNoWindow = true;

			p.Start();
			p.BeginErrorReadLine();

			p.StandardInput.WriteLine(command);
			p.StandardInput.WriteLine("exit");
			
			// Reads stdout until exit; stderr is drained in the background and discarded.
			return p.StandardOutput.ReadToEnd();
		}
	}
}
