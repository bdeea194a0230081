namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class FrmCreateBulletinProcess
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateBulletinProcess));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExFourth = new Comm.Controls.VCL.PanelEx();
            this.panelExThird = new Comm.Controls.VCL.PanelEx();
            this.panelExSecond = new Comm.Controls.VCL.PanelEx();
            this.panelExFirst = new Comm.Controls.VCL.PanelEx();
            this.panelExButtom = new Comm.Controls.VCL.PanelEx();
            this.btnSign = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnNextOrUpload = new System.Windows.Forms.Button();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblFive = new System.Windows.Forms.Label();
            this.lblArrow4 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblFourth = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadingFile = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelExBody.SuspendLayout();
            this.panelExButtom.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelExHeader.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBody.Controls.Add(this.panelExFourth);
            this.panelExBody.Controls.Add(this.panelExThird);
            this.panelExBody.Controls.Add(this.panelExSecond);
            this.panelExBody.Controls.Add(this.panelExFirst);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(0, 52);
            this.panelExBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new System.Windows.Forms.Padding(22, 0, 22, 0);
            this.panelExBody.Size = new System.Drawing.Size(1004, 477);
            this.panelExBody.TabIndex = 5;
            // 
            // panelExFourth
            // 
            this.panelExFourth.AutoScroll = true;
            this.panelExFourth.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            this.panelExFourth.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExFourth.Location = new System.Drawing.Point(389, 266);
            this.panelExFourth.Name = "panelExFourth";
            this.panelExFourth.Size = new System.Drawing.Size(200, 100);
            this.panelExFourth.TabIndex = 0;
            this.panelExFourth.Visible = false;
            // 
            // panelExThird
            // 
            this.panelExThird.AutoScroll = true;
            this.panelExThird.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.panelExThird.BorderRenderStyle = tBorderRenderStyle3;
            this.panelExThird.Location = new System.Drawing.Point(714, 101);
            this.panelExThird.Name = "panelExThird";
            this.panelExThird.Size = new System.Drawing.Size(200, 100);
            this.panelExThird.TabIndex = 0;
            // 
            // panelExSecond
            // 
            this.panelExSecond.AutoScroll = true;
            this.panelExSecond.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelExSecond.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExSecond.Location = new System.Drawing.Point(389, 101);
            this.panelExSecond.Name = "panelExSecond";
            this.panelExSecond.Size = new System.Drawing.Size(200, 100);
            this.panelExSecond.TabIndex = 0;
            // 
            // panelExFirst
            // 
            this.panelExFirst.AutoScroll = true;
            this.panelExFirst.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            this.panelExFirst.BorderRenderStyle = tBorderRenderStyle5;
            this.panelExFirst.Location = new System.Drawing.Point(64, 101);
            this.panelExFirst.Name = "panelExFirst";
            this.panelExFirst.Size = new System.Drawing.Size(200, 100);
            this.panelExFirst.TabIndex = 0;
            // 
            // panelExButtom
            // 
            this.panelExButtom.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowRightLine = false;
            this.panelExButtom.BorderRenderStyle = tBorderRenderStyle6;
            this.panelExButtom.Controls.Add(this.btnSign);
            this.panelExButtom.Controls.Add(this.btnSave);
            this.panelExButtom.Controls.Add(this.panelEmpty);
            this.panelExButtom.Controls.Add(this.btnForward);
            this.panelExButtom.Controls.Add(this.btnNextOrUpload);
            this.panelExButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelExButtom.Location = new System.Drawing.Point(0, 529);
            this.panelExButtom.Name = "panelExButtom";
            this.panelExButtom.Size = new System.Drawing.Size(1004, 59);
            this.panelExButtom.TabIndex = 4;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(655, 13);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(105, 32);
            this.btnSign.TabIndex = 55;
            this.btnSign.Text = "电子签章";
            this.btnSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Visible = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(456, 14);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 31);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "另存为";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEmpty
            // 
            this.panelEmpty.Controls.Add(this.picLoading);
            this.panelEmpty.Location = new System.Drawing.Point(764, 3);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(150, 49);
            this.panelEmpty.TabIndex = 53;
            this.panelEmpty.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(60, 7);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 84;
            this.picLoading.TabStop = false;
            // 
            // btnForward
            // 
            this.btnForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForward.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForward.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForward.ForeColor = System.Drawing.Color.White;
            this.btnForward.Location = new System.Drawing.Point(356, 14);
            this.btnForward.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(94, 31);
            this.btnForward.TabIndex = 11;
            this.btnForward.Text = "上一步";
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.EnabledChanged += new System.EventHandler(this.btnForward_EnabledChanged);
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnNextOrUpload
            // 
            this.btnNextOrUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextOrUpload.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnNextOrUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextOrUpload.FlatAppearance.BorderSize = 0;
            this.btnNextOrUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextOrUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextOrUpload.ForeColor = System.Drawing.Color.White;
            this.btnNextOrUpload.Location = new System.Drawing.Point(556, 14);
            this.btnNextOrUpload.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNextOrUpload.Name = "btnNextOrUpload";
            this.btnNextOrUpload.Size = new System.Drawing.Size(93, 31);
            this.btnNextOrUpload.TabIndex = 10;
            this.btnNextOrUpload.Text = "下一步";
            this.btnNextOrUpload.UseVisualStyleBackColor = false;
            this.btnNextOrUpload.EnabledChanged += new System.EventHandler(this.btnNextOrUpload_EnabledChanged);
            this.btnNextOrUpload.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panelExHeader
            // 
            this.panelExHeader.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0F;
            tBorderRenderStyle7.ShowRightLine = false;
            this.panelExHeader.BorderRenderStyle = tBorderRenderStyle7;
            this.panelExHeader.Controls.Add(this.lblStep5);
            this.panelExHeader.Controls.Add(this.lblStep4);
            this.panelExHeader.Controls.Add(this.lblFive);
            this.panelExHeader.Controls.Add(this.lblArrow4);
            this.panelExHeader.Controls.Add(this.lblStep3);
            this.panelExHeader.Controls.Add(this.lblStep2);
            this.panelExHeader.Controls.Add(this.lblStep1);
            this.panelExHeader.Controls.Add(this.lblFourth);
            this.panelExHeader.Controls.Add(this.lblThird);
            this.panelExHeader.Controls.Add(this.lblSecond);
            this.panelExHeader.Controls.Add(this.lblFirst);
            this.panelExHeader.Controls.Add(this.lblArrow3);
            this.panelExHeader.Controls.Add(this.lblArrow1);
            this.panelExHeader.Controls.Add(this.lblArrow2);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Location = new System.Drawing.Point(0, 0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new System.Drawing.Size(1004, 52);
            this.panelExHeader.TabIndex = 4;
            // 
            // lblStep5
            // 
            this.lblStep5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblStep5.BackColor = System.Drawing.Color.Transparent;
            this.lblStep5.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤5_5;
            this.lblStep5.Location = new System.Drawing.Point(826, 7);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(35, 36);
            this.lblStep5.TabIndex = 121;
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblStep4.BackColor = System.Drawing.Color.Transparent;
            this.lblStep4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤4_4;
            this.lblStep4.Location = new System.Drawing.Point(621, 7);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(35, 39);
            this.lblStep4.TabIndex = 118;
            // 
            // lblFive
            // 
            this.lblFive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblFive.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblFive.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFive.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFive.Location = new System.Drawing.Point(866, 7);
            this.lblFive.Name = "lblFive";
            this.lblFive.Size = new System.Drawing.Size(128, 38);
            this.lblFive.TabIndex = 120;
            this.lblFive.Text = "第五步：提交完成";
            this.lblFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFive.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFive_Paint);
            // 
            // lblArrow4
            // 
            this.lblArrow4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblArrow4.ForeColor = System.Drawing.Color.Black;
            this.lblArrow4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow4.Location = new System.Drawing.Point(789, 7);
            this.lblArrow4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow4.Name = "lblArrow4";
            this.lblArrow4.Size = new System.Drawing.Size(32, 36);
            this.lblArrow4.TabIndex = 119;
            this.lblArrow4.Text = "     ";
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblStep3.BackColor = System.Drawing.Color.Transparent;
            this.lblStep3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤3_3;
            this.lblStep3.Location = new System.Drawing.Point(416, 7);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(35, 39);
            this.lblStep3.TabIndex = 118;
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblStep2.BackColor = System.Drawing.Color.Transparent;
            this.lblStep2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤2_2;
            this.lblStep2.Location = new System.Drawing.Point(213, 7);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(35, 39);
            this.lblStep2.TabIndex = 118;
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblStep1.BackColor = System.Drawing.Color.Transparent;
            this.lblStep1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤1;
            this.lblStep1.Location = new System.Drawing.Point(10, 7);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(35, 39);
            this.lblStep1.TabIndex = 118;
            // 
            // lblFourth
            // 
            this.lblFourth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblFourth.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblFourth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFourth.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFourth.Location = new System.Drawing.Point(661, 7);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new System.Drawing.Size(128, 38);
            this.lblFourth.TabIndex = 117;
            this.lblFourth.Text = "第四步：文件签章";
            this.lblFourth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFourth.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFourth_Paint);
            // 
            // lblThird
            // 
            this.lblThird.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblThird.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblThird.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblThird.ForeColor = System.Drawing.SystemColors.Window;
            this.lblThird.Location = new System.Drawing.Point(456, 7);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(128, 38);
            this.lblThird.TabIndex = 117;
            this.lblThird.Text = "第三步：生成PDF文件";
            this.lblThird.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThird.Paint += new System.Windows.Forms.PaintEventHandler(this.lblThird_Paint);
            // 
            // lblSecond
            // 
            this.lblSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblSecond.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecond.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSecond.Location = new System.Drawing.Point(253, 7);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(128, 38);
            this.lblSecond.TabIndex = 117;
            this.lblSecond.Text = "第二步：填写相关标段（包）信息";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSecond.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSecond_Paint);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblFirst.BackColor = System.Drawing.Color.FromArgb(4, 111, 187);
            this.lblFirst.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirst.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFirst.Location = new System.Drawing.Point(50, 7);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(128, 38);
            this.lblFirst.TabIndex = 117;
            this.lblFirst.Text = "第一步：填写招标公告信息";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFirst.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // lblArrow3
            // 
            this.lblArrow3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblArrow3.ForeColor = System.Drawing.Color.Black;
            this.lblArrow3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow3.Location = new System.Drawing.Point(584, 7);
            this.lblArrow3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(32, 39);
            this.lblArrow3.TabIndex = 116;
            this.lblArrow3.Text = "     ";
            // 
            // lblArrow1
            // 
            this.lblArrow1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblArrow1.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblArrow1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头1;
            this.lblArrow1.Location = new System.Drawing.Point(179, 7);
            this.lblArrow1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(29, 39);
            this.lblArrow1.TabIndex = 116;
            this.lblArrow1.Text = "       ";
            // 
            // lblArrow2
            // 
            this.lblArrow2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblArrow2.ForeColor = System.Drawing.Color.Black;
            this.lblArrow2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow2.Location = new System.Drawing.Point(382, 7);
            this.lblArrow2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(29, 39);
            this.lblArrow2.TabIndex = 116;
            this.lblArrow2.Text = "     ";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelUpload
            // 
            this.panelUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelUpload.Controls.Add(this.lblUploadingFile);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(272, 239);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 111);
            this.panelUpload.TabIndex = 11;
            this.panelUpload.Visible = false;
            // 
            // lblUploadingFile
            // 
            this.lblUploadingFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadingFile.AutoEllipsis = true;
            this.lblUploadingFile.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadingFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploadingFile.ForeColor = System.Drawing.Color.White;
            this.lblUploadingFile.Location = new System.Drawing.Point(24, 33);
            this.lblUploadingFile.Name = "lblUploadingFile";
            this.lblUploadingFile.Size = new System.Drawing.Size(412, 22);
            this.lblUploadingFile.TabIndex = 23;
            this.lblUploadingFile.Text = "正在上传招标公告...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(27, 67);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // FrmCreateBulletinProcess
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 588);
            this.Controls.Add(this.panelUpload);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelExButtom);
            this.Controls.Add(this.panelExHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCreateBulletinProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmCreateNewBulletin_Load);
            this.panelExBody.ResumeLayout(false);
            this.panelExButtom.ResumeLayout(false);
            this.panelEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelExHeader.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblArrow2;
        private Comm.Controls.VCL.PanelEx panelExBody;
        private Comm.Controls.VCL.PanelEx panelExHeader;
        private Comm.Controls.VCL.PanelEx panelExButtom;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblArrow1;
        private Comm.Controls.VCL.PanelEx panelExThird;
        private Comm.Controls.VCL.PanelEx panelExSecond;
        private Comm.Controls.VCL.PanelEx panelExFirst;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.Button btnNextOrUpload;
        private System.Windows.Forms.Panel panelEmpty;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblFourth;
        private System.Windows.Forms.Label lblArrow3;
        private System.Windows.Forms.Button btnSave;
        private Comm.Controls.VCL.PanelEx panelExFourth;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadingFile;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblFive;
        private System.Windows.Forms.Label lblArrow4;
    }
}
