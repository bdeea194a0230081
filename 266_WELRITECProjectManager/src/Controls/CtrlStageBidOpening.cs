using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 开标项右侧的分阶段开标区（技术标、商务标两阶段开标各一块），由 CtrlBidOpeningItem 放在操作区中。
    /// </summary>
    public class CtrlStageBidOpening : UserControl
    {
    }
}
