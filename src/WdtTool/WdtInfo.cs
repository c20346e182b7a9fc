/*
 * Finds which interface of the wdt_ct.exe command-line utility reports a given vendor and product
 * ID, and returns the fields parsed from that interface's status output. Get_wdt_Info runs the
 * utility once per interface index with "-s", splits its stdout into lines and fills a fresh
 * WdtInfo from key-name matches. The process working directory is switched to the wdt folder for
 * these runs and set back before returning.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace WdtTool
{
	public class WdtInfo
	{
		/// <summary>
		/// Every string starts empty rather than null, so the comparisons in Get_wdt_Info and
		/// callers can test against "" without null checks.
		/// </summary>
		public WdtInfo()
		{
			this.Chip = "";
			this.Release = "";
			this.Vendor = "";
			this.VID = "";
			this.PID = "";
			this.FW = "";
			this.FW_ID = "";
			this.XmlId1 = "";
			this.XmlId2 = "";
			this.Output = "";
			this.Result = "";
		}

		public string Chip { get; set; }

		public string Release { get; set; }

		public string Vendor { get; set; }

		public string VID { get; set; }

		public string PID { get; set; }

		public string FW { get; set; }

		public string FW_ID { get; set; }

		public string XmlId1 { get; set; }

		public string XmlId2 { get; set; }

		public string Output { get; private set; }

		public string Result { get; private set; }

		/// <summary>
		/// Tries interface indexes 1 through 4 and returns the first whose parsed VID and PID equal
		/// the arguments as exact, case-sensitive strings. If the executable is missing, or no
		/// interface matches, the returned instance has all fields empty. Empty arguments match the
		/// first interface whose output yields neither field.
		/// </summary>
		public static WdtInfo Get_wdt_Info(string VID, string PID)
		{
			WdtInfo wdt = new WdtInfo();
			// The path is relative, so this check uses the current directory at call time, before
			// it is switched below.
			bool flag = !File.Exists("wdt/wdt_ct.exe");
			WdtInfo result;
			if (flag)
			{
				result = wdt;
			}
			else
			{
				string location = APP.Location();
				// This changes the working directory for the whole process; both return paths set
				// it back to location.
				Directory.SetCurrentDirectory(location + "/wdt");
				for (int i = 1; i < 5; i++)
				{
					wdt = new WdtInfo();
					string arguments = "-i " + i + " -s";
					Process process = new Process();
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.FileName = "wdt_ct.exe";
					process.StartInfo.Arguments = arguments;
					process.Start();
					process.BeginErrorReadLine();
					wdt.Output = process.StandardOutput.ReadToEnd();
					process.WaitForExit();
					process.Dispose();
					// Each interface is parsed into a fresh instance, so no field carries over from
					// the previous one.
					bool flag2 = wdt.Output != "";
					if (flag2)
					{
						string[] array = wdt.Output.Split(new char[]
						{
							'\n'
						});
						string text2 = "";
						int num = 0;
						foreach (string text3 in array)
						{
							text2 = text3.Replace("\r", "");
							num = text2.IndexOf("WDT8752");
							bool flag3 = num >= 0;
							if (flag3)
							{
								wdt.Chip = "WDT8752";
							}
							num = text2.IndexOf("Release_number");
							bool flag4 = num >= 0;
							if (flag4)
							{
								// Each value is cut from a fixed offset past the start of its key.
								// Here 18 is the 14 characters of Release_number plus 4 more, and
								// the same four-character gap gives 13, 14 and 15 below.
								wdt.Release = text2.Substring(num + 18);
							}
							num = text2.IndexOf("Vendor_ID");
							bool flag5 = num >= 0;
							if (flag5)
							{
								wdt.VID = text2.Substring(num + 13);
							}
							num = text2.IndexOf("Product_ID");
							bool flag6 = num >= 0;
							if (flag6)
							{
								wdt.PID = text2.Substring(num + 14);
							}
							num = text2.IndexOf("Firmware_ID");
							bool flag7 = num >= 0;
							if (flag7)
							{
								wdt.FW_ID = text2.Substring(num + 15);
								bool flag8 = wdt.FW_ID.Length >= 8;
								if (flag8)
								{
									// Characters from index 5 onward are read as hexadecimal and
									// stored as decimal text. For example, a Firmware_ID of
									// "12345001A" leaves the tail "001A", which becomes "26". A
									// tail that is not hex makes Convert.ToInt32 throw out of the
									// method.
									wdt.FW = wdt.FW_ID.Substring(5);
									wdt.FW = Convert.ToInt32(wdt.FW, 16).ToString();
								}
							}
							num = text2.IndexOf("XmlId1");
							bool flag9 = num >= 0;
							if (flag9)
							{
								// Takes exactly four characters, starting two past the
								// six-character key.
								wdt.XmlId1 = text2.Substring(num + 8, 4);
							}
							num = text2.IndexOf("XmlId2");
							bool flag10 = num >= 0;
							if (flag10)
							{
								wdt.XmlId2 = text2.Substring(num + 8);
							}
						}
						// WDT8753 is assumed when a firmware number was parsed but no line named
						// WDT8752.
						bool flag11 = wdt.Chip == "" && wdt.FW != "";
						if (flag11)
						{
							wdt.Chip = "WDT8753";
						}
						// Vendor stays empty for any vendor ID other than these two.
						bool flag12 = wdt.VID == "22B9";
						if (flag12)
						{
							wdt.Vendor = "eTurbo";
						}
						bool flag13 = wdt.VID == "2575";
						if (flag13)
						{
							wdt.Vendor = "ATT";
						}
					}
					bool flag14 = wdt.VID == VID && wdt.PID == PID;
					if (flag14)
					{
						Directory.SetCurrentDirectory(location);
						return wdt;
					}
				}
				Directory.SetCurrentDirectory(location);
				// If nothing matches, the fields are empty.
				result = new WdtInfo();
			}
			return result;
		}
	}
}
