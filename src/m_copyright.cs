/*
 * Fixed-size, centered dialog showing a read-only rich text notice loaded from the form's
 * resources; it does nothing beyond building its controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviTo
{
	public class m_copyright : Form
	{
		private IContainer components;

		private GroupBox groupBox1;

		private RichTextBox richTextBox1;

		public m_copyright()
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(m_copyright));
			this.groupBox1 = new GroupBox();
			this.richTextBox1 = new RichTextBox();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.richTextBox1);
			this.groupBox1.Location = new Point(2, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(693, 519);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "说 明";
			this.richTextBox1.Dock = DockStyle.Fill;
			this.richTextBox1.Location = new Point(3, 17);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new Size(687, 499);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = resources.GetString("$this.richTextBox1.Text");
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(707, 544);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "m_copyright";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "法律声明";
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
