using Comm.Controls.VCL;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    partial class FrmAskComplaint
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAskComplaint));
            this.panelEx1 = new PanelEx();
            this.pnlBackground = new PanelEx();
            this.pnlMain = new PanelEx();
            this.pnlAddA = new PanelEx();
            this.panelEx4 = new PanelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelRound2 = new LabelRound();
            this.labAttach = new LabelRound();
            this.panelEx5 = new PanelEx();

            // 异议诉求控件初始化
            this.txtAppeal = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.labRemarkSize = new System.Windows.Forms.Label();
            this.labelRoundRemark = new LabelRound();
            this.label5 = new System.Windows.Forms.Label();
            this.labAppealSize = new System.Windows.Forms.Label();
            this.labelRound5 = new LabelRound();

            // 异议事项和依据控件初始化
            this.txtReasonAndBasic = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labReasonAndBasicSize = new System.Windows.Forms.Label();
            this.labelRound4 = new LabelRound();

            // 异议标题控件初始化
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labClarificationTitleSize = new System.Windows.Forms.Label();
            this.labelRound3 = new LabelRound();
            this.packCodeCombox = new System.Windows.Forms.ComboBox();
            this.cbxObjectionType = new System.Windows.Forms.ComboBox();
            this.cbxComplainSupplier = new MultiSelectDropdown();
            this.lblTenderName = new LabelRound();
            this.lbl1 = new System.Windows.Forms.Label();
            this.tbxContact = new System.Windows.Forms.TextBox();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.labPhone = new LabelRound();
            this.lblProjectName = new LabelRound();
            this.tbxPhone = new System.Windows.Forms.TextBox();
            this.labPack = new LabelRound();
            this.labObjectionType = new LabelRound();
            this.labComplainSupplier = new LabelRound();
            this.lbl4 = new System.Windows.Forms.Label();
            this.labContactSize = new System.Windows.Forms.Label();
            this.labContact = new LabelRound();
            this.labPhoneSize = new System.Windows.Forms.Label();
            this.pnlTop = new PanelEx();
            this.lblSumit = new LabelRound();
            this.panelEx2 = new PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.labAskQuse = new System.Windows.Forms.Label();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelEx1.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAddA.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelBidLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;

            this.panelEx1.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
            };
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.Controls.Add(this.pnlBackground);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(960, 835);
            this.panelEx1.TabIndex = 2;
            // 
            // pnlBackground
            // 
            this.pnlBackground.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.pnlBackground.Controls.Add(this.pnlMain);
            this.pnlBackground.Controls.Add(this.pnlTop);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 34);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(958, 799);
            this.pnlBackground.TabIndex = 35;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.pnlMain.Controls.Add(this.pnlAddA);
            this.pnlMain.Controls.Add(this.panelEx5);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(958, 758);
            this.pnlMain.TabIndex = 13;
            // 
            // pnlAddA
            // 
            this.pnlAddA.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.pnlAddA.Controls.Add(this.panelEx4);
            this.pnlAddA.Controls.Add(this.labAttach);
            this.pnlAddA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddA.Location = new System.Drawing.Point(0, 635);
            this.pnlAddA.Name = "pnlAddA";
            this.pnlAddA.Padding = new System.Windows.Forms.Padding(0, 8, 30, 0);
            this.pnlAddA.Size = new System.Drawing.Size(958, 121);
            this.pnlAddA.TabIndex = 116;
            // 
            // panelEx4
            // 
            this.panelEx4.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.panelEx4.Controls.Add(this.flowLayoutPanel1);
            this.panelEx4.Controls.Add(this.labelRound2);
            this.panelEx4.Location = new System.Drawing.Point(73, 36);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(820, 71);
            this.panelEx4.TabIndex = 34;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(87, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(731, 68);
            this.flowLayoutPanel1.TabIndex = 30;
            // 
            // labelRound2
            // 
            this.labelRound2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.labelRound2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.labelRound2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(54)))), ((int)(((byte)(106)))));
            this.labelRound2.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.xuanZeBiaoDuan2x_1;
            this.labelRound2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound2.Location = new System.Drawing.Point(8, 9);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.Radius = 3;
            this.labelRound2.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound2.Size = new System.Drawing.Size(73, 32);
            this.labelRound2.TabIndex = 29;
            this.labelRound2.Text = "    添加";
            this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound2.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // labAttach
            // 
            this.labAttach.AutoSize = true;
            this.labAttach.BorderColor = System.Drawing.Color.White;
            this.labAttach.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAttach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labAttach.Location = new System.Drawing.Point(52, 11);
            this.labAttach.Name = "labAttach";
            this.labAttach.RoundeStyle = LabelRound.RoundStyle.All;
            this.labAttach.Size = new System.Drawing.Size(68, 17);
            this.labAttach.TabIndex = 15;
            this.labAttach.Text = "异议附件：";
            this.labAttach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx5
            // 
            this.panelEx5.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.panelEx5.Controls.Add(this.txtAppeal);
            this.panelEx5.Controls.Add(this.txtRemark);
            this.panelEx5.Controls.Add(this.labRemarkSize);
            this.panelEx5.Controls.Add(this.labelRoundRemark);
            this.panelEx5.Controls.Add(this.label5);
            this.panelEx5.Controls.Add(this.labAppealSize);
            this.panelEx5.Controls.Add(this.labelRound5);
            this.panelEx5.Controls.Add(this.txtReasonAndBasic);
            this.panelEx5.Controls.Add(this.label3);
            this.panelEx5.Controls.Add(this.labReasonAndBasicSize);
            this.panelEx5.Controls.Add(this.labelRound4);
            this.panelEx5.Controls.Add(this.txtTitle);
            this.panelEx5.Controls.Add(this.label2);
            this.panelEx5.Controls.Add(this.labClarificationTitleSize);
            this.panelEx5.Controls.Add(this.labelRound3);
            this.panelEx5.Controls.Add(this.packCodeCombox);
            this.panelEx5.Controls.Add(this.cbxObjectionType);
            this.panelEx5.Controls.Add(this.cbxComplainSupplier);
            this.panelEx5.Controls.Add(this.lblTenderName);
            this.panelEx5.Controls.Add(this.lbl1);
            this.panelEx5.Controls.Add(this.tbxContact);
            this.panelEx5.Controls.Add(this.lbl5);
            this.panelEx5.Controls.Add(this.lbl2);
            this.panelEx5.Controls.Add(this.labPhone);
            this.panelEx5.Controls.Add(this.lblProjectName);
            this.panelEx5.Controls.Add(this.tbxPhone);
            this.panelEx5.Controls.Add(this.labPack);
            this.panelEx5.Controls.Add(this.labObjectionType);
            this.panelEx5.Controls.Add(this.labComplainSupplier);
            this.panelEx5.Controls.Add(this.lbl4);
            this.panelEx5.Controls.Add(this.labContactSize);
            this.panelEx5.Controls.Add(this.labContact);
            this.panelEx5.Controls.Add(this.labPhoneSize);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(958, 635);
            this.panelEx5.TabIndex = 113;

            // 
            // txtAppeal
            // 
            this.txtAppeal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAppeal.Location = new System.Drawing.Point(122, 400);
            this.txtAppeal.MaxLength = 500;
            this.txtAppeal.Multiline = true;
            this.txtAppeal.Name = "txtAppeal";
            this.txtAppeal.Size = new System.Drawing.Size(771, 121);
            this.txtAppeal.TabIndex = 122;
            this.txtAppeal.TextChanged += new System.EventHandler(this.txtAppeal_TextChanged);
            // 
            // 备注文本框
            // 
            this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRemark.Location = new System.Drawing.Point(122, 540);
            this.txtRemark.MaxLength = 500;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(771, 93);
            this.txtRemark.TabIndex = 126;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // 备注文本框字符计数
            // 
            this.labRemarkSize.AutoSize = true;
            this.labRemarkSize.BackColor = System.Drawing.Color.Transparent;
            this.labRemarkSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRemarkSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labRemarkSize.Location = new System.Drawing.Point(894, 544);
            this.labRemarkSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labRemarkSize.Name = "labRemarkSize";
            this.labRemarkSize.Size = new System.Drawing.Size(36, 16);
            this.labRemarkSize.TabIndex = 127;
            this.labRemarkSize.Text = "0/500";
            this.labRemarkSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 备注标签
            // 
            this.labelRoundRemark.AutoSize = true;
            this.labelRoundRemark.BorderColor = System.Drawing.Color.White;
            this.labelRoundRemark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRoundRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRoundRemark.Location = new System.Drawing.Point(68, 538);
            this.labelRoundRemark.Name = "labelRoundRemark";
            this.labelRoundRemark.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRoundRemark.Size = new System.Drawing.Size(44, 17);
            this.labelRoundRemark.TabIndex = 125;
            this.labelRoundRemark.Text = "备注：";
            this.labelRoundRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 必填标记label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(38, 400);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 17);
            this.label5.TabIndex = 124;
            this.label5.Text = "*";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labAppealSize
            // 
            this.labAppealSize.AutoSize = true;
            this.labAppealSize.BackColor = System.Drawing.Color.Transparent;
            this.labAppealSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAppealSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labAppealSize.Location = new System.Drawing.Point(894, 404);
            this.labAppealSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAppealSize.Name = "labAppealSize";
            this.labAppealSize.Size = new System.Drawing.Size(36, 16);
            this.labAppealSize.TabIndex = 125;
            this.labAppealSize.Text = "0/500";
            this.labAppealSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound5
            // 
            this.labelRound5.AutoSize = true;
            this.labelRound5.BorderColor = System.Drawing.Color.White;
            this.labelRound5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound5.Location = new System.Drawing.Point(52, 398);
            this.labelRound5.Name = "labelRound5";
            this.labelRound5.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound5.Size = new System.Drawing.Size(68, 17);
            this.labelRound5.TabIndex = 123;
            this.labelRound5.Text = "异议诉求：";
            this.labelRound5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReasonAndBasic
            // 
            this.txtReasonAndBasic.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtReasonAndBasic.Location = new System.Drawing.Point(122, 230);
            this.txtReasonAndBasic.MaxLength = 500;
            this.txtReasonAndBasic.Multiline = true;
            this.txtReasonAndBasic.Name = "txtReasonAndBasic";
            this.txtReasonAndBasic.Size = new System.Drawing.Size(771, 150);
            this.txtReasonAndBasic.TabIndex = 118;
            this.txtReasonAndBasic.TextChanged += new System.EventHandler(this.txtReasonAndBasic_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(5, 234);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 17);
            this.label3.TabIndex = 120;
            this.label3.Text = "*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labReasonAndBasicSize
            // 
            this.labReasonAndBasicSize.AutoSize = true;
            this.labReasonAndBasicSize.BackColor = System.Drawing.Color.Transparent;
            this.labReasonAndBasicSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labReasonAndBasicSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labReasonAndBasicSize.Location = new System.Drawing.Point(895, 233);
            this.labReasonAndBasicSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labReasonAndBasicSize.Name = "labReasonAndBasicSize";
            this.labReasonAndBasicSize.Size = new System.Drawing.Size(36, 16);
            this.labReasonAndBasicSize.TabIndex = 121;
            this.labReasonAndBasicSize.Text = "0/500";
            this.labReasonAndBasicSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound4
            // 
            this.labelRound4.AutoSize = true;
            this.labelRound4.BorderColor = System.Drawing.Color.White;
            this.labelRound4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound4.Location = new System.Drawing.Point(16, 229);
            this.labelRound4.Name = "labelRound4";
            this.labelRound4.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound4.Size = new System.Drawing.Size(104, 17);
            this.labelRound4.TabIndex = 119;
            this.labelRound4.Text = "异议事项和依据：";
            this.labelRound4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.Location = new System.Drawing.Point(122, 182);
            this.txtTitle.MaxLength = 200;
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(771, 26);
            this.txtTitle.TabIndex = 114;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtClarificationTitle_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(33, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 17);
            this.label2.TabIndex = 116;
            this.label2.Text = "*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labClarificationTitleSize
            // 
            this.labClarificationTitleSize.AutoSize = true;
            this.labClarificationTitleSize.BackColor = System.Drawing.Color.Transparent;
            this.labClarificationTitleSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labClarificationTitleSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labClarificationTitleSize.Location = new System.Drawing.Point(896, 187);
            this.labClarificationTitleSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labClarificationTitleSize.Name = "labClarificationTitleSize";
            this.labClarificationTitleSize.Size = new System.Drawing.Size(36, 16);
            this.labClarificationTitleSize.TabIndex = 117;
            this.labClarificationTitleSize.Text = "0/200";
            this.labClarificationTitleSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound3
            // 
            this.labelRound3.AutoSize = true;
            this.labelRound3.BorderColor = System.Drawing.Color.White;
            this.labelRound3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound3.Location = new System.Drawing.Point(52, 186);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.RoundeStyle = LabelRound.RoundStyle.All;
            this.labelRound3.Size = new System.Drawing.Size(68, 17);
            this.labelRound3.TabIndex = 115;
            this.labelRound3.Text = "异议标题：";
            this.labelRound3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // packCodeCombox
            // 
            this.packCodeCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.packCodeCombox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.packCodeCombox.FormattingEnabled = true;
            this.packCodeCombox.Location = new System.Drawing.Point(122, 42);
            this.packCodeCombox.Name = "packCodeCombox";
            this.packCodeCombox.Size = new System.Drawing.Size(190, 25);
            this.packCodeCombox.TabIndex = 112;
            this.packCodeCombox.SelectedIndexChanged += new System.EventHandler(this.packCodeCombox_SelectedIndexChanged);
            // 
            // cbxObjectionType
            // 
            this.cbxObjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObjectionType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxObjectionType.FormattingEnabled = true;
            this.cbxObjectionType.Location = new System.Drawing.Point(412, 42);
            this.cbxObjectionType.Name = "cbxObjectionType";
            this.cbxObjectionType.Size = new System.Drawing.Size(190, 25);
            this.cbxObjectionType.TabIndex = 113;
            //
            // cbxComplainSupplier
            //
            this.cbxComplainSupplier.BackColor = System.Drawing.Color.White;
            this.cbxComplainSupplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxComplainSupplier.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxComplainSupplier.Location = new System.Drawing.Point(122, 84);
            this.cbxComplainSupplier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxComplainSupplier.Name = "cbxComplainSupplier";
            this.cbxComplainSupplier.PlaceholderText = "请选择投诉单位";
            this.cbxComplainSupplier.Size = new System.Drawing.Size(480, 32);
            this.cbxComplainSupplier.TabIndex = 114;
            this.cbxComplainSupplier.SelectionChanged += new System.EventHandler(this.cbxComplainSupplier_SelectionChanged);
            //
            // lblTenderName
            //
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.BorderColor = System.Drawing.Color.White;
            this.lblTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTenderName.Location = new System.Drawing.Point(52, 12);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTenderName.Size = new System.Drawing.Size(68, 17);
            this.lblTenderName.TabIndex = 12;
            this.lblTenderName.Text = "项目名称：";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl1.ForeColor = System.Drawing.Color.Red;
            this.lbl1.Location = new System.Drawing.Point(41, 15);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(13, 17);
            this.lbl1.TabIndex = 108;
            this.lbl1.Text = "*";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxContact
            // 
            this.tbxContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxContact.Location = new System.Drawing.Point(122, 134);
            this.tbxContact.MaxLength = 50;
            this.tbxContact.Multiline = true;
            this.tbxContact.Name = "tbxContact";
            this.tbxContact.Size = new System.Drawing.Size(190, 26);
            this.tbxContact.TabIndex = 1;
            this.tbxContact.TextChanged += new System.EventHandler(this.tbxContact_TextChanged);
            this.tbxContact.KeyPress += Combox_KeyPress;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl5.ForeColor = System.Drawing.Color.Red;
            this.lbl5.Location = new System.Drawing.Point(352, 141);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(13, 17);
            this.lbl5.TabIndex = 108;
            this.lbl5.Text = "*";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl2.ForeColor = System.Drawing.Color.Red;
            this.lbl2.Location = new System.Drawing.Point(44, 44);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(13, 17);
            this.lbl2.TabIndex = 108;
            this.lbl2.Text = "*";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPhone
            // 
            this.labPhone.AutoSize = true;
            this.labPhone.BorderColor = System.Drawing.Color.White;
            this.labPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labPhone.Location = new System.Drawing.Point(362, 139);
            this.labPhone.Name = "labPhone";
            this.labPhone.RoundeStyle = LabelRound.RoundStyle.All;
            this.labPhone.Size = new System.Drawing.Size(44, 17);
            this.labPhone.TabIndex = 22;
            this.labPhone.Text = "电话：";
            this.labPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoEllipsis = true;
            this.lblProjectName.BorderColor = System.Drawing.Color.White;
            this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblProjectName.Location = new System.Drawing.Point(119, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblProjectName.Size = new System.Drawing.Size(774, 17);
            this.lblProjectName.TabIndex = 13;
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPhone
            // 
            this.tbxPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxPhone.Location = new System.Drawing.Point(412, 136);
            this.tbxPhone.MaxLength = 20;
            this.tbxPhone.Multiline = true;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.Size = new System.Drawing.Size(190, 26);
            this.tbxPhone.TabIndex = 2;
            this.tbxPhone.TextChanged += new System.EventHandler(this.tbxPhone_TextChanged);
            this.tbxPhone.KeyPress += Combox_KeyPress;
            // 
            // labPack
            // 
            this.labPack.AutoSize = true;
            this.labPack.BorderColor = System.Drawing.Color.White;
            this.labPack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labPack.Location = new System.Drawing.Point(56, 45);
            this.labPack.Name = "labPack";
            this.labPack.RoundeStyle = LabelRound.RoundStyle.All;
            this.labPack.Size = new System.Drawing.Size(64, 17);
            this.labPack.TabIndex = 19;
            this.labPack.Text = "标段(包)：";
            this.labPack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labObjectionType
            // 
            this.labObjectionType.AutoSize = true;
            this.labObjectionType.BorderColor = System.Drawing.Color.White;
            this.labObjectionType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labObjectionType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labObjectionType.Location = new System.Drawing.Point(334, 45);
            this.labObjectionType.Name = "labObjectionType";
            this.labObjectionType.RoundeStyle = LabelRound.RoundStyle.All;
            this.labObjectionType.Size = new System.Drawing.Size(68, 17);
            this.labObjectionType.TabIndex = 19;
            this.labObjectionType.Text = "问题类型：";
            this.labObjectionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labComplainSupplier
            //
            this.labComplainSupplier.AutoSize = true;
            this.labComplainSupplier.BorderColor = System.Drawing.Color.White;
            this.labComplainSupplier.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labComplainSupplier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labComplainSupplier.Location = new System.Drawing.Point(52, 90);
            this.labComplainSupplier.Name = "labComplainSupplier";
            this.labComplainSupplier.RoundeStyle = LabelRound.RoundStyle.All;
            this.labComplainSupplier.Size = new System.Drawing.Size(68, 17);
            this.labComplainSupplier.TabIndex = 19;
            this.labComplainSupplier.Text = "投诉单位：";
            this.labComplainSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl4
            //
            this.lbl4.AutoSize = true;
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl4.ForeColor = System.Drawing.Color.Red;
            this.lbl4.Location = new System.Drawing.Point(52, 139);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(13, 17);
            this.lbl4.TabIndex = 108;
            this.lbl4.Text = "*";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labContactSize
            // 
            this.labContactSize.AutoSize = true;
            this.labContactSize.BackColor = System.Drawing.Color.Transparent;
            this.labContactSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labContactSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labContactSize.Location = new System.Drawing.Point(317, 140);
            this.labContactSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labContactSize.Name = "labContactSize";
            this.labContactSize.Size = new System.Drawing.Size(30, 16);
            this.labContactSize.TabIndex = 109;
            this.labContactSize.Text = "0/30";
            this.labContactSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labContact
            // 
            this.labContact.AutoSize = true;
            this.labContact.BorderColor = System.Drawing.Color.White;
            this.labContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labContact.Location = new System.Drawing.Point(64, 140);
            this.labContact.Name = "labContact";
            this.labContact.RoundeStyle = LabelRound.RoundStyle.All;
            this.labContact.Size = new System.Drawing.Size(56, 17);
            this.labContact.TabIndex = 17;
            this.labContact.Text = "联系人：";
            this.labContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPhoneSize
            // 
            this.labPhoneSize.AutoSize = true;
            this.labPhoneSize.BackColor = System.Drawing.Color.Transparent;
            this.labPhoneSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPhoneSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labPhoneSize.Location = new System.Drawing.Point(607, 140);
            this.labPhoneSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPhoneSize.Name = "labPhoneSize";
            this.labPhoneSize.Size = new System.Drawing.Size(30, 16);
            this.labPhoneSize.TabIndex = 110;
            this.labPhoneSize.Text = "0/20";
            this.labPhoneSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.pnlTop.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.pnlTop.Controls.Add(this.lblSumit);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlTop.Size = new System.Drawing.Size(958, 41);
            this.pnlTop.TabIndex = 4;
            // 
            // lblSumit
            //
            this.lblSumit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSumit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSumit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSumit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSumit.Location = new System.Drawing.Point(843, 6);
            this.lblSumit.Name = "lblSumit";
            this.lblSumit.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblSumit.Size = new System.Drawing.Size(100, 28);
            this.lblSumit.TabIndex = 7;
            this.lblSumit.Text = "提交";
            this.lblSumit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSumit.Click += new System.EventHandler(this.lblSumit_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.panelEx2.BorderRenderStyle = new TBorderRenderStyle()
            {
                LineWidth = 1,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false,
            };
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.labAskQuse);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(958, 34);
            this.panelEx2.TabIndex = 3;
            this.panelEx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(927, 5);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // labAskQuse
            //
            this.labAskQuse.AutoSize = true;
            this.labAskQuse.BackColor = System.Drawing.Color.Transparent;
            this.labAskQuse.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAskQuse.ForeColor = System.Drawing.Color.White;
            this.labAskQuse.Location = new System.Drawing.Point(8, 8);
            this.labAskQuse.Name = "labAskQuse";
            this.labAskQuse.Size = new System.Drawing.Size(61, 19);
            this.labAskQuse.TabIndex = 2;
            this.labAskQuse.Text = "发起异议";
            // 
            // panelBidLoading
            //
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(207, 250);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(547, 126);
            this.panelBidLoading.TabIndex = 108;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            //
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            //
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            //
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // FrmAskComplaint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(960, 835);
            this.Controls.Add(this.panelBidLoading);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(960, 700);
            this.Name = "FrmAskComplaint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAskQuestions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAskQuestions_FormClosed);
            this.panelEx1.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlAddA.ResumeLayout(false);
            this.pnlAddA.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelEx1;
        private PanelEx pnlTop;
        private PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label labAskQuse;
        private PanelEx pnlMain;
        private LabelRound labPack;
        private LabelRound labObjectionType;
        private LabelRound labComplainSupplier;
        private LabelRound lblTenderName;
        private LabelRound lblProjectName;
        private LabelRound labContact;
        private LabelRound labPhone;
        private LabelRound labAttach;
        private System.Windows.Forms.TextBox tbxPhone;
        private System.Windows.Forms.TextBox tbxContact;
        private PanelEx pnlBackground;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label labContactSize;
        private System.Windows.Forms.Label labPhoneSize;
        private PanelEx panelEx5;
        private PanelEx pnlAddA;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ComboBox packCodeCombox;
        private System.Windows.Forms.ComboBox cbxObjectionType;
        private MultiSelectDropdown cbxComplainSupplier;
        private PanelEx panelEx4;
        private LabelRound labelRound2;
        private LabelRound lblSumit;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labClarificationTitleSize;
        private LabelRound labelRound3;
        private System.Windows.Forms.TextBox txtAppeal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labAppealSize;
        private LabelRound labelRound5;
        private System.Windows.Forms.TextBox txtReasonAndBasic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labReasonAndBasicSize;
        private LabelRound labelRound4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label labRemarkSize;
        private LabelRound labelRoundRemark;
    }
}
