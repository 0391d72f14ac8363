using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Web.Security;
using System.Windows.Forms;

namespace ValviTo
{
  public class m_reg : Form
  {
    // Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public m_reg()
    {
      this.components = null;
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnReg_Click(object sender, EventArgs e)
    {
      // Both sides are trimmed, so leading or trailing spaces never change the result. The match
      // is an exact, case-sensitive string comparison.
      if (((key.GetEnNetCode(this.reg_gs.Text.Trim()) == this.reg_key.Text.Trim())))
      {
        MessageBox.Show(StringTable.eh1msj65w(0));
        // These INI writes run only after a match, so a failed attempt leaves any previously
        // stored values untouched.
        INIHelper.IniWriteValue(StringTable.eh1msj65w(0x1a), StringTable.eh1msj65w(0x24), this.reg_gs.Text.Trim(), StringTable.eh1msj65w(0x36));
        INIHelper.IniWriteValue(StringTable.eh1msj65w(0x48), StringTable.eh1msj65w(82), this.reg_key.Text.Trim(), StringTable.eh1msj65w(0x5c));
        // Calling the Load handler again applies the registered-state layout straight away (inputs
        // disabled, status text changed) without reopening the form.
        this.m_reg_Load(sender, e);
      }
      else
      {
        MessageBox.Show(StringTable.eh1msj65w(110));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void m_reg_Load(object sender, EventArgs e)
    {
      this.linktaobao.Text = config.Taobao_URL;
      this.linktaobaosoft.Text = config.Taobao_SoftURL;
      string str = INIHelper.IniReadValue(StringTable.eh1msj65w(128), StringTable.eh1msj65w(138), StringTable.eh1msj65w(0x9c));
      string str2 = INIHelper.IniReadValue(StringTable.eh1msj65w(0xae), StringTable.eh1msj65w(0xb8), StringTable.eh1msj65w(0xc2));
      // The registered state is worked out again from the stored INI values on every load, not
      // kept as a flag. Values edited so they no longer match fall into the else branch.
      if (key.register())
      {
        this.rjbb.Text = StringTable.eh1msj65w(0xd4);
        this.sqgs.Text = str;
        this.sqgs.Visible = true;
        this.reg_gs.Text = str;
        this.reg_gs.Enabled = false;
        this.reg_key.Enabled = false;
        this.btnReg.Enabled = false;
      }
      else
      {
        this.rjbb.Text = StringTable.eh1msj65w(0xe2);
        this.sqgs.Text = config.strApplicationCompany;
        this.sqgs.Visible = false;
        // Clearing and enabling the inputs returns the form to its entry state for an unregistered
        // install.
        this.reg_gs.Text = "";
        this.reg_gs.Enabled = true;
        this.reg_key.Enabled = true;
        this.btnReg.Enabled = true;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The using block disposes the help dialog once its modal ShowDialog call returns.
      using (m_help help = new m_help())
      {
        help.ShowDialog(this);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void linktaobao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(config.Taobao_URL);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void linktaobaosoft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(config.Taobao_SoftURL);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {

      // components is disposed only during explicit disposal (disposing true), not from a
      // finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.groupBox1 = new GroupBox();
      this.linkLabel1 = new LinkLabel();
      this.label3 = new Label();
      this.sqgs = new Label();
      this.label4 = new Label();
      this.rjbb = new Label();
      this.btnReg = new Button();
      this.reg_key = new TextBox();
      this.reg_gs = new TextBox();
      this.label2 = new Label();
      this.label1 = new Label();
      this.groupBox2 = new GroupBox();
      this.richTextBox1 = new RichTextBox();
      this.groupBox3 = new GroupBox();
      this.label13 = new Label();
      this.label11 = new Label();
      this.label9 = new Label();
      this.label7 = new Label();
      this.linktaobaosoft = new LinkLabel();
      this.linktaobao = new LinkLabel();
      this.label6 = new Label();
      this.label12 = new Label();
      this.label10 = new Label();
      this.label8 = new Label();
      this.label5 = new Label();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.linkLabel1);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.sqgs);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.rjbb);
      this.groupBox1.Controls.Add(this.btnReg);
      this.groupBox1.Controls.Add(this.reg_key);
      this.groupBox1.Controls.Add(this.reg_gs);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new Point(1, 3);
      this.groupBox1.Name = StringTable.eh1msj65w(250);
      this.groupBox1.Size = new Size(589, 147);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = StringTable.eh1msj65w(272);
      // 
      // linkLabel1
      // 
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new Point(512, 122);
      this.linkLabel1.Name = StringTable.eh1msj65w(284);
      this.linkLabel1.Size = new Size(53, 12);
      this.linkLabel1.TabIndex = 7;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = StringTable.eh1msj65w(308);
      this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new Point(315, 30);
      this.label3.Name = StringTable.eh1msj65w(320);
      this.label3.Size = new Size(0, 12);
      this.label3.TabIndex = 6;
      // 
      // sqgs
      // 
      this.sqgs.AutoSize = true;
      this.sqgs.Font = new Font(StringTable.eh1msj65w(336), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
      this.sqgs.Location = new Point(319, 112);
      this.sqgs.Name = StringTable.eh1msj65w(370);
      this.sqgs.Size = new Size(126, 25);
      this.sqgs.TabIndex = 5;
      this.sqgs.Text = StringTable.eh1msj65w(382);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new Point(248, 122);
      this.label4.Name = StringTable.eh1msj65w(398);
      this.label4.Size = new Size(65, 12);
      this.label4.TabIndex = 4;
      this.label4.Text = StringTable.eh1msj65w(414);
      // 
      // rjbb
      // 
      this.rjbb.AutoSize = true;
      this.rjbb.Font = new Font(StringTable.eh1msj65w(428), 14F);
      this.rjbb.Location = new Point(367, 39);
      this.rjbb.Name = StringTable.eh1msj65w(462);
      this.rjbb.Size = new Size(69, 25);
      this.rjbb.TabIndex = 3;
      this.rjbb.Text = StringTable.eh1msj65w(474);
      // 
      // btnReg
      // 
      this.btnReg.Location = new Point(149, 83);
      this.btnReg.Name = StringTable.eh1msj65w(484);
      this.btnReg.Size = new Size(63, 24);
      this.btnReg.TabIndex = 2;
      this.btnReg.Text = StringTable.eh1msj65w(500);
      this.btnReg.UseVisualStyleBackColor = true;
      this.btnReg.Click += new EventHandler(this.btnReg_Click);
      // 
      // reg_key
      // 
      this.reg_key.Location = new Point(149, 56);
      this.reg_key.Name = StringTable.eh1msj65w(508);
      this.reg_key.Size = new Size(160, 21);
      this.reg_key.TabIndex = 1;
      // 
      // reg_gs
      // 
      this.reg_gs.Location = new Point(149, 25);
      this.reg_gs.Name = StringTable.eh1msj65w(526);
      this.reg_gs.Size = new Size(160, 21);
      this.reg_gs.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(66, 61);
      this.label2.Name = StringTable.eh1msj65w(542);
      this.label2.Size = new Size(65, 12);
      this.label2.TabIndex = 0;
      this.label2.Text = StringTable.eh1msj65w(558);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(66, 30);
      this.label1.Name = StringTable.eh1msj65w(572);
      this.label1.Size = new Size(77, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = StringTable.eh1msj65w(588);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.richTextBox1);
      this.groupBox2.Location = new Point(1, 156);
      this.groupBox2.Name = StringTable.eh1msj65w(604);
      this.groupBox2.Size = new Size(589, 162);
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = StringTable.eh1msj65w(626);
      // 
      // richTextBox1
      // 
      this.richTextBox1.BorderStyle = BorderStyle.FixedSingle;
      this.richTextBox1.Dock = DockStyle.Fill;
      this.richTextBox1.Location = new Point(3, 17);
      this.richTextBox1.Name = StringTable.eh1msj65w(640);
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.Size = new Size(583, 142);
      this.richTextBox1.TabIndex = 0;
      this.richTextBox1.Text = StringTable.eh1msj65w(668);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label13);
      this.groupBox3.Controls.Add(this.label11);
      this.groupBox3.Controls.Add(this.label9);
      this.groupBox3.Controls.Add(this.label7);
      this.groupBox3.Controls.Add(this.linktaobaosoft);
      this.groupBox3.Controls.Add(this.linktaobao);
      this.groupBox3.Controls.Add(this.label6);
      this.groupBox3.Controls.Add(this.label12);
      this.groupBox3.Controls.Add(this.label10);
      this.groupBox3.Controls.Add(this.label8);
      this.groupBox3.Controls.Add(this.label5);
      this.groupBox3.Location = new Point(4, 324);
      this.groupBox3.Name = StringTable.eh1msj65w(790);
      this.groupBox3.Size = new Size(583, 236);
      this.groupBox3.TabIndex = 0;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = StringTable.eh1msj65w(812);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new Point(50, 213);
      this.label13.Name = StringTable.eh1msj65w(824);
      this.label13.Size = new Size(473, 12);
      this.label13.TabIndex = 10;
      this.label13.Text = StringTable.eh1msj65w(842);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new Point(51, 169);
      this.label11.Name = StringTable.eh1msj65w(924);
      this.label11.Size = new Size(53, 12);
      this.label11.TabIndex = 10;
      this.label11.Text = StringTable.eh1msj65w(942);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.ForeColor = Color.Red;
      this.label9.Location = new Point(50, 121);
      this.label9.Name = StringTable.eh1msj65w(954);
      this.label9.Size = new Size(101, 12);
      this.label9.TabIndex = 9;
      this.label9.Text = StringTable.eh1msj65w(970);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new Point(43, 75);
      this.label7.Name = StringTable.eh1msj65w(990);
      this.label7.Size = new Size(131, 12);
      this.label7.TabIndex = 8;
      this.label7.Text = StringTable.eh1msj65w(1006);
      // 
      // linktaobaosoft
      // 
      this.linktaobaosoft.AutoSize = true;
      this.linktaobaosoft.Location = new Point(173, 76);
      this.linktaobaosoft.Name = StringTable.eh1msj65w(1032);
      this.linktaobaosoft.Size = new Size(47, 12);
      this.linktaobaosoft.TabIndex = 7;
      this.linktaobaosoft.TabStop = true;
      this.linktaobaosoft.Text = StringTable.eh1msj65w(1064);
      this.linktaobaosoft.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linktaobaosoft_LinkClicked);
      // 
      // linktaobao
      // 
      this.linktaobao.AutoSize = true;
      this.linktaobao.Location = new Point(245, 54);
      this.linktaobao.Name = StringTable.eh1msj65w(1082);
      this.linktaobao.Size = new Size(47, 12);
      this.linktaobao.TabIndex = 7;
      this.linktaobao.TabStop = true;
      this.linktaobao.Text = StringTable.eh1msj65w(1106);
      this.linktaobao.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linktaobao_LinkClicked);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new Point(49, 54);
      this.label6.Name = StringTable.eh1msj65w(1124);
      this.label6.Size = new Size(197, 12);
      this.label6.TabIndex = 1;
      this.label6.Text = StringTable.eh1msj65w(1140);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new Point(25, 192);
      this.label12.Name = StringTable.eh1msj65w(1176);
      this.label12.Size = new Size(89, 12);
      this.label12.TabIndex = 0;
      this.label12.Text = StringTable.eh1msj65w(1194);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new Point(25, 144);
      this.label10.Name = StringTable.eh1msj65w(1212);
      this.label10.Size = new Size(101, 12);
      this.label10.TabIndex = 0;
      this.label10.Text = StringTable.eh1msj65w(1230);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new Point(25, 99);
      this.label8.Name = StringTable.eh1msj65w(1250);
      this.label8.Size = new Size(77, 12);
      this.label8.TabIndex = 0;
      this.label8.Text = StringTable.eh1msj65w(1266);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new Point(25, 28);
      this.label5.Name = StringTable.eh1msj65w(1282);
      this.label5.Size = new Size(77, 12);
      this.label5.TabIndex = 0;
      this.label5.Text = StringTable.eh1msj65w(1298);
      // 
      // m_reg
      // 
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(594, 572);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.eh1msj65w(1314);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = StringTable.eh1msj65w(1328);
      this.Load += new EventHandler(this.m_reg_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);
    }

    // Fields
    private Button btnReg;
    private IContainer components;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private Label label1;
    private Label label10;
    private Label label11;
    private Label label12;
    private Label label13;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private LinkLabel linkLabel1;
    private LinkLabel linktaobao;
    private LinkLabel linktaobaosoft;
    private TextBox reg_gs;
    private TextBox reg_key;
    private RichTextBox richTextBox1;
    private Label rjbb;
    private Label sqgs;
  }

