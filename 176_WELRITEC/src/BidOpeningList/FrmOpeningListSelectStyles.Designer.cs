namespace WELRITEC.BidOpeningList
{
    partial class FrmOpeningListSelectStyles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlContext = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.gbStyleSel = new System.Windows.Forms.GroupBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlMasterDetailPirce = new Comm.Controls.VCL.PanelEx();
            this.pnlMultiple = new Comm.Controls.VCL.PanelEx();
            this.pnlMulPriceItemBody = new Comm.Controls.VCL.PanelEx();
            this.pnlMName = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlSingle = new Comm.Controls.VCL.PanelEx();
            this.pnlSinglePriceItemBody = new Comm.Controls.VCL.PanelEx();
            this.pnlSName = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new Comm.Controls.VCL.PanelEx();
            this.BtnNext = new System.Windows.Forms.Button();
            this.rbMulPriceSumSel = new UseControlRadioButton.UserControlRadioButton();
            this.rbMasterDetailPriceSel = new UseControlRadioButton.UserControlRadioButton();
            this.rbSinglePriceSel = new UseControlRadioButton.UserControlRadioButton();
            this.rbDevice = new UseControlRadioButton.UserControlRadioButton();
            this.rbMaterial = new UseControlRadioButton.UserControlRadioButton();
            this.pnlContext.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbStyleSel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlMasterDetailPirce.SuspendLayout();
            this.pnlMultiple.SuspendLayout();
            this.pnlMName.SuspendLayout();
            this.pnlSingle.SuspendLayout();
            this.pnlSName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContext.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContext.Controls.Add(this.pnlMain);
            this.pnlContext.Controls.Add(this.pnlBottom);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContext.Location = new System.Drawing.Point(0, 0);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Padding = new System.Windows.Forms.Padding(5);
            this.pnlContext.Size = new System.Drawing.Size(1084, 632);
            this.pnlContext.TabIndex = 1;
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.gbStyleSel);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(5, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(1074, 567);
            this.pnlMain.TabIndex = 17;
            // 
            // gbStyleSel
            // 
            this.gbStyleSel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbStyleSel.BackColor = System.Drawing.Color.White;
            this.gbStyleSel.Controls.Add(this.rbMulPriceSumSel);
            this.gbStyleSel.Controls.Add(this.rbMasterDetailPriceSel);
            this.gbStyleSel.Controls.Add(this.rbSinglePriceSel);
            this.gbStyleSel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbStyleSel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gbStyleSel.Location = new System.Drawing.Point(167, 78);
            this.gbStyleSel.Name = "gbStyleSel";
            this.gbStyleSel.Size = new System.Drawing.Size(337, 410);
            this.gbStyleSel.TabIndex = 6;
            this.gbStyleSel.TabStop = false;
            this.gbStyleSel.Text = "请选择样式：";
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx1.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.pnlMasterDetailPirce);
            this.panelEx1.Controls.Add(this.pnlMultiple);
            this.panelEx1.Controls.Add(this.pnlSingle);
            this.panelEx1.Location = new System.Drawing.Point(521, 24);
            this.panelEx1.MaximumSize = new System.Drawing.Size(401, 518);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(401, 516);
            this.panelEx1.TabIndex = 18;
            // 
            // pnlMasterDetailPirce
            // 
            this.pnlMasterDetailPirce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlMasterDetailPirce.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlMasterDetailPirce.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMasterDetailPirce.Controls.Add(this.rbDevice);
            this.pnlMasterDetailPirce.Controls.Add(this.rbMaterial);
            this.pnlMasterDetailPirce.ForeColor = System.Drawing.Color.White;
            this.pnlMasterDetailPirce.Location = new System.Drawing.Point(23, 29);
            this.pnlMasterDetailPirce.MaximumSize = new System.Drawing.Size(355, 455);
            this.pnlMasterDetailPirce.MinimumSize = new System.Drawing.Size(355, 455);
            this.pnlMasterDetailPirce.Name = "pnlMasterDetailPirce";
            this.pnlMasterDetailPirce.Size = new System.Drawing.Size(355, 455);
            this.pnlMasterDetailPirce.TabIndex = 7;
            // 
            // pnlMultiple
            // 
            this.pnlMultiple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlMultiple.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            this.pnlMultiple.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlMultiple.Controls.Add(this.pnlMulPriceItemBody);
            this.pnlMultiple.Controls.Add(this.pnlMName);
            this.pnlMultiple.ForeColor = System.Drawing.Color.White;
            this.pnlMultiple.Location = new System.Drawing.Point(23, 29);
            this.pnlMultiple.MaximumSize = new System.Drawing.Size(355, 455);
            this.pnlMultiple.MinimumSize = new System.Drawing.Size(355, 455);
            this.pnlMultiple.Name = "pnlMultiple";
            this.pnlMultiple.Size = new System.Drawing.Size(355, 455);
            this.pnlMultiple.TabIndex = 5;
            this.pnlMultiple.Click += new System.EventHandler(this.pnlMultiple_Click);
            // 
            // pnlMulPriceItemBody
            // 
            this.pnlMulPriceItemBody.BackgroundImage = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.multiplequotatio;
            this.pnlMulPriceItemBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlMulPriceItemBody.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlMulPriceItemBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMulPriceItemBody.Location = new System.Drawing.Point(0, 0);
            this.pnlMulPriceItemBody.Name = "pnlMulPriceItemBody";
            this.pnlMulPriceItemBody.Size = new System.Drawing.Size(355, 415);
            this.pnlMulPriceItemBody.TabIndex = 2;
            this.pnlMulPriceItemBody.Click += new System.EventHandler(this.pnlMultiple_Click);
            this.pnlMulPriceItemBody.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlMulPrice_MouseDoubleClick);
            // 
            // pnlMName
            // 
            this.pnlMName.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlMName.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlMName.Controls.Add(this.label3);
            this.pnlMName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMName.Location = new System.Drawing.Point(0, 415);
            this.pnlMName.Name = "pnlMName";
            this.pnlMName.Size = new System.Drawing.Size(355, 40);
            this.pnlMName.TabIndex = 1;
            this.pnlMName.Click += new System.EventHandler(this.pnlMultiple_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(66, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(219, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "货物清单行报价暨投标报价汇总表";
            // 
            // pnlSingle
            // 
            this.pnlSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlSingle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlSingle.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlSingle.Controls.Add(this.pnlSinglePriceItemBody);
            this.pnlSingle.Controls.Add(this.pnlSName);
            this.pnlSingle.ForeColor = System.Drawing.Color.White;
            this.pnlSingle.Location = new System.Drawing.Point(23, 29);
            this.pnlSingle.MaximumSize = new System.Drawing.Size(355, 455);
            this.pnlSingle.MinimumSize = new System.Drawing.Size(355, 455);
            this.pnlSingle.Name = "pnlSingle";
            this.pnlSingle.Size = new System.Drawing.Size(355, 455);
            this.pnlSingle.TabIndex = 4;
            this.pnlSingle.Click += new System.EventHandler(this.pnlSingle_Click);
            // 
            // pnlSinglePriceItemBody
            // 
            this.pnlSinglePriceItemBody.BackgroundImage = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.singlequotation;
            this.pnlSinglePriceItemBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlSinglePriceItemBody.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlSinglePriceItemBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSinglePriceItemBody.Location = new System.Drawing.Point(0, 0);
            this.pnlSinglePriceItemBody.Name = "pnlSinglePriceItemBody";
            this.pnlSinglePriceItemBody.Size = new System.Drawing.Size(355, 415);
            this.pnlSinglePriceItemBody.TabIndex = 2;
            this.pnlSinglePriceItemBody.Click += new System.EventHandler(this.pnlSingle_Click);
            this.pnlSinglePriceItemBody.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlSingle_MouseDoubleClick);
            // 
            // pnlSName
            // 
            this.pnlSName.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlSName.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlSName.Controls.Add(this.label2);
            this.pnlSName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSName.Location = new System.Drawing.Point(0, 415);
            this.pnlSName.Name = "pnlSName";
            this.pnlSName.Size = new System.Drawing.Size(355, 40);
            this.pnlSName.TabIndex = 0;
            this.pnlSName.Click += new System.EventHandler(this.pnlSingle_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(145, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "单项报价";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.背景框;
            this.pictureBox1.Location = new System.Drawing.Point(134, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(807, 551);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // pnlBottom
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlBottom.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlBottom.Controls.Add(this.BtnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(5, 572);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1074, 55);
            this.pnlBottom.TabIndex = 16;
            // 
            // BtnNext
            // 
            this.BtnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNext.FlatAppearance.BorderSize = 0;
            this.BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNext.ForeColor = System.Drawing.Color.White;
            this.BtnNext.Location = new System.Drawing.Point(500, 8);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(75, 27);
            this.BtnNext.TabIndex = 6;
            this.BtnNext.Text = "下一步";
            this.BtnNext.UseVisualStyleBackColor = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // rbMulPriceSumSel
            // 
            this.rbMulPriceSumSel.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.rbMulPriceSumSel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMulPriceSumSel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbMulPriceSumSel.IsSelected = false;
            this.rbMulPriceSumSel.Location = new System.Drawing.Point(52, 179);
            this.rbMulPriceSumSel.Margin = new System.Windows.Forms.Padding(0);
            this.rbMulPriceSumSel.Name = "rbMulPriceSumSel";
            this.rbMulPriceSumSel.RadioButtonName = "分项汇总表";
            this.rbMulPriceSumSel.Size = new System.Drawing.Size(232, 53);
            this.rbMulPriceSumSel.TabIndex = 2;
            this.rbMulPriceSumSel.defineEenterHandler += new System.EventHandler(this.rbMulPriceSumSel_defineEenterHandler);
            // 
            // rbMasterDetailPriceSel
            // 
            this.rbMasterDetailPriceSel.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.rbMasterDetailPriceSel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMasterDetailPriceSel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMasterDetailPriceSel.IsSelected = false;
            this.rbMasterDetailPriceSel.Location = new System.Drawing.Point(52, 260);
            this.rbMasterDetailPriceSel.Margin = new System.Windows.Forms.Padding(0);
            this.rbMasterDetailPriceSel.Name = "rbMasterDetailPriceSel";
            this.rbMasterDetailPriceSel.RadioButtonName = "主从报价表";
            this.rbMasterDetailPriceSel.Size = new System.Drawing.Size(232, 53);
            this.rbMasterDetailPriceSel.TabIndex = 1;
            this.rbMasterDetailPriceSel.defineEenterHandler += new System.EventHandler(this.rbMasterDetailPriceSel_defineEenterHandler);
            // 
            // rbSinglePriceSel
            // 
            this.rbSinglePriceSel.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.rbSinglePriceSel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSinglePriceSel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbSinglePriceSel.IsSelected = true;
            this.rbSinglePriceSel.Location = new System.Drawing.Point(52, 98);
            this.rbSinglePriceSel.Margin = new System.Windows.Forms.Padding(0);
            this.rbSinglePriceSel.Name = "rbSinglePriceSel";
            this.rbSinglePriceSel.RadioButtonName = "单项报价表";
            this.rbSinglePriceSel.Size = new System.Drawing.Size(232, 53);
            this.rbSinglePriceSel.TabIndex = 0;
            this.rbSinglePriceSel.defineEenterHandler += new System.EventHandler(this.rbSinglePriceSel_defineEenterHandler);
            // 
            // rbDevice
            // 
            this.rbDevice.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.rbDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbDevice.IsSelected = true;
            this.rbDevice.Location = new System.Drawing.Point(53, 123);
            this.rbDevice.Margin = new System.Windows.Forms.Padding(0);
            this.rbDevice.Name = "rbDevice";
            this.rbDevice.RadioButtonName = "设备报价表";
            this.rbDevice.Size = new System.Drawing.Size(232, 53);
            this.rbDevice.TabIndex = 2;
            this.rbDevice.defineEenterHandler += new System.EventHandler(this.rbDevice_defineEenterHandler);
            // 
            // rbMaterial
            // 
            this.rbMaterial.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.rbMaterial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMaterial.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMaterial.IsSelected = false;
            this.rbMaterial.Location = new System.Drawing.Point(53, 204);
            this.rbMaterial.Margin = new System.Windows.Forms.Padding(0);
            this.rbMaterial.Name = "rbMaterial";
            this.rbMaterial.RadioButtonName = "材料报价表";
            this.rbMaterial.Size = new System.Drawing.Size(232, 53);
            this.rbMaterial.TabIndex = 1;
            this.rbMaterial.defineEenterHandler += new System.EventHandler(this.rbMaterial_defineEenterHandler);
            // 
            // FrmOpeningListSelectStyles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 632);
            this.Controls.Add(this.pnlContext);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmOpeningListSelectStyles";
            this.Text = "开标一览表";
            this.Shown += new System.EventHandler(this.FrmBidOpeningList_Shown);
            this.pnlContext.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.gbStyleSel.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlMasterDetailPirce.ResumeLayout(false);
            this.pnlMultiple.ResumeLayout(false);
            this.pnlMName.ResumeLayout(false);
            this.pnlMName.PerformLayout();
            this.pnlSingle.ResumeLayout(false);
            this.pnlSName.ResumeLayout(false);
            this.pnlSName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlContext;
        private Comm.Controls.VCL.PanelEx pnlMultiple;
        private Comm.Controls.VCL.PanelEx pnlSingle;
        private Comm.Controls.VCL.PanelEx pnlSName;
        private Comm.Controls.VCL.PanelEx pnlMName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlMulPriceItemBody;
        private Comm.Controls.VCL.PanelEx pnlSinglePriceItemBody;
        private System.Windows.Forms.Button BtnNext;
        private Comm.Controls.VCL.PanelEx pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.GroupBox gbStyleSel;
        private UseControlRadioButton.UserControlRadioButton rbSinglePriceSel;
        private UseControlRadioButton.UserControlRadioButton rbMasterDetailPriceSel;
        private UseControlRadioButton.UserControlRadioButton rbMulPriceSumSel;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comm.Controls.VCL.PanelEx pnlMasterDetailPirce;
        private UseControlRadioButton.UserControlRadioButton rbDevice;
        private UseControlRadioButton.UserControlRadioButton rbMaterial;
    }
}
