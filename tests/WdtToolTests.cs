using System;
using System.IO;
using System.Reflection;
using CtUnlock;
using Microsoft.Win32;
using WdtTool;
using Xunit;

namespace WdtTool.Tests
{
	/// <summary>
	/// The jobs of WdtTool and of Form1's Unlock button, run against the stand-ins of stubs/ that the
	/// build lays into this program's wdt/ and BurnTool/ folders. One class, so the tests never share
	/// the controller or the registry at the same time.
	/// </summary>
	public class WdtToolTests : IDisposable
	{
		private const string Uninstall = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		private const string Uninstall32 = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		private static readonly string Wdt = Path.Combine(APP.Location(), "wdt");

		public WdtToolTests()
		{
			// WdtProbe finds the utility relative to the current directory, and one test moves it
			// away, so each test starts back in the program folder.
			Directory.SetCurrentDirectory(APP.Location());
			// Tests change the mask and firmware or delete this file, so interface 1 is rewritten
			// before every test; interface 2 exists only where a test writes it.
			WdtToolTests.WriteDevice(1, "Chip=WDT8752", "Vendor_ID=22B9", "Product_ID=0001", "Firmware_ID=2200A0105", "Release_number=0105", "XmlId1=E001", "XmlId2=0001", "Mask=0");
			File.Delete(Path.Combine(WdtToolTests.Wdt, "device2.txt"));
		}

		public void Dispose()
		{
			// false lets a key that a test never made be missing without throwing. Writing under
			// HKEY_LOCAL_MACHINE needs the tests to run elevated.
			Registry.LocalMachine.DeleteSubKeyTree(WdtToolTests.Uninstall + "\\CoolTouch", false);
			Registry.LocalMachine.DeleteSubKeyTree(WdtToolTests.Uninstall32 + "\\VC2008RedistX86", false);
		}

		private static void WriteDevice(int number, params string[] lines)
		{
			File.WriteAllLines(Path.Combine(WdtToolTests.Wdt, "device" + number + ".txt"), lines);
		}

