using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.Apply.View
{
    partial class FrmWatchApply
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWatchApply));
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            this.pnlTip = new PanelEx();
            this.picCloseTip = new PictureBox();
            this.lblTip = new Label();
            this.panelEx1 = new PanelEx();
            this.pnlMain = new PanelEx();
            this.panelEx5 = new PanelEx();
            this.panJoint = new PanelEx();
            this.pnlJointBiddingShow = new Panel();
            this.pnlIsJointBidding = new Panel();
            this.rdoNo = new RadioButton();
            this.rdoYes = new RadioButton();
            this.lblIsJointBidding = new LabelRound();
            this.label12 = new Label();
            this.pnlSelectedJointIfo = new Panel();
            this.lblJointUserInfo = new LabelRound();
            this.label3 = new Label();
            this.lbljointAtt = new LabelRound();
            this.pnlJointAttachmentList = new PanelEx();
            this.flpJointAttachmentList = new FlowLayoutPanel();
            this.pnlAddJointAttachment = new PanelEx();
            this.lblAddJointAttachment = new LabelRound();
            this.lblJointUsers = new LabelRound();
            this.panbmInfo = new Panel();
            this.pnlLinerInfo = new PanelEx();
            this.panBaom = new Panel();
            this.panel3 = new Panel();
            this.label2 = new Label();
            this.labelRound2 = new LabelRound();
            this.panel4 = new Panel();
            this.label4 = new Label();
            this.labelRound3 = new LabelRound();
            this.panel5 = new Panel();
            this.label5 = new Label();
            this.labelRound5 = new LabelRound();
            this.panel6 = new Panel();
            this.label6 = new Label();
            this.labelRound6 = new LabelRound();
            this.labsignLinkerIdSize = new Label();
            this.tbxsignLinker = new TextBox();
            this.labLinkerEmailSize = new Label();
            this.tbxsignLinkerPhone = new TextBox();
            this.tbxsignLinkerEmail = new TextBox();
            this.labsignLinkerPhoneSize = new Label();
            this.tbxsignLinkerId = new TextBox();
            this.labsignLinkerSize = new Label();
            this.panPhone = new Panel();
            this.lbl5 = new Label();
            this.labPhone = new LabelRound();
            this.panel2 = new Panel();
            this.lbl7 = new Label();
            this.labid = new LabelRound();
            this.panContact = new Panel();
            this.lbl4 = new Label();
            this.labContact = new LabelRound();
            this.panEmail = new Panel();
            this.lbl6 = new Label();
            this.labEmail = new LabelRound();
            this.labTitleSize = new Label();
            this.tbxContact = new TextBox();
            this.labEmailSize = new Label();
            this.tbxPhone = new TextBox();
            this.tbxEmail = new TextBox();
            this.labPhoneSize = new Label();
            this.txtId = new TextBox();
            this.labContactSize = new Label();
            this.pnlAttachment = new PanelEx();
            this.flplBottomAttachmentList = new FlowLayoutPanel();
            this.pnlAddAttachment = new PanelEx();
            this.lblAddAttachment = new LabelRound();
            this.labelRound14 = new LabelRound();
            this.label1 = new Label();
            this.panelEx4 = new PanelEx();
            this.pnlCurrentModify = new PanelEx();
            this.labelRound1 = new LabelRound();
            this.lblCurrentModify = new LabelRound();
            this.pnlReasons = new PanelEx();
            this.labelRound4 = new LabelRound();
            this.lblReasons = new LabelRound();
            this.panelEx7 = new PanelEx();
            this.lblTenderName = new LabelRound();
            this.labPack = new LabelRound();
            this.lblProjectName = new LabelRound();
            this.pnlPacks = new PanelEx();
            this.tlvPackInfo = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColStatus = new ObjectListViewEx.OLVColumn();
            this.olvColOper = new ObjectListViewEx.OLVColumn();
            this.flpPackInfoList = new FlowLayoutPanel();
            this.lbl2 = new Label();
            this.lbl1 = new Label();
            this.panelEx3 = new PanelEx();
            this.btnSubmit = new LabelRound();
            this.btnCancel = new Button();
            this.panelEx2 = new PanelEx();
            this.picClose = new PictureBox();
            this.lblWath = new Label();
            this.panelBidLoading = new Panel();
            this.lblRemainingTime = new Label();
            this.lblSpeed = new Label();
            this.lblFileSize = new Label();
            this.lblDes = new Label();
            this.progressBar = new ProgressBar();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.NotShowToolStripMenuItem = new ToolStripMenuItem();
            this.pnlTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panJoint.SuspendLayout();
            this.pnlIsJointBidding.SuspendLayout();
            this.pnlSelectedJointIfo.SuspendLayout();
            this.pnlJointAttachmentList.SuspendLayout();
            this.flpJointAttachmentList.SuspendLayout();
            this.pnlAddJointAttachment.SuspendLayout();
            this.panbmInfo.SuspendLayout();
            this.pnlLinerInfo.SuspendLayout();
            this.panBaom.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panPhone.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panContact.SuspendLayout();
            this.panEmail.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.flplBottomAttachmentList.SuspendLayout();
            this.pnlAddAttachment.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlCurrentModify.SuspendLayout();
            this.pnlReasons.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlPacks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvPackInfo)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelBidLoading.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = Color.FromArgb(254, 254, 239);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTip.Controls.Add(this.picCloseTip);
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Dock = DockStyle.Top;
            this.pnlTip.Location = new Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new Size(958, 30);
            this.pnlTip.TabIndex = 8;
            this.pnlTip.Visible = false;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picCloseTip.BackColor = Color.FromArgb(254, 254, 239);
            this.picCloseTip.Cursor = Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.Apply.Properties.Resources.close_02;
            this.picCloseTip.Location = new Point(925, 3);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new Size(25, 25);
            this.picCloseTip.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.picCloseTip_Click);
            this.picCloseTip.MouseEnter += new System.EventHandler(this.picCloseTip_MouseEnter);
            // 
            // lblTip
            // 
            this.lblTip.AutoEllipsis = true;
            this.lblTip.BackColor = Color.Transparent;
            this.lblTip.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTip.ForeColor = Color.Red;
            this.lblTip.Location = new Point(1, 0);
            this.lblTip.Margin = new Padding(1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new Padding(1);
            this.lblTip.Size = new Size(920, 30);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "注意：每次只能针对一个标段进行报名信息修改，标段报名信息修改完成后请点击窗体下方的“提交”按钮，提交这个标段（包）的报名内容";
            this.lblTip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.BorderStyle = BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(960, 1061);
            this.panelEx1.TabIndex = 2;
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.panelEx5);
            this.pnlMain.Controls.Add(this.panelEx3);
            this.pnlMain.Controls.Add(this.pnlTip);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(958, 1029);
            this.pnlMain.TabIndex = 13;
            // 
            // panelEx5
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx5.Controls.Add(this.panJoint);
            this.panelEx5.Controls.Add(this.pnlSelectedJointIfo);
            this.panelEx5.Controls.Add(this.panbmInfo);
            this.panelEx5.Controls.Add(this.panelEx4);
            this.panelEx5.Controls.Add(this.panelEx7);
            this.panelEx5.Dock = DockStyle.Fill;
            this.panelEx5.Location = new Point(0, 30);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(958, 936);
            this.panelEx5.TabIndex = 113;
            // 
            // panJoint
            // 
            this.panJoint.BackColor = Color.Transparent;
            tBorderRenderStyle5.LineColor = Color.Transparent;
            tBorderRenderStyle5.LineWidth = 0F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panJoint.BorderRenderStyle = tBorderRenderStyle5;
            this.panJoint.Controls.Add(this.pnlJointBiddingShow);
            this.panJoint.Controls.Add(this.pnlIsJointBidding);
            this.panJoint.Dock = DockStyle.Fill;
            this.panJoint.Location = new Point(0, 561);
            this.panJoint.Name = "panJoint";
            this.panJoint.Size = new Size(958, 375);
            this.panJoint.TabIndex = 142;
            // 
            // pnlJointBiddingShow
            // 
            this.pnlJointBiddingShow.Location = new Point(102, 45);
            this.pnlJointBiddingShow.Name = "pnlJointBiddingShow";
            this.pnlJointBiddingShow.Size = new Size(812, 324);
            this.pnlJointBiddingShow.TabIndex = 125;
            this.pnlJointBiddingShow.Visible = false;
            // 
            // pnlIsJointBidding
            // 
            this.pnlIsJointBidding.Controls.Add(this.rdoNo);
            this.pnlIsJointBidding.Controls.Add(this.rdoYes);
            this.pnlIsJointBidding.Controls.Add(this.lblIsJointBidding);
            this.pnlIsJointBidding.Controls.Add(this.label12);
            this.pnlIsJointBidding.Location = new Point(5, 0);
            this.pnlIsJointBidding.Name = "pnlIsJointBidding";
            this.pnlIsJointBidding.Size = new Size(905, 39);
            this.pnlIsJointBidding.TabIndex = 124;
            this.pnlIsJointBidding.Visible = false;
            // 
            // rdoNo
            // 
            this.rdoNo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rdoNo.ForeColor = Color.Black;
            this.rdoNo.Location = new Point(182, 10);
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.Size = new Size(48, 24);
            this.rdoNo.TabIndex = 123;
            this.rdoNo.TabStop = true;
            this.rdoNo.Text = "否";
            this.rdoNo.TextAlign = ContentAlignment.MiddleCenter;
            this.rdoNo.UseVisualStyleBackColor = true;
            this.rdoNo.Click += new System.EventHandler(this.rdoNo_Click);
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rdoYes.ForeColor = Color.Black;
            this.rdoYes.Location = new Point(125, 10);
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.Size = new Size(38, 21);
            this.rdoYes.TabIndex = 122;
            this.rdoYes.TabStop = true;
            this.rdoYes.Text = "是";
            this.rdoYes.TextAlign = ContentAlignment.MiddleCenter;
            this.rdoYes.UseVisualStyleBackColor = true;
            this.rdoYes.Click += new System.EventHandler(this.rdoYes_Click);
            // 
            // lblIsJointBidding
            // 
            this.lblIsJointBidding.BorderColor = Color.White;
            this.lblIsJointBidding.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIsJointBidding.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblIsJointBidding.Location = new Point(11, 11);
            this.lblIsJointBidding.Name = "lblIsJointBidding";
            this.lblIsJointBidding.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblIsJointBidding.Size = new Size(104, 17);
            this.lblIsJointBidding.TabIndex = 121;
            this.lblIsJointBidding.Text = "是否联合体报名：";
            this.lblIsJointBidding.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label12.ForeColor = Color.Red;
            this.label12.Location = new Point(2, 11);
            this.label12.Name = "label12";
            this.label12.Size = new Size(13, 17);
            this.label12.TabIndex = 109;
            this.label12.Text = "*";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlSelectedJointIfo
            // 
            this.pnlSelectedJointIfo.Controls.Add(this.lblJointUserInfo);
            this.pnlSelectedJointIfo.Controls.Add(this.label3);
            this.pnlSelectedJointIfo.Controls.Add(this.lbljointAtt);
            this.pnlSelectedJointIfo.Controls.Add(this.pnlJointAttachmentList);
            this.pnlSelectedJointIfo.Controls.Add(this.lblJointUsers);
            this.pnlSelectedJointIfo.Dock = DockStyle.Top;
            this.pnlSelectedJointIfo.Location = new Point(0, 456);
            this.pnlSelectedJointIfo.Name = "pnlSelectedJointIfo";
            this.pnlSelectedJointIfo.Size = new Size(958, 105);
            this.pnlSelectedJointIfo.TabIndex = 0;
            this.pnlSelectedJointIfo.Visible = false;
            // 
            // lblJointUserInfo
            // 
            this.lblJointUserInfo.AutoEllipsis = true;
            this.lblJointUserInfo.BorderColor = Color.White;
            this.lblJointUserInfo.Enabled = false;
            this.lblJointUserInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblJointUserInfo.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblJointUserInfo.Location = new Point(127, 8);
            this.lblJointUserInfo.Name = "lblJointUserInfo";
            this.lblJointUserInfo.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblJointUserInfo.Size = new Size(771, 33);
            this.lblJointUserInfo.TabIndex = 126;
            this.lblJointUserInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(6, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(13, 17);
            this.label3.TabIndex = 125;
            this.label3.Text = "*";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbljointAtt
            // 
            this.lbljointAtt.BorderColor = Color.White;
            this.lbljointAtt.Enabled = false;
            this.lbljointAtt.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbljointAtt.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbljointAtt.Location = new Point(8, 60);
            this.lbljointAtt.Name = "lbljointAtt";
            this.lbljointAtt.RoundeStyle = LabelRound.RoundStyle.All;
            this.lbljointAtt.Size = new Size(112, 17);
            this.lbljointAtt.TabIndex = 123;
            this.lbljointAtt.Text = "联合体申报附件：";
            this.lbljointAtt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlJointAttachmentList
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlJointAttachmentList.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlJointAttachmentList.Controls.Add(this.flpJointAttachmentList);
            this.pnlJointAttachmentList.Location = new Point(127, 46);
            this.pnlJointAttachmentList.Name = "pnlJointAttachmentList";
            this.pnlJointAttachmentList.Size = new Size(771, 58);
            this.pnlJointAttachmentList.TabIndex = 124;
            // 
            // flpJointAttachmentList
            // 
            this.flpJointAttachmentList.AutoScroll = true;
            this.flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
            this.flpJointAttachmentList.Dock = DockStyle.Fill;
            this.flpJointAttachmentList.Location = new Point(0, 0);
            this.flpJointAttachmentList.Margin = new Padding(0);
            this.flpJointAttachmentList.Name = "flpJointAttachmentList";
            this.flpJointAttachmentList.Size = new Size(771, 58);
            this.flpJointAttachmentList.TabIndex = 0;
            // 
            // pnlAddJointAttachment
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAddJointAttachment.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAddJointAttachment.Controls.Add(this.lblAddJointAttachment);
            this.pnlAddJointAttachment.Location = new Point(3, 3);
            this.pnlAddJointAttachment.Name = "pnlAddJointAttachment";
            this.pnlAddJointAttachment.Size = new Size(104, 38);
            this.pnlAddJointAttachment.TabIndex = 33;
            this.pnlAddJointAttachment.Visible = false;
            // 
            // lblAddJointAttachment
            // 
            this.lblAddJointAttachment.BackColor = Color.White;
            this.lblAddJointAttachment.BorderColor = Color.White;
            this.lblAddJointAttachment.Cursor = Cursors.Hand;
            this.lblAddJointAttachment.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAddJointAttachment.ForeColor = Color.FromArgb(14, 54, 106);
            this.lblAddJointAttachment.Image = ((Image)(resources.GetObject("lblAddJointAttachment.Image")));
            this.lblAddJointAttachment.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAddJointAttachment.Location = new Point(0, 1);
            this.lblAddJointAttachment.Name = "lblAddJointAttachment";
            this.lblAddJointAttachment.Radius = 3;
            this.lblAddJointAttachment.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblAddJointAttachment.Size = new Size(94, 32);
            this.lblAddJointAttachment.TabIndex = 12;
            this.lblAddJointAttachment.Text = "    添加附件";
            this.lblAddJointAttachment.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblJointUsers
            // 
            this.lblJointUsers.BorderColor = Color.White;
            this.lblJointUsers.Enabled = false;
            this.lblJointUsers.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblJointUsers.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblJointUsers.Location = new Point(1, 2);
            this.lblJointUsers.Name = "lblJointUsers";
            this.lblJointUsers.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblJointUsers.Size = new Size(119, 33);
            this.lblJointUsers.TabIndex = 122;
            this.lblJointUsers.Text = "联合体报名供应商：";
            this.lblJointUsers.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panbmInfo
            // 
            this.panbmInfo.BackColor = Color.Transparent;
            this.panbmInfo.Controls.Add(this.pnlLinerInfo);
            this.panbmInfo.Controls.Add(this.pnlAttachment);
            this.panbmInfo.Controls.Add(this.labelRound14);
            this.panbmInfo.Controls.Add(this.label1);
            this.panbmInfo.Dock = DockStyle.Top;
            this.panbmInfo.Location = new Point(0, 218);
            this.panbmInfo.Name = "panbmInfo";
            this.panbmInfo.Padding = new Padding(1);
            this.panbmInfo.Size = new Size(958, 238);
            this.panbmInfo.TabIndex = 140;
            // 
            // pnlLinerInfo
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlLinerInfo.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlLinerInfo.Controls.Add(this.panBaom);
            this.pnlLinerInfo.Controls.Add(this.panPhone);
            this.pnlLinerInfo.Controls.Add(this.panel2);
            this.pnlLinerInfo.Controls.Add(this.panContact);
            this.pnlLinerInfo.Controls.Add(this.panEmail);
            this.pnlLinerInfo.Controls.Add(this.labTitleSize);
            this.pnlLinerInfo.Controls.Add(this.tbxContact);
            this.pnlLinerInfo.Controls.Add(this.labEmailSize);
            this.pnlLinerInfo.Controls.Add(this.tbxPhone);
            this.pnlLinerInfo.Controls.Add(this.tbxEmail);
            this.pnlLinerInfo.Controls.Add(this.labPhoneSize);
            this.pnlLinerInfo.Controls.Add(this.txtId);
            this.pnlLinerInfo.Controls.Add(this.labContactSize);
            this.pnlLinerInfo.Enabled = false;
            this.pnlLinerInfo.Location = new Point(4, 4);
            this.pnlLinerInfo.Name = "pnlLinerInfo";
            this.pnlLinerInfo.Size = new Size(946, 157);
            this.pnlLinerInfo.TabIndex = 109;
            // 
            // panBaom
            // 
            this.panBaom.BackColor = Color.Transparent;
            this.panBaom.Controls.Add(this.panel3);
            this.panBaom.Controls.Add(this.panel4);
            this.panBaom.Controls.Add(this.panel5);
            this.panBaom.Controls.Add(this.panel6);
            this.panBaom.Controls.Add(this.labsignLinkerIdSize);
            this.panBaom.Controls.Add(this.tbxsignLinker);
            this.panBaom.Controls.Add(this.labLinkerEmailSize);
            this.panBaom.Controls.Add(this.tbxsignLinkerPhone);
            this.panBaom.Controls.Add(this.tbxsignLinkerEmail);
            this.panBaom.Controls.Add(this.labsignLinkerPhoneSize);
            this.panBaom.Controls.Add(this.tbxsignLinkerId);
            this.panBaom.Controls.Add(this.labsignLinkerSize);
            this.panBaom.Location = new Point(3, 7);
            this.panBaom.Name = "panBaom";
            this.panBaom.Padding = new Padding(1);
            this.panBaom.Size = new Size(907, 82);
            this.panBaom.TabIndex = 131;
            // 
            // panel3
            // 
            this.panel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel3.BackColor = Color.Transparent;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.labelRound2);
            this.panel3.Location = new Point(1, 49);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(1);
            this.panel3.Size = new Size(109, 22);
            this.panel3.TabIndex = 137;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Right;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(15, 1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(13, 17);
            this.label2.TabIndex = 108;
            this.label2.Text = "*";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelRound2
            // 
            this.labelRound2.AutoSize = true;
            this.labelRound2.BorderColor = Color.White;
            this.labelRound2.Dock = DockStyle.Right;
            this.labelRound2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound2.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound2.Location = new Point(28, 1);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound2.Size = new Size(80, 17);
            this.labelRound2.TabIndex = 24;
            this.labelRound2.Text = "报名人邮箱：";
            this.labelRound2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel4.BackColor = Color.Transparent;
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.labelRound3);
            this.panel4.Location = new Point(435, 8);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(1);
            this.panel4.Size = new Size(145, 22);
            this.panel4.TabIndex = 139;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Right;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(27, 1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(13, 17);
            this.label4.TabIndex = 108;
            this.label4.Text = "*";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelRound3
            // 
            this.labelRound3.AutoSize = true;
            this.labelRound3.BorderColor = Color.White;
            this.labelRound3.Dock = DockStyle.Right;
            this.labelRound3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound3.Location = new Point(40, 1);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound3.Size = new Size(104, 17);
            this.labelRound3.TabIndex = 22;
            this.labelRound3.Text = "报名联系人电话：";
            this.labelRound3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel5.BackColor = Color.Transparent;
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.labelRound5);
            this.panel5.Location = new Point(435, 49);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new Padding(1);
            this.panel5.Size = new Size(145, 22);
            this.panel5.TabIndex = 138;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Right;
            this.label5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(3, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(13, 17);
            this.label5.TabIndex = 108;
            this.label5.Text = "*";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelRound5
            // 
            this.labelRound5.AutoSize = true;
            this.labelRound5.BorderColor = Color.White;
            this.labelRound5.Dock = DockStyle.Right;
            this.labelRound5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound5.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound5.Location = new Point(16, 1);
            this.labelRound5.Name = "labelRound5";
            this.labelRound5.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound5.Size = new Size(128, 17);
            this.labelRound5.TabIndex = 16;
            this.labelRound5.Text = "报名联系人身份证号：";
            this.labelRound5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel6.BackColor = Color.Transparent;
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.labelRound6);
            this.panel6.Location = new Point(1, 8);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new Padding(1);
            this.panel6.Size = new Size(109, 22);
            this.panel6.TabIndex = 136;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Right;
            this.label6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(15, 1);
            this.label6.Name = "label6";
            this.label6.Size = new Size(13, 17);
            this.label6.TabIndex = 108;
            this.label6.Text = "*";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelRound6
            // 
            this.labelRound6.AutoSize = true;
            this.labelRound6.BorderColor = Color.White;
            this.labelRound6.Dock = DockStyle.Right;
            this.labelRound6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound6.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound6.Location = new Point(28, 1);
            this.labelRound6.Name = "labelRound6";
            this.labelRound6.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound6.Size = new Size(80, 17);
            this.labelRound6.TabIndex = 17;
            this.labelRound6.Text = "报名联系人：";
            this.labelRound6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labsignLinkerIdSize
            // 
            this.labsignLinkerIdSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labsignLinkerIdSize.AutoSize = true;
            this.labsignLinkerIdSize.BackColor = Color.Transparent;
            this.labsignLinkerIdSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labsignLinkerIdSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labsignLinkerIdSize.Location = new Point(866, 52);
            this.labsignLinkerIdSize.Margin = new Padding(2, 0, 2, 0);
            this.labsignLinkerIdSize.Name = "labsignLinkerIdSize";
            this.labsignLinkerIdSize.Size = new Size(30, 16);
            this.labsignLinkerIdSize.TabIndex = 135;
            this.labsignLinkerIdSize.Text = "0/18";
            this.labsignLinkerIdSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbxsignLinker
            // 
            this.tbxsignLinker.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxsignLinker.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxsignLinker.Location = new Point(117, 6);
            this.tbxsignLinker.MaxLength = 30;
            this.tbxsignLinker.Multiline = true;
            this.tbxsignLinker.Name = "tbxsignLinker";
            this.tbxsignLinker.Size = new Size(280, 26);
            this.tbxsignLinker.TabIndex = 128;
            this.tbxsignLinker.TextChanged += new System.EventHandler(this.TbxsignLinker_TextChanged);
            // 
            // labLinkerEmailSize
            // 
            this.labLinkerEmailSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labLinkerEmailSize.AutoSize = true;
            this.labLinkerEmailSize.BackColor = Color.Transparent;
            this.labLinkerEmailSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labLinkerEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labLinkerEmailSize.Location = new Point(400, 52);
            this.labLinkerEmailSize.Margin = new Padding(2, 0, 2, 0);
            this.labLinkerEmailSize.Name = "labLinkerEmailSize";
            this.labLinkerEmailSize.Size = new Size(30, 16);
            this.labLinkerEmailSize.TabIndex = 134;
            this.labLinkerEmailSize.Text = "0/30";
            this.labLinkerEmailSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbxsignLinkerPhone
            // 
            this.tbxsignLinkerPhone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxsignLinkerPhone.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxsignLinkerPhone.Location = new Point(582, 6);
            this.tbxsignLinkerPhone.MaxLength = 20;
            this.tbxsignLinkerPhone.Multiline = true;
            this.tbxsignLinkerPhone.Name = "tbxsignLinkerPhone";
            this.tbxsignLinkerPhone.Size = new Size(280, 26);
            this.tbxsignLinkerPhone.TabIndex = 129;
            this.tbxsignLinkerPhone.TextChanged += new System.EventHandler(this.TbxsignLinkerPhone_TextChanged);
            // 
            // tbxsignLinkerEmail
            // 
            this.tbxsignLinkerEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxsignLinkerEmail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxsignLinkerEmail.Location = new Point(117, 47);
            this.tbxsignLinkerEmail.MaxLength = 30;
            this.tbxsignLinkerEmail.Multiline = true;
            this.tbxsignLinkerEmail.Name = "tbxsignLinkerEmail";
            this.tbxsignLinkerEmail.Size = new Size(280, 26);
            this.tbxsignLinkerEmail.TabIndex = 130;
            this.tbxsignLinkerEmail.TextChanged += new System.EventHandler(this.TbxsignLinkerEmail_TextChanged);
            // 
            // labsignLinkerPhoneSize
            // 
            this.labsignLinkerPhoneSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labsignLinkerPhoneSize.AutoSize = true;
            this.labsignLinkerPhoneSize.BackColor = Color.Transparent;
            this.labsignLinkerPhoneSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labsignLinkerPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labsignLinkerPhoneSize.Location = new Point(867, 11);
            this.labsignLinkerPhoneSize.Margin = new Padding(2, 0, 2, 0);
            this.labsignLinkerPhoneSize.Name = "labsignLinkerPhoneSize";
            this.labsignLinkerPhoneSize.Size = new Size(30, 16);
            this.labsignLinkerPhoneSize.TabIndex = 133;
            this.labsignLinkerPhoneSize.Text = "0/20";
            this.labsignLinkerPhoneSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbxsignLinkerId
            // 
            this.tbxsignLinkerId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxsignLinkerId.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxsignLinkerId.Location = new Point(582, 47);
            this.tbxsignLinkerId.MaxLength = 18;
            this.tbxsignLinkerId.Multiline = true;
            this.tbxsignLinkerId.Name = "tbxsignLinkerId";
            this.tbxsignLinkerId.Size = new Size(280, 26);
            this.tbxsignLinkerId.TabIndex = 131;
            this.tbxsignLinkerId.TextChanged += new System.EventHandler(this.TbxsignLinkerId_TextChanged);
            // 
            // labsignLinkerSize
            // 
            this.labsignLinkerSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labsignLinkerSize.AutoSize = true;
            this.labsignLinkerSize.BackColor = Color.Transparent;
            this.labsignLinkerSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labsignLinkerSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labsignLinkerSize.Location = new Point(400, 11);
            this.labsignLinkerSize.Margin = new Padding(2, 0, 2, 0);
            this.labsignLinkerSize.Name = "labsignLinkerSize";
            this.labsignLinkerSize.Size = new Size(30, 16);
            this.labsignLinkerSize.TabIndex = 132;
            this.labsignLinkerSize.Text = "0/30";
            this.labsignLinkerSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panPhone
            // 
            this.panPhone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panPhone.BackColor = Color.Transparent;
            this.panPhone.Controls.Add(this.lbl5);
            this.panPhone.Controls.Add(this.labPhone);
            this.panPhone.Location = new Point(437, 93);
            this.panPhone.Name = "panPhone";
            this.panPhone.Padding = new Padding(1);
            this.panPhone.Size = new Size(143, 22);
            this.panPhone.TabIndex = 130;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Dock = DockStyle.Right;
            this.lbl5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl5.ForeColor = Color.Red;
            this.lbl5.Location = new Point(85, 1);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new Size(13, 17);
            this.lbl5.TabIndex = 108;
            this.lbl5.Text = "*";
            this.lbl5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.BorderColor = Color.White;
            this.labPhone.Dock = DockStyle.Right;
            this.labPhone.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labPhone.ForeColor = Color.FromArgb(51, 51, 51);
            this.labPhone.Location = new Point(98, 1);
            this.labPhone.Name = "labPhone";
            this.labPhone.RoundeStyle = LabelRound.RoundStyle.All;
            this.labPhone.Size = new Size(44, 17);
            this.labPhone.TabIndex = 22;
            this.labPhone.Text = "电话：";
            this.labPhone.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.lbl7);
            this.panel2.Controls.Add(this.labid);
            this.panel2.Location = new Point(438, 131);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(1);
            this.panel2.Size = new Size(142, 22);
            this.panel2.TabIndex = 129;
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Dock = DockStyle.Right;
            this.lbl7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl7.ForeColor = Color.Red;
            this.lbl7.Location = new Point(60, 1);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new Size(13, 17);
            this.lbl7.TabIndex = 108;
            this.lbl7.Text = "*";
            this.lbl7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labid
            // 
            this.labid.AutoSize = true;
            this.labid.BorderColor = Color.White;
            this.labid.Dock = DockStyle.Right;
            this.labid.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labid.ForeColor = Color.FromArgb(51, 51, 51);
            this.labid.Location = new Point(73, 1);
            this.labid.Name = "labid";
            this.labid.RoundeStyle = LabelRound.RoundStyle.All;
            this.labid.Size = new Size(68, 17);
            this.labid.TabIndex = 16;
            this.labid.Text = "身份证号：";
            this.labid.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panContact
            // 
            this.panContact.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panContact.BackColor = Color.Transparent;
            this.panContact.Controls.Add(this.lbl4);
            this.panContact.Controls.Add(this.labContact);
            this.panContact.Location = new Point(1, 93);
            this.panContact.Name = "panContact";
            this.panContact.Padding = new Padding(1);
            this.panContact.Size = new Size(109, 22);
            this.panContact.TabIndex = 127;
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Dock = DockStyle.Right;
            this.lbl4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl4.ForeColor = Color.Red;
            this.lbl4.Location = new Point(39, 1);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new Size(13, 17);
            this.lbl4.TabIndex = 108;
            this.lbl4.Text = "*";
            this.lbl4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labContact
            // 
            this.labContact.AutoSize = true;
            this.labContact.BorderColor = Color.White;
            this.labContact.Dock = DockStyle.Right;
            this.labContact.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labContact.ForeColor = Color.FromArgb(51, 51, 51);
            this.labContact.Location = new Point(52, 1);
            this.labContact.Name = "labContact";
            this.labContact.RoundeStyle = LabelRound.RoundStyle.All;
            this.labContact.Size = new Size(56, 17);
            this.labContact.TabIndex = 17;
            this.labContact.Text = "联系人：";
            this.labContact.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panEmail
            // 
            this.panEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panEmail.BackColor = Color.Transparent;
            this.panEmail.Controls.Add(this.lbl6);
            this.panEmail.Controls.Add(this.labEmail);
            this.panEmail.Location = new Point(1, 131);
            this.panEmail.Name = "panEmail";
            this.panEmail.Padding = new Padding(1);
            this.panEmail.Size = new Size(109, 22);
            this.panEmail.TabIndex = 128;
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Dock = DockStyle.Right;
            this.lbl6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl6.ForeColor = Color.Red;
            this.lbl6.Location = new Point(51, 1);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new Size(13, 17);
            this.lbl6.TabIndex = 108;
            this.lbl6.Text = "*";
            this.lbl6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.BorderColor = Color.White;
            this.labEmail.Dock = DockStyle.Right;
            this.labEmail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labEmail.ForeColor = Color.FromArgb(51, 51, 51);
            this.labEmail.Location = new Point(64, 1);
            this.labEmail.Name = "labEmail";
            this.labEmail.RoundeStyle = LabelRound.RoundStyle.All;
            this.labEmail.Size = new Size(44, 17);
            this.labEmail.TabIndex = 24;
            this.labEmail.Text = "邮箱：";
            this.labEmail.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labTitleSize
            // 
            this.labTitleSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labTitleSize.AutoSize = true;
            this.labTitleSize.BackColor = Color.Transparent;
            this.labTitleSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTitleSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labTitleSize.Location = new Point(868, 135);
            this.labTitleSize.Margin = new Padding(2, 0, 2, 0);
            this.labTitleSize.Name = "labTitleSize";
            this.labTitleSize.Size = new Size(30, 16);
            this.labTitleSize.TabIndex = 112;
            this.labTitleSize.Text = "0/18";
            this.labTitleSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbxContact
            // 
            this.tbxContact.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxContact.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxContact.Location = new Point(117, 91);
            this.tbxContact.MaxLength = 30;
            this.tbxContact.Multiline = true;
            this.tbxContact.Name = "tbxContact";
            this.tbxContact.Size = new Size(280, 26);
            this.tbxContact.TabIndex = 1;
            this.tbxContact.TextChanged += new System.EventHandler(this.tbxContact_TextChanged);
            // 
            // labEmailSize
            // 
            this.labEmailSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labEmailSize.AutoSize = true;
            this.labEmailSize.BackColor = Color.Transparent;
            this.labEmailSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labEmailSize.Location = new Point(402, 134);
            this.labEmailSize.Margin = new Padding(2, 0, 2, 0);
            this.labEmailSize.Name = "labEmailSize";
            this.labEmailSize.Size = new Size(30, 16);
            this.labEmailSize.TabIndex = 111;
            this.labEmailSize.Text = "0/30";
            this.labEmailSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbxPhone
            // 
            this.tbxPhone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxPhone.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxPhone.Location = new Point(582, 91);
            this.tbxPhone.MaxLength = 20;
            this.tbxPhone.Multiline = true;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.Size = new Size(280, 26);
            this.tbxPhone.TabIndex = 2;
            this.tbxPhone.TextChanged += new System.EventHandler(this.tbxPhone_TextChanged);
            // 
            // tbxEmail
            // 
            this.tbxEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbxEmail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxEmail.Location = new Point(117, 129);
            this.tbxEmail.MaxLength = 30;
            this.tbxEmail.Multiline = true;
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.Size = new Size(280, 26);
            this.tbxEmail.TabIndex = 3;
            this.tbxEmail.TextChanged += new System.EventHandler(this.tbxEmail_TextChanged);
            // 
            // labPhoneSize
            // 
            this.labPhoneSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labPhoneSize.AutoSize = true;
            this.labPhoneSize.BackColor = Color.Transparent;
            this.labPhoneSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labPhoneSize.Location = new Point(867, 97);
            this.labPhoneSize.Margin = new Padding(2, 0, 2, 0);
            this.labPhoneSize.Name = "labPhoneSize";
            this.labPhoneSize.Size = new Size(30, 16);
            this.labPhoneSize.TabIndex = 110;
            this.labPhoneSize.Text = "0/20";
            this.labPhoneSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtId
            // 
            this.txtId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtId.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtId.Location = new Point(582, 129);
            this.txtId.MaxLength = 18;
            this.txtId.Multiline = true;
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(280, 26);
            this.txtId.TabIndex = 4;
            this.txtId.TextChanged += new System.EventHandler(this.txtId_TextChanged);
            // 
            // labContactSize
            // 
            this.labContactSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labContactSize.AutoSize = true;
            this.labContactSize.BackColor = Color.Transparent;
            this.labContactSize.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labContactSize.ForeColor = Color.FromArgb(153, 153, 153);
            this.labContactSize.Location = new Point(402, 96);
            this.labContactSize.Margin = new Padding(2, 0, 2, 0);
            this.labContactSize.Name = "labContactSize";
            this.labContactSize.Size = new Size(30, 16);
            this.labContactSize.TabIndex = 109;
            this.labContactSize.Text = "0/30";
            this.labContactSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlAttachment.Controls.Add(this.flplBottomAttachmentList);
            this.pnlAttachment.Location = new Point(121, 175);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new Size(771, 58);
            this.pnlAttachment.TabIndex = 121;
            // 
            // flplBottomAttachmentList
            // 
            this.flplBottomAttachmentList.AutoScroll = true;
            this.flplBottomAttachmentList.Controls.Add(this.pnlAddAttachment);
            this.flplBottomAttachmentList.Dock = DockStyle.Fill;
            this.flplBottomAttachmentList.Location = new Point(0, 0);
            this.flplBottomAttachmentList.Margin = new Padding(0);
            this.flplBottomAttachmentList.Name = "flplBottomAttachmentList";
            this.flplBottomAttachmentList.Size = new Size(771, 58);
            this.flplBottomAttachmentList.TabIndex = 0;
            // 
            // pnlAddAttachment
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlAddAttachment.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlAddAttachment.Controls.Add(this.lblAddAttachment);
            this.pnlAddAttachment.Location = new Point(3, 3);
            this.pnlAddAttachment.Name = "pnlAddAttachment";
            this.pnlAddAttachment.Size = new Size(104, 38);
            this.pnlAddAttachment.TabIndex = 33;
            this.pnlAddAttachment.Visible = false;
            // 
            // lblAddAttachment
            // 
            this.lblAddAttachment.BackColor = Color.White;
            this.lblAddAttachment.BorderColor = Color.White;
            this.lblAddAttachment.Cursor = Cursors.Hand;
            this.lblAddAttachment.ForeColor = Color.FromArgb(14, 54, 106);
            this.lblAddAttachment.Image = global::WELRITEC.Apply.Properties.Resources.add;
            this.lblAddAttachment.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAddAttachment.Location = new Point(0, 1);
            this.lblAddAttachment.Name = "lblAddAttachment";
            this.lblAddAttachment.Radius = 3;
            this.lblAddAttachment.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblAddAttachment.Size = new Size(94, 32);
            this.lblAddAttachment.TabIndex = 12;
            this.lblAddAttachment.Text = "    添加附件";
            this.lblAddAttachment.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAddAttachment.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // labelRound14
            // 
            this.labelRound14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelRound14.BorderColor = Color.White;
            this.labelRound14.Enabled = false;
            this.labelRound14.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound14.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound14.Location = new Point(58, 188);
            this.labelRound14.Name = "labelRound14";
            this.labelRound14.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound14.Size = new Size(56, 17);
            this.labelRound14.TabIndex = 120;
            this.labelRound14.Text = "附件：";
            this.labelRound14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(58, 188);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 17);
            this.label1.TabIndex = 113;
            this.label1.Text = "*";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = Color.Transparent;
            tBorderRenderStyle11.LineColor = Color.Transparent;
            tBorderRenderStyle11.LineWidth = 0F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx4.Controls.Add(this.pnlCurrentModify);
            this.panelEx4.Controls.Add(this.pnlReasons);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Location = new Point(0, 160);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(958, 58);
            this.panelEx4.TabIndex = 141;
            // 
            // pnlCurrentModify
            // 
            this.pnlCurrentModify.BackColor = Color.FromArgb(254, 254, 239);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlCurrentModify.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlCurrentModify.Controls.Add(this.labelRound1);
            this.pnlCurrentModify.Controls.Add(this.lblCurrentModify);
            this.pnlCurrentModify.Location = new Point(32, 29);
            this.pnlCurrentModify.Name = "pnlCurrentModify";
            this.pnlCurrentModify.Size = new Size(860, 26);
            this.pnlCurrentModify.TabIndex = 115;
            this.pnlCurrentModify.Visible = false;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BorderColor = Color.White;
            this.labelRound1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound1.Location = new Point(16, 3);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound1.Size = new Size(68, 17);
            this.labelRound1.TabIndex = 112;
            this.labelRound1.Text = "正在修改：";
            this.labelRound1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCurrentModify
            // 
            this.lblCurrentModify.AutoEllipsis = true;
            this.lblCurrentModify.BorderColor = Color.White;
            this.lblCurrentModify.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCurrentModify.ForeColor = Color.Red;
            this.lblCurrentModify.Location = new Point(86, 3);
            this.lblCurrentModify.Name = "lblCurrentModify";
            this.lblCurrentModify.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblCurrentModify.Size = new Size(770, 17);
            this.lblCurrentModify.TabIndex = 113;
            this.lblCurrentModify.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlReasons
            // 
            this.pnlReasons.BackColor = Color.FromArgb(254, 254, 239);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlReasons.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlReasons.Controls.Add(this.labelRound4);
            this.pnlReasons.Controls.Add(this.lblReasons);
            this.pnlReasons.Location = new Point(32, 2);
            this.pnlReasons.Name = "pnlReasons";
            this.pnlReasons.Size = new Size(860, 26);
            this.pnlReasons.TabIndex = 126;
            this.pnlReasons.Visible = false;
            // 
            // labelRound4
            // 
            this.labelRound4.AutoSize = true;
            this.labelRound4.BorderColor = Color.White;
            this.labelRound4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelRound4.ForeColor = Color.FromArgb(51, 51, 51);
            this.labelRound4.Location = new Point(16, 3);
            this.labelRound4.Name = "labelRound4";
            this.labelRound4.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound4.Size = new Size(68, 17);
            this.labelRound4.TabIndex = 112;
            this.labelRound4.Text = "失败原因：";
            this.labelRound4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblReasons
            // 
            this.lblReasons.AutoEllipsis = true;
            this.lblReasons.BorderColor = Color.White;
            this.lblReasons.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblReasons.ForeColor = Color.Red;
            this.lblReasons.Location = new Point(86, 3);
            this.lblReasons.Name = "lblReasons";
            this.lblReasons.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblReasons.Size = new Size(770, 17);
            this.lblReasons.TabIndex = 113;
            this.lblReasons.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = Color.Transparent;
            tBorderRenderStyle14.LineColor = Color.Transparent;
            tBorderRenderStyle14.LineWidth = 0F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx7.Controls.Add(this.lblTenderName);
            this.panelEx7.Controls.Add(this.labPack);
            this.panelEx7.Controls.Add(this.lblProjectName);
            this.panelEx7.Controls.Add(this.pnlPacks);
            this.panelEx7.Controls.Add(this.lbl2);
            this.panelEx7.Controls.Add(this.lbl1);
            this.panelEx7.Dock = DockStyle.Top;
            this.panelEx7.Location = new Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(958, 160);
            this.panelEx7.TabIndex = 143;
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.BorderColor = Color.White;
            this.lblTenderName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTenderName.Location = new Point(47, 0);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTenderName.Size = new Size(68, 17);
            this.lblTenderName.TabIndex = 12;
            this.lblTenderName.Text = "项目名称：";
            this.lblTenderName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labPack
            // 
            this.labPack.AutoSize = true;
            this.labPack.BorderColor = Color.White;
            this.labPack.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labPack.ForeColor = Color.FromArgb(51, 51, 51);
            this.labPack.Location = new Point(51, 39);
            this.labPack.Name = "labPack";
            this.labPack.RoundeStyle = LabelRound.RoundStyle.All;
            this.labPack.Size = new Size(64, 17);
            this.labPack.TabIndex = 19;
            this.labPack.Text = "标段(包)：";
            this.labPack.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoEllipsis = true;
            this.lblProjectName.BorderColor = Color.White;
            this.lblProjectName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblProjectName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblProjectName.Location = new Point(117, 0);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblProjectName.Size = new Size(818, 17);
            this.lblProjectName.TabIndex = 13;
            this.lblProjectName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlPacks
            // 
            tBorderRenderStyle15.LineColor = Color.FromArgb(240, 240, 240);
            tBorderRenderStyle15.LineWidth = 1F;
            this.pnlPacks.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlPacks.Controls.Add(this.tlvPackInfo);
            this.pnlPacks.Controls.Add(this.flpPackInfoList);
            this.pnlPacks.Location = new Point(121, 30);
            this.pnlPacks.Name = "pnlPacks";
            this.pnlPacks.Padding = new Padding(1);
            this.pnlPacks.Size = new Size(771, 126);
            this.pnlPacks.TabIndex = 35;
            this.pnlPacks.SizeChanged += new System.EventHandler(this.pnlPacks_SizeChanged);
            // 
            // tlvPackInfo
            // 
            this.tlvPackInfo.AllColumns.Add(this.olvColName);
            this.tlvPackInfo.AllColumns.Add(this.olvColStatus);
            this.tlvPackInfo.AllColumns.Add(this.olvColOper);
            this.tlvPackInfo.AllowSelectNullItem = false;
            this.tlvPackInfo.BorderStyle = BorderStyle.None;
            this.tlvPackInfo.CellEditUseWholeCell = false;
            this.tlvPackInfo.Columns.AddRange(new ColumnHeader[] {
            this.olvColName,
            this.olvColStatus,
            this.olvColOper});
            this.tlvPackInfo.Cursor = Cursors.Default;
            this.tlvPackInfo.Dock = DockStyle.Fill;
            this.tlvPackInfo.FullRowSelect = true;
            this.tlvPackInfo.GridLineStyle.LineColor = Color.FromArgb(240, 240, 240);
            this.tlvPackInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.tlvPackInfo.HideSelection = false;
            this.tlvPackInfo.Location = new Point(1, 1);
            this.tlvPackInfo.Name = "tlvPackInfo";
            this.tlvPackInfo.RowHeight = 30;
            this.tlvPackInfo.ShowGroups = false;
            this.tlvPackInfo.Size = new Size(769, 124);
            this.tlvPackInfo.TabIndex = 1;
            this.tlvPackInfo.UseCompatibleStateImageBehavior = false;
            this.tlvPackInfo.View = System.Windows.Forms.View.Details;
            this.tlvPackInfo.VirtualMode = true;
            this.tlvPackInfo.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvPackInfo_CellClick);
            this.tlvPackInfo.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvPackInfo_CellOver);
            // 
            // olvColName
            // 
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = Color.Empty;
            this.olvColName.Text = "标段编号及名称";
            // 
            // olvColStatus
            // 
            this.olvColStatus.ForeColor = Color.Empty;
            this.olvColStatus.Text = "状态";
            this.olvColStatus.Width = 120;
            // 
            // olvColOper
            // 
            this.olvColOper.ForeColor = Color.Empty;
            this.olvColOper.Text = "操作";
            this.olvColOper.Width = 120;
            // 
            // flpPackInfoList
            // 
            this.flpPackInfoList.AutoScroll = true;
            this.flpPackInfoList.Dock = DockStyle.Fill;
            this.flpPackInfoList.Location = new Point(1, 1);
            this.flpPackInfoList.Margin = new Padding(0);
            this.flpPackInfoList.Name = "flpPackInfoList";
            this.flpPackInfoList.Size = new Size(769, 124);
            this.flpPackInfoList.TabIndex = 0;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl2.ForeColor = Color.Red;
            this.lbl2.Location = new Point(39, 41);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new Size(13, 17);
            this.lbl2.TabIndex = 108;
            this.lbl2.Text = "*";
            this.lbl2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl1.ForeColor = Color.Red;
            this.lbl1.Location = new Point(36, 3);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(13, 17);
            this.lbl1.TabIndex = 108;
            this.lbl1.Text = "*";
            this.lbl1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.Transparent;
            tBorderRenderStyle16.LineColor = Color.Transparent;
            tBorderRenderStyle16.LineWidth = 0F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx3.Controls.Add(this.btnSubmit);
            this.panelEx3.Controls.Add(this.btnCancel);
            this.panelEx3.Dock = DockStyle.Bottom;
            this.panelEx3.Location = new Point(0, 966);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(958, 63);
            this.panelEx3.TabIndex = 114;
            this.panelEx3.Visible = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSubmit.BackColor = Color.FromArgb(18, 67, 133);
            this.btnSubmit.BorderColor = Color.FromArgb(18, 67, 133);
            this.btnSubmit.Cursor = Cursors.Hand;
            this.btnSubmit.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnSubmit.Location = new Point(367, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RoundeStyle = LabelRound.RoundStyle.All;
            this.btnSubmit.Size = new Size(100, 30);
            this.btnSubmit.TabIndex = 110;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(102, 102, 102);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.Location = new Point(477, 16);
            this.btnCancel.Margin = new Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 111;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.FromArgb(18, 67, 133);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.lblWath);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(958, 30);
            this.panelEx2.TabIndex = 3;
            this.panelEx2.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Image = ((Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new Point(925, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblWath
            // 
            this.lblWath.AutoSize = true;
            this.lblWath.BackColor = Color.Transparent;
            this.lblWath.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblWath.ForeColor = Color.White;
            this.lblWath.Location = new Point(12, 6);
            this.lblWath.Name = "lblWath";
            this.lblWath.Size = new Size(61, 19);
            this.lblWath.TabIndex = 2;
            this.lblWath.Text = "报名情况";
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = Color.FromArgb(99, 99, 99);
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new Point(201, 227);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new Size(547, 126);
            this.panelBidLoading.TabIndex = 108;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = Color.Transparent;
            this.lblRemainingTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = Color.White;
            this.lblRemainingTime.Location = new Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = Color.Transparent;
            this.lblSpeed.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = Color.White;
            this.lblSpeed.Location = new Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = Color.Transparent;
            this.lblFileSize.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = Color.White;
            this.lblFileSize.Location = new Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = Color.Transparent;
            this.lblDes.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDes.ForeColor = Color.White;
            this.lblDes.Location = new Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = Color.RoyalBlue;
            this.progressBar.Location = new Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = false;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = Color.Empty;
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.NotShowToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(125, 26);
            // 
            // NotShowToolStripMenuItem
            // 
            this.NotShowToolStripMenuItem.Name = "NotShowToolStripMenuItem";
            this.NotShowToolStripMenuItem.Size = new Size(124, 22);
            this.NotShowToolStripMenuItem.Text = "不再展示";
            this.NotShowToolStripMenuItem.Click += new System.EventHandler(this.NotShowToolStripMenuItem_Click);
            // 
            // FrmWatchApply
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(960, 1061);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelBidLoading);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = SystemColors.ControlLightLight;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmWatchApply";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.FrmWatchApply_FormClosing);
            this.Shown += new System.EventHandler(this.FrmWatchApply_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmWatchApply_SizeChanged);
            this.pnlTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panJoint.ResumeLayout(false);
            this.pnlIsJointBidding.ResumeLayout(false);
            this.pnlIsJointBidding.PerformLayout();
            this.pnlSelectedJointIfo.ResumeLayout(false);
            this.pnlSelectedJointIfo.PerformLayout();
            this.pnlJointAttachmentList.ResumeLayout(false);
            this.flpJointAttachmentList.ResumeLayout(false);
            this.pnlAddJointAttachment.ResumeLayout(false);
            this.panbmInfo.ResumeLayout(false);
            this.panbmInfo.PerformLayout();
            this.pnlLinerInfo.ResumeLayout(false);
            this.pnlLinerInfo.PerformLayout();
            this.panBaom.ResumeLayout(false);
            this.panBaom.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panPhone.ResumeLayout(false);
            this.panPhone.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panContact.ResumeLayout(false);
            this.panContact.PerformLayout();
            this.panEmail.ResumeLayout(false);
            this.panEmail.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.flplBottomAttachmentList.ResumeLayout(false);
            this.pnlAddAttachment.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlCurrentModify.ResumeLayout(false);
            this.pnlCurrentModify.PerformLayout();
            this.pnlReasons.ResumeLayout(false);
            this.pnlReasons.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlPacks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvPackInfo)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private PictureBox picClose;
        private Label lblWath;
        private PanelEx pnlMain;
        private LabelRound labPack;
        private LabelRound lblTenderName;
        private LabelRound lblProjectName;
        private PanelEx pnlPacks;
        private FlowLayoutPanel flpPackInfoList;
        private Panel panelBidLoading;
        private Label lblRemainingTime;
        private Label lblSpeed;
        private Label lblFileSize;
        private Label lblDes;
        private ProgressBar progressBar;
        private Label lbl1;
        private Label lbl2;
        private PanelEx panelEx5;
        private PanelEx pnlLinerInfo;
        private Label labTitleSize;
        private TextBox tbxContact;
        private Label labEmailSize;
        private TextBox tbxPhone;
        private TextBox tbxEmail;
        private Label labPhoneSize;
        private TextBox txtId;
        private Label labContactSize;
        private LabelRound labelRound14;
        private PanelEx pnlAttachment;
        private FlowLayoutPanel flplBottomAttachmentList;
        private PanelEx pnlAddAttachment;
        private LabelRound lblAddAttachment;
        private ObjectListViewEx.TreeListView tlvPackInfo;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColStatus;
        private ObjectListViewEx.OLVColumn olvColOper;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private LabelRound btnSubmit;
        private Button btnCancel;
        private PanelEx pnlTip;
        private Label lblTip;
        private PictureBox picCloseTip;
        private LabelRound labelRound1;
        private LabelRound lblCurrentModify;
        private PanelEx pnlCurrentModify;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem NotShowToolStripMenuItem;
        private Label label1;
        private Panel pnlIsJointBidding;
        private RadioButton rdoNo;
        private RadioButton rdoYes;
        private LabelRound lblIsJointBidding;
        private Label label12;
        private Panel pnlJointBiddingShow;
        private PanelEx pnlReasons;
        private LabelRound labelRound4;
        private LabelRound lblReasons;
        private Panel pnlSelectedJointIfo;
        private LabelRound lblJointUserInfo;
        private Label label3;
        private LabelRound lbljointAtt;
        private PanelEx pnlJointAttachmentList;
        private FlowLayoutPanel flpJointAttachmentList;
        private PanelEx pnlAddJointAttachment;
        private LabelRound lblAddJointAttachment;
        private LabelRound lblJointUsers;
        private Panel panContact;
        private Label lbl4;
        private LabelRound labContact;
        private Panel panEmail;
        private Label lbl6;
        private LabelRound labEmail;
        private Panel panPhone;
        private Label lbl5;
        private LabelRound labPhone;
        private Panel panel2;
        private Label lbl7;
        private LabelRound labid;
        private Panel panBaom;
        private Panel panel3;
        private Panel panel4;
        private Label label4;
        private LabelRound labelRound3;
        private Panel panel5;
        private Label label5;
        private LabelRound labelRound5;
        private Panel panel6;
        private Label label6;
        private LabelRound labelRound6;
        private Label labsignLinkerIdSize;
        private TextBox tbxsignLinker;
        private Label labLinkerEmailSize;
        private TextBox tbxsignLinkerPhone;
        private TextBox tbxsignLinkerEmail;
        private Label labsignLinkerPhoneSize;
        private TextBox tbxsignLinkerId;
        private Label labsignLinkerSize;
        private Panel panbmInfo;
        private Label label2;
        private LabelRound labelRound2;
        private PanelEx panelEx3;
        private PanelEx panJoint;
        private PanelEx panelEx4;
        private PanelEx panelEx7;
    }
}
