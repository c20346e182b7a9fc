using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Principal;

namespace WdtTool
{
	/// <summary>
	/// Static helpers about the running executable, other processes by name, and the machine, read
	/// fresh on every call.
	/// </summary>
	public class APP
	{
		public static string FileTitle()
		{
			FileVersionInfo fileInfo = APP.FileInfo();
			return string.Format("{0} v{1}.{2}.{3}.{4}", APP.Name(), fileInfo.FileMajorPart, fileInfo.FileMinorPart, fileInfo.FileBuildPart, fileInfo.FilePrivatePart);
		}

		public static string FileName()
		{
			return Path.GetFileName(Assembly.GetEntryAssembly().Location);
		}

		public static string Name()
		{
			return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
		}

		public static string FullName()
		{
			return Assembly.GetEntryAssembly().FullName;
		}

		public static Version AssemblyVersion()
		{
			return Assembly.GetEntryAssembly().GetName().Version;
		}

		public static FileVersionInfo FileInfo()
		{
			return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
		}

		public static string FileVersion()
		{
			return APP.FileInfo().FileVersion;
		}

		public static string Location()
		{
			return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		}

		public static string CLRVersion()
		{
			return Assembly.GetEntryAssembly().ImageRuntimeVersion;
		}

		/// <summary>
		/// Returns the lowest matching process id, or -1 when no process has this executable's
		/// name.
		/// </summary>
		public static int PID()
		{
			string name = APP.Name();
			foreach (Process process in from proc in Process.GetProcessesByName(name)
			orderby proc.Id
			select proc)
			{
				if (process.ProcessName == name)
				{
					return process.Id;
				}
			}
			return -1;
		}

		public static int PID(string ProcessName)
		{
			foreach (Process process in from proc in Process.GetProcessesByName(ProcessName)
			orderby proc.Id
			select proc)
			{
				if (process.ProcessName == ProcessName)
				{
					return process.Id;
				}
			}
			return -1;
		}

		public static void KillProcess(string ProcessName)
		{
			Process[] processesByName = Process.GetProcessesByName(ProcessName);
			for (int i = 0; i < processesByName.Length; i++)
			{
				Process process = processesByName[i];
				process.Kill();
			}
		}

		/// <summary>
		/// More than one, because the current process is itself in the list.
		/// </summary>
		public static bool AlreadyRunning()
		{
			return Process.GetProcessesByName(APP.Name()).Count<Process>() > 1;
		}

		public static bool IsRunning(string ProcessName)
		{
			return Process.GetProcessesByName(ProcessName).Count<Process>() > 0;
		}

		public static bool IsDebug()
		{
			// Relative path, so it follows the current directory, which btnUnlock_Click changes
			// while the flashing tool runs.
			return File.Exists("debug.ini");
		}

		public static bool IsAdmin()
		{
			WindowsIdentity current = WindowsIdentity.GetCurrent();
			WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
			return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
		}

		public static bool IsX64()
		{
			return Directory.Exists("C:\\Program Files (x86)");
		}

		public static bool IsEBN()
		{
			// Matches only the first three characters of the BIOS version against a fixed list; a
			// shorter or empty version matches none.
			string biosVersion = APP.BIOSVersion();
			string prefix = biosVersion.Substring(0, Math.Min(3, biosVersion.Length));
			switch (prefix)
			{
			case "X72":
			case "X7C":
			case "7CE":
			case "7CF":
			case "X7E":
			case "X7G":
			case "D18":
			case "X8F":
			case "7D2":
			case "X7D":
			case "X8H":
			case "X73":
			case "X83":
			case "X84":
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Last instance wins; stays "" when there is no instance or the property cannot be read.
		/// </summary>
		public static string BIOSVersion()
		{
			string result = "";
			ManagementClass managementClass = new ManagementClass("Win32_BIOS");
			ManagementObjectCollection instances = managementClass.GetInstances();
			foreach (ManagementObject managementObject in instances)
			{
				try
				{
					result = managementObject["SMBIOSBIOSVersion"].ToString();
				}
				catch
				{
				}
				managementObject.Dispose();
			}
			instances.Dispose();
			managementClass.Dispose();
			return result;
		}
	}
}
