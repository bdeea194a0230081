using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 澄清的编制（澄清列表的新建与编辑）：先填澄清规则（CtrlClarificationRule：标段、标题、是否修改时间与文件），
    /// 保存后由公告模板生成澄清文件（CtrlEditBulletin），签章并提交（设置 IsStartGeneralFileMakingTool 为 true 时改由
    /// CtrlClarifiSubmission 启动通用文件制作工具制作）；提交成功或返回时引发 OnRefreshClarificationListForm
    /// </summary>
    public class FrmClarificationMain : Form
    {
        public EventHandler OnRefreshClarificationListForm;

        private readonly Panel pnlContent = new Panel { Dock = DockStyle.Fill };
        private readonly Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        private readonly CtrlRoundPanel btnNext = new CtrlRoundPanel { Name = "btnNext", _Title = "保存并编制澄清" };
        private readonly CtrlRoundPanel btnSign = new CtrlRoundPanel { Name = "btnSign", _Title = "签章", Visible = false };
        private readonly CtrlRoundPanel btnSubmit = new CtrlRoundPanel { Name = "btnSubmit", _Title = "提交", Visible = false };
        private readonly CtrlRoundPanel btnReturn = new CtrlRoundPanel { Name = "btnReturn", _Title = "返回" };
        private readonly CtrlClarificationRule _ctrlClarificationRule;
        private CtrlEditBulletin _ctrlEditBulletin;

        public FrmClarificationMain(bool isNew)
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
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
            Controls.Add(pnlContent);
            Controls.Add(pnlButtons);
            _ctrlClarificationRule = new CtrlClarificationRule(isNew);
            _ctrlClarificationRule.OnEnterEditClarificationForm += (s, e) => EditClarification();
            FrmMainControl.Manager.EmbedControl(_ctrlClarificationRule, pnlContent);
            btnNext.Click_Event += (s, e) => _ctrlClarificationRule.SaveOrModifyBidFile();
            btnSign.Click_Event += (s, e) => _ctrlEditBulletin.AddSignature();
            btnSubmit.Click_Event += (s, e) => _ctrlEditBulletin.Submit();
            btnReturn.Click_Event += (s, e) => Return();
            // 公告的 PDF 控件由各公告页共用（Constants.PdfContainerBulletin）：关闭前取下，不随本窗体释放
            FormClosing += (s, e) =>
            {
                if (Constants.PdfContainerBulletin != null && Constants.PdfContainerBulletin.Control.Parent != null)
                    Constants.PdfContainerBulletin.Control.Parent.Controls.Remove(Constants.PdfContainerBulletin.Control);
            };
        }

        private void EditClarification()
        {
            // 与招标公告的编制（CtrlBulletinSubmission）同一设置：为 true 时澄清函用通用文件制作工具（181）制作
            if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsStartGeneralFileMakingTool").ToLower() == "true")
            {
                CtrlClarifiSubmission ctrlClarifiSubmission = new CtrlClarifiSubmission();
                ctrlClarifiSubmission.OnRefreshBulletinMainForm += (s, e) => Return();
                FrmMainControl.Manager.EmbedControl(ctrlClarifiSubmission, pnlContent);
                btnNext.Visible = false;
                return;
            }
            _ctrlEditBulletin = new CtrlEditBulletin("Clarification");
            _ctrlEditBulletin.OnRefreshBulletinMainForm += (s, e) => Return();
            FrmMainControl.Manager.EmbedControl(_ctrlEditBulletin, pnlContent);
            _ctrlEditBulletin.RefreshData();
            btnNext.Visible = false;
            btnSign.Visible = btnSubmit.Visible = true;
        }

        private void Return()
        {
            if (OnRefreshClarificationListForm != null)
                OnRefreshClarificationListForm(this, EventArgs.Empty);
        }
    }
}
