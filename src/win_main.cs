/*
 * Builds the main window: a menu strip whose three items each open a modal dialog owned by this
 * window, above a panel painted with an image from an embedded resource. The window title comes
 * from config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviTo
{
	public class win_main : Form
	{
		/// <summary>
		/// Public and writable, so tests can point it at a temporary directory.
		/// </summary>
		public static string Path = Application.StartupPath;

		private IContainer components;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem regMenuItem;

		private ToolStripMenuItem updateMenuItem;

		private ToolStripMenuItem copyrightMenuItem;

		private BackgroundPanel backgroundPanel1;

		public win_main()
		{
			this.components = null;
			this.InitializeComponent();
		}

		private void regMenuItem_Click(object sender, EventArgs e)
		{
			new m_reg().ShowDialog(this);
		}

		private void updateMenuItem_Click(object sender, EventArgs e)
		{
			new m_update().ShowDialog(this);
		}

		private void copyrightMenuItem_Click(object sender, EventArgs e)
		{
			new m_copyright().ShowDialog(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The panel is added before the menu strip, so the strip docks first at the top and the
		/// Fill panel takes the space below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new MenuStrip();
			this.regMenuItem = new ToolStripMenuItem();
			this.updateMenuItem = new ToolStripMenuItem();
			this.copyrightMenuItem = new ToolStripMenuItem();
			this.backgroundPanel1 = new BackgroundPanel();
			this.menuStrip1.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.regMenuItem,
				this.updateMenuItem,
				this.copyrightMenuItem
			});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(784, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.regMenuItem.Name = "regMenuItem";
			this.regMenuItem.Size = new Size(44, 21);
			this.regMenuItem.Text = "注册";
			this.regMenuItem.Click += new EventHandler(this.regMenuItem_Click);
			this.updateMenuItem.Name = "updateMenuItem";
			this.updateMenuItem.Size = new Size(68, 21);
			this.updateMenuItem.Text = "软件升级";
			this.updateMenuItem.Click += new EventHandler(this.updateMenuItem_Click);
			this.copyrightMenuItem.Name = "copyrightMenuItem";
			this.copyrightMenuItem.Size = new Size(68, 21);
			this.copyrightMenuItem.Text = "法律声明";
			this.copyrightMenuItem.Click += new EventHandler(this.copyrightMenuItem_Click);
			this.backgroundPanel1.BackgroundImage = Image.FromStream(typeof(win_main).Assembly.GetManifestResourceStream("ValviTo.background.png"));
			this.backgroundPanel1.Dock = DockStyle.Fill;
			this.backgroundPanel1.Location = new Point(0, 25);
			this.backgroundPanel1.Name = "backgroundPanel1";
			this.backgroundPanel1.Size = new Size(784, 536);
			this.backgroundPanel1.TabIndex = 1;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(784, 561);
			base.Controls.Add(this.backgroundPanel1);
			base.Controls.Add(this.menuStrip1);
			base.MainMenuStrip = this.menuStrip1;
			base.Name = "win_main";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = config.strApplicationNameCHS;
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
