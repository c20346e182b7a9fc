// Stand-in for vc2008_redist_x86.exe, the VC 2008 runtime installer: it installs nothing and only
// registers the runtime's 32-bit uninstall entry, as the installer does.
using Microsoft.Win32;

namespace Vc2008Redist
{
	internal static class Program
	{
		private static void Main()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\VC2008RedistX86"))
			{
				key.SetValue("DisplayName", "Microsoft Visual C++ 2008 Redistributable - x86");
				key.SetValue("DisplayVersion", "9.0");
			}
		}
	}
}
