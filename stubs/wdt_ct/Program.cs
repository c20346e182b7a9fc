// Stand-in for wdt_ct.exe, the touch controller's command-line utility, with a simulated controller:
// the controller on interface N is the file deviceN.txt beside this program (Key=Value lines), and
// its images are image0.csv (raw), image1.csv (processed) and image2.csv (reference).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WdtCt
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			// Answers as the Windows utility does, one CRLF line at a time.
			Console.Out.NewLine = "\r\n";
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string iface = args.Length > 1 && args[0] == "-i" ? args[1] : "1";
			string command = args.Length > 2 ? args[2] : "-s";
			string param = args.Length > 3 ? args[3] : "";
			string stateFile = Path.Combine(dir, "device" + iface + ".txt");
			if (!File.Exists(stateFile))
			{
				Console.WriteLine("Error: no touch device on interface " + iface);
				return 1;
			}
			Dictionary<string, string> state = Program.ReadKeys(stateFile);
			switch (command)
			{
			case "-s":
				if (Program.Get(state, "Chip") == "WDT8752")
				{
					Console.WriteLine("Chip: WDT8752");
				}
				foreach (string key in new string[] { "Vendor_ID", "Product_ID", "Firmware_ID", "Release_number" })
				{
					Console.WriteLine(key + ": 0x" + Program.Get(state, key));
				}
				Console.WriteLine("XmlId1: " + Program.Get(state, "XmlId1"));
				Console.WriteLine("XmlId2: " + Program.Get(state, "XmlId2"));
				return 0;
			case "-k":
			case "-r":
				Console.WriteLine("Path: " + stateFile);
				Console.WriteLine("Device: VID " + Program.Get(state, "Vendor_ID") + ", PID " + Program.Get(state, "Product_ID"));
				Console.WriteLine((command == "-k" ? "Calibration" : "Reset") + " : PASS");
				return 0;
			case "-m":
				if (param == "2")
				{
					Console.WriteLine(Program.Get(state, "Mask") == "1" ? "Mask is set : PASS" : "Mask is not set : FAIL");
					return 0;
				}
				state["Mask"] = param == "0" ? "1" : "0";
				Program.WriteKeys(stateFile, state);
				Console.WriteLine((param == "0" ? "Set Mask" : "Remove Mask") + " : PASS");
				return 0;
			case "-a":
				return Program.Image(Path.Combine(dir, "image" + param + ".csv"));
			case "-v":
				if (!File.Exists(param))
				{
					Console.WriteLine("Error: cannot open firmware file " + param);
					return 1;
				}
				foreach (KeyValuePair<string, string> pair in Program.ReadKeys(param))
				{
					state[pair.Key] = pair.Value;
				}
				Program.WriteKeys(stateFile, state);
				Console.WriteLine("Update firmware : PASS");
				return 0;
			}
			Console.WriteLine("Error: unknown command " + command);
			return 1;
		}

		private static int Image(string file)
		{
			if (!File.Exists(file))
			{
				Console.WriteLine("Error: no image " + Path.GetFileName(file));
				return 1;
			}
			List<long[]> rows = File.ReadAllLines(file).Where(line => line.Trim() != "").Select(line => line.Split(',').Select(cell => long.Parse(cell.Trim())).ToArray()).ToList();
			Console.WriteLine("X1:{0,2}", 1);
			Console.WriteLine("XN:{0,3}", rows[0].Length);
			Console.WriteLine("Y1:{0,2}", 1);
			Console.WriteLine("YN:{0,3}", rows.Count);
			for (int i = 0; i < rows.Count; i++)
			{
				Console.WriteLine("CD" + (i + 1) + "," + string.Join(",", rows[i]));
			}
			Console.WriteLine("Average," + rows.SelectMany(row => row).Average().ToString(CultureInfo.InvariantCulture));
			return 0;
		}

		private static Dictionary<string, string> ReadKeys(string file)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(file))
			{
				int num = line.IndexOf('=');
				if (num > 0)
				{
					keys[line.Substring(0, num).Trim()] = line.Substring(num + 1).Trim();
				}
			}
			return keys;
		}

		private static void WriteKeys(string file, Dictionary<string, string> keys)
		{
			File.WriteAllLines(file, keys.Select(pair => pair.Key + "=" + pair.Value));
		}

		private static string Get(Dictionary<string, string> keys, string key)
		{
			string value;
			return keys.TryGetValue(key, out value) ? value : "";
		}
	}
}
