/*
 * Defines three window-close behaviours and an interface for opening option views.
 */
namespace WELRITEC.Main
{

	public enum CloseAction
	{
		None, Minimize, Exit
	}



	interface IOptionUI
	{
		void OpenAllOption();
		void OpenSingleOption(string name);
		void OpenAllOptionWindow();
	}

}
