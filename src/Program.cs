/*
 * Starts the application, running the main form's message loop on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace WheelingSystemsChecker
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}
	}
}
