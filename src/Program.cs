using System;
using System.Windows.Forms;

namespace Ixririo.Pulldown.Removal
{
	/// <create>1/20/2008</create>
	/// <update>1/20/2008</update>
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
			// Visual styles and text rendering must be set before the first window is created.
			Application.Run(new MainDialog());
		}
	}
}
