/*
 * Runs the example form as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace AviPlayExample
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new FrmAviPlayExample());
		}
	}
}
