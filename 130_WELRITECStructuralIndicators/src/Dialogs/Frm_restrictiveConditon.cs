using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 价格公式添加一行前的限制提示（上一行未填完整时，在鼠标处弹出，无边框）；点击或离开即关闭
    /// </summary>
    public class Frm_restrictiveConditon : Form
    {
        public Frm_restrictiveConditon()
        {
            ShowInTaskbar = false;
            ClientSize = new Size(260, 40);
            BackColor = Color.LightYellow;
            Label lblTips = new Label { Name = "lblTips", Text = "请先将已有的行填写完整，再添加新行", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            lblTips.Click += (s, e) => Close();
            Controls.Add(lblTips);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }
    }
}
