/*
 * Starts the WinForms message loop on an STA thread with win_main as the main window.
 */
using System;
using System.Windows.Forms;

namespace ValviTo
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new win_main());
		}
	}
}
