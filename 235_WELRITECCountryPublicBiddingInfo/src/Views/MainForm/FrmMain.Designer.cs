using System.Drawing;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;

namespace WELRITEC.CountryPublicBiddingInfo.Views.MainForm
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label lblTitle;
        private Label lblUser;
        private Label lblOrg;
        private LinkLabel lnkExit;
        private Panel panelContent;
        private FlowLayoutPanel panelMenu;
        private TableLayoutPanel tblStatistics;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 首页的一个功能按钮：Tag 为公告类型或页面类型（扫码签章、回执）
        /// </summary>
        private Button MenuButton(string text, object tag)
        {
            Button button = new Button();
            button.BackColor = Color.FromArgb(17, 108, 201);
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            button.ForeColor = Color.White;
            button.Margin = new Padding(20);
            button.Name = "btn" + tag;
            button.Size = new Size(220, 80);
            button.Tag = tag;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.menuButton_Click);
            return button;
        }

        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.lblTitle = new Label();
            this.lblUser = new Label();
            this.lblOrg = new Label();
            this.lnkExit = new LinkLabel();
            this.panelContent = new Panel();
            this.panelMenu = new FlowLayoutPanel();
            this.tblStatistics = new TableLayoutPanel();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            this.panelHeader.BackColor = Color.FromArgb(0, 81, 154);
            this.panelHeader.Controls.Add(this.lnkExit);
            this.panelHeader.Controls.Add(this.lblOrg);
            this.panelHeader.Controls.Add(this.lblUser);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1200, 56);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 20F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(16, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "公告公示发布";
            this.lblUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUser.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblUser.ForeColor = Color.White;
            this.lblUser.Location = new Point(760, 8);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(340, 20);
            this.lblUser.TextAlign = ContentAlignment.MiddleRight;
            this.lblOrg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblOrg.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblOrg.ForeColor = Color.White;
            this.lblOrg.Location = new Point(760, 30);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new Size(340, 20);
            this.lblOrg.TextAlign = ContentAlignment.MiddleRight;
            this.lnkExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkExit.AutoSize = true;
            this.lnkExit.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lnkExit.LinkColor = Color.White;
            this.lnkExit.Location = new Point(1130, 20);
            this.lnkExit.Name = "lnkExit";
            this.lnkExit.Text = "退出";
            this.lnkExit.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExit_LinkClicked);
            this.panelContent.BackColor = Color.White;
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            this.panelMenu.BackColor = Color.White;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Padding = new Padding(40);
            this.panelMenu.Controls.Add(MenuButton("发布招标投标邀请书", NoticeType.BiddingBulletin));
            this.panelMenu.Controls.Add(MenuButton("发布资格预审公告", NoticeType.PreQualificationBulletin));
            this.panelMenu.Controls.Add(MenuButton("发布咨询服务遴选公告", NoticeType.SelectionBulletin));
            this.panelMenu.Controls.Add(MenuButton("发布中标候选人公示", NoticeType.CandidateBulletin));
            this.panelMenu.Controls.Add(MenuButton("发布中标结果公示", NoticeType.BiddingResult));
            this.panelMenu.Controls.Add(MenuButton("发布中标信息公示", NoticeType.ContractNotice));
            this.panelMenu.Controls.Add(MenuButton("发布更正公告公示", NoticeType.ChangeNoticeInfo));
            this.panelMenu.Controls.Add(MenuButton("公告公示信息", NoticeType.PublicNotice));
            this.panelMenu.Controls.Add(MenuButton("扫码签章", "QrCode2"));
            this.panelMenu.Controls.Add(MenuButton("下载回执", "receipt"));
            this.panelMenu.SetFlowBreak(this.panelMenu.Controls[this.panelMenu.Controls.Count - 1], true);
            this.tblStatistics.AutoSize = true;
            this.tblStatistics.ColumnCount = 4;
            this.tblStatistics.RowCount = 1;
            this.tblStatistics.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tblStatistics.Margin = new Padding(20);
            this.tblStatistics.Name = "tblStatistics";
            this.tblStatistics.Controls.Add(new Label { Text = "公告公示统计", AutoSize = true }, 0, 0);
            this.tblStatistics.Controls.Add(new Label { Text = "总数", AutoSize = true }, 1, 0);
            this.tblStatistics.Controls.Add(new Label { Text = "待审核", AutoSize = true }, 2, 0);
            this.tblStatistics.Controls.Add(new Label { Text = "核验不通过", AutoSize = true }, 3, 0);
            this.panelMenu.Controls.Add(this.tblStatistics);
            this.ClientSize = new Size(1200, 760);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelHeader);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
