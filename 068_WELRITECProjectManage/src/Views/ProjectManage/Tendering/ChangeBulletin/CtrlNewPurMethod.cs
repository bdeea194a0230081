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
    /// 变更采购方式（异常列表的新建与编辑）：标段（包）、原采购方式（项目的招标方式）、新采购方式与理由；
    /// 保存（SaveException）成功或返回时引发 OnReturnMainForm
    /// </summary>
    public class CtrlNewPurMethod : UserControl
    {
        public EventHandler OnReturnMainForm;

        private string _exceptionId;
        private readonly CheckedListBox clbPacks = new CheckedListBox { Width = 500, Height = 120, CheckOnClick = true };
        private readonly TextBox txtOldMethod = new TextBox { Width = 500, ReadOnly = true };
        private readonly TextBox txtNewMethod = new TextBox { Width = 500 };
        private readonly TextBox txtReason = new TextBox { Width = 500, Height = 100, Multiline = true };
        private List<PackInfo> _packs = new List<PackInfo>();

        public CtrlNewPurMethod()
        {
            BackColor = Color.White;
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(20) };
            flp.Controls.Add(new Label { Text = "标段（包）", AutoSize = true });
            flp.Controls.Add(clbPacks);
            flp.Controls.Add(new Label { Text = "原采购方式", AutoSize = true });
            flp.Controls.Add(txtOldMethod);
            flp.Controls.Add(new Label { Text = "新采购方式", AutoSize = true });
            flp.Controls.Add(txtNewMethod);
            flp.Controls.Add(new Label { Text = "变更理由", AutoSize = true });
            flp.Controls.Add(txtReason);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Width = 500, Height = 44 };
            foreach (string title in new[] { "保存", "返回" })
            {
                CtrlRoundPanel button = new CtrlRoundPanel { _Title = title, Size = new Size(90, 34), BackColor = Constants.Const_Color_Blue, _ForeColor = Color.White };
                button.Click_Event += title == "保存" ? (MouseEventHandler)((s, e) => Save()) : (s, e) => Return();
                buttons.Controls.Add(button);
            }
            flp.Controls.Add(buttons);
            Controls.Add(flp);
            Load += (s, e) => RefreshData();
        }

        public CtrlNewPurMethod(string exceptionId) : this()
        {
            _exceptionId = exceptionId;
        }

        public void RefreshData()
        {
            string lInfo = string.Empty;
            _packs = FrmMainControl.Manager.GetExpectionChoicePackageInfo(Constants.packInfo.StageId, ref lInfo) ?? new List<PackInfo>();
            GetExceptionPackByExceptionIdListVo exception = string.IsNullOrEmpty(_exceptionId) ? null : FrmMainControl.Manager.GetExceptionByExceptionId(_exceptionId, ref lInfo);
            txtOldMethod.Text = exception != null ? exception.OldProcurementMethod : Constants.tenderProjectInfo.TenderMethod;
            if (exception != null)
            {
                txtNewMethod.Text = exception.NewProcurementMethod;
                txtReason.Text = exception.Reason;
            }
            clbPacks.Items.Clear();
            foreach (PackInfo pack in _packs)
                clbPacks.Items.Add(pack.PackName, pack.IsSelected || (exception != null && exception.PackInfoList != null && exception.PackInfoList.Any(p => p.PackId == pack.PackId)));
        }

        private void Save()
        {
            if (clbPacks.CheckedIndices.Count == 0 || string.IsNullOrEmpty(txtNewMethod.Text.Trim()))
            {
                FrmMessage.Show("请选择标段（包）并录入新采购方式");
                return;
            }
            SaveExceptionDto dto = new SaveExceptionDto
            {
                ExceptionId = _exceptionId,
                TenderId = Constants.tenderProjectInfo.Id,
                OldProcurementMethod = txtOldMethod.Text,
                NewProcurementMethod = txtNewMethod.Text.Trim(),
                Reason = txtReason.Text,
                PackInfoList = clbPacks.CheckedIndices.Cast<int>().Select(i => new ExceptionPackInfo { PackId = _packs[i].PackId, PackNo = _packs[i].PackNo, PackName = _packs[i].PackName, StageId = _packs[i].StageId }).ToList()
            };
            string lInfo = string.Empty;
            string exceptionId = FrmMainControl.Manager.SaveException(dto, ref lInfo);
            if (string.IsNullOrEmpty(exceptionId))
            {
                LogHelper.WriteLog("保存变更采购方式失败，" + lInfo);
                FrmMessage.Show("保存变更采购方式失败，" + lInfo);
                return;
            }
            _exceptionId = exceptionId;
            FrmMessage.Show("保存成功");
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
