/*
 * Lists the three close actions: do nothing, minimize, or exit.
 */
using System.Windows.Forms;

namespace SwitchWorkingPath
{
    /// <summary>
    /// 关闭动作
    /// </summary>
    public enum CloseAction
    {
        None,
        Minimize,
        Exit
    }
}
