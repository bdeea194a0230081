using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 评审步骤窗体模板：上方图标和提示，中间内容区 panelEx3，下方保存/关闭。
    /// 保存后 _evaluationStep 为编辑的步骤（FrmESMain 取用）。
    /// </summary>
    public class FrmTemplate : SkinForm.FormUI.FrmSkin
    {
        public EvalStep _evaluationStep;
        protected List<EvalStepFactor> _evalStepFactorList;

        protected PictureBox picIcon;
        protected Label lblTips;
        protected PanelEx panelEx3;
        protected Button btnSave;
        protected Button btnClose;

        public FrmTemplate()
        {
            picIcon = new PictureBox { Location = new Point(20, 40), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
            lblTips = new Label { Location = new Point(80, 36), Size = new Size(600, 56), TextAlign = ContentAlignment.MiddleLeft };
            var top = new Panel { Dock = DockStyle.Top, Height = 100 };
            top.Controls.Add(picIcon);
            top.Controls.Add(lblTips);
            panelEx3 = new PanelEx { Dock = DockStyle.Fill, BackColor = Color.White };
            btnSave = new Button { Name = "btnSave", Text = "保存", Size = new Size(90, 30), Anchor = AnchorStyles.Top | AnchorStyles.Right, FlatStyle = FlatStyle.Flat };
            btnClose = new Button { Name = "btnClose", Text = "关闭", Size = new Size(90, 30), Anchor = AnchorStyles.Top | AnchorStyles.Right, FlatStyle = FlatStyle.Flat };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            bottom.Controls.Add(btnSave);
            bottom.Controls.Add(btnClose);
            bottom.Resize += (s, e) =>
            {
                btnClose.Location = new Point(bottom.Width - 110, 10);
                btnSave.Location = new Point(bottom.Width - 210, 10);
            };
            Controls.Add(panelEx3);
            Controls.Add(bottom);
            Controls.Add(top);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
