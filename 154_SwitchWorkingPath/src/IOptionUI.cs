/*
 * Declares the ways to open option pages: all of them, one by name, or the settings window.
 */
namespace SwitchWorkingPath
{
    internal interface IOptionUI
    {
        void OpenAllOption();

        void OpenSingleOption(string name);
        /// <summary>
        ///     打开设置页面
        /// </summary>
        void OpenAllOptionWindow();
    }
}
