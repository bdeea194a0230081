/*
 * Declares the operations a UI must provide to open its function options, either all at once or a
 * single one by name, and to open all option tab windows.
 */
namespace WELRITEC.MainV3
{
    interface IOptionUI
    {
        #region OpenAllOption 打开所有功能选项
        /// <summary>
        /// 打开所有选项。
        /// </summary>
        void OpenAllOption();
        #endregion OpenAllOption 打开所有功能选项

        #region OpenSingleOption 打开单个选项功能
        /// <summary>
        /// 打开单个选项。
        /// </summary>
        /// <param name="name">单个选项的名称。</param>
        void OpenSingleOption(string name);
        #endregion OpenSingleOption 打开单个选项功能

        #region OpenAllOptionWindow 打开所有标签窗口
        /// <summary>
        /// 打开所有标签窗口。
        /// </summary>
        void OpenAllOptionWindow();
        #endregion OpenAllOptionWindow 打开所有标签窗口
    }
}
