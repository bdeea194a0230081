namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlOpenTimeAndPlace_Pretrial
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOpenTimeAndPlace_Pretrial));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlAddress1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.pnlDecryptContent = new Comm.Controls.VCL.PanelEx();
            this.label51 = new System.Windows.Forms.Label();
            this.lblPurchaserName = new System.Windows.Forms.Label();
            this.pnlDecryptType = new Comm.Controls.VCL.PanelEx();
            this.panelPartTwoHeader = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlAddress2 = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.btnAddress = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlOpenMethod2 = new Comm.Controls.VCL.PanelEx();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.pnlAddress1.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.pnlDecryptContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlAddress2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlOpenMethod2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAddress1
            // 
            this.pnlAddress1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlAddress1.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlAddress1.Controls.Add(this.panelEx25);
            this.pnlAddress1.Controls.Add(this.label45);
            this.pnlAddress1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress1.Location = new System.Drawing.Point(0, 102);
            this.pnlAddress1.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAddress1.Name = "pnlAddress1";
            this.pnlAddress1.Size = new System.Drawing.Size(970, 40);
            this.pnlAddress1.TabIndex = 138;
            this.pnlAddress1.TabStop = true;
            // 
            // panelEx25
            // 
            this.panelEx25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx25.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx25.Controls.Add(this.txtAddress);
            this.panelEx25.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx25.Location = new System.Drawing.Point(267, 4);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(666, 32);
            this.panelEx25.TabIndex = 1;
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAddress.BackColor = System.Drawing.Color.White;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress.Location = new System.Drawing.Point(4, 7);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(658, 18);
            this.txtAddress.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label45.Location = new System.Drawing.Point(150, 11);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(113, 19);
            this.label45.TabIndex = 114;
            this.label45.Text = "资格预审开启地点";
            // 
            // pnlDecryptContent
            // 
            this.pnlDecryptContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlDecryptContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlDecryptContent.Controls.Add(this.label51);
            this.pnlDecryptContent.Controls.Add(this.lblPurchaserName);
            this.pnlDecryptContent.Controls.Add(this.pnlDecryptType);
            this.pnlDecryptContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDecryptContent.Location = new System.Drawing.Point(0, 22);
            this.pnlDecryptContent.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDecryptContent.Name = "pnlDecryptContent";
            this.pnlDecryptContent.Size = new System.Drawing.Size(970, 40);
            this.pnlDecryptContent.TabIndex = 136;
            this.pnlDecryptContent.TabStop = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(105, 10);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(19, 19);
            this.label51.TabIndex = 119;
            this.label51.Text = "* ";
            // 
            // lblPurchaserName
            // 
            this.lblPurchaserName.AutoSize = true;
            this.lblPurchaserName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblPurchaserName.Location = new System.Drawing.Point(124, 10);
            this.lblPurchaserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserName.Name = "lblPurchaserName";
            this.lblPurchaserName.Size = new System.Drawing.Size(139, 19);
            this.lblPurchaserName.TabIndex = 114;
            this.lblPurchaserName.Text = "资格预审文件解密方式";
            // 
            // pnlDecryptType
            // 
            this.pnlDecryptType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlDecryptType.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlDecryptType.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlDecryptType.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDecryptType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlDecryptType.Location = new System.Drawing.Point(267, 8);
            this.pnlDecryptType.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlDecryptType.Name = "pnlDecryptType";
            this.pnlDecryptType.Size = new System.Drawing.Size(335, 23);
            this.pnlDecryptType.TabIndex = 0;
            // 
            // panelPartTwoHeader
            // 
            this.panelPartTwoHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineWidth = 0F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelPartTwoHeader.BorderRenderStyle = tBorderRenderStyle5;
            this.panelPartTwoHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelPartTwoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartTwoHeader.Location = new System.Drawing.Point(0, 0);
            this.panelPartTwoHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartTwoHeader.Name = "panelPartTwoHeader";
            this.panelPartTwoHeader.Size = new System.Drawing.Size(970, 22);
            this.panelPartTwoHeader.TabIndex = 139;
            this.panelPartTwoHeader.TabStop = true;
            this.panelPartTwoHeader.Tag = "panelPartTwoBody";
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(469, 241);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 141;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlAddress2
            // 
            this.pnlAddress2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAddress2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAddress2.Controls.Add(this.label13);
            this.pnlAddress2.Controls.Add(this.panelEx4);
            this.pnlAddress2.Controls.Add(this.btnAddress);
            this.pnlAddress2.Controls.Add(this.panelEx3);
            this.pnlAddress2.Controls.Add(this.label3);
            this.pnlAddress2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress2.Location = new System.Drawing.Point(0, 142);
            this.pnlAddress2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAddress2.Name = "pnlAddress2";
            this.pnlAddress2.Size = new System.Drawing.Size(970, 40);
            this.pnlAddress2.TabIndex = 142;
            this.pnlAddress2.TabStop = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(38, 11);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 19);
            this.label13.TabIndex = 146;
            this.label13.Text = "* ";
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.txtAddress3);
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx4.Location = new System.Drawing.Point(557, 4);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(376, 32);
            this.panelEx4.TabIndex = 116;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAddress3.BackColor = System.Drawing.Color.White;
            this.txtAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress3.Location = new System.Drawing.Point(4, 7);
            this.txtAddress3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress3.MaxLength = 500;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(368, 18);
            this.txtAddress3.TabIndex = 4;
            // 
            // btnAddress
            // 
            this.btnAddress.BackColor = System.Drawing.Color.White;
            this.btnAddress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnAddress.Location = new System.Drawing.Point(486, 6);
            this.btnAddress.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(66, 27);
            this.btnAddress.TabIndex = 115;
            this.btnAddress.Text = "请选择";
            this.btnAddress.UseVisualStyleBackColor = false;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Controls.Add(this.txtAddress2);
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx3.Location = new System.Drawing.Point(267, 4);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(214, 32);
            this.panelEx3.TabIndex = 1;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAddress2.BackColor = System.Drawing.Color.White;
            this.txtAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress2.Location = new System.Drawing.Point(4, 7);
            this.txtAddress2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress2.MaxLength = 100;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(206, 18);
            this.txtAddress2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(150, 11);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 19);
            this.label3.TabIndex = 114;
            this.label3.Text = "资格预审开启地点";
            // 
            // pnlOpenMethod2
            // 
            this.pnlOpenMethod2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlOpenMethod2.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlOpenMethod2.Controls.Add(this.dtpStartTime);
            this.pnlOpenMethod2.Controls.Add(this.label8);
            this.pnlOpenMethod2.Controls.Add(this.label10);
            this.pnlOpenMethod2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOpenMethod2.Location = new System.Drawing.Point(0, 62);
            this.pnlOpenMethod2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOpenMethod2.Name = "pnlOpenMethod2";
            this.pnlOpenMethod2.Size = new System.Drawing.Size(970, 40);
            this.pnlOpenMethod2.TabIndex = 143;
            this.pnlOpenMethod2.TabStop = true;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(267, 7);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(164, 25);
            this.dtpStartTime.TabIndex = 123;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(129, 11);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 19);
            this.label8.TabIndex = 122;
            this.label8.Text = "* ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label10.Location = new System.Drawing.Point(150, 11);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 19);
            this.label10.TabIndex = 121;
            this.label10.Text = "资格预审开启时间";
            // 
            // panelEx8
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx8.Location = new System.Drawing.Point(60, 363);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(200, 100);
            this.panelEx8.TabIndex = 145;
            // 
            // CtrlOpenTimeAndPlace_Pretrial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx8);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlAddress2);
            this.Controls.Add(this.pnlAddress1);
            this.Controls.Add(this.pnlOpenMethod2);
            this.Controls.Add(this.pnlDecryptContent);
            this.Controls.Add(this.panelPartTwoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlOpenTimeAndPlace_Pretrial";
            this.Size = new System.Drawing.Size(970, 514);
            this.pnlAddress1.ResumeLayout(false);
            this.pnlAddress1.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.pnlDecryptContent.ResumeLayout(false);
            this.pnlDecryptContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlAddress2.ResumeLayout(false);
            this.pnlAddress2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlOpenMethod2.ResumeLayout(false);
            this.pnlOpenMethod2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label45;
        private Comm.Controls.VCL.PanelEx pnlAddress1;
        private Comm.Controls.VCL.PanelEx pnlDecryptContent;
        private System.Windows.Forms.Label lblPurchaserName;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private Comm.Controls.VCL.PanelEx pnlDecryptType;
        private Comm.Controls.VCL.PanelEx panelPartTwoHeader;
        private System.Windows.Forms.Label label51;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.PictureBox picLoading;
        private Comm.Controls.VCL.PanelEx pnlAddress2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx pnlOpenMethod2;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private Comm.Controls.VCL.PanelEx panelEx8;
    }
}
