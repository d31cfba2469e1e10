using System;
using System.Globalization;
using Microsoft.Win32;

namespace ZALRANEX
{
	/// <summary>
	/// This machine's board, CPU and BIOS, read once from the registry that Windows fills from the
	/// SMBIOS tables.
	/// </summary>
	public class BaseBoard
	{
		private const string BiosKey = "HARDWARE\\DESCRIPTION\\System\\BIOS";

		private const string ScsiKey = "HARDWARE\\DEVICEMAP\\Scsi";

		public string Cpu { get; private set; }

		public string Product { get; private set; }

		public string Manufacturer { get; private set; }

		public string SystemSKU { get; private set; }

		public string BiosVersion { get; private set; }

		public DateTime BiosDate { get; private set; }

		public bool IsRaid { get; private set; }

		public BaseBoard()
		{
			Cpu = ReadValue("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0", "ProcessorNameString");
			Product = ReadValue(BiosKey, "BaseBoardProduct");
			Manufacturer = ReadValue(BiosKey, "BaseBoardManufacturer");
			SystemSKU = ReadValue(BiosKey, "SystemSKU");
			BiosVersion = ReadValue(BiosKey, "BIOSVersion");
			BiosDate = DateTime.ParseExact(ReadValue(BiosKey, "BIOSReleaseDate"), "MM/dd/yyyy", CultureInfo.InvariantCulture);
			// Windows runs the Intel RST VMD driver on a storage port when VMD (RAID) is on in the BIOS.
			using (RegistryKey scsi = Registry.LocalMachine.OpenSubKey(ScsiKey))
			{
				if (scsi != null)
				{
					foreach (string port in scsi.GetSubKeyNames())
					{
						if (ReadValue(ScsiKey + "\\" + port, "Driver") == "iaStorVD")
						{
							IsRaid = true;
						}
					}
				}
			}
		}

		private static string ReadValue(string key, string name)
		{
			using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key))
			{
				return registryKey == null ? "" : Convert.ToString(registryKey.GetValue(name, ""));
			}
		}
	}
}
