/*
 * Runs devenv.exe with /setup under a one-shot ten-second kill timer, waits for it to exit, then
 * stores the first argument as the machine-wide GHCPATH environment value in the registry.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;

namespace VHSSetupActions
{
	class VisualStudioUpdater
	{
		[STAThread]
		static void Main(string[] args)
		{
			Console.Write("Updating VS.NET 2003, please wait...");
			Process p = new Process();
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			string devenvPath = folderPath + @"\Microsoft Visual Studio .NET 2003\Common7\IDE\devenv.exe";
			p.StartInfo.FileName = devenvPath;
			p.StartInfo.Arguments = "/setup";
			p.Start();
			// After 10000 ms, with no repeat, the timer hands p to KillProcess, which bounds how
			// long the following WaitForExit can block.
			System.Threading.Timer t = new System.Threading.Timer(new System.Threading.TimerCallback(KillProcess), p, 10000, System.Threading.Timeout.Infinite);
			p.WaitForExit();
			Console.WriteLine(" done!");
			Console.Write("Creating GHCPATH environment variable...");

			RegistryKey envKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", true);
			// With no command-line arguments, args[0] throws here.
			envKey.SetValue("GHCPATH", args[0]);
			envKey.Close();
			Console.WriteLine(" done!");
		}

		public static void KillProcess(object state) 
		{
			Process p = state as Process;
			p.Kill();
		}
	}
}
