/*
 * Drives the real forms to check that the upgrade menu item opens m_update, that m_copyright shows
 * its statement, and that BackgroundPanel stretches its image rather than tiling it.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ValviTo.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void UpdateMenuItemOpensTheUpdateScreen()
		{
			win_main main = new win_main();
			main.Show();
			// Created before the click because ShowDialog blocks the test thread; the test relies
			// on it to dismiss the dialog and record it in Closed.
			ModalCloser closer = new ModalCloser();
			foreach (ToolStripItem item in main.MainMenuStrip.Items)
			{
				if (item.Text == "软件升级")
				{
					item.PerformClick();
				}
			}
			closer.Dispose();
			main.Close();
			Assert.IsType<m_update>(closer.Closed);
		}

		[Fact]
		public void CopyrightScreenShowsTheStatementFromItsResource()
		{
			m_copyright form = new m_copyright();
			form.Show();
			// Depends on the layout: the first child of the form's first control must be the text
			// box.
			RichTextBox box = (RichTextBox)form.Controls[0].Controls[0];
			Assert.Contains("本软件受著作权法", box.Text);
			form.Close();
		}

		[Fact]
		public void BackgroundPanelStretchesItsImageOverTheWholePanel()
		{
			Bitmap image = new Bitmap(2, 2);
			image.SetPixel(0, 0, Color.Red);
			image.SetPixel(1, 0, Color.Lime);
			image.SetPixel(0, 1, Color.Blue);
			image.SetPixel(1, 1, Color.Yellow);
			BackgroundPanel panel = new BackgroundPanel();
			panel.Size = new Size(100, 100);
			panel.BackgroundImage = image;
			Bitmap drawn = new Bitmap(100, 100);
			panel.DrawToBitmap(drawn, new Rectangle(0, 0, 100, 100));
			// Tiling, the default layout, would repeat the 2x2 pattern and make (25,25) yellow;
			// stretched, each quadrant centre shows one source pixel.
			AssertNear(Color.Red, drawn.GetPixel(25, 25));
			AssertNear(Color.Lime, drawn.GetPixel(75, 25));
			AssertNear(Color.Blue, drawn.GetPixel(25, 75));
			AssertNear(Color.Yellow, drawn.GetPixel(75, 75));
		}

		private static void AssertNear(Color expected, Color actual)
		{
			// Sums the per-channel differences and ignores alpha; for example, red drawn as
			// (250,5,3) differs by 13 and passes, which leaves room for blending.
			int difference = System.Math.Abs(expected.R - actual.R) + System.Math.Abs(expected.G - actual.G) + System.Math.Abs(expected.B - actual.B);
			Assert.True(difference < 24, expected + " drawn as " + actual);
		}
	}
}
