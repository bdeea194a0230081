using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ComplaintsObjection.Common;

namespace WELRITEC.ComplaintsObjection.Views
{
    /// <summary>
    /// 异议列表的表头：列与 CtrlComplaintsObjectionItem 的各列同宽、同序（序号、标题、提出时间、类型、状态、操作）。
    /// </summary>
    public class CtrlComplaintsObjectionTitle : UserControl
    {
        public CtrlComplaintsObjectionTitle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.FromArgb(242, 245, 250);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlComplaintsObjectionTitle";
            this.Size = new Size(1202, 30);
            // 与行控件相同的加入顺序：标题填充，其余四列靠右，序号靠左。
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("biaoti", "标题"), DockStyle.Fill, 522));
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("tichushijian", "提出时间"), DockStyle.Right, 145));
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("leixing", "类型"), DockStyle.Right, 145));
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("zhuangtai", "状态"), DockStyle.Right, 145));
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("caozuo", "操作"), DockStyle.Right, 145));
            this.Controls.Add(NewColumn(Consts.GetLangHelperInstance().GetValueByKey("xuhao", "序号"), DockStyle.Left, 100));
            this.ResumeLayout(false);
        }

        private static Label NewColumn(string text, DockStyle dock, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.Dock = dock;
            label.Size = new Size(width, 30);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.ForeColor = Color.FromArgb(51, 51, 51);
            return label;
        }
    }
}
