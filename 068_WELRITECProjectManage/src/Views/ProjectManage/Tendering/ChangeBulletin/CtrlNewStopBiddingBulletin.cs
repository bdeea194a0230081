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
    /// 招标终止（终止公告列表的新建与编辑）：所终止的标段（包）、终止原因与说明；提交时保存终止记录（SaveStopbiddingRecord）
    /// 并提交其终止公告（GetStopbiddingBulletinId、submitStopbiddingBulletin）；提交成功或返回时引发 OnReturnMainForm
    /// </summary>
    public class CtrlNewStopBiddingBulletin : UserControl
    {
        public EventHandler OnReturnMainForm;

        private readonly string _stopbiddingBulletinId;
        private string _stopbiddingRecordId;
        private readonly CheckedListBox clbPacks = new CheckedListBox { Width = 500, Height = 120, CheckOnClick = true };
        private readonly TextBox txtReasonType = new TextBox { Width = 500 };
        private readonly TextBox txtReason = new TextBox { Width = 500, Height = 100, Multiline = true };
        private List<PackInfo> _packs = new List<PackInfo>();

        public CtrlNewStopBiddingBulletin()
        {
            BackColor = Color.White;
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(20) };
            flp.Controls.Add(new Label { Text = "终止标段（包）", AutoSize = true });
            flp.Controls.Add(clbPacks);
            flp.Controls.Add(new Label { Text = "终止原因", AutoSize = true });
            flp.Controls.Add(txtReasonType);
            flp.Controls.Add(new Label { Text = "终止说明", AutoSize = true });
            flp.Controls.Add(txtReason);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Width = 500, Height = 44 };
            foreach (string title in new[] { "提交", "返回" })
            {
                CtrlRoundPanel button = new CtrlRoundPanel { _Title = title, Size = new Size(90, 34), BackColor = Constants.Const_Color_Blue, _ForeColor = Color.White };
                button.Click_Event += title == "提交" ? (MouseEventHandler)((s, e) => Submit()) : (s, e) => Return();
                buttons.Controls.Add(button);
            }
            flp.Controls.Add(buttons);
            Controls.Add(flp);
        }

        public CtrlNewStopBiddingBulletin(string stopbiddingBulletinId, string stopbiddingRecordId) : this()
        {
            _stopbiddingBulletinId = stopbiddingBulletinId;
            _stopbiddingRecordId = stopbiddingRecordId;
        }

        public void RefreshData()
        {
            string lInfo = string.Empty;
            _packs = FrmMainControl.Manager.GetStopbiddingChoicePackageInfo(Constants.packInfo.StageId, ref lInfo) ?? new List<PackInfo>();
            GetStopbiddingRecordInfoVo record = string.IsNullOrEmpty(_stopbiddingBulletinId) ? null : FrmMainControl.Manager.GetStopbiddingRecordInfo(_stopbiddingBulletinId, ref lInfo);
            if (record != null)
            {
                txtReasonType.Text = record.UnusualReasonType;
                txtReason.Text = record.UnusualReasonRecord;
            }
            clbPacks.Items.Clear();
            foreach (PackInfo pack in _packs)
                clbPacks.Items.Add(pack.PackName, pack.IsSelected || (record != null && record.PackInfoList != null && record.PackInfoList.Any(p => p.PackId == pack.PackId)));
        }

        private void Submit()
        {
            if (clbPacks.CheckedIndices.Count == 0)
            {
                FrmMessage.Show("请选择标段（包）");
                return;
            }
            SaveStopbiddingRecordDto dto = new SaveStopbiddingRecordDto
            {
                StopbiddingRecordId = _stopbiddingRecordId,
                TenderId = Constants.tenderProjectInfo.Id,
                UnusualReasonType = txtReasonType.Text.Trim(),
                UnusualReasonRecord = txtReason.Text,
                PackInfoList = clbPacks.CheckedIndices.Cast<int>().Select(i => new ExceptionPackInfo { PackId = _packs[i].PackId, PackNo = _packs[i].PackNo, PackName = _packs[i].PackName, StageId = _packs[i].StageId }).ToList()
            };
            string lInfo = string.Empty;
            _stopbiddingRecordId = FrmMainControl.Manager.SaveStopbiddingRecord(dto, ref lInfo);
            string bulletinId = string.IsNullOrEmpty(_stopbiddingRecordId) ? null : FrmMainControl.Manager.GetStopbiddingBulletinId(_stopbiddingRecordId, ref lInfo);
            if (string.IsNullOrEmpty(bulletinId) || !FrmMainControl.Manager.submitStopbiddingBulletin(bulletinId, ref lInfo))
            {
                LogHelper.WriteLog("提交终止公告失败，" + lInfo);
                FrmMessage.Show("提交终止公告失败，" + lInfo);
                return;
            }
            FrmMessage.Show("提交成功");
            Return();
        }

        private void Return()
        {
            if (OnReturnMainForm != null)
                OnReturnMainForm(this, EventArgs.Empty);
            Parent?.Controls.Remove(this);
        }
    }
}
