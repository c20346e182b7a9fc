/*
 * Drives the wdt_ct.exe utility against interface 1 for status, calibration, masking, reset,
 * firmware update and raw-data reads, and reads uninstall entries from the local machine registry.
 * Every operation goes through ExecWdt, which clears Output and Result, runs the utility with one
 * argument string and stores its stdout in Output. Each public method then filters lines of Output
 * into Result, so Result holds only the latest operation's summary. The constructor performs the
 * status query, so a new instance already holds parsed device fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace WdtTool
{
	public class WdtProbe
	{
		public WdtProbe()
		{
			this.Chip = "";
			this.Release = "";
			this.Vendor = "";
			this.Vendor_ID = "";
			this.Product_ID = "";
			this.Firmware_ID = "";
			this.XmlId1 = "";
			this.XmlId2 = "";
			this.FW = "";
			this.Output = "";
			this.Result = "";
			// Probing happens in the constructor, so creating an instance always launches the
			// utility. If wdt/wdt_ct.exe is missing, every field stays empty.
			this.ExecWdt("-s");
			if (this.Output != "")
			{
				string[] array = this.Output.Split(new char[]
				{
					'\n'
				});
				foreach (string text in array)
				{
					string text2 = text.Replace("\r", "");
					// The key is searched in the raw line, but the value is cut from text2, which
					// has its carriage returns removed, so parsed fields carry no trailing \r.
					int num = text.IndexOf("WDT8752");
					bool flag = num >= 0;
					if (flag)
					{
						this.Chip = "WDT8752";
					}
					num = text.IndexOf("Release_number");
					bool flag2 = num >= 0;
					if (flag2)
					{
						// As in WdtInfo, each value starts four characters after the end of its
						// key name.
						this.Release = text2.Substring(num + 18);
					}
					num = text.IndexOf("Vendor_ID");
					bool flag3 = num >= 0;
					if (flag3)
					{
						this.Vendor_ID = text2.Substring(num + 13);
					}
					num = text.IndexOf("Product_ID");
					bool flag4 = num >= 0;
					if (flag4)
					{
						this.Product_ID = text2.Substring(num + 14);
					}
					num = text.IndexOf("Firmware_ID");
					bool flag5 = num >= 0;
					if (flag5)
					{
						this.Firmware_ID = text2.Substring(num + 15);
						bool flag6 = this.Firmware_ID.Length >= 8;
						if (flag6)
						{
							// The tail from index 5 is read as hexadecimal: for example, "001A"
							// becomes "26". A tail that is not hex makes the constructor throw.
							this.FW = this.Firmware_ID.Substring(5);
							this.FW = Convert.ToInt32(this.FW, 16).ToString();
						}
					}
					num = text.IndexOf("XmlId1");
					bool flag7 = num >= 0;
					if (flag7)
					{
						this.XmlId1 = text2.Substring(num + 8, 4);
					}
					num = text.IndexOf("XmlId2");
					bool flag8 = num >= 0;
					if (flag8)
					{
						this.XmlId2 = text2.Substring(num + 8);
					}
					// Any line mentioning Error is kept in Result, one per line, alongside the
					// parsed fields.
					bool flag9 = text.IndexOf("Error") >= 0;
					if (flag9)
					{
						this.Result = this.Result + text2 + "\n";
					}
				}
				bool flag10 = this.Chip == "" && this.FW != "";
				if (flag10)
				{
					this.Chip = "WDT8753";
				}
				bool flag11 = this.Vendor_ID == "22B9";
				if (flag11)
				{
					this.Vendor = "eTurbo";
				}
				bool flag12 = this.Vendor_ID == "2575";
				if (flag12)
				{
					this.Vendor = "ATT";
				}
			}
		}

		public string Chip { get; private set; }

		public string Release { get; private set; }

		public string Vendor { get; private set; }

		public string Vendor_ID { get; private set; }

		public string Product_ID { get; private set; }

		public string Firmware_ID { get; private set; }

		public string XmlId1 { get; private set; }

		public string XmlId2 { get; private set; }

		public string FW { get; private set; }

		public string Output { get; private set; }

		public string Result { get; private set; }

		/// <summary>
		/// Runs the utility with "-k" and keeps lines mentioning Path, Device, Calibra or Error.
		/// The tests are independent, so a line that matches two keywords is appended twice.
		/// </summary>
		public void Calibrate()
		{
			this.ExecWdt("-k");
			if (this.Output != "")
			{
				string[] array = this.Output.Split(new char[]
				{
					'\n'
				});
				foreach (string text in array)
				{
					bool flag = text.IndexOf("Path") >= 0;
					if (flag)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag2 = text.IndexOf("Device") >= 0;
					if (flag2)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag3 = text.IndexOf("Calibra") >= 0;
					if (flag3)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag4 = text.IndexOf("Error") >= 0;
					if (flag4)
					{
						this.Result = this.Result + text + "\n";
					}
				}
			}
		}

		/// <summary>
		/// Maps SetMask to "-m 0", RemoveMask to "-m 1" and CheckMask to "-m 2". Any other value
		/// skips the run, so the lines below are taken from the previous Output.
		/// </summary>
		public void SetMask(WdtProbe.MaskMode mode)
		{
			if (mode != WdtProbe.MaskMode.SetMask)
			{
				if (mode != WdtProbe.MaskMode.RemoveMask)
				{
					if (mode == WdtProbe.MaskMode.CheckMask)
					{
						this.ExecWdt("-m 2");
					}
				}
				else
				{
					this.ExecWdt("-m 1");
				}
			}
			else
			{
				this.ExecWdt("-m 0");
			}
			bool flag = this.Output != "";
			if (flag)
			{
				string[] array = this.Output.Split(new char[]
				{
					'\n'
				});
				foreach (string text in array)
				{
					// Lines with Mask, PASS or FAIL are kept, once for each keyword they match.
					bool flag2 = text.IndexOf("Mask") >= 0;
					if (flag2)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag3 = text.IndexOf("PASS") >= 0;
					if (flag3)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag4 = text.IndexOf("FAIL") >= 0;
					if (flag4)
					{
						this.Result = this.Result + text + "\n";
					}
				}
			}
		}

		/// <summary>
		/// Flashes the given file only when CoolTouchVersion reports exactly "not install" and the
		/// file exists; otherwise no process runs, and Output and Result keep their earlier values.
		/// After a run, Result stays empty from ExecWdt, and Output holds the raw stdout.
		/// </summary>
		public void UpdateFW(string file)
		{
			bool flag = WdtProbe.CoolTouchVersion() != "not install";
			if (!flag)
			{
				bool flag2 = File.Exists(file);
				if (flag2)
				{
					// The path is quoted, so a path containing spaces stays a single argument.
					this.ExecWdt("-v \"" + file + "\"");
				}
			}
		}

		/// <summary>
		/// Runs "-r" and keeps lines mentioning Path, Device, Reset or Error, once for each keyword
		/// matched.
		/// </summary>
		public void Reset()
		{
			this.ExecWdt("-r");
			if (this.Output != "")
			{
				string[] array = this.Output.Split(new char[]
				{
					'\n'
				});
				foreach (string text in array)
				{
					bool flag = text.IndexOf("Path") >= 0;
					if (flag)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag2 = text.IndexOf("Device") >= 0;
					if (flag2)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag3 = text.IndexOf("Reset") >= 0;
					if (flag3)
					{
						this.Result = this.Result + text + "\n";
					}
					bool flag4 = text.IndexOf("Error") >= 0;
					if (flag4)
					{
						this.Result = this.Result + text + "\n";
					}
				}
			}
		}

		/// <summary>
		/// Runs "-a 0", "-a 1" or "-a 2" for Active, Processed or Reference and builds a report: a
		/// heading, the minimum and maximum before the Average line, the X and Y ranges, and Error
		/// lines. The heading is written after ExecWdt because ExecWdt clears Result.
		/// </summary>
		public void RawData(WdtProbe.RawDataType type)
		{
			// If the pair is still at these sentinels when printed, no numeric CD cell had been
			// seen yet.
			long max = long.MinValue;
			long min = long.MaxValue;
			if (type != WdtProbe.RawDataType.Active)
			{
				if (type != WdtProbe.RawDataType.Processed)
				{
					if (type == WdtProbe.RawDataType.Reference)
					{
						this.ExecWdt("-a 2");
						this.Result = "#Reference Image\n\n";
					}
				}
				else
				{
					this.ExecWdt("-a 1");
					this.Result = "#Processed Image\n\n";
				}
			}
			else
			{
				this.ExecWdt("-a 0");
				this.Result = "#Raw Image\n\n";
			}
			bool flag = this.Output != "";
			if (flag)
			{
				string[] array = this.Output.Split(new char[]
				{
					'\n'
				});
				foreach (string text in array)
				{
					// Min and Max are printed when the Average line is reached, so they cover only
					// CD lines that came earlier in the output. Commas in the Average line become
					// ": ".
					bool flag2 = text.IndexOf("Average") >= 0;
					if (flag2)
					{
						this.Result = this.Result + "Min: " + min + ", Max: " + max + "\n";
						this.Result += text.Replace(",", ": ");
					}
					bool flag3 = text.IndexOf("X1:") >= 0;
					if (flag3)
					{
						// Takes the two characters after the three-character tag; XN takes three,
						// and YN takes the rest of the line.
						this.Result = this.Result + "X: " + text.Substring(3, 2);
					}
					bool flag4 = text.IndexOf("XN:") >= 0;
					if (flag4)
					{
						this.Result = this.Result + " ~ " + text.Substring(3, 3);
					}
					bool flag5 = text.IndexOf("Y1:") >= 0;
					if (flag5)
					{
						this.Result = this.Result + ", Y: " + text.Substring(3, 2);
					}
					bool flag6 = text.IndexOf("YN:") >= 0;
					if (flag6)
					{
						this.Result = this.Result + " ~ " + text.Substring(3);
					}
					// Only lines starting with CD are rows of cells. Each comma-separated cell
					// that parses as a 64-bit integer updates min and max, and the leading CD cell
					// and any other non-numeric cell are skipped by the empty catch.
					bool flag7 = text.IndexOf("CD") == 0;
					if (flag7)
					{
						string text2 = text.Replace("\r", "");
						string[] cells = text2.Split(new char[]
						{
							','
						});
						foreach (string cell in cells)
						{
							try
							{
								long value = Convert.ToInt64(cell);
								bool flag8 = value > max;
								if (flag8)
								{
									max = value;
								}
								bool flag9 = value < min;
								if (flag9)
								{
									min = value;
								}
							}
							catch
							{
							}
						}
					}
					bool flag10 = text.IndexOf("Error") >= 0;
					if (flag10)
					{
						this.Result = this.Result + text + "\n";
					}
				}
			}
		}

		/// <summary>
		/// If wdt/wdt_ct.exe exists relative to the current directory, runs it in the wdt folder
		/// with "-i 1" followed by Arg and returns its stdout, which is also kept in Output.
		/// Returns "" when the executable is missing. Result and Output are cleared first in both
		/// cases.
		/// </summary>
		private string ExecWdt(string Arg)
		{
			this.Result = (this.Output = "");
			bool flag = !File.Exists("wdt/wdt_ct.exe");
			string result;
			if (flag)
			{
				result = "";
			}
			else
			{
				string location = APP.Location();
				Directory.SetCurrentDirectory(location + "/wdt");
				// Waits one second before every launch, so each operation takes at least that
				// long.
				Thread.Sleep(1000);
				Process process = new Process
				{
					StartInfo = 
					{
						UseShellExecute = false,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						CreateNoWindow = true,
						FileName = "wdt_ct.exe",
						Arguments = "-i 1 " + Arg
					}
				};
				process.Start();
				// Stdout is read to the end before WaitForExit and stderr is drained in the
				// background, so the child cannot block on a full pipe. Stderr is not kept.
				process.BeginErrorReadLine();
				this.Output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				process.Dispose();
				// Sets back the process-wide working directory changed above.
				Directory.SetCurrentDirectory(location);
				result = this.Output;
			}
			return result;
		}

		/// <summary>
		/// Returns true when any entry under the 32-bit view of the Uninstall key has a DisplayName
		/// containing "C++ 2008 Redistributable". A subkey without DisplayName yields "", which
		/// does not match.
		/// </summary>
		public static bool C_2008_Redistributable()
		{
			string keyName = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
			List<string> list = WdtProbe.SubKeyList(keyName);
			foreach (string subKeyName in list)
			{
				WdtProbe.ValueNamesList(keyName + "\\" + subKeyName);
				string displayName = WdtProbe.ValueString(keyName + "\\" + subKeyName, "DisplayName");
				bool flag = displayName.IndexOf("C++ 2008 Redistributable") >= 0;
				if (flag)
				{
					WdtProbe.ValueString(keyName + "\\" + subKeyName, "DisplayVersion");
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the DisplayVersion of the first Uninstall entry whose DisplayName contains
		/// CoolTouch. It returns "" if that entry lacks DisplayVersion, and "not install" when no
		/// entry matches; UpdateFW compares against that exact text.
		/// </summary>
		public static string CoolTouchVersion()
		{
			string keyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
			List<string> list = WdtProbe.SubKeyList(keyName);
			foreach (string subKeyName in list)
			{
				WdtProbe.ValueNamesList(keyName + "\\" + subKeyName);
				string displayName = WdtProbe.ValueString(keyName + "\\" + subKeyName, "DisplayName");
				bool flag = displayName.IndexOf("CoolTouch") >= 0;
				if (flag)
				{
					return WdtProbe.ValueString(keyName + "\\" + subKeyName, "DisplayVersion");
				}
			}
			return "not install";
		}

		/// <summary>
		/// Lists the subkey names of an HKEY_LOCAL_MACHINE key. Every exception is swallowed, so a
		/// missing key, for which OpenSubKey returns null, gives an empty list.
		/// </summary>
		private static List<string> SubKeyList(string KeyName)
		{
			List<string> list = new List<string>();
			try
			{
				using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(KeyName))
				{
					foreach (string item in registryKey.GetSubKeyNames())
					{
						list.Add(item);
					}
				}
			}
			catch
			{
			}
			return list;
		}

		private static List<string> ValueNamesList(string KeyName)
		{
			List<string> list = new List<string>();
			try
			{
				using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(KeyName))
				{
					foreach (string item in registryKey.GetValueNames())
					{
						list.Add(item);
					}
				}
			}
			catch
			{
			}
			return list;
		}

		/// <summary>
		/// Returns the value as text, or "" when the key or value is missing or cannot be read.
		/// </summary>
		private static string ValueString(string KeyName, string ValueName)
		{
			string result = "";
			try
			{
				using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(KeyName))
				{
					result = registryKey.GetValue(ValueName).ToString();
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Modes are turned into -m arguments by explicit branches in SetMask, not by their numeric
		/// values.
		/// </summary>
		public enum MaskMode
		{
			SetMask,
			RemoveMask,
			CheckMask
		}
		public enum RawDataType
		{
			Active,
			Processed,
			Reference
		}
	}
}
