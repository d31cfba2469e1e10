using System.Collections.Generic;
using System.IO;

namespace ZALRANEX
{
	/// <summary>
	/// The update package described by config.xml: the flash tool, the BIOS image and the options
	/// that make up the flash tool's arguments.
	/// </summary>
	public class BiosRom
	{
		public string UpdateTools { get; set; }

		public string Name { get; set; }

		public int Size { get; set; }

		public bool IncludeMe { get; set; }

		public bool IsSaveMac { get; set; }

		public string XmlCheckSum { get; set; }

		public string CheckSum { get; set; }

		public List<string> ProductKeyList { get; set; }

		public string Path { get; set; }

		public string CmdUpdateString { get; set; }

		/// <summary>
		/// Sums every byte of the image into 32 bits, as flash programmers show an image's checksum;
		/// a missing image leaves CheckSum empty.
		/// </summary>
		public void CalculateChecksum()
		{
			CheckSum = "";
			string file = Path + "\\" + Name;
			if (!File.Exists(file))
			{
				return;
			}
			uint sum = 0;
			foreach (byte b in File.ReadAllBytes(file))
			{
				sum += b;
			}
			CheckSum = sum.ToString("X8");
		}

		/// <summary>
		/// The flash tool's arguments: the BIOS region alone unless the Management Engine is included,
		/// keeping the board's own MAC address when asked.
		/// </summary>
		public string GetUpdateString()
		{
			CmdUpdateString = "-f " + Name;
			if (!IncludeMe)
			{
				CmdUpdateString += " -bios";
			}
			if (IsSaveMac)
			{
				CmdUpdateString += " -savemac";
			}
			return CmdUpdateString;
		}
	}
}
