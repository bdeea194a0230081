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
    /// 变更公告的编制（变更公告列表的新建与编辑，Constants.changeBulletinId 为空时新建）：先填变更信息（标题、标段、
    /// 变更内容），保存（AddChangeBulletin）后由公告模板生成变更公告（CtrlEditBulletin），签章并提交；
    /// 提交成功或返回时引发 OnRefreshChangeBulletinListForm
    /// </summary>
    public class FrmChangeBulletinMain : Form
    {
        public EventHandler OnRefreshChangeBulletinListForm;

        private readonly Panel pnlRule = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20) };
        private readonly Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        private readonly TextBox txtTitle = new TextBox { Name = "txtTitle", Width = 500 };
        private readonly CheckedListBox clbPacks = new CheckedListBox { Name = "clbPacks", Width = 500, Height = 120, CheckOnClick = true };
        private readonly TextBox txtContent = new TextBox { Name = "txtContent", Width = 500, Height = 120, Multiline = true };
        private readonly CtrlRoundPanel btnNext = new CtrlRoundPanel { Name = "btnNext", _Title = "保存并编制公告" };
        private readonly CtrlRoundPanel btnSign = new CtrlRoundPanel { Name = "btnSign", _Title = "签章", Visible = false };
        private readonly CtrlRoundPanel btnSubmit = new CtrlRoundPanel { Name = "btnSubmit", _Title = "提交", Visible = false };
        private readonly CtrlRoundPanel btnReturn = new CtrlRoundPanel { Name = "btnReturn", _Title = "返回" };
        private CtrlEditBulletin _ctrlEditBulletin;
        private List<PackInfo> _packs = new List<PackInfo>();

        public FrmChangeBulletinMain()
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            flp.Controls.Add(new Label { Text = "变更公告标题", AutoSize = true });
            flp.Controls.Add(txtTitle);
            flp.Controls.Add(new Label { Text = "变更标段（包）", AutoSize = true });
            flp.Controls.Add(clbPacks);
            flp.Controls.Add(new Label { Text = "变更内容", AutoSize = true });
            flp.Controls.Add(txtContent);
            pnlRule.Controls.Add(flp);
            int x = 20;
            foreach (CtrlRoundPanel button in new[] { btnNext, btnSign, btnSubmit, btnReturn })
            {
                button.Size = new Size(button == btnNext ? 160 : 90, 34);
                button.Location = new Point(x, 8);
                button.BackColor = Constants.Const_Color_Blue;
                button._ForeColor = Color.White;
                x += button.Width + 20;
                pnlButtons.Controls.Add(button);
            }
            Controls.Add(pnlRule);
            Controls.Add(pnlButtons);
            btnNext.Click_Event += (s, e) => SaveChangeBulletin();
            btnSign.Click_Event += (s, e) => _ctrlEditBulletin.AddSignature();
            btnSubmit.Click_Event += (s, e) => _ctrlEditBulletin.Submit();
            btnReturn.Click_Event += (s, e) => Return();
            Load += (s, e) => LoadChangeBulletin();
            // 公告的 PDF 控件由各公告页共用（Constants.PdfContainerBulletin）：关闭前取下，不随本窗体释放
            FormClosing += (s, e) =>
            {
                if (Constants.PdfContainerBulletin != null && Constants.PdfContainerBulletin.Control.Parent != null)
                    Constants.PdfContainerBulletin.Control.Parent.Controls.Remove(Constants.PdfContainerBulletin.Control);
            };
        }

        private void LoadChangeBulletin()
        {
            string lInfo = string.Empty;
            _packs = FrmMainControl.Manager.GetChangeBulletinPackInfoByTenderId(Constants.tenderProjectInfo.Id, ref lInfo) ?? new List<PackInfo>();
            ChangeBulletinInfo info = string.IsNullOrEmpty(Constants.changeBulletinId) ? null : FrmMainControl.Manager.GetChangeBulletinInfo(Constants.changeBulletinId, ref lInfo);
            if (info != null)
            {
                txtTitle.Text = info.Title;
                txtContent.Text = info.Content;
            }
            foreach (PackInfo pack in _packs)
            {
                bool selected = pack.IsSelected || (info != null && info.PackInfoList != null && info.PackInfoList.Any(p => p.PackId == pack.PackId));
                clbPacks.Items.Add(pack.PackName, selected);
            }
        }

        private void SaveChangeBulletin()
        {
            if (clbPacks.CheckedIndices.Count == 0)
            {
                FrmMessage.Show("请选择标段（包）");
                return;
            }
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                FrmMessage.Show("请录入公告标题");
                return;
            }
            ChangeBulletinInfo item = new ChangeBulletinInfo
            {
                ChangeBulletinId = Constants.changeBulletinId,
                TenderId = Constants.tenderProjectInfo.Id,
                TenderNo = Constants.tenderProjectInfo.TenderNo,
                TenderName = Constants.tenderProjectInfo.TenderName,
                TenderMethod = Constants.tenderProjectInfo.TenderMethod,
                QualificationMethod = Constants.tenderProjectInfo.QualificationMethod,
                Title = txtTitle.Text.Trim(),
                Content = txtContent.Text,
                IsChangeTime = "00",
                IsSubmit = "0",
                PackInfoList = clbPacks.CheckedIndices.Cast<int>().Select(i => _packs[i]).ToList()
            };
            string lInfo = string.Empty;
            string changeBulletinId = FrmMainControl.Manager.AddChangeBulletin(item, ref lInfo);
            if (string.IsNullOrEmpty(changeBulletinId))
            {
                LogHelper.WriteLog("保存变更公告异常，" + lInfo);
                FrmMessage.Show("保存变更公告异常，" + lInfo);
                return;
            }
            Constants.changeBulletinId = changeBulletinId;
            _ctrlEditBulletin = new CtrlEditBulletin("ChangeBulletin");
            _ctrlEditBulletin.OnRefreshBulletinMainForm += (s, e) => Return();
            FrmMainControl.Manager.EmbedControl(_ctrlEditBulletin, pnlRule);
            _ctrlEditBulletin.RefreshData();
            btnNext.Visible = false;
            btnSign.Visible = btnSubmit.Visible = true;
        }

        private void Return()
        {
            if (OnRefreshChangeBulletinListForm != null)
                OnRefreshChangeBulletinListForm(this, EventArgs.Empty);
            Close();
        }
    }
}
