/*
 * Tests Download against TestServer, and tests the m_update form against a served version list or
 * an unused port. config.verUpdateUrl is static, so each form test sets it before it creates the
 * form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ValviTo.Tests
{
	public class UpdateTests
	{
		[Fact]
		public void DownloadFileSavesTheServedBytesAndFillsTheProgressBar()
		{
			byte[] served = new byte[5000];
			// Seed 1 makes the 5000 bytes the same on every run.
			new Random(1).NextBytes(served);
			Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
			files["/valvito2.0.exe"] = served;
			string saved = Path.GetTempFileName();
			ProgressBar bar = new ProgressBar();
			using (TestServer server = new TestServer(files))
			{
				new Download().DownloadFile(server.Url + "valvito2.0.exe", saved, bar);
			}
			Assert.Equal(served, File.ReadAllBytes(saved));
			// Expects the bar's maximum to be set from the content length and the bar to be filled
			// up to it.
			Assert.Equal(served.Length, bar.Maximum);
			Assert.Equal(bar.Maximum, bar.Value);
		}

		[Fact]
		public void DownloadFileWithNoContentLengthStillSavesTheFile()
		{
			byte[] served = new byte[5000];
			Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
			files["/valvito2.0.exe"] = served;
			string saved = Path.GetTempFileName();
			using (TestServer server = new TestServer(files))
			{
				// With no length sent, the size is unknown in advance, so only the saved bytes are
				// checked.
				server.SendLength = false;
				new Download().DownloadFile(server.Url + "valvito2.0.exe", saved, new ProgressBar());
			}
			Assert.Equal(served, File.ReadAllBytes(saved));
		}

		[Fact]
		public void UpdateWhenTheListNamesTheInstalledVersionSaysSoAndDownloadsNothing()
		{
			Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
			using (TestServer server = new TestServer(files))
			{
				// Entries are split by ★ and fields by | as name=value; ValviTo is listed at 1.0,
				// the same as config.strApplicationVer, and the test expects caption 提示 and only
				// the list to be fetched.
				files["/ver.txt"] = Encoding.UTF8.GetBytes("softname=OtherSoft|softver=3.2|downfileurl=" + server.Url + "othersoft.exe★softname=ValviTo|softver=1.0|downfileurl=" + server.Url + "valvito1.0.exe");
				config.verUpdateUrl = server.Url + "ver.txt";
				m_update form = new m_update();
				form.Show();
				ModalCloser closer = UpdateTests.ClickUpdate(form);
				form.Close();
				Assert.Equal("提示", closer.Caption);
				Assert.Equal(new string[] { "/ver.txt" }, server.Requested);
			}
		}

		[Fact]
		public void UpdateWithNothingListeningShowsTheErrorAndKeepsInstallDisabled()
		{
			// FreePort releases its port, so nothing answers at this address.
			config.verUpdateUrl = "http://127.0.0.1:" + TestServer.FreePort() + "/ver.txt";
			m_update form = new m_update();
			form.Show();
			ModalCloser closer = UpdateTests.ClickUpdate(form);
			Assert.Equal("", closer.Caption);
			Assert.False(UpdateTests.FindButton(form, "安装新软件").Enabled);
			form.Close();
		}

		// Clicks 现在升级 and closes the box that it brings up.
		private static ModalCloser ClickUpdate(m_update form)
		{
			using (ModalCloser closer = new ModalCloser())
			{
				UpdateTests.FindButton(form, "现在升级").PerformClick();
				// Returned after disposal; callers read Caption from it.
				return closer;
			}
		}

		private static Button FindButton(Form form, string text)
		{
			foreach (Control control in form.Controls[0].Controls)
			{
				if (control.Text == text)
				{
					return (Button)control;
				}
			}
			// Only the children of the form's first control are searched; a null result makes
			// PerformClick throw.
			return null;
		}
	}
}
