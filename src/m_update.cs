/*
 * Update dialog. The update button downloads a text manifest, finds the entry whose name matches
 * this application and compares its version. After the user confirms, it downloads the new program
 * to a chosen path while the progress bar advances. The saved path goes into DownFileName and
 * enables the install button, which launches that file. Any failure while checking or downloading
 * shows one generic error message.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace ValviTo
{
	public class m_update : Form
	{
		private IContainer components;

		private GroupBox groupBox1;

		private Button btnOpen;

		private ProgressBar progressBar1;

		private Button btnUpdate;

		private Label label2;

		private Label ver;

		private Label label1;

		private Label soft;

		private Label label3;

		/// <summary>
		/// Stays empty until a download finishes; btnOpen_Click treats empty as nothing downloaded.
		/// </summary>
		public string DownFileName;

		public m_update()
		{
			this.DownFileName = "";
			this.components = null;
			this.InitializeComponent();
		}

		private void m_update_Load(object sender, EventArgs e)
		{
			this.soft.Text = config.strApplicationNameCHS;
			this.ver.Text = config.strApplicationVer;
			this.btnOpen.Enabled = false;
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			this.btnOpen.Enabled = false;
			try
			{
				string message = "";
				WebClient webClient = new WebClient();
				byte[] bytes = webClient.DownloadData(config.verUpdateUrl);
				webClient.Dispose();
				string content = Encoding.Default.GetString(bytes);
				// Keys and names are matched on a lowercase copy, so case doesn't matter; the
				// original text is kept to recover the download address's case.
				string lowerContent = content.ToLower();
				// Entries are split on '★' and fields on '|', in the order name, version, address;
				// for example "softname=abc|softver=2.0|downfileurl=x" yields "abc", "2.0" and "x"
				// once prefixes are removed and spaces trimmed.
				string[] entries = lowerContent.Split(new char[]
				{
					'★'
				});
				for (int i = 0; i < entries.Length; i++)
				{
					string entry = entries[i];
					// An entry with fewer than three fields throws an index error, and the outer
					// catch turns it into the network message.
					string[] fields = entry.Split(new char[]
					{
						'|'
					});
					string softName = fields[0].Replace("softname=", "");
					softName = softName.Replace("软件名：", "");
					softName = softName.Trim();
					string softVer = fields[1].Replace("softver=", "");
					softVer = softVer.Replace("当前版本：", "");
					softVer = softVer.Trim();
					string downUrl = fields[2].Replace("downfileurl=", "");
					downUrl = downUrl.Replace("升级地址：", "");
					downUrl = downUrl.Trim();
					// 下载地址取原文，保留大小写
					downUrl = content.Substring(lowerContent.IndexOf(downUrl, StringComparison.Ordinal), downUrl.Length);
					// Versions are compared only for string equality, so any different string,
					// older or newer, is offered as an update.
					if (softName == config.strApplicationNameEN.ToLower())
					{
						if (softVer == config.strApplicationVer.ToLower())
						{
							message = "已经是最新版 " + config.strApplicationVer + " 无需升级.";
							MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							message = "{0} {1}有新版本\r\n本地版本号是：{2}\r\n是否现在升级?";
							message = string.Format(message, config.strApplicationNameCHS, softVer, config.strApplicationVer.ToLower());
							if (MessageBox.Show(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								SaveFileDialog saveFileDialog = new SaveFileDialog();
								saveFileDialog.Title = "保存";
								saveFileDialog.FileName = config.strApplicationNameCHS + softVer;
								saveFileDialog.Filter = "应用程序|*.exe";
								saveFileDialog.RestoreDirectory = true;
								if (saveFileDialog.ShowDialog() == DialogResult.OK)
								{
									Download download = new Download();
									// Blocks until the file is written; if it throws, the catch
									// below runs and DownFileName keeps its previous value.
									download.DownloadFile(downUrl, saveFileDialog.FileName, this.progressBar1);
									this.DownFileName = saveFileDialog.FileName;
									this.btnOpen.Enabled = true;
								}
								saveFileDialog.Dispose();
							}
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("你的网络不太稳定,或者你的操作系统太旧了,请稍后提交审核请求.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (this.DownFileName != "")
			{
				try
				{
					// Opens the file through its shell association, which runs an .exe.
					System.Diagnostics.Process.Start(this.DownFileName);
				}
				catch
				{
					MessageBox.Show("发生无法处理的错误。", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("没有下载的程序文件.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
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
			this.groupBox1 = new GroupBox();
			this.label2 = new Label();
			this.soft = new Label();
			this.ver = new Label();
			this.label3 = new Label();
			this.label1 = new Label();
			this.progressBar1 = new ProgressBar();
			this.btnUpdate = new Button();
			this.btnOpen = new Button();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.soft);
			this.groupBox1.Controls.Add(this.ver);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Controls.Add(this.btnUpdate);
			this.groupBox1.Controls.Add(this.btnOpen);
			this.groupBox1.Location = new Point(1, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(333, 161);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "软件升级中心";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(16, 70);
			this.label2.Name = "label2";
			this.label2.Size = new Size(53, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "升级进度";
			this.soft.AutoSize = true;
			this.soft.Location = new Point(75, 26);
			this.soft.Name = "soft";
			this.soft.Size = new Size(23, 12);
			this.soft.TabIndex = 5;
			this.soft.Text = "AA";
			this.ver.AutoSize = true;
			this.ver.Location = new Point(75, 48);
			this.ver.Name = "ver";
			this.ver.Size = new Size(23, 12);
			this.ver.TabIndex = 5;
			this.ver.Text = "BB";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(16, 26);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "升级软件名";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "本地版本号";
			this.progressBar1.Location = new Point(18, 85);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(305, 23);
			this.progressBar1.TabIndex = 3;
			this.btnUpdate.Location = new Point(65, 125);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new Size(92, 24);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "现在升级";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
			this.btnOpen.Location = new Point(177, 125);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new Size(92, 24);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "安装新软件";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(337, 174);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "m_update";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "软件升级";
			base.Load += new EventHandler(this.m_update_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
