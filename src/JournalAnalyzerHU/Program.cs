using System;
using System.Windows.Forms;

namespace Telbetec.JournalAnalyzerHU
{
	/// <summary>
	/// Visual styles and the text rendering default must be set before the first window is created;
	/// Windows Forms throws if SetCompatibleTextRenderingDefault is called after that.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainDlg());
		}
	}
}