  public class key
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetEnNetCode(string SourceString)
    {
      // The input is wrapped with fixed text and config.strApplicationNameCHS before hashing. For
      // example, the same reg_gs text gives a different key when the application name differs.
      SourceString = StringTable.eh1msj65w(0x53c) + SourceString + StringTable.eh1msj65w(0x552) + config.strApplicationNameCHS;
      // HashPasswordForStoringInConfigFile returns the digest as a hexadecimal string, using the
      // algorithm named by the second argument.
      SourceString = FormsAuthentication.HashPasswordForStoringInConfigFile(SourceString, StringTable.eh1msj65w(0x57c));
      // The result is the first digest followed by a second digest of that first digest, so the
      // key depends on both hash steps.
      SourceString += FormsAuthentication.HashPasswordForStoringInConfigFile(SourceString, StringTable.eh1msj65w(0x588));
      return SourceString;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string softType()
    {
      string str = INIHelper.IniReadValue(StringTable.eh1msj65w(0x592), StringTable.eh1msj65w(0x59c), StringTable.eh1msj65w(0x5ae));
      if (register())
      {
        // The stored value is wrapped in fixed text only when the stored pair still verifies.
        return (StringTable.eh1msj65w(0x5c0) + str + StringTable.eh1msj65w(0x5d6));
      }
      return StringTable.eh1msj65w(0x5dc);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string copyright()
    {
      string str = INIHelper.IniReadValue(StringTable.eh1msj65w(0x5e6), StringTable.eh1msj65w(0x5f0), StringTable.eh1msj65w(0x602));
      if (register())
      {
        return str;
      }
      // Without a verified registration, the application name is returned in place of the stored
      // value.
      return config.strApplicationNameCHS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool register()
    {
      string str = INIHelper.IniReadValue(StringTable.eh1msj65w(0x614), StringTable.eh1msj65w(0x61e), StringTable.eh1msj65w(0x630));
      string str2 = INIHelper.IniReadValue(StringTable.eh1msj65w(0x642), StringTable.eh1msj65w(0x64c), StringTable.eh1msj65w(0x656));
      // The derived key is compared with the stored key, and any mismatch returns false.
      if (GetEnNetCode(str) == str2)
      {
        return true;
      }
      return false;
    }
  }
}