		private static void RegisterCoolTouch()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(WdtToolTests.Uninstall + "\\CoolTouch"))
			{
				key.SetValue("DisplayName", "CoolTouch");
				key.SetValue("DisplayVersion", "2.1");
			}
		}

		[Fact]
		public void FileTitleShowsNameAndFileVersion()
		{
			Assert.Equal("WdtTool.Tests v1.0.0.0", APP.FileTitle());
		}

		[Fact]
		public void ProbeReadsIdentifiersAndTellsTheChips()
		{
			WdtProbe wdt = new WdtProbe();
			// FW is expected as the last four hex digits of Firmware_ID in decimal: 0105 gives
			// 261, 0010 gives 16.
			Assert.Equal(new string[] { "WDT8752", "eTurbo", "22B9", "0001", "2200A0105", "0105", "261", "E001", "0001", "" }, new string[] { wdt.Chip, wdt.Vendor, wdt.Vendor_ID, wdt.Product_ID, wdt.Firmware_ID, wdt.Release, wdt.FW, wdt.XmlId1, wdt.XmlId2, wdt.Result });
			WdtToolTests.WriteDevice(1, "Vendor_ID=2575", "Product_ID=0002", "Firmware_ID=2575B0010", "XmlId1=A001");
			wdt = new WdtProbe();
			Assert.Equal(new string[] { "WDT8753", "ATT", "16" }, new string[] { wdt.Chip, wdt.Vendor, wdt.FW });
			// Without a firmware number the chip is not told, and an unknown vendor has no name.
			WdtToolTests.WriteDevice(1, "Vendor_ID=1234", "Firmware_ID=0105", "XmlId1=A001");
			wdt = new WdtProbe();
			Assert.Equal(new string[] { "", "", "" }, new string[] { wdt.Chip, wdt.Vendor, wdt.FW });
		}

		[Fact]
		public void ResetSequenceCalibratesMasksAndResets()
		{
			WdtProbe wdt = new WdtProbe();
			wdt.Calibrate();
			Assert.Contains("Device: VID 22B9, PID 0001", wdt.Result);
			Assert.Contains("Calibration : PASS", wdt.Result);
			wdt.SetMask(WdtProbe.MaskMode.SetMask);
			Assert.Contains("Set Mask : PASS", wdt.Result);
			wdt.Reset();
			Assert.Contains("Reset : PASS", wdt.Result);
			// Result holds only the last command's output, so the mask line is gone after Reset.
			Assert.DoesNotContain("Mask", wdt.Result);
		}

		[Fact]
		public void MaskCheckReflectsSetAndRemove()
		{
			WdtProbe wdt = new WdtProbe();
			wdt.SetMask(WdtProbe.MaskMode.SetMask);
			wdt.SetMask(WdtProbe.MaskMode.CheckMask);
			Assert.Contains("Mask is set : PASS", wdt.Result);
			wdt.SetMask(WdtProbe.MaskMode.RemoveMask);
			Assert.Contains("Remove Mask : PASS", wdt.Result);
			wdt.SetMask(WdtProbe.MaskMode.CheckMask);
			Assert.Contains("Mask is not set : FAIL", wdt.Result);
		}

		[Fact]
		public void RawDataGivesRangeMinMaxAndAverage()
		{
			// Six values 5, -3, 8, 1, 2, 5 in three columns and two rows: minimum -3, maximum 8,
			// sum 18, average 3.
			File.WriteAllText(Path.Combine(WdtToolTests.Wdt, "image1.csv"), "5,-3,8\n1,2,5\n");
			WdtProbe wdt = new WdtProbe();
			wdt.RawData(WdtProbe.RawDataType.Processed);
			Assert.StartsWith("#Processed Image\n\nX:  1 ~   3, Y:  1 ~   2", wdt.Result);
			Assert.Contains("Min: -3, Max: 8\nAverage: 3", wdt.Result);
		}

		[Fact]
		public void UpdateFWFlashesOnlyWithoutCoolTouch()
		{
			string file = Path.Combine(Path.GetTempPath(), "new firmware.txt");
			File.WriteAllText(file, "Firmware_ID=2200A0200\n");
			WdtToolTests.RegisterCoolTouch();
			// With CoolTouch listed as installed, UpdateFW must leave the firmware as it was.
			new WdtProbe().UpdateFW(file);
			Assert.Equal("2200A0105", new WdtProbe().Firmware_ID);
			Registry.LocalMachine.DeleteSubKeyTree(WdtToolTests.Uninstall + "\\CoolTouch");
			new WdtProbe().UpdateFW(file);
			WdtProbe wdt = new WdtProbe();
			// 0200 gives FW 512; XmlId1 survives because the firmware file sets only Firmware_ID.
			Assert.Equal(new string[] { "2200A0200", "512", "E001" }, new string[] { wdt.Firmware_ID, wdt.FW, wdt.XmlId1 });
		}

		[Fact]
		public void GetWdtInfoPicksTheInterfaceWhoseIdsMatch()
		{
			// Interface 2 carries the requested IDs, so it must be chosen over interface 1.
			WdtToolTests.WriteDevice(2, "Vendor_ID=2575", "Product_ID=0002", "Firmware_ID=2575B0010", "XmlId1=A001", "XmlId2=0007");
			WdtInfo info = WdtInfo.Get_wdt_Info("2575", "0002");
			Assert.Equal(new string[] { "ATT", "2575B0010", "16", "A001", "0007" }, new string[] { info.Vendor, info.FW_ID, info.FW, info.XmlId1, info.XmlId2 });
			info = WdtInfo.Get_wdt_Info("22B9", "0001");
			Assert.Equal(new string[] { "eTurbo", "WDT8752", "2200A0105" }, new string[] { info.Vendor, info.Chip, info.FW_ID });
		}

		[Fact]
		public void RegistryLookUpsFindCoolTouchAndTheRuntime()
		{
			Assert.Equal("not install", WdtProbe.CoolTouchVersion());
			Assert.False(WdtProbe.C_2008_Redistributable());
			WdtToolTests.RegisterCoolTouch();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(WdtToolTests.Uninstall32 + "\\VC2008RedistX86"))
			{
				key.SetValue("DisplayName", "Microsoft Visual C++ 2008 Redistributable - x86");
			}
			Assert.Equal("2.1", WdtProbe.CoolTouchVersion());
			Assert.True(WdtProbe.C_2008_Redistributable());
		}

		[Fact]
		public void NoUtilityLeavesFieldsEmptyAndAnErrorLineGoesToResult()
		{
			// There is no wdt folder here, so the utility cannot start and not even an error line
			// reaches Result.
			Directory.SetCurrentDirectory(Path.GetTempPath());
			WdtProbe wdt = new WdtProbe();
			Assert.Equal(new string[] { "", "", "" }, new string[] { wdt.Vendor_ID, wdt.Output, wdt.Result });
			Assert.Equal("", WdtInfo.Get_wdt_Info("22B9", "0001").VID);
			Directory.SetCurrentDirectory(APP.Location());
			// Without device1.txt the utility itself runs and answers with an error line.
			File.Delete(Path.Combine(WdtToolTests.Wdt, "device1.txt"));
			wdt = new WdtProbe();
			Assert.Equal("", wdt.Vendor_ID);
			Assert.Contains("Error", wdt.Result);
		}

		[Fact]
		public void UnlockInstallsTheRuntimeAndFlashesTheUnlockFirmware()
		{
			using (Form1 form = new Form1())
			{
				// The handler is private, so it is invoked by reflection with no sender.
				typeof(Form1).GetMethod("btnUnlock_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			}
			Assert.True(WdtProbe.C_2008_Redistributable());
			WdtProbe wdt = new WdtProbe();
			Assert.Equal(new string[] { "2200A0106", "0002" }, new string[] { wdt.Firmware_ID, wdt.XmlId2 });
		}
	}
}
