using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventService.Model;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.InventInfo.View.Controls
{
    /// <summary>
    /// 确认或拒绝邀请：勾选邀请的标段后提交（applyConfirmInvention / applyRefuseInvention），成功时 DialogResult.OK
    /// </summary>
    public class FrmConfirmInvent : Form
    {
        private bool _isAccept;
        private InventsInfo _inventsInfo;
        private FlowLayoutPanel flpPacks;
        private Button btnOk;
        private Button btnCancel;

        public FrmConfirmInvent()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(460, 360);
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            flpPacks = new FlowLayoutPanel { Name = "flpPacks", Location = new Point(10, 10), Size = new Size(425, 250), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            btnOk = new Button { Name = "btnOk", Location = new Point(240, 275), Size = new Size(90, 30) };
            btnOk.Click += btnOk_Click;
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(345, 275), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { flpPacks, btnOk, btnCancel });
        }

        /// <summary>
        /// isAccept：确认参与（否则拒绝）；邀请的各标段（无标段时为项目的标段）可选
        /// </summary>
        public void Init(bool isAccept, TenderProjectPacks tenderProjectPacks, InventsInfo inventsInfo)
        {
            _isAccept = isAccept;
            _inventsInfo = inventsInfo;
            this.Text = isAccept ? "确认参与" : "拒绝参与";
            btnOk.Text = isAccept ? "确认参与" : "拒绝参与";
            List<PackInfo> packs = inventsInfo.PackList != null && inventsInfo.PackList.Count > 0 ? inventsInfo.PackList
                : (tenderProjectPacks == null || tenderProjectPacks.PackInfoList == null ? new List<PackInfo>() : tenderProjectPacks.PackInfoList);
            foreach (PackInfo pack in packs)
            {
                flpPacks.Controls.Add(new CheckBox { Text = pack.PackName, Tag = pack.StageId, Checked = true, AutoSize = true });
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> stageIds = flpPacks.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => (string)c.Tag).ToList();
            if (stageIds.Count == 0)
            {
                MessageBox.Show(this, "请选择标段！");
                return;
            }
            MessageInfo messageInfo = new MessageInfo();
            if (_isAccept)
            {
                InventInfoController.Instance.ApplyConfirm(_inventsInfo.Id, string.Join(",", stageIds), ref messageInfo);
            }
            else
            {
                InventInfoController.Instance.ApplyRefuse(_inventsInfo.Id, string.Join(",", stageIds), ref messageInfo);
            }
            if (!string.IsNullOrEmpty(messageInfo.MessageDesc))
            {
                MessageBox.Show(this, messageInfo.MessageDesc);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
