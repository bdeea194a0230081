using WELRITEC.Membership;
using WELRITEC.FormBase;

namespace WELRITEC.MainV3
{
    /// <summary> 
    /// 主窗体右上角关闭按钮的行为。
    /// 关闭主窗口。其行为可以是退出程序或是最小化。
    /// </summary>
    public enum CloseAction
    {
        /// <summary>
        /// Stays None until a choice is made between minimizing and exiting.
        /// </summary>
        None,      //默认
        Minimize,  //最小化
        Exit       //退出
    }
}
