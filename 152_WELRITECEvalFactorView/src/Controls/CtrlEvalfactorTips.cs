using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.EvalFactor.View.Controls
{
    /// <summary>
    /// 关联评审指标步骤右侧没有选中指标时的操作提示
    /// </summary>
    public class CtrlEvalfactorTips : UserControl
    {
        public CtrlEvalfactorTips()
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.FromArgb(84, 94, 109),
                Text = "请在左侧选择评审指标，在投标文件中翻到响应该指标的页面后点击关联。"
            });
        }
    }
}
