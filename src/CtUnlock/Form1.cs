using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WdtTool;

namespace CtUnlock
{
	/// <summary>
	/// Main window: shows the touch controller identifiers and runs reset and unlock actions
	/// against a fresh probe each time.
	/// </summary>
	public class Form1 : Form
	{
		private IContainer components;
		private Label label1;
		private Label lblChip;
		private Label lblVID;
		private Label label4;
		private Label lblPID;
		private Label label6;
		private Label lblFWID;
		private Label label8;
		private Label lblRelease;
		private Label label10;
		private Label lblFWVersion;
		private Label label12;
		private Label lblXmlID1;
		private Label label14;
		private Label lblXmlID2;
		private Label label16;
		private Label lblVendor;
		private Label label3;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel lblCoolTouch;
		private TextBox textBox1;
		private OpenFileDialog openFileDialog1;
		private Button btnUnlock;
		private Button btnReset;
		private GroupBox groupBox1;
		private ToolTip toolTip1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem infoToolStripMenuItem;
		private ToolStripMenuItem calibrateToolStripMenuItem;
		private ToolStripMenuItem maskToolStripMenuItem;
		private ToolStripMenuItem setMaskToolStripMenuItem;
		private ToolStripMenuItem removeMaskToolStripMenuItem;
		private ToolStripMenuItem checkMaskToolStripMenuItem;
		private ToolStripMenuItem rawDataToolStripMenuItem;
		private ToolStripMenuItem rawImageToolStripMenuItem;
		private ToolStripMenuItem processedImageToolStripMenuItem;
		private ToolStripMenuItem referenceImageToolStripMenuItem;
		private ToolStripMenuItem updateFWToolStripMenuItem;

		private void btnInfo_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			WdtProbe wdt = new WdtProbe();
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "TouchFW Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Refreshes even on failure, so the labels show the empty result.
			this.UpdateInfo(wdt);
			this.groupBox1.Enabled = true;
		}

