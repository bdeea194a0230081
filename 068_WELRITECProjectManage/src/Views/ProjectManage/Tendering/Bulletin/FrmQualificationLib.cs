using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 引用资格库：资格要求模板库的列表（CtrlQualificationOlvList 的 03 方式），勾选的引用到当前标段（包）
    /// </summary>
    public class FrmQualificationLib : Form
    {
        private CtrlQualificationOlvList _ctrlQualificationOlvList;

        /// <summary>
        /// 勾选的资格要求
        /// </summary>
        public List<BidderQualification> SelectedBidderQualificationList
        {
            get { return _ctrlQualificationOlvList.SelectedBidderQualificationList ?? new List<BidderQualification>(); }
        }

        public FrmQualificationLib()
        {
            Text = "资格库";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 460);
            Panel pnlTail = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            Button btnOK = new Button { Text = "确定", Location = new Point(510, 10), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", Location = new Point(600, 10), DialogResult = DialogResult.Cancel };
            pnlTail.Controls.Add(btnOK);
            pnlTail.Controls.Add(btnCancel);
            _ctrlQualificationOlvList = new CtrlQualificationOlvList("03") { Dock = DockStyle.Fill };
            Controls.Add(_ctrlQualificationOlvList);
            Controls.Add(pnlTail);
            CancelButton = btnCancel;
        }
    }
}
