using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    /// <summary>
    /// 重新招标记录（重新招标记录列表的新建与编辑）：重新招标的标段（包）、原因、是否修改招标文件；保存或提交
    /// （SaveRebiddingRecord，isSubmit 1 保存、0 提交）后或返回时引发 OnReturnRebiddingRecordListForm
    /// </summary>
    public class CtrlRebiddingRecordEdit : UserControl
    {
        public EventHandler OnReturnRebiddingRecordListForm;

        private string _rebiddingRecordId;
        private readonly CheckedListBox clbPacks = new CheckedListBox { Width = 500, Height = 120, CheckOnClick = true };
        private readonly TextBox txtReason = new TextBox { Width = 500, Height = 100, Multiline = true };
        private readonly CheckBox chkChangeDoc = new CheckBox { Text = "修改招标文件", AutoSize = true };
        private List<PackInfo> _packs = new List<PackInfo>();

        public CtrlRebiddingRecordEdit()
        {
            BackColor = Color.White;
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(20) };
            flp.Controls.Add(new Label { Text = "重新招标标段（包）", AutoSize = true });
            flp.Controls.Add(clbPacks);
            flp.Controls.Add(new Label { Text = "重新招标原因", AutoSize = true });
            flp.Controls.Add(txtReason);
            flp.Controls.Add(chkChangeDoc);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Width = 500, Height = 44 };
            foreach (string title in new[] { "保存", "提交", "返回" })
            {
                CtrlRoundPanel button = new CtrlRoundPanel { _Title = title, Size = new Size(90, 34), BackColor = Constants.Const_Color_Blue, _ForeColor = Color.White };
                button.Click_Event += title == "返回" ? (MouseEventHandler)((s, e) => Return()) : (s, e) => Save(title == "提交" ? "0" : "1");
                buttons.Controls.Add(button);
            }
            flp.Controls.Add(buttons);
            Controls.Add(flp);
            Load += (s, e) => RefreshData();
        }

        public CtrlRebiddingRecordEdit(string rebiddingRecordId) : this()
        {
            _rebiddingRecordId = rebiddingRecordId;
        }

        public void RefreshData()
        {
            string lInfo = string.Empty;
            _packs = FrmMainControl.Manager.GetRebiddingRecordPackInfo(Constants.packInfo.StageId, _rebiddingRecordId, ref lInfo) ?? new List<PackInfo>();
            GetRebiddingRecordInfoByRebiddingRecordIdVo record = string.IsNullOrEmpty(_rebiddingRecordId) ? null : FrmMainControl.Manager.GetRebiddingRecordInfoByRebiddingRecordId(_rebiddingRecordId, ref lInfo);
            if (record != null)
            {
                txtReason.Text = record.RebiddingRecord;
                chkChangeDoc.Checked = record.IsChangeDoc == "01";
            }
            clbPacks.Items.Clear();
            foreach (PackInfo pack in _packs)
                clbPacks.Items.Add(pack.PackName, pack.IsSelected || (record != null && record.PackInfoList != null && record.PackInfoList.Any(p => p.PackId == pack.PackId)));
        }

        private void Save(string isSubmit)
        {
            if (clbPacks.CheckedIndices.Count == 0)
            {
                FrmMessage.Show("请选择标段（包）");
                return;
            }
            SaveRebiddingRecordDto dto = new SaveRebiddingRecordDto
            {
                RebiddingRecordId = _rebiddingRecordId,
                TenderId = Constants.tenderProjectInfo.Id,
                RebiddingRecord = txtReason.Text,
                IsChangeDoc = chkChangeDoc.Checked ? "01" : "00",
                IsSubmit = isSubmit,
                PackInfoList = clbPacks.CheckedIndices.Cast<int>().Select(i => new RebiddingRecordPackInfo { PackId = _packs[i].PackId, PackNo = _packs[i].PackNo, PackName = _packs[i].PackName, StageId = _packs[i].StageId, IsSelected = true }).ToList()
            };
            string lInfo = string.Empty;
            string rebiddingRecordId = FrmMainControl.Manager.SaveRebiddingRecord(dto, ref lInfo);
            if (string.IsNullOrEmpty(rebiddingRecordId))
            {
                LogHelper.WriteLog("保存重新招标记录失败，" + lInfo);
                FrmMessage.Show("保存重新招标记录失败，" + lInfo);
                return;
            }
            _rebiddingRecordId = rebiddingRecordId;
            FrmMessage.Show(isSubmit == "0" ? "提交成功" : "保存成功");
            Return();
        }

        private void Return()
        {
            if (OnReturnRebiddingRecordListForm != null)
                OnReturnRebiddingRecordListForm(this, EventArgs.Empty);
            Parent?.Controls.Remove(this);
        }
    }
}
