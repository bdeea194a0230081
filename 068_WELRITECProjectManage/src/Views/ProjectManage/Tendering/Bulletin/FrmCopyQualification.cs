using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 复制资格要求：把一个标段（包）的投标人资格要求复制到公告的其他标段（包）
    /// </summary>
    public class FrmCopyQualification : Form
    {
        private PackageInfo _packageInfo;
        private CheckedListBox clbPackageList;

        public FrmCopyQualification(PackageInfo packageInfo)
        {
            _packageInfo = packageInfo;
            Text = "复制资格要求";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            clbPackageList = new CheckedListBox { Name = "clbPackageList", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "PackName" };
            Panel pnlTail = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            Button btnOK = new Button { Text = "确定", Location = new Point(230, 10) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(320, 10), DialogResult = DialogResult.Cancel };
            pnlTail.Controls.Add(btnOK);
            pnlTail.Controls.Add(btnCancel);
            Controls.Add(clbPackageList);
            Controls.Add(pnlTail);
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                string lInfo = string.Empty;
                List<PackageInfo> packageList = FrmMainControl.Manager.ListQualificationPackage(Constants.bulletinId, ref lInfo);
                if (packageList == null)
                {
                    FrmMessage.Show("获取标段（包）列表异常，" + lInfo);
                    return;
                }
                foreach (PackageInfo item in packageList)
                    if (_packageInfo == null || item.PackId != _packageInfo.PackId)
                        clbPackageList.Items.Add(item);
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<PackageInfo> packageList = new List<PackageInfo>();
            foreach (PackageInfo item in clbPackageList.CheckedItems)
                packageList.Add(item);
            if (_packageInfo == null || packageList.Count == 0)
            {
                FrmMessage.Show("请选择要复制到的标段（包）");
                return;
            }
            string lInfo = string.Empty;
            if (!FrmMainControl.Manager.CopyBidderQualification(_packageInfo, packageList, ref lInfo))
            {
                FrmMessage.Show("复制资格要求失败，" + lInfo);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
