namespace WELRITEC.SecondPrice {
    partial class FrmSignatures {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignatures));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            tlv_Navigation = new ObjectListViewEx.TreeListView();
            olvColName = new ObjectListViewEx.OLVColumn();
            olvColSignatureState = new ObjectListViewEx.OLVColumn();
            pnl_Edit = new System.Windows.Forms.Panel();
            panelBidLoading = new System.Windows.Forms.Panel();
            lblRemainingTime = new System.Windows.Forms.Label();
            lblSpeed = new System.Windows.Forms.Label();
            lblFileSize = new System.Windows.Forms.Label();
            lblDes = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            pnl_Top = new System.Windows.Forms.Panel();
            btnOtherScan = new System.Windows.Forms.Button();
            btnSignature = new System.Windows.Forms.Button();
            btnCASignature = new System.Windows.Forms.Button();
            btnSendReceipt = new System.Windows.Forms.Button();
            treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            imageList1 = new System.Windows.Forms.ImageList(components);
            timer = new System.Windows.Forms.Timer(components);
            cmsScanSignuture = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiMyself = new System.Windows.Forms.ToolStripMenuItem();
            tsmiOtherSign = new System.Windows.Forms.ToolStripMenuItem();
            panelEx3 = new Comm.Controls.VCL.PanelEx();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            label3 = new System.Windows.Forms.Label();
            pnl_left = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)tlv_Navigation).BeginInit();
            panelBidLoading.SuspendLayout();
            pnl_Top.SuspendLayout();
            cmsScanSignuture.SuspendLayout();
            panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            pnl_left.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tlv_Navigation
            // 
            tlv_Navigation.AllColumns.Add(olvColName);
            tlv_Navigation.AllColumns.Add(olvColSignatureState);
            tlv_Navigation.AllowSelectNullItem = false;
            tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tlv_Navigation.CellEditUseWholeCell = false;
            tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvColName, olvColSignatureState });
            tlv_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            tlv_Navigation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            tlv_Navigation.FullRowSelect = true;
            tlv_Navigation.GridLineStyle.HasBottomLine = false;
            tlv_Navigation.GridLineStyle.HasLeftLine = false;
            tlv_Navigation.GridLineStyle.HasRightLine = false;
            tlv_Navigation.GridLineStyle.HasTopLine = false;
            tlv_Navigation.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            tlv_Navigation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            tlv_Navigation.HideSelection = false;
            tlv_Navigation.IsSimpleDragSource = true;
            tlv_Navigation.IsSimpleDropSink = true;
            tlv_Navigation.Location = new System.Drawing.Point(5, 50);
            tlv_Navigation.Margin = new System.Windows.Forms.Padding(4);
            tlv_Navigation.MinimumSize = new System.Drawing.Size(220, 693);
            tlv_Navigation.MultiSelect = false;
            tlv_Navigation.Name = "tlv_Navigation";
            tlv_Navigation.RowHeight = 35;
            tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            tlv_Navigation.ShowGroups = false;
            tlv_Navigation.ShowImagesOnSubItems = true;
            tlv_Navigation.Size = new System.Drawing.Size(310, 693);
            tlv_Navigation.TabIndex = 1;
            tlv_Navigation.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            tlv_Navigation.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            tlv_Navigation.UseCellFormatEvents = true;
            tlv_Navigation.UseCompatibleStateImageBehavior = false;
            tlv_Navigation.View = System.Windows.Forms.View.Details;
            tlv_Navigation.VirtualMode = true;
            tlv_Navigation.CellClick += tlv_Navigation_CellClick;
            tlv_Navigation.CellOver += tlv_Navigation_CellOver;
            tlv_Navigation.CellToolTipShowing += tlv_Navigation_CellToolTipShowing;
            tlv_Navigation.HeaderToolTipShowing += tlv_Navigation_HeaderToolTipShowing;
            tlv_Navigation.BeforeSelectedIndexChanged += tlv_Navigation_BeforeSelectedIndexChanged;
            tlv_Navigation.ItemActivate += tlv_Navigation_ItemActivate;
            tlv_Navigation.SelectedIndexChanged += tlv_Navigation_SelectedIndexChanged;
            // 
            // olvColName
            // 
            olvColName.AspectName = "Name";
            olvColName.FillsFreeSpace = true;
            olvColName.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColSignatureState
            // 
            olvColSignatureState.ForeColor = System.Drawing.Color.Empty;
            olvColSignatureState.Width = 65;
            // 
            // pnl_Edit
            // 
            pnl_Edit.BackColor = System.Drawing.Color.White;
            pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            pnl_Edit.Location = new System.Drawing.Point(0, 50);
            pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            pnl_Edit.Name = "pnl_Edit";
            pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            pnl_Edit.Size = new System.Drawing.Size(986, 562);
            pnl_Edit.TabIndex = 2;
            // 
            // panelBidLoading
            // 
            panelBidLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            panelBidLoading.Controls.Add(lblRemainingTime);
            panelBidLoading.Controls.Add(lblSpeed);
            panelBidLoading.Controls.Add(lblFileSize);
            panelBidLoading.Controls.Add(lblDes);
            panelBidLoading.Controls.Add(progressBar);
            panelBidLoading.Location = new System.Drawing.Point(334, 255);
            panelBidLoading.Margin = new System.Windows.Forms.Padding(4);
            panelBidLoading.Name = "panelBidLoading";
            panelBidLoading.Size = new System.Drawing.Size(638, 106);
            panelBidLoading.TabIndex = 109;
            panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            lblRemainingTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblRemainingTime.AutoEllipsis = true;
            lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblRemainingTime.ForeColor = System.Drawing.Color.White;
            lblRemainingTime.Location = new System.Drawing.Point(444, 68);
            lblRemainingTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRemainingTime.Name = "lblRemainingTime";
            lblRemainingTime.Size = new System.Drawing.Size(190, 20);
            lblRemainingTime.TabIndex = 25;
            lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            lblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblSpeed.AutoSize = true;
            lblSpeed.BackColor = System.Drawing.Color.Transparent;
            lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblSpeed.ForeColor = System.Drawing.Color.White;
            lblSpeed.Location = new System.Drawing.Point(239, 68);
            lblSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSpeed.Name = "lblSpeed";
            lblSpeed.Size = new System.Drawing.Size(68, 17);
            lblSpeed.TabIndex = 25;
            lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            lblFileSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblFileSize.AutoSize = true;
            lblFileSize.BackColor = System.Drawing.Color.Transparent;
            lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblFileSize.ForeColor = System.Drawing.Color.White;
            lblFileSize.Location = new System.Drawing.Point(25, 68);
            lblFileSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFileSize.Name = "lblFileSize";
            lblFileSize.Size = new System.Drawing.Size(68, 17);
            lblFileSize.TabIndex = 24;
            lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            lblDes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblDes.AutoEllipsis = true;
            lblDes.BackColor = System.Drawing.Color.Transparent;
            lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblDes.ForeColor = System.Drawing.Color.White;
            lblDes.Location = new System.Drawing.Point(24, 17);
            lblDes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDes.Name = "lblDes";
            lblDes.Size = new System.Drawing.Size(584, 20);
            lblDes.TabIndex = 23;
            lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            progressBar.Location = new System.Drawing.Point(28, 53);
            progressBar.Margin = new System.Windows.Forms.Padding(4);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(580, 7);
            progressBar.TabIndex = 22;
            // 
            // pnl_Top
            // 
            pnl_Top.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            pnl_Top.Controls.Add(btnOtherScan);
            pnl_Top.Controls.Add(btnSignature);
            pnl_Top.Controls.Add(btnCASignature);
            pnl_Top.Controls.Add(btnSendReceipt);
            pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Top.Location = new System.Drawing.Point(0, 4);
            pnl_Top.Margin = new System.Windows.Forms.Padding(4);
            pnl_Top.Name = "pnl_Top";
            pnl_Top.Size = new System.Drawing.Size(986, 46);
            pnl_Top.TabIndex = 0;
            // 
            // btnOtherScan
            // 
            btnOtherScan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOtherScan.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            btnOtherScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnOtherScan.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOtherScan.FlatAppearance.BorderSize = 0;
            btnOtherScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOtherScan.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            btnOtherScan.ForeColor = System.Drawing.Color.White;
            btnOtherScan.Image = Properties.Resources.down_white;
            btnOtherScan.Location = new System.Drawing.Point(826, 5);
            btnOtherScan.Margin = new System.Windows.Forms.Padding(4);
            btnOtherScan.Name = "btnOtherScan";
            btnOtherScan.Size = new System.Drawing.Size(24, 35);
            btnOtherScan.TabIndex = 41;
            btnOtherScan.UseVisualStyleBackColor = false;
            btnOtherScan.Click += btnOtherScan_Click;
            // 
            // btnSignature
            // 
            btnSignature.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSignature.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSignature.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            btnSignature.FlatAppearance.BorderSize = 0;
            btnSignature.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            btnSignature.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            btnSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            btnSignature.ForeColor = System.Drawing.Color.White;
            btnSignature.Image = Properties.Resources.scan;
            btnSignature.Location = new System.Drawing.Point(704, 5);
            btnSignature.Margin = new System.Windows.Forms.Padding(4);
            btnSignature.Name = "btnSignature";
            btnSignature.Size = new System.Drawing.Size(147, 35);
            btnSignature.TabIndex = 40;
            btnSignature.Text = "  扫码签章";
            btnSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSignature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSignature.UseVisualStyleBackColor = false;
            btnSignature.Click += btnSignature_Click;
            // 
            // btnCASignature
            // 
            btnCASignature.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCASignature.AutoSize = true;
            btnCASignature.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            btnCASignature.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCASignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCASignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnCASignature.ForeColor = System.Drawing.Color.White;
            btnCASignature.Image = Properties.Resources.CASign;
            btnCASignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCASignature.Location = new System.Drawing.Point(578, 5);
            btnCASignature.Margin = new System.Windows.Forms.Padding(4);
            btnCASignature.Name = "btnCASignature";
            btnCASignature.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            btnCASignature.Size = new System.Drawing.Size(116, 35);
            btnCASignature.TabIndex = 10;
            btnCASignature.Text = "CA签章";
            btnCASignature.UseVisualStyleBackColor = false;
            btnCASignature.Click += btnCASignature_Click;
            // 
            // btnSendReceipt
            // 
            btnSendReceipt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSendReceipt.AutoSize = true;
            btnSendReceipt.BackColor = System.Drawing.Color.FromArgb(73, 172, 30);
            btnSendReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSendReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSendReceipt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSendReceipt.ForeColor = System.Drawing.Color.White;
            btnSendReceipt.Image = Properties.Resources.UploadPrice;
            btnSendReceipt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSendReceipt.Location = new System.Drawing.Point(860, 5);
            btnSendReceipt.Margin = new System.Windows.Forms.Padding(4);
            btnSendReceipt.Name = "btnSendReceipt";
            btnSendReceipt.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            btnSendReceipt.Size = new System.Drawing.Size(116, 35);
            btnSendReceipt.TabIndex = 9;
            btnSendReceipt.Text = " 上传报价";
            btnSendReceipt.UseVisualStyleBackColor = false;
            btnSendReceipt.Click += btnSendReceipt_Click;
            // 
            // treeRenderer1
            // 
            treeRenderer1.FillTwoBackColor = true;
            treeRenderer1.IsShowGlyphs = false;
            treeRenderer1.IsShowLines = false;
            treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(52, 133, 249);
            treeRenderer1.LittleRectangleWidth = 5;
            treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "jpg.png");
            imageList1.Images.SetKeyName(1, "png.png");
            imageList1.Images.SetKeyName(2, "Add.png");
            imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            imageList1.Images.SetKeyName(4, "Import.png");
            imageList1.Images.SetKeyName(5, "Bill.png");
            imageList1.Images.SetKeyName(6, "BusinessFile.png");
            imageList1.Images.SetKeyName(7, "EconomyFile.png");
            imageList1.Images.SetKeyName(8, "TechFile.png");
            imageList1.Images.SetKeyName(9, "pdf.png");
            imageList1.Images.SetKeyName(10, "doc.png");
            imageList1.Images.SetKeyName(11, "excel.png");
            imageList1.Images.SetKeyName(12, "addFiles.png");
            imageList1.Images.SetKeyName(13, "zip.png");
            imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            imageList1.Images.SetKeyName(16, "TreeCategory.png");
            imageList1.Images.SetKeyName(17, "NotImportFile.png");
            imageList1.Images.SetKeyName(18, "price.png");
            imageList1.Images.SetKeyName(19, "File.png");
            // 
            // timer
            // 
            timer.Interval = 1000;
            // 
            // cmsScanSignuture
            // 
            cmsScanSignuture.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cmsScanSignuture.ImageScalingSize = new System.Drawing.Size(24, 24);
            cmsScanSignuture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiMyself, tsmiOtherSign });
            cmsScanSignuture.Name = "menuExport";
            cmsScanSignuture.Size = new System.Drawing.Size(205, 52);
            // 
            // tsmiMyself
            // 
            tsmiMyself.Name = "tsmiMyself";
            tsmiMyself.Size = new System.Drawing.Size(204, 24);
            tsmiMyself.Text = "加盖公章或本人签字";
            tsmiMyself.Click += btnSignature_Click;
            // 
            // tsmiOtherSign
            // 
            tsmiOtherSign.Name = "tsmiOtherSign";
            tsmiOtherSign.Size = new System.Drawing.Size(204, 24);
            tsmiOtherSign.Text = "其他人扫码签字";
            tsmiOtherSign.Click += tsmiOtherSign_Click;
            // 
            // panelEx3
            // 
            panelEx3.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            panelEx3.BorderRenderStyle = tBorderRenderStyle1;
            panelEx3.Controls.Add(pictureBox3);
            panelEx3.Controls.Add(label3);
            panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            panelEx3.Location = new System.Drawing.Point(5, 0);
            panelEx3.Margin = new System.Windows.Forms.Padding(4);
            panelEx3.Name = "panelEx3";
            panelEx3.Size = new System.Drawing.Size(310, 50);
            panelEx3.TabIndex = 110;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.TopCategory;
            pictureBox3.Location = new System.Drawing.Point(14, 22);
            pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(16, 16);
            pictureBox3.TabIndex = 1;
            pictureBox3.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            label3.Location = new System.Drawing.Point(34, 21);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 17);
            label3.TabIndex = 0;
            label3.Text = "报价文件构成";
            // 
            // pnl_left
            // 
            pnl_left.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            pnl_left.Controls.Add(tlv_Navigation);
            pnl_left.Controls.Add(panelEx3);
            pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            pnl_left.Location = new System.Drawing.Point(0, 0);
            pnl_left.Margin = new System.Windows.Forms.Padding(4);
            pnl_left.Name = "pnl_left";
            pnl_left.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            pnl_left.Size = new System.Drawing.Size(320, 616);
            pnl_left.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(pnl_Edit);
            panel1.Controls.Add(pnl_Top);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panel1.Location = new System.Drawing.Point(320, 0);
            panel1.Margin = new System.Windows.Forms.Padding(4);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            panel1.Size = new System.Drawing.Size(986, 616);
            panel1.TabIndex = 3;
            // 
            // FrmSignatures
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1306, 616);
            Controls.Add(panelBidLoading);
            Controls.Add(panel1);
            Controls.Add(pnl_left);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FrmSignatures";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "签章上传";
            FormClosing += FrmEdit_FormClosing;
            Load += FrmSignatures_Load;
            SizeChanged += FrmEdit_SizeChanged;
            ((System.ComponentModel.ISupportInitialize)tlv_Navigation).EndInit();
            panelBidLoading.ResumeLayout(false);
            panelBidLoading.PerformLayout();
            pnl_Top.ResumeLayout(false);
            pnl_Top.PerformLayout();
            cmsScanSignuture.ResumeLayout(false);
            panelEx3.ResumeLayout(false);
            panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            pnl_left.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private System.Windows.Forms.Panel pnl_Edit;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Button btnSendReceipt;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnCASignature;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btnOtherScan;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.ContextMenuStrip cmsScanSignuture;
        private System.Windows.Forms.ToolStripMenuItem tsmiMyself;
        private System.Windows.Forms.ToolStripMenuItem tsmiOtherSign;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;
        private ObjectListViewEx.OLVColumn olvColSignatureState;
        private System.Windows.Forms.Panel panel1;
    }
}
