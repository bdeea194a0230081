using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    /// <summary>
    /// 选择被邀请的供应商：平台上的供应商机构（按名称查找），已邀请的不再列出；勾选的由调用方加入邀请书
    /// </summary>
    public class FrmSupplierList : Form
    {
        /// <summary>
        /// 勾选的供应商机构
        /// </summary>
        public List<DepartRoleNameInfo> _deptList = new List<DepartRoleNameInfo>();

        private List<string> _existIds;
        private TextBox txtDepartName;
        private CheckedListBox clbSupplierList;

        public FrmSupplierList(List<string> existIds)
        {
            _existIds = existIds ?? new List<string>();
            Text = "选择供应商";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 400);
            Panel pnlHead = new Panel { Dock = DockStyle.Top, Height = 40 };
            txtDepartName = new TextBox { Name = "txtDepartName", Location = new Point(10, 8), Size = new Size(300, 24) };
            Button btnSearch = new Button { Text = "查询", Location = new Point(320, 7) };
            btnSearch.Click += (s, e) => QuerySupplierList();
            pnlHead.Controls.Add(txtDepartName);
            pnlHead.Controls.Add(btnSearch);
            clbSupplierList = new CheckedListBox { Name = "clbSupplierList", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "DepartName" };
            Panel pnlTail = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            Button btnOK = new Button { Text = "确定", Location = new Point(290, 10) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(380, 10), DialogResult = DialogResult.Cancel };
            pnlTail.Controls.Add(btnOK);
            pnlTail.Controls.Add(btnCancel);
            Controls.Add(clbSupplierList);
            Controls.Add(pnlHead);
            Controls.Add(pnlTail);
            CancelButton = btnCancel;
            Load += (s, e) => QuerySupplierList();
        }

        private void QuerySupplierList()
        {
            string lInfo = string.Empty;
            string totalCount;
            List<DepartRoleNameInfo> list = FrmMainControl.Manager.GetDepartListByDepartRoleName(txtDepartName.Text.Trim(), "供应商", 1, 100, out totalCount, ref lInfo);
            clbSupplierList.Items.Clear();
            if (list == null)
            {
                FrmMessage.Show("查询供应商列表异常，" + lInfo);
                return;
            }
            foreach (DepartRoleNameInfo item in list)
                if (!_existIds.Contains(item.Id))
                    clbSupplierList.Items.Add(item);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _deptList.Clear();
            foreach (DepartRoleNameInfo item in clbSupplierList.CheckedItems)
                _deptList.Add(item);
            if (_deptList.Count == 0)
            {
                FrmMessage.Show("请选择供应商");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
