/*
 * Drives Form1 end to end: each test fakes the board in the machine's registry, writes config.xml
 * and a BIOS image beside the executable, opens a fresh form and reads its private controls by
 * reflection. Open must run before any Get or Text call. TearDown disposes the last form and
 * removes the Scsi key, so a VMD port set by one test cannot reach the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace ZALRANEX.Tests
{
	/// <summary>
	/// Opens Form1 on an update package laid in its own folder, as a technician starts it there.
	/// </summary>
	[TestFixture]
	public class Form1Tests
	{
		private const string BiosKey = "HARDWARE\\DESCRIPTION\\System\\BIOS";

		private const string ScsiKey = "HARDWARE\\DEVICEMAP\\Scsi";

		private static readonly string Folder = Application.StartupPath;

		// 1024 bytes whose sum is 4 * (0 + 1 + ... + 255) = 0x1FE00.
		private static readonly byte[] Image = Enumerable.Range(0, 1024).Select(i => (byte)i).ToArray();

		private Form1 form;

		/// <summary>
		/// Lets the test assembly run as an executable by handing its own path to the NUnit console
		/// runner, with no logo and no result file.
		/// </summary>
		public static int Main()
		{
			return NUnit.ConsoleRunner.Runner.Main(new[] { Assembly.GetExecutingAssembly().Location, "-nologo", "-noresult" });
		}

		/// <summary>
		/// Overwrites the machine's own BIOS and CPU values so that the board product, TB-B760, is
		/// in the package's default product key list.
		/// </summary>
		[SetUp]
		public void SetBoard()
		{
			using (RegistryKey bios = Registry.LocalMachine.CreateSubKey(BiosKey))
			{
				bios.SetValue("BaseBoardProduct", "TB-B760");
				bios.SetValue("BaseBoardManufacturer", "Test Maker");
				bios.SetValue("SystemSKU", "TB760-42");
				bios.SetValue("BIOSVersion", "TB760.2.01");
				bios.SetValue("BIOSReleaseDate", "11/02/2023");
			}
			using (RegistryKey cpu = Registry.LocalMachine.CreateSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"))
			{
				cpu.SetValue("ProcessorNameString", "Test CPU @ 3.00GHz");
			}
		}

		[TearDown]
		public void CloseForm()
		{
			if (form != null)
			{
				form.Dispose();
			}
			// Passing false keeps the delete from throwing when no test created the Scsi key.
			Registry.LocalMachine.DeleteSubKeyTree(ScsiKey, false);
		}

		/// <summary>
		/// The defaults describe a package that passes every check: Image holds 1024 bytes and sums
		/// to 0x1FE00, which is written as eight uppercase hex digits.
		/// </summary>
		private void Open(string size = "1024", string checkSum = "0001FE00", string productKey = "XX-1, TB-B760", string isSaveMac = "true", bool image = true)
		{
			File.WriteAllText(Folder + "\\config.xml", "<config><UpdateTools>fptw64.exe</UpdateTools><Name>BIOS.bin</Name><Size>" + size
				+ "</Size><IncludeMe>false</IncludeMe><IsSaveMac>" + isSaveMac + "</IsSaveMac><CheckSum>" + checkSum
				+ "</CheckSum><ProductKey>" + productKey + "</ProductKey></config>");
			File.Delete(Folder + "\\BIOS.bin");
			if (image)
			{
				File.WriteAllBytes(Folder + "\\BIOS.bin", Image);
			}
			if (form != null)
			{
				form.Dispose();
			}
			form = new Form1();
			form.Show();
		}

		private T Get<T>(string name)
		{
			// Reads a private instance field of the form by name; a misspelled name makes GetField
			// return null, and the call then throws.
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private string Text(string name)
		{
			return Get<Control>(name).Text;
		}

		[Test]
		public void MatchingPackageIsShownAndEnablesTheUpdate()
		{
			Open();
			Assert.AreEqual("BIOS.bin", Text("txtRomFile"));
			Assert.AreEqual("1024", Text("txtRomSize"));
			Assert.AreEqual("0001FE00", Text("txtCheckSum"));
			Assert.AreEqual("XX-1, TB-B760", Text("txtProductKey"));
			Assert.AreEqual("-f BIOS.bin -bios -savemac", Text("lblPromptMessage"));
			Assert.AreEqual(Color.Green, Get<Label>("lblPromptMessage").ForeColor);
			Assert.IsTrue(Get<Button>("btnUpdate").Enabled);
		}

		[Test]
		public void EachFailedCheckMarksItsFieldAndKeepsTheUpdateDisabled()
		{
			// Each call changes one input from the passing defaults: no image, one byte more than
			// the image holds, lowercase checksum digits, and two product key lists without
			// TB-B760, the second ending in an empty entry.
			Open(image: false);
			Assert.AreEqual(Color.Tomato, Get<TextBox>("txtRomFile").BackColor);
			Assert.IsFalse(Get<Button>("btnUpdate").Enabled);
			Open(size: "1025");
			Assert.AreEqual(Color.Tomato, Get<TextBox>("txtRomSize").BackColor);
			Assert.IsFalse(Get<Button>("btnUpdate").Enabled);
			Open(checkSum: "0001fe00");
			Assert.AreEqual(Color.Tomato, Get<TextBox>("txtCheckSum").BackColor);
			Assert.IsFalse(Get<Button>("btnUpdate").Enabled);
			Open(productKey: "XX-1,TB-H610");
			Assert.AreEqual("主板和BIOS更新文件不匹配！", Text("lblPromptMessage"));
			Assert.IsFalse(Get<Button>("btnUpdate").Enabled);
			Open(productKey: "XX-1, ");
			Assert.AreEqual("主板和BIOS更新文件不匹配！", Text("lblPromptMessage"));
			Assert.IsFalse(Get<Button>("btnUpdate").Enabled);
		}

		[Test]
		public void OptionsRebuildTheFlashArguments()
		{
			Open(isSaveMac: "false");
			// The config turns MAC saving off; including the Management Engine then drops -bios,
			// and the box turns -savemac back on.
			Get<CheckBox>("chkIncludeMe").Checked = true;
			Assert.AreEqual("-f BIOS.bin", Text("lblPromptMessage"));
			Get<CheckBox>("chkIsSaveMac").Checked = true;
			Assert.AreEqual("-f BIOS.bin -savemac", Text("lblPromptMessage"));
		}

		[Test]
		public void BoardDetailsComeFromTheRegistry()
		{
			Open();
			Assert.AreEqual("Test CPU @ 3.00GHz", Text("txtCpu"));
			Assert.AreEqual("TB-B760", Text("txtProduct"));
			Assert.AreEqual("Test Maker", Text("txtManufacturer"));
			Assert.AreEqual("TB760-42", Text("txtSystemSku"));
			Assert.AreEqual("TB760.2.01", Text("txtBiosVersion"));
			// BIOSReleaseDate 11/02/2023 is month first, so 2 November 2023 is expected to show as
			// 2023-11-02.
			Assert.AreEqual("2023-11-02", Text("txtBiosDate"));
		}

		[Test]
		public void VmdDriverEnablesTheRaidBoxShownByTheDateLabel()
		{
			Open();
			Assert.IsFalse(Get<CheckBox>("chkRaidOk").Enabled);
			using (RegistryKey port = Registry.LocalMachine.CreateSubKey(ScsiKey + "\\Scsi Port 1"))
			{
				port.SetValue("Driver", "iaStorVD");
			}
			Open();
			Assert.IsTrue(Get<CheckBox>("chkRaidOk").Enabled);
			// Label has no PerformClick, so the protected OnClick is invoked by reflection to
			// raise label4's Click event.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Label>("label4"), new object[] { EventArgs.Empty });
			Assert.IsTrue(Get<CheckBox>("chkRaidOk").Visible);
		}

		[Test]
		public void MissingToolIsWrittenOutOfTheProgram()
		{
			// With the tool deleted, the form is expected to write it back out and still enable
			// the update.
			File.Delete(Folder + "\\fptw64.exe");
			Open();
			StringAssert.StartsWith("#!/bin/sh", File.ReadAllText(Folder + "\\fptw64.exe"));
			Assert.IsTrue(Get<Button>("btnUpdate").Enabled);
		}

		[Test]
		public void UpdateFlashesTheImage()
		{
			string flash = Path.Combine(Environment.CurrentDirectory, "spi-flash.bin");
			File.Delete(flash);
			Open();
			Button update = Get<Button>("btnUpdate");
			update.PerformClick();
			StringAssert.Contains("FPT Operation Successful.", update.Text);
			Assert.IsFalse(update.Enabled);
			// Polls up to 100 times at 100 ms, ten seconds in all, for the flashed file, then
			// waits 200 ms more so it is complete before being compared with Image.
			for (int i = 0; i < 100 && !File.Exists(flash); i++)
			{
				Thread.Sleep(100);
			}
			Thread.Sleep(200);
			CollectionAssert.AreEqual(Image, File.ReadAllBytes(flash));
		}
	}
}
