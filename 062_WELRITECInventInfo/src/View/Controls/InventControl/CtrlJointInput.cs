/*
 * Edits one joint-bid member's company name and unified social credit code, copying trimmed text
 * into a private JointUserListModel as the user types. InitJoint fills the boxes and can lock
 * them, GetJointUserListModel re-syncs and returns that model, and the delete label removes the
 * control from its parent once the user confirms.
 */
using WELRITEC.ApplyModels;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    public partial class CtrlJointInput : UserControl
    {
        public EventHandler DeleteCtrlJointInputItem;

        /// <summary>
        /// This is a separate model from the one passed to InitJoint, and every
        /// GetJointUserListModel call returns this same instance.
        /// </summary>
        private JointUserListModel _jointUserListModel = new JointUserListModel();

        public CtrlJointInput()
        {
            InitializeComponent();
        }

        public void InitJoint(JointUserListModel jointUserListModel, string isread = null)
        {
            txtCompanyName.Text = jointUserListModel.DepartName;
            txtOrgName.Text = jointUserListModel.OrgCode;


            // Only "01" locks both fields and hides delete; null or any other value leaves them
            // editable.
            if (isread == "01")
            {
                txtOrgName.Enabled = false;
                txtCompanyName.Enabled = false;
                lblDelete.Visible = false;
            }
        }

        private void LblDelete_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("是否删除" + lblQustionNumber.Text + "”？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (r == DialogResult.OK)
            {
                // The control is removed before the callback runs, so the handler already sees the
                // parent without it. The sender the handler gets is the delete label.
                this.Parent.Controls.Remove(this);
                if (DeleteCtrlJointInputItem != null)
                {
                    DeleteCtrlJointInputItem(sender, e);
                }
            }
        }

        private void TxtCompanyName_TextChanged(object sender, EventArgs e)
        {
            _jointUserListModel.DepartName = txtCompanyName.Text.Trim();
        }

        private void TxtOrgName_TextChanged(object sender, EventArgs e)
        {
            _jointUserListModel.OrgCode = txtOrgName.Text.Trim();
        }

        public JointUserListModel GetJointUserListModel()
        {
            _jointUserListModel.DepartName = txtCompanyName.Text.Trim();
            _jointUserListModel.OrgCode = txtOrgName.Text.Trim();
            return _jointUserListModel;
        }
    }
}
