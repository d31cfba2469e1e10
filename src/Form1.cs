/*
 * Checks that the program runs from a local folder and that config.xml is there, loads that file
 * into the BiosRom object, and extracts the update tool from embedded resources if it is not
 * already on disk. It then checks the tool, the ROM file, its size, its checksum and the product
 * keys in that order. Only a full pass enables the update button, which runs cmd.exe with the tool
 * and rom.CmdUpdateString on a background task. The two option checkboxes change flags on the
 * shared rom object and rebuild that command string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZALRANEX
{
	public class Form1 : Form
	{
		public static string PathUserTemp;

		public static string OsVersion;

		public static string Win10_KMS_Key;

		public static string[] CertFileList;

		private Label label2;

		private Label label3;

		private TextBox txtManufacturer;

		private TextBox txtBiosDate;

		private Timer tmrUpdateUi;

		private Label label4;

		private TextBox txtBiosVersion;

		private Button btnUpdate;

		private GroupBox groupBox1;

		private Label label1;

		private TextBox txtCpu;

		private Label label5;

		private TextBox txtProduct;

		private GroupBox groupBox2;

		private Label label6;

		private Label label7;

		private Label label8;

		private TextBox txtRomFile;

		private TextBox txtUpdateFile;

		private TextBox txtRomSize;

		private CheckBox chkIsSaveMac;

		private CheckBox chkIncludeMe;

		private Label label10;

		private TextBox txtSystemSku;

		private Label lblPromptMessage;

		private Label label11;

		private Label label12;

		private Label label13;

		private Label label9;

		private TextBox txtCheckSum;

		private CheckBox chkRaidOk;

		private Label label14;

		private TextBox txtProductKey;

		/// <summary>
		/// Supplies the hardware fields shown on load, the Product and BiosVersion strings that
		/// product keys are matched against, and the IsRaid flag that gates the update.
		/// </summary>
		private BaseBoard Board = new BaseBoard();

		/// <summary>
		/// Filled from config.xml on load; the checkboxes change its IncludeMe and IsSaveMac flags
		/// later, and CmdUpdateString is what the update button passes to the tool.
		/// </summary>
		private BiosRom rom = new BiosRom();

		private StringBuilder sbLog = new StringBuilder();

		private IContainer components = null;

		public Form1()
		{
			InitializeComponent();
		}

		private void tmrUpdateUi_Tick(object sender, EventArgs e)
		{
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// The path must start with a drive letter from C to I, in either case, plus a colon,
			// or with "/". For example "D:\bios" passes, while "J:\bios" and "\\server\share" fail
			// and leave the button disabled.
			if (!Regex.IsMatch(Application.StartupPath, "^([cdefghiCDEFGHI]:|/)"))
			{
				MessageBox.Show("必须将BIOS更新文件夹拷贝到本地硬盘再运行更新！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (!File.Exists(Application.StartupPath + "\\config.xml"))
			{
				MessageBox.Show("文件夹中没有配置文件，请检查文件是否完整！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			txtCpu.Text = Board.Cpu;
			txtProduct.Text = Board.Product;
			txtManufacturer.Text = Board.Manufacturer;
			txtSystemSku.Text = Board.SystemSKU;
			txtBiosVersion.Text = Board.BiosVersion;
			txtBiosDate.Text = Board.BiosDate.ToString("yyyy-MM-dd");
			// XElement.Element returns null for a missing element, so each of these elements must
			// exist or .Value throws. The two flags are true only for the exact lowercase text
			// "true".
			XElement xml = XElement.Load(Application.StartupPath + "\\config.xml");
			rom.UpdateTools = xml.Element("UpdateTools").Value;
			rom.Name = xml.Element("Name").Value;
			rom.Size = Convert.ToInt32(xml.Element("Size").Value);
			rom.IncludeMe = xml.Element("IncludeMe").Value == "true";
			rom.IsSaveMac = xml.Element("IsSaveMac").Value == "true";
			rom.XmlCheckSum = xml.Element("CheckSum").Value;
			// Entries are trimmed only when matched, and an empty entry matches nothing.
			rom.ProductKeyList = xml.Element("ProductKey").Value.Split(',').ToList();
			rom.Path = Application.StartupPath;
			// Fills rom.CheckSum, which is compared with the configured XmlCheckSum further down.
			rom.CalculateChecksum();
			// The resource name is the namespace plus ".Resources." plus the tool's file name. A
			// copy already in the folder is kept and not overwritten.
			string resource = MethodBase.GetCurrentMethod().DeclaringType.Namespace + ".Resources." + rom.UpdateTools;
			string path = Application.StartupPath + "\\" + rom.UpdateTools;
			if (!File.Exists(path))
			{
				ExtractFile(resource, path);
			}
			txtUpdateFile.Text = rom.UpdateTools;
			txtRomFile.Text = rom.Name;
			txtRomSize.Text = rom.Size.ToString();
			txtCheckSum.Text = rom.CheckSum;
			txtProductKey.Text = string.Join(",", rom.ProductKeyList);
			// Setting Checked raises the CheckedChanged handlers when the value changes, which
			// write the command string into lblPromptMessage before the checks below overwrite it.
			chkIncludeMe.Checked = rom.IncludeMe;
			chkIsSaveMac.Checked = rom.IsSaveMac;
			// Each check that fails colours its field, sets the message and returns. The button
			// stays disabled as set in the designer, and the RAID step is skipped.
			if (!File.Exists(Application.StartupPath + "\\" + rom.UpdateTools))
			{
				txtUpdateFile.BackColor = Color.Tomato;
				lblPromptMessage.Text = "升级程序没有找到！";
				return;
			}
			if (!File.Exists(Application.StartupPath + "\\" + rom.Name))
			{
				txtRomFile.BackColor = Color.Tomato;
				lblPromptMessage.Text = "BIOS文件没有找到！";
				return;
			}
			if (File.Exists(Application.StartupPath + "\\" + rom.Name))
			{
				FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\" + rom.Name);
				// The file's length in bytes must equal the configured Size exactly.
				if (fileInfo.Length != rom.Size)
				{
					txtRomSize.BackColor = Color.Tomato;
					lblPromptMessage.Text = "BIOS文件大小不匹配！";
					return;
				}
			}
			// Plain string equality, so a case difference in the configured checksum counts as a
			// mismatch.
			if (rom.XmlCheckSum != rom.CheckSum)
			{
				txtCheckSum.BackColor = Color.Tomato;
				lblPromptMessage.Text = "BIOS文件校验和不匹配，文件可能已经损坏";
				return;
			}
			bool matched = false;
			foreach (string key in rom.ProductKeyList)
			{
				// Case-sensitive substring match of a non-empty key against the product name or the
				// BIOS version; one hit among the keys is enough.
				if (key.Trim() != "" && (Board.Product.Contains(key.Trim()) || Board.BiosVersion.Contains(key.Trim())))
				{
					matched = true;
				}
			}
			if (matched)
			{
				lblPromptMessage.Text = rom.GetUpdateString();
				lblPromptMessage.ForeColor = Color.Green;
				btnUpdate.Enabled = true;
			}
			else
			{
				lblPromptMessage.Text = "主板和BIOS更新文件不匹配！";
				lblPromptMessage.ForeColor = Color.Red;
				btnUpdate.Enabled = false;
			}
			// Enabling the RAID checkbox does not show it; it stays hidden until label4 is
			// clicked.
			if (Board.IsRaid)
			{
				chkRaidOk.Enabled = true;
				chkRaidOk.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Copies the embedded resource to disk in 1024-byte chunks. If the resource is absent, the
		/// stream is null, the BufferedStream constructor throws, and the catch runs.
		/// </summary>
		private void ExtractFile(string resource, string path)
		{
			try
			{
				using (BufferedStream manifestStream = new BufferedStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource)))
				using (FileStream fileStream = new FileStream(path, FileMode.Create))
				{
					byte[] buffer = new byte[1024];
					int count;
					while ((count = manifestStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						fileStream.Write(buffer, 0, count);
					}
					fileStream.Flush();
				}
			}
			catch (Exception)
			{
				// A partly written tool must not pass the existence check that follows.
				File.Delete(path);
			}
		}

		private void btnCmdAct_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The button is disabled for the rest of the session, and its new text tells the operator
		/// to restart manually after the tool reports success.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			if (Board.IsRaid && !chkRaidOk.Checked)
			{
				MessageBox.Show("工控机当前系统BIOS中启用了VMD(RAID)功能, BIOS升级后会导致RAID配置丢失，请先勾选RAID选项！", "升级错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			btnUpdate.Font = new Font("Microsoft YaHei", 9f, FontStyle.Regular);
			btnUpdate.Text = "出现绿色\r\nFPT Operation Successful.\r\n后手动重启工控机";
			btnUpdate.Enabled = false;
			Task.Factory.StartNew(delegate()
			{
				ProcessStartInfo startInfo = new ProcessStartInfo("C:\\Windows\\System32\\cmd.exe")
				{
					CreateNoWindow = false,
					RedirectStandardOutput = false,
					RedirectStandardInput = false,
					UseShellExecute = true,
					Arguments = " /K \"" + Application.StartupPath + "\\" + rom.UpdateTools + "\" " + rom.CmdUpdateString
				};
				Process.Start(startInfo);
			});
		}

		/// <summary>
		/// Builds the same arguments as the update button but shows them in a message box instead
		/// of starting the process; it still disables the button.
		/// </summary>
		private void label13_Click(object sender, EventArgs e)
		{
			rom.GetUpdateString();
			btnUpdate.Text = "升级中....";
			btnUpdate.Enabled = false;
			Task.Factory.StartNew(delegate()
			{
				ProcessStartInfo startInfo = new ProcessStartInfo("C:\\Windows\\System32\\cmd.exe")
				{
					CreateNoWindow = false,
					RedirectStandardOutput = false,
					RedirectStandardInput = false,
					UseShellExecute = true,
					Arguments = " /K \"" + Application.StartupPath + "\\" + rom.UpdateTools + "\" " + rom.CmdUpdateString
				};
				MessageBox.Show(startInfo.Arguments);
			});
		}

		/// <summary>
		/// Replaces whatever status text was shown with the rebuilt command string.
		/// </summary>
		private void chkIncludeMe_CheckedChanged(object sender, EventArgs e)
		{
			rom.IncludeMe = this.chkIncludeMe.Checked;
			rom.GetUpdateString();
			lblPromptMessage.Text = rom.CmdUpdateString;
		}

		private void chkIsSaveMac_CheckedChanged(object sender, EventArgs e)
		{
			rom.IsSaveMac = this.chkIsSaveMac.Checked;
			rom.GetUpdateString();
			lblPromptMessage.Text = rom.CmdUpdateString;
		}

		private void chkRaidOk_CheckedChanged(object sender, EventArgs e)
		{
			if (chkRaidOk.Checked)
			{
				// Shows a warning only when the box is checked; unchecking it is silent.
				MessageBox.Show("\r\n主板BIOS中RAID选项已经打开，升级BIOS后，RAID选项会被关闭，需要手动打开才能进Windows系统,\r\n12-14代主板，重启按del键进入BIOS,找到Chipset > System Agent (SA) Configuration > VMD setup menu > Enable VMD Controller \r\n");
			}
		}

		private void label4_Click(object sender, EventArgs e)
		{
			// chkRaidOk is created hidden, so this click is the only way it becomes visible.
			chkRaidOk.Visible = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. btnUpdate starts disabled, chkRaidOk starts hidden and disabled, and
		/// the timer ticks every 2000 ms. The Load handler is attached at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtManufacturer = new TextBox();
			this.txtBiosDate = new TextBox();
			this.tmrUpdateUi = new Timer(this.components);
			this.label4 = new Label();
			this.txtBiosVersion = new TextBox();
			this.btnUpdate = new Button();
			this.groupBox1 = new GroupBox();
			this.chkRaidOk = new CheckBox();
			this.label5 = new Label();
			this.label1 = new Label();
			this.label10 = new Label();
			this.txtSystemSku = new TextBox();
			this.txtProduct = new TextBox();
			this.txtCpu = new TextBox();
			this.groupBox2 = new GroupBox();
			this.chkIsSaveMac = new CheckBox();
			this.chkIncludeMe = new CheckBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label14 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.txtRomFile = new TextBox();
			this.txtUpdateFile = new TextBox();
			this.txtProductKey = new TextBox();
			this.txtCheckSum = new TextBox();
			this.txtRomSize = new TextBox();
			this.lblPromptMessage = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// label2
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.Location = new Point(28, 79);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(63, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "制造商:";
			// label3
			this.label3.AutoSize = true;
			this.label3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.Location = new Point(12, 139);
			this.label3.Margin = new Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(79, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "BIOS版本:";
			// txtManufacturer
			this.txtManufacturer.Location = new Point(95, 77);
			this.txtManufacturer.Margin = new Padding(2, 3, 2, 3);
			this.txtManufacturer.Name = "txtManufacturer";
			this.txtManufacturer.ReadOnly = true;
			this.txtManufacturer.Size = new Size(182, 21);
			this.txtManufacturer.TabIndex = 6;
			// txtBiosDate
			this.txtBiosDate.Location = new Point(95, 167);
			this.txtBiosDate.Margin = new Padding(2, 3, 2, 3);
			this.txtBiosDate.Name = "txtBiosDate";
			this.txtBiosDate.ReadOnly = true;
			this.txtBiosDate.Size = new Size(182, 21);
			this.txtBiosDate.TabIndex = 6;
			// tmrUpdateUi
			this.tmrUpdateUi.Enabled = true;
			this.tmrUpdateUi.Interval = 2000;
			this.tmrUpdateUi.Tick += new EventHandler(this.tmrUpdateUi_Tick);
			// label4
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.Location = new Point(13, 168);
			this.label4.Margin = new Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(79, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "BIOS日期:";
			this.label4.Click += new EventHandler(this.label4_Click);
			// txtBiosVersion
			this.txtBiosVersion.Location = new Point(95, 137);
			this.txtBiosVersion.Margin = new Padding(2, 3, 2, 3);
			this.txtBiosVersion.Name = "txtBiosVersion";
			this.txtBiosVersion.ReadOnly = true;
			this.txtBiosVersion.Size = new Size(182, 21);
			this.txtBiosVersion.TabIndex = 6;
			// btnUpdate
			this.btnUpdate.BackColor = Color.LightGoldenrodYellow;
			this.btnUpdate.Enabled = false;
			this.btnUpdate.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnUpdate.Location = new Point(423, 231);
			this.btnUpdate.Margin = new Padding(2, 3, 2, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new Size(184, 75);
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "执行BIOS升级";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
			// groupBox1
			this.groupBox1.Controls.Add(this.chkRaidOk);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtSystemSku);
			this.groupBox1.Controls.Add(this.txtBiosVersion);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtBiosDate);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtProduct);
			this.groupBox1.Controls.Add(this.txtCpu);
			this.groupBox1.Controls.Add(this.txtManufacturer);
			this.groupBox1.Location = new Point(16, 9);
			this.groupBox1.Margin = new Padding(2, 3, 2, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(2, 3, 2, 3);
			this.groupBox1.Size = new Size(287, 220);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "当前主板信息(RAID默认不显示）";
			// chkRaidOk
			this.chkRaidOk.AutoSize = true;
			this.chkRaidOk.Enabled = false;
			this.chkRaidOk.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.chkRaidOk.Location = new Point(14, 197);
			this.chkRaidOk.Margin = new Padding(2, 3, 2, 3);
			this.chkRaidOk.Name = "chkRaidOk";
			this.chkRaidOk.Size = new Size(240, 16);
			this.chkRaidOk.TabIndex = 8;
			this.chkRaidOk.Text = "RAID已经启用, 升级后我会重新打开Raid";
			this.chkRaidOk.UseVisualStyleBackColor = true;
			this.chkRaidOk.Visible = false;
			this.chkRaidOk.CheckedChanged += new EventHandler(this.chkRaidOk_CheckedChanged);
			// label5
			this.label5.AutoSize = true;
			this.label5.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label5.Location = new Point(14, 50);
			this.label5.Margin = new Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(79, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "主板型号:";
			// label1
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.Location = new Point(21, 21);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(71, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "CPU型号:";
			// label10
			this.label10.AutoSize = true;
			this.label10.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label10.Location = new Point(27, 109);
			this.label10.Margin = new Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new Size(63, 16);
			this.label10.TabIndex = 5;
			this.label10.Text = "序列号:";
			// txtSystemSku
			this.txtSystemSku.Location = new Point(95, 107);
			this.txtSystemSku.Margin = new Padding(2, 3, 2, 3);
			this.txtSystemSku.Name = "txtSystemSku";
			this.txtSystemSku.ReadOnly = true;
			this.txtSystemSku.Size = new Size(182, 21);
			this.txtSystemSku.TabIndex = 6;
			// txtProduct
			this.txtProduct.Location = new Point(95, 47);
			this.txtProduct.Margin = new Padding(2, 3, 2, 3);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.ReadOnly = true;
			this.txtProduct.Size = new Size(182, 21);
			this.txtProduct.TabIndex = 6;
			// txtCpu
			this.txtCpu.Location = new Point(95, 17);
			this.txtCpu.Margin = new Padding(2, 3, 2, 3);
			this.txtCpu.Name = "txtCpu";
			this.txtCpu.ReadOnly = true;
			this.txtCpu.Size = new Size(182, 21);
			this.txtCpu.TabIndex = 1;
			// groupBox2
			this.groupBox2.Controls.Add(this.chkIsSaveMac);
			this.groupBox2.Controls.Add(this.chkIncludeMe);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtRomFile);
			this.groupBox2.Controls.Add(this.txtUpdateFile);
			this.groupBox2.Controls.Add(this.txtProductKey);
			this.groupBox2.Controls.Add(this.txtCheckSum);
			this.groupBox2.Controls.Add(this.txtRomSize);
			this.groupBox2.Location = new Point(315, 9);
			this.groupBox2.Margin = new Padding(2, 3, 2, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new Padding(2, 3, 2, 3);
			this.groupBox2.Size = new Size(292, 220);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "升级BIOS文件信息";
			// chkIsSaveMac
			this.chkIsSaveMac.AutoSize = true;
			this.chkIsSaveMac.Location = new Point(108, 192);
			this.chkIsSaveMac.Margin = new Padding(2, 3, 2, 3);
			this.chkIsSaveMac.Name = "chkIsSaveMac";
			this.chkIsSaveMac.Size = new Size(138, 16);
			this.chkIsSaveMac.TabIndex = 7;
			this.chkIsSaveMac.Text = "保留I219网卡MAC地址";
			this.chkIsSaveMac.UseVisualStyleBackColor = true;
			this.chkIsSaveMac.CheckedChanged += new EventHandler(this.chkIsSaveMac_CheckedChanged);
			// chkIncludeMe
			this.chkIncludeMe.AutoSize = true;
			this.chkIncludeMe.Location = new Point(108, 168);
			this.chkIncludeMe.Margin = new Padding(2, 3, 2, 3);
			this.chkIncludeMe.Name = "chkIncludeMe";
			this.chkIncludeMe.Size = new Size(150, 16);
			this.chkIncludeMe.TabIndex = 7;
			this.chkIncludeMe.Text = "升级Management Engine";
			this.chkIncludeMe.UseVisualStyleBackColor = true;
			this.chkIncludeMe.CheckedChanged += new EventHandler(this.chkIncludeMe_CheckedChanged);
			// label6
			this.label6.AutoSize = true;
			this.label6.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label6.Location = new Point(19, 50);
			this.label6.Margin = new Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(79, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "文件名称:";
			// label7
			this.label7.AutoSize = true;
			this.label7.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label7.Location = new Point(19, 22);
			this.label7.Margin = new Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(79, 16);
			this.label7.TabIndex = 5;
			this.label7.Text = "工具名称:";
			// label14
			this.label14.AutoSize = true;
			this.label14.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label14.Location = new Point(2, 136);
			this.label14.Margin = new Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new Size(95, 16);
			this.label14.TabIndex = 5;
			this.label14.Text = "ProductKey:";
			// label9
			this.label9.AutoSize = true;
			this.label9.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label9.Location = new Point(35, 108);
			this.label9.Margin = new Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new Size(63, 16);
			this.label9.TabIndex = 5;
			this.label9.Text = "校验和:";
			// label8
			this.label8.AutoSize = true;
			this.label8.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label8.Location = new Point(20, 78);
			this.label8.Margin = new Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(79, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "文件大小:";
			// txtRomFile
			this.txtRomFile.Location = new Point(101, 47);
			this.txtRomFile.Margin = new Padding(2, 3, 2, 3);
			this.txtRomFile.Name = "txtRomFile";
			this.txtRomFile.ReadOnly = true;
			this.txtRomFile.Size = new Size(187, 21);
			this.txtRomFile.TabIndex = 6;
			// txtUpdateFile
			this.txtUpdateFile.Location = new Point(101, 20);
			this.txtUpdateFile.Margin = new Padding(2, 3, 2, 3);
			this.txtUpdateFile.Name = "txtUpdateFile";
			this.txtUpdateFile.ReadOnly = true;
			this.txtUpdateFile.Size = new Size(187, 21);
			this.txtUpdateFile.TabIndex = 6;
			// txtProductKey
			this.txtProductKey.Location = new Point(101, 134);
			this.txtProductKey.Margin = new Padding(2, 3, 2, 3);
			this.txtProductKey.Name = "txtProductKey";
			this.txtProductKey.ReadOnly = true;
			this.txtProductKey.Size = new Size(187, 21);
			this.txtProductKey.TabIndex = 6;
			// txtCheckSum
			this.txtCheckSum.Location = new Point(101, 105);
			this.txtCheckSum.Margin = new Padding(2, 3, 2, 3);
			this.txtCheckSum.Name = "txtCheckSum";
			this.txtCheckSum.ReadOnly = true;
			this.txtCheckSum.Size = new Size(187, 21);
			this.txtCheckSum.TabIndex = 6;
			// txtRomSize
			this.txtRomSize.Location = new Point(101, 75);
			this.txtRomSize.Margin = new Padding(2, 3, 2, 3);
			this.txtRomSize.Name = "txtRomSize";
			this.txtRomSize.ReadOnly = true;
			this.txtRomSize.Size = new Size(187, 21);
			this.txtRomSize.TabIndex = 6;
			// lblPromptMessage
			this.lblPromptMessage.AutoSize = true;
			this.lblPromptMessage.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPromptMessage.ForeColor = Color.Red;
			this.lblPromptMessage.Location = new Point(88, 240);
			this.lblPromptMessage.Margin = new Padding(2, 0, 2, 0);
			this.lblPromptMessage.Name = "lblPromptMessage";
			this.lblPromptMessage.Size = new Size(167, 16);
			this.lblPromptMessage.TabIndex = 5;
			this.lblPromptMessage.Text = "主板不匹配，无法升级";
			// label11
			this.label11.AutoSize = true;
			this.label11.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label11.Location = new Point(7, 240);
			this.label11.Margin = new Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new Size(79, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "升级代码:";
			// label12
			this.label12.AutoSize = true;
			this.label12.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label12.ForeColor = Color.Tomato;
			this.label12.Location = new Point(9, 278);
			this.label12.Margin = new Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new Size(401, 12);
			this.label12.TabIndex = 5;
			this.label12.Text = "注意：升级有风险，如果升级中报错或者窗口异常关闭，不要关机或者重启";
			// label13
			this.label13.AutoSize = true;
			this.label13.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label13.ForeColor = Color.Tomato;
			this.label13.Location = new Point(46, 294);
			this.label13.Margin = new Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new Size(173, 12);
			this.label13.TabIndex = 5;
			this.label13.Text = "可以多运行几次，直到成功为止";
			this.label13.Click += new EventHandler(this.label13_Click);
			// Form1
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ActiveCaption;
			this.ClientSize = new Size(618, 314);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lblPromptMessage);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(2, 3, 2, 3);
			this.Name = "Form1";
			this.Text = "凌臣BIOS升级工具2601";
			this.Load += new EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
