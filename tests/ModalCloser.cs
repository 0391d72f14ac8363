using System;
using System.Windows.Forms;

namespace ValviTo.Tests
{
	// Closes the first modal window that comes up while it runs, and keeps it and its caption.
	internal sealed class ModalCloser : IDisposable
	{
		private readonly Timer timer = new Timer();

		public Form Closed;

		public string Caption;

		public ModalCloser()
		{
			this.timer.Interval = 100;
			this.timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal)
					{
						this.timer.Stop();
						this.Closed = form;
						this.Caption = form.Text;
						form.Close();
						return;
					}
				}
			};
			this.timer.Start();
		}

		public void Dispose()
		{
			this.timer.Dispose();
		}
	}
}
