// Stand-in for BurnTool.exe, the controller maker's flashing tool: it flashes the unlock firmware
// file kept beside it (unlock.txt) into the controller of interface 1 through the wdt_ct.exe
// stand-in in ../wdt, then exits.
using System;
using System.Diagnostics;
using System.IO;

namespace BurnTool
{
	internal static class Program
	{
		private static int Main()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Process process = new Process();
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.FileName = Path.GetFullPath(Path.Combine(dir, "../wdt/wdt_ct.exe"));
			process.StartInfo.Arguments = "-i 1 -v \"" + Path.Combine(dir, "unlock.txt") + "\"";
			process.Start();
			process.WaitForExit();
			return process.ExitCode;
		}
	}
}
