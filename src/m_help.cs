/*
 * Shows a fixed-size dialog with a read-only rich text box that fills a group box and lists the
 * registration steps.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviTo
{
	public class m_help : Form
	{
		private IContainer components;

		private GroupBox groupBox1;

		private RichTextBox richTextBox1;

		public m_help()
		{
			this.components = null;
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
			this.groupBox1 = new GroupBox();
			this.richTextBox1 = new RichTextBox();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.richTextBox1);
			this.groupBox1.Location = new Point(2, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(453, 239);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "注册帮助";
			this.richTextBox1.Dock = DockStyle.Fill;
			this.richTextBox1.Location = new Point(3, 17);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new Size(447, 219);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "1. 在“公司名称”一栏填入贵公司的全称。\n2. 将公司名称告知软件供应商，获取对应的注册码。\n3. 在“注册码”一栏填入注册码，点击“注册”按钮。\n4. 注册成功后，公司名称会显示在注册窗口中，软件即为正式版。\n如注册失败，请核对公司名称与注册码是否与供应商提供的一致。";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(467, 264);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "m_help";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "注册帮助";
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
