/*
 * Starts the Windows Forms application with visual styles and default text rendering, opening a
 * TemplateChoiceForm for "Cover" with six empty strings as its other arguments.
 */
namespace WELRITEC.BiddingTemplateMakerNew
{
	using WELRITEC.MaterialsManager;
	using System;
	using System.Threading;
	using System.Windows.Forms;

	internal static class Program
	{
		static Mutex mutex;

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.Run(new TemplateChoiceForm("Cover", "", "", "", "", "", ""));
		}
	}
}
