using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ApplyService.Model;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 添加联合体成员：填写单位名称与组织机构代码，确定后交给报名窗体
    /// </summary>
    public class FrmAddCombo : Form
    {
        public delegate void delcombo(OrgBaseInfo orgBaseInfo);

        /// <summary>
        /// 确定添加的联合体单位
        /// </summary>
        public event delcombo EventCombo;

        private UserInfo _userInfo = null;
        private TextBox txtOrgName;
        private TextBox txtOrgCode;
        private Button btnOK;
        private Button btnCancel;

        public FrmAddCombo(UserInfo userInfo)
        {
            _userInfo = userInfo;

            Text = "添加联合体成员";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 130);

            Label lblOrgName = new Label() { Text = "单位名称：", AutoSize = true, Location = new Point(15, 18) };
            txtOrgName = new TextBox() { Name = "txtOrgName", Location = new Point(120, 15), Width = 240 };
            Label lblOrgCode = new Label() { Text = "组织机构代码：", AutoSize = true, Location = new Point(15, 52) };
            txtOrgCode = new TextBox() { Name = "txtOrgCode", Location = new Point(120, 49), Width = 240 };
            btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(200, 90) };
            btnCancel = new Button() { Name = "btnCancel", Text = "取消", Location = new Point(285, 90) };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblOrgName, txtOrgName, lblOrgCode, txtOrgCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOrgName.Text.Trim()) || string.IsNullOrEmpty(txtOrgCode.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写联合体单位名称和组织机构代码");
                return;
            }
            OrgBaseInfo orgBaseInfo = new OrgBaseInfo();
            orgBaseInfo.OrgName = txtOrgName.Text.Trim();
            orgBaseInfo.OrgCode = txtOrgCode.Text.Trim();
            if (EventCombo != null)
            {
                EventCombo(orgBaseInfo);
            }
            Close();
        }
    }
}
