using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ApplyService.Model;

namespace WELRITEC.ApplyV2.Controls
{
    /// <summary>
    /// 联合体成员（单位名称与组织机构代码），删除时通知报名窗体
    /// </summary>
    public class CtrlAddCombo : UserControl
    {
        public delegate void delClosecombo(OrgBaseInfo orgBaseInfo);

        /// <summary>
        /// 点击删除，参数为本行的联合体单位
        /// </summary>
        public event delClosecombo EventClose;

        public OrgBaseInfo _orgbaseinfo = null;

        private Label lblOrgName;
        private Label lblClose;

        public CtrlAddCombo(OrgBaseInfo orgBaseInfo)
        {
            _orgbaseinfo = orgBaseInfo;

            lblOrgName = new Label();
            lblOrgName.AutoSize = true;
            lblOrgName.Location = new Point(3, 6);
            lblOrgName.Text = orgBaseInfo.OrgName + "（" + orgBaseInfo.OrgCode + "）";

            lblClose = new Label();
            lblClose.AutoSize = true;
            lblClose.Cursor = Cursors.Hand;
            lblClose.ForeColor = Color.FromArgb(0, 112, 192);
            lblClose.Text = "删除";
            lblClose.Click += lblClose_Click;

            Controls.Add(lblOrgName);
            Controls.Add(lblClose);
            Size = new Size(Math.Max(200, lblOrgName.PreferredWidth + 50), 26);
            lblClose.Location = new Point(Width - 40, 6);
            lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            if (EventClose != null)
            {
                EventClose(_orgbaseinfo);
            }
        }
    }
}
