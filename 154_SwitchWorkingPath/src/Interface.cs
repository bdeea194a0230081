/*
 * Defines close behaviours and an interface that opens all option screens or one by name.
 */
namespace SwitchWorkingPath
{
    public enum CloseAction
    {
        None,
        Minimize,
        Exit
    }

    interface IOptionUI
    {
        void OpenAllOption();
        void OpenSingleOption(string name);
        void OpenAllOptionWindow();
    }
}
