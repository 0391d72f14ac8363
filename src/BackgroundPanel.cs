/*
 * Panel that stretches its background image over its whole area with high-quality smoothing, in
 * place of the default background painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValviTo
{
	public class BackgroundPanel : Panel
	{
		/// <summary>
		/// Left empty, so no default background fill is drawn before OnPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.DoubleBuffered = true;
			if (this.BackgroundImage != null)
			{
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
				e.Graphics.DrawImage(this.BackgroundImage, new Rectangle(0, 0, base.Width, base.Height), 0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height, GraphicsUnit.Pixel);
			}
			base.OnPaint(e);
		}
	}
}