		private void btnCalibrate_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			WdtProbe wdt = new WdtProbe();
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "Calibrate Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				wdt.Calibrate();
				this.UpdateInfo(wdt);
				// Any result containing "error" is shown as a failure.
				if (wdt.Result.IndexOf("error") >= 0)
				{
					MessageBox.Show(this, wdt.Result, "Calibrate Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(this, wdt.Result, "Calibrate Result", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			this.textBox1.Text = wdt.Output;
			this.groupBox1.Enabled = true;
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			WdtProbe wdt = new WdtProbe();
			string text = "";
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "Reset Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				wdt.Calibrate();
				text = wdt.Result + "\n";
				// The fixed pauses separate calibrate, mask and reset on the controller.
				Thread.Sleep(500);
				wdt.SetMask(WdtProbe.MaskMode.SetMask);
				text = text + wdt.Result + "\n";
				Thread.Sleep(500);
				wdt.Reset();
				text += wdt.Result;
				Thread.Sleep(500);
				this.UpdateInfo(wdt);
				// Only the reset result decides between error and success, though the dialog shows
				// all three results.
				if (wdt.Result.IndexOf("error") >= 0)
				{
					MessageBox.Show(this, text, "Reset Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(this, text, "Reset Result", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			this.groupBox1.Enabled = true;
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			this.Text = APP.FileTitle();
			this.lblCoolTouch.Text = "CoolTouch : " + WdtProbe.CoolTouchVersion();
			Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
			WdtProbe wdt = new WdtProbe();
			this.UpdateInfo(wdt);
			// Unlock is offered only when a vendor was read and CoolTouch is not installed;
			// otherwise it keeps the disabled state set in the designer.
			if (this.lblVendor.Text != "")
			{
				if (WdtProbe.CoolTouchVersion() == "not install")
				{
					this.btnUnlock.Enabled = true;
					return;
				}
				MessageBox.Show("Found CoolTouch installed, please uninstall it to online unlock it.", "Information", MessageBoxButtons.OK);
				this.btnUnlock.Enabled = false;
			}
		}

		private void btnMask_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			string text = toolStripMenuItem.Tag.ToString();
			WdtProbe wdt = new WdtProbe();
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "Reset Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// Menu tag "0" sets, "1" removes and "2" checks the mask; any other tag only
				// refreshes the labels.
				switch (text)
				{
				case "0":
					wdt.SetMask(WdtProbe.MaskMode.SetMask);
					break;
				case "1":
					wdt.SetMask(WdtProbe.MaskMode.RemoveMask);
					break;
				case "2":
					wdt.SetMask(WdtProbe.MaskMode.CheckMask);
					break;
				}
				this.UpdateInfo(wdt);
				MessageBox.Show(this, wdt.Result, "Mask Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			this.groupBox1.Enabled = true;
		}

		private void btnRawData_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			string text = toolStripMenuItem.Tag.ToString();
			WdtProbe wdt = new WdtProbe();
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "Reset Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				switch (text)
				{
				case "0":
					wdt.RawData(WdtProbe.RawDataType.Active);
					break;
				case "1":
					wdt.RawData(WdtProbe.RawDataType.Processed);
					break;
				case "2":
					wdt.RawData(WdtProbe.RawDataType.Reference);
					break;
				}
				this.UpdateInfo(wdt);
			}
			MessageBox.Show(this, wdt.Result, "Raw Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.groupBox1.Enabled = true;
		}

		private void btnUpdateFW_Click(object sender, EventArgs e)
		{
			if (WdtProbe.CoolTouchVersion() != "not install")
			{
				MessageBox.Show(this, "Please uninstll CoolTouch before updat FW !", "FW update Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			this.groupBox1.Enabled = false;
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			string file = toolStripMenuItem.Tag.ToString();
			WdtProbe wdt = new WdtProbe();
			if (wdt.Vendor_ID == "")
			{
				MessageBox.Show(this, "Fail to find touch !", "Reset Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				wdt.UpdateFW(file);
				// A new probe re-reads the controller after flashing, and UpdateInfo marks in red
				// whatever the update changed.
				WdtProbe wdt2 = new WdtProbe();
				this.UpdateInfo(wdt2);
			}
			this.groupBox1.Enabled = true;
		}

		private void updateFWToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
				toolStripMenuItem.Tag = this.openFileDialog1.FileName;
				this.btnUpdateFW_Click(toolStripMenuItem, e);
			}
		}

		/// <summary>
		/// A label turns red when it already held a value that differs from the new one. The first
		/// fill after startup is always black, and a value that becomes empty shows red.
		/// </summary>
		private void UpdateInfo(WdtProbe w)
		{
			if (this.lblChip.Text == "" || this.lblChip.Text == w.Chip)
			{
				this.lblChip.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblChip.ForeColor = System.Drawing.Color.Red;
			}
			this.lblChip.Text = w.Chip;
			if (this.lblVendor.Text == "" || this.lblVendor.Text == w.Vendor)
			{
				this.lblVendor.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblVendor.ForeColor = System.Drawing.Color.Red;
			}
			this.lblVendor.Text = w.Vendor;
			if (this.lblVID.Text == "" || this.lblVID.Text == w.Vendor_ID)
			{
				this.lblVID.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblVID.ForeColor = System.Drawing.Color.Red;
			}
			this.lblVID.Text = w.Vendor_ID;
			if (this.lblPID.Text == "" || this.lblPID.Text == w.Product_ID)
			{
				this.lblPID.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblPID.ForeColor = System.Drawing.Color.Red;
			}
			this.lblPID.Text = w.Product_ID;
			if (this.lblFWID.Text == "" || this.lblFWID.Text == w.Firmware_ID)
			{
				this.lblFWID.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblFWID.ForeColor = System.Drawing.Color.Red;
			}
			this.lblFWID.Text = w.Firmware_ID;
			if (this.lblRelease.Text == "" || this.lblRelease.Text == w.Release)
			{
				this.lblRelease.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblRelease.ForeColor = System.Drawing.Color.Red;
			}
			this.lblRelease.Text = w.Release;
			if (this.lblFWVersion.Text == "" || this.lblFWVersion.Text == w.FW)
			{
				this.lblFWVersion.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblFWVersion.ForeColor = System.Drawing.Color.Red;
			}
			this.lblFWVersion.Text = w.FW;
			if (this.lblXmlID1.Text == "" || this.lblXmlID1.Text == w.XmlId1)
			{
				this.lblXmlID1.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblXmlID1.ForeColor = System.Drawing.Color.Red;
			}
			this.lblXmlID1.Text = w.XmlId1;
			if (this.lblXmlID2.Text == "" || this.lblXmlID2.Text == w.XmlId2)
			{
				this.lblXmlID2.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				this.lblXmlID2.ForeColor = System.Drawing.Color.Red;
			}
			this.lblXmlID2.Text = w.XmlId2;
			this.textBox1.Text = w.Output;
		}

		private void btnUnlock_Click(object sender, EventArgs e)
		{
			this.groupBox1.Enabled = false;
			// Checked relative to the current directory; the window is re-enabled and nothing runs
			// when the tool is absent.
			if (!File.Exists("BurnTool/BurnTool.exe"))
			{
				this.groupBox1.Enabled = true;
				return;
			}
			string currentDirectory = APP.Location();
			// Both programs are started by bare file name, so the current directory must be the
			// BurnTool folder while they run.
			Directory.SetCurrentDirectory(currentDirectory + "/BurnTool");
			try
			{
				// The runtime installer runs first and is awaited, so BurnTool starts only after it
				// has finished.
				if (!WdtProbe.C_2008_Redistributable())
				{
					Process process = new Process();
					process.StartInfo.FileName = "vc2008_redist_x86.exe";
					process.StartInfo.Arguments = "/q";
					process.Start();
					process.WaitForExit();
					process.Dispose();
					Thread.Sleep(1000);
				}
				Process process2 = new Process();
				process2.StartInfo.FileName = "BurnTool.exe";
				process2.Start();
				// Blocks the UI thread until the flashing tool exits.
				process2.WaitForExit();
				process2.Dispose();
			}
			finally
			{
				// Restored so later relative lookups such as debug.ini resolve from the application
				// folder again, and the window is enabled again, also when a program fails to start.
				Directory.SetCurrentDirectory(currentDirectory);
				this.groupBox1.Enabled = true;
			}
			WdtProbe wdt = new WdtProbe();
			this.UpdateInfo(wdt);
		}

		public Form1()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.label1 = new Label();
			this.lblChip = new Label();
			this.lblVID = new Label();
			this.label4 = new Label();
			this.lblPID = new Label();
			this.label6 = new Label();
			this.lblFWID = new Label();
			this.label8 = new Label();
			this.lblRelease = new Label();
			this.label10 = new Label();
			this.lblFWVersion = new Label();
			this.label12 = new Label();
			this.lblXmlID1 = new Label();
			this.label14 = new Label();
			this.lblXmlID2 = new Label();
			this.label16 = new Label();
			this.lblVendor = new Label();
			this.label3 = new Label();
			this.statusStrip1 = new StatusStrip();
			this.lblCoolTouch = new ToolStripStatusLabel();
			this.textBox1 = new TextBox();
			this.openFileDialog1 = new OpenFileDialog();
			this.btnReset = new Button();
			this.btnUnlock = new Button();
			this.groupBox1 = new GroupBox();
			this.toolTip1 = new ToolTip(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.infoToolStripMenuItem = new ToolStripMenuItem();
			this.calibrateToolStripMenuItem = new ToolStripMenuItem();
			this.maskToolStripMenuItem = new ToolStripMenuItem();
			this.setMaskToolStripMenuItem = new ToolStripMenuItem();
			this.removeMaskToolStripMenuItem = new ToolStripMenuItem();
			this.checkMaskToolStripMenuItem = new ToolStripMenuItem();
			this.rawDataToolStripMenuItem = new ToolStripMenuItem();
			this.rawImageToolStripMenuItem = new ToolStripMenuItem();
			this.processedImageToolStripMenuItem = new ToolStripMenuItem();
			this.referenceImageToolStripMenuItem = new ToolStripMenuItem();
			this.updateFWToolStripMenuItem = new ToolStripMenuItem();
			this.statusStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(7, 185);
			this.label1.Name = "label1";
			this.label1.Size = new Size(28, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Chip";
			this.lblChip.BorderStyle = BorderStyle.FixedSingle;
			this.lblChip.Location = new Point(83, 182);
			this.lblChip.Name = "lblChip";
			this.lblChip.Size = new Size(93, 18);
			this.lblChip.TabIndex = 3;
			this.lblChip.TextAlign = ContentAlignment.MiddleLeft;
			this.lblVID.BorderStyle = BorderStyle.FixedSingle;
			this.lblVID.Location = new Point(83, 221);
			this.lblVID.Name = "lblVID";
			this.lblVID.Size = new Size(93, 18);
			this.lblVID.TabIndex = 5;
			this.lblVID.TextAlign = ContentAlignment.MiddleLeft;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(7, 224);
			this.label4.Name = "label4";
			this.label4.Size = new Size(55, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Vendor ID";
			this.lblPID.BorderStyle = BorderStyle.FixedSingle;
			this.lblPID.Location = new Point(83, 240);
			this.lblPID.Name = "lblPID";
			this.lblPID.Size = new Size(93, 18);
			this.lblPID.TabIndex = 7;
			this.lblPID.TextAlign = ContentAlignment.MiddleLeft;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(7, 243);
			this.label6.Name = "label6";
			this.label6.Size = new Size(58, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Product ID";
			this.lblFWID.BorderStyle = BorderStyle.FixedSingle;
			this.lblFWID.Location = new Point(83, 259);
			this.lblFWID.Name = "lblFWID";
			this.lblFWID.Size = new Size(93, 18);
			this.lblFWID.TabIndex = 9;
			this.lblFWID.TextAlign = ContentAlignment.MiddleLeft;
			this.label8.AutoSize = true;
			this.label8.Location = new Point(7, 262);
			this.label8.Name = "label8";
			this.label8.Size = new Size(63, 13);
			this.label8.TabIndex = 8;
			this.label8.Text = "Firmware ID";
			this.lblRelease.BorderStyle = BorderStyle.FixedSingle;
			this.lblRelease.Location = new Point(83, 278);
			this.lblRelease.Name = "lblRelease";
			this.lblRelease.Size = new Size(93, 18);
			this.lblRelease.TabIndex = 11;
			this.lblRelease.TextAlign = ContentAlignment.MiddleLeft;
			this.label10.AutoSize = true;
			this.label10.Location = new Point(7, 281);
			this.label10.Name = "label10";
			this.label10.Size = new Size(46, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Release";
			this.lblFWVersion.BorderStyle = BorderStyle.FixedSingle;
			this.lblFWVersion.Location = new Point(83, 297);
			this.lblFWVersion.Name = "lblFWVersion";
			this.lblFWVersion.Size = new Size(93, 18);
			this.lblFWVersion.TabIndex = 13;
			this.lblFWVersion.TextAlign = ContentAlignment.MiddleLeft;
			this.label12.AutoSize = true;
			this.label12.Location = new Point(7, 300);
			this.label12.Name = "label12";
			this.label12.Size = new Size(62, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "FW Version";
			this.lblXmlID1.BorderStyle = BorderStyle.FixedSingle;
			this.lblXmlID1.Location = new Point(83, 316);
			this.lblXmlID1.Name = "lblXmlID1";
			this.lblXmlID1.Size = new Size(93, 18);
			this.lblXmlID1.TabIndex = 15;
			this.lblXmlID1.TextAlign = ContentAlignment.MiddleLeft;
			this.label14.AutoSize = true;
			this.label14.Location = new Point(7, 319);
			this.label14.Name = "label14";
			this.label14.Size = new Size(56, 13);
			this.label14.TabIndex = 14;
			this.label14.Text = "XMLS ID1";
			this.lblXmlID2.BorderStyle = BorderStyle.FixedSingle;
			this.lblXmlID2.Location = new Point(83, 335);
			this.lblXmlID2.Name = "lblXmlID2";
			this.lblXmlID2.Size = new Size(93, 18);
			this.lblXmlID2.TabIndex = 17;
			this.lblXmlID2.TextAlign = ContentAlignment.MiddleLeft;
			this.label16.AutoSize = true;
			this.label16.Location = new Point(7, 338);
			this.label16.Name = "label16";
			this.label16.Size = new Size(56, 13);
			this.label16.TabIndex = 16;
			this.label16.Text = "XMLS ID2";
			this.lblVendor.BorderStyle = BorderStyle.FixedSingle;
			this.lblVendor.Location = new Point(83, 201);
			this.lblVendor.Name = "lblVendor";
			this.lblVendor.Size = new Size(93, 18);
			this.lblVendor.TabIndex = 19;
			this.lblVendor.TextAlign = ContentAlignment.MiddleLeft;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(7, 204);
			this.label3.Name = "label3";
			this.label3.Size = new Size(41, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "Vendor";
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.lblCoolTouch
			});
			this.statusStrip1.Location = new Point(0, 153);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(297, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 24;
			this.statusStrip1.Text = "statusStrip1";
			this.lblCoolTouch.Name = "lblCoolTouch";
			this.lblCoolTouch.Size = new Size(0, 17);
			this.textBox1.Location = new Point(182, 182);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(111, 127);
			this.textBox1.TabIndex = 25;
			this.textBox1.TabStop = false;
			this.openFileDialog1.FileName = "openFileDialog1";
			this.btnReset.AutoSize = true;
			this.btnReset.Image = CtUnlock.Properties.Resources.Reset128;
			this.btnReset.Location = new Point(7, 12);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new Size(134, 134);
			this.btnReset.TabIndex = 31;
			this.toolTip1.SetToolTip(this.btnReset, "Calibrate & reset touch");
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			this.btnUnlock.AutoSize = true;
			this.btnUnlock.Enabled = false;
			this.btnUnlock.Image = CtUnlock.Properties.Resources.Unlock128;
			this.btnUnlock.Location = new Point(148, 12);
			this.btnUnlock.Name = "btnUnlock";
			this.btnUnlock.Size = new Size(134, 134);
			this.btnUnlock.TabIndex = 30;
			this.toolTip1.SetToolTip(this.btnUnlock, "Unlock CoolTouch Function");
			this.btnUnlock.UseVisualStyleBackColor = true;
			this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
			this.groupBox1.Controls.Add(this.btnReset);
			this.groupBox1.Controls.Add(this.btnUnlock);
			this.groupBox1.Location = new Point(3, -2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(290, 152);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.infoToolStripMenuItem,
				this.calibrateToolStripMenuItem,
				this.maskToolStripMenuItem,
				this.rawDataToolStripMenuItem,
				this.updateFWToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Text = "Info";
			this.infoToolStripMenuItem.Click += new EventHandler(this.btnInfo_Click);
			this.calibrateToolStripMenuItem.Name = "calibrateToolStripMenuItem";
			this.calibrateToolStripMenuItem.Text = "Calibrate";
			this.calibrateToolStripMenuItem.Click += new EventHandler(this.btnCalibrate_Click);
			this.maskToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.setMaskToolStripMenuItem,
				this.removeMaskToolStripMenuItem,
				this.checkMaskToolStripMenuItem
			});
			this.maskToolStripMenuItem.Name = "maskToolStripMenuItem";
			this.maskToolStripMenuItem.Text = "Mask";
			this.setMaskToolStripMenuItem.Name = "setMaskToolStripMenuItem";
			this.setMaskToolStripMenuItem.Tag = "0";
			this.setMaskToolStripMenuItem.Text = "Set mask";
			this.setMaskToolStripMenuItem.Click += new EventHandler(this.btnMask_Click);
			this.removeMaskToolStripMenuItem.Name = "removeMaskToolStripMenuItem";
			this.removeMaskToolStripMenuItem.Tag = "1";
			this.removeMaskToolStripMenuItem.Text = "Remove mask";
			this.removeMaskToolStripMenuItem.Click += new EventHandler(this.btnMask_Click);
			this.checkMaskToolStripMenuItem.Name = "checkMaskToolStripMenuItem";
			this.checkMaskToolStripMenuItem.Tag = "2";
			this.checkMaskToolStripMenuItem.Text = "Check mask";
			this.checkMaskToolStripMenuItem.Click += new EventHandler(this.btnMask_Click);
			this.rawDataToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.rawImageToolStripMenuItem,
				this.processedImageToolStripMenuItem,
				this.referenceImageToolStripMenuItem
			});
			this.rawDataToolStripMenuItem.Name = "rawDataToolStripMenuItem";
			this.rawDataToolStripMenuItem.Text = "Raw data";
			this.rawImageToolStripMenuItem.Name = "rawImageToolStripMenuItem";
			this.rawImageToolStripMenuItem.Tag = "0";
			this.rawImageToolStripMenuItem.Text = "Raw image";
			this.rawImageToolStripMenuItem.Click += new EventHandler(this.btnRawData_Click);
			this.processedImageToolStripMenuItem.Name = "processedImageToolStripMenuItem";
			this.processedImageToolStripMenuItem.Tag = "1";
			this.processedImageToolStripMenuItem.Text = "Processed image";
			this.processedImageToolStripMenuItem.Click += new EventHandler(this.btnRawData_Click);
			this.referenceImageToolStripMenuItem.Name = "referenceImageToolStripMenuItem";
			this.referenceImageToolStripMenuItem.Tag = "2";
			this.referenceImageToolStripMenuItem.Text = "Reference image";
			this.referenceImageToolStripMenuItem.Click += new EventHandler(this.btnRawData_Click);
			this.updateFWToolStripMenuItem.Name = "updateFWToolStripMenuItem";
			this.updateFWToolStripMenuItem.Text = "Update FW...";
			this.updateFWToolStripMenuItem.Click += new EventHandler(this.updateFWToolStripMenuItem_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(297, 175);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.lblVendor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblXmlID2);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lblXmlID1);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblFWVersion);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lblRelease);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.lblFWID);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblPID);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblVID);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblChip);
			this.Controls.Add(this.label1);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "CtUnlock";
			this.Shown += new EventHandler(this.Form1_Shown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
