namespace WELRITEC.TenderStructure.Views
{
    partial class CtrlHonorDetails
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExEnterpriseQualification = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEQDel = new System.Windows.Forms.Label();
            this.lblEQModify = new System.Windows.Forms.Label();
            this.lblEQNew = new System.Windows.Forms.Label();
            this.lblEQDown = new System.Windows.Forms.Label();
            this.lblEQUp = new System.Windows.Forms.Label();
            this.pnlExEnterpriseQualificationDetails = new Comm.Controls.VCL.PanelEx();
            this.olvEQDetails = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlExToolTip = new Comm.Controls.VCL.PanelEx();
            this.lblToolTip = new System.Windows.Forms.Label();
            this.picSave = new System.Windows.Forms.PictureBox();
            this.pnlExEnterpriseQualification.SuspendLayout();
            this.pnlExEnterpriseQualificationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEQDetails)).BeginInit();
            this.pnlExToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSave)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlExEnterpriseQualification
            // 
            this.pnlExEnterpriseQualification.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlExEnterpriseQualification.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExEnterpriseQualification.Controls.Add(this.label1);
            this.pnlExEnterpriseQualification.Controls.Add(this.lblEQDel);
            this.pnlExEnterpriseQualification.Controls.Add(this.lblEQModify);
            this.pnlExEnterpriseQualification.Controls.Add(this.lblEQNew);
            this.pnlExEnterpriseQualification.Controls.Add(this.lblEQDown);
            this.pnlExEnterpriseQualification.Controls.Add(this.lblEQUp);
            this.pnlExEnterpriseQualification.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEnterpriseQualification.Location = new System.Drawing.Point(0, 0);
            this.pnlExEnterpriseQualification.Margin = new System.Windows.Forms.Padding(5, 9, 5, 9);
            this.pnlExEnterpriseQualification.Name = "pnlExEnterpriseQualification";
            this.pnlExEnterpriseQualification.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlExEnterpriseQualification.Size = new System.Drawing.Size(1626, 47);
            this.pnlExEnterpriseQualification.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(261, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(36, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(1025, 43);
            this.label1.TabIndex = 46;
            this.label1.Text = "提示：请在评审指标中通过关联评审点功能添加资信证明文件";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // lblEQDel
            // 
            this.lblEQDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEQDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEQDel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEQDel.ForeColor = System.Drawing.Color.Black;
            this.lblEQDel.Image = global::WELRITEC.TenderStructure.Properties.Resources.删除;
            this.lblEQDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEQDel.Location = new System.Drawing.Point(208, 2);
            this.lblEQDel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblEQDel.Name = "lblEQDel";
            this.lblEQDel.Size = new System.Drawing.Size(53, 43);
            this.lblEQDel.TabIndex = 44;
            this.lblEQDel.Text = "删除";
            this.lblEQDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEQDel.Click += new System.EventHandler(this.lblEQDel_Click);
            // 
            // lblEQModify
            // 
            this.lblEQModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEQModify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEQModify.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEQModify.ForeColor = System.Drawing.Color.Black;
            this.lblEQModify.Image = global::WELRITEC.TenderStructure.Properties.Resources.modify;
            this.lblEQModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEQModify.Location = new System.Drawing.Point(155, 2);
            this.lblEQModify.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblEQModify.Name = "lblEQModify";
            this.lblEQModify.Size = new System.Drawing.Size(53, 43);
            this.lblEQModify.TabIndex = 45;
            this.lblEQModify.Text = "修改";
            this.lblEQModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEQModify.Click += new System.EventHandler(this.lblEQModify_Click);
            // 
            // lblEQNew
            // 
            this.lblEQNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEQNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEQNew.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEQNew.ForeColor = System.Drawing.Color.Black;
            this.lblEQNew.Image = global::WELRITEC.TenderStructure.Properties.Resources.新增;
            this.lblEQNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEQNew.Location = new System.Drawing.Point(104, 2);
            this.lblEQNew.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblEQNew.Name = "lblEQNew";
            this.lblEQNew.Size = new System.Drawing.Size(51, 43);
            this.lblEQNew.TabIndex = 43;
            this.lblEQNew.Text = "新增";
            this.lblEQNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEQNew.Click += new System.EventHandler(this.lblEQNew_Click);
            // 
            // lblEQDown
            // 
            this.lblEQDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEQDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEQDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEQDown.ForeColor = System.Drawing.Color.Black;
            this.lblEQDown.Image = global::WELRITEC.TenderStructure.Properties.Resources.下移;
            this.lblEQDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEQDown.Location = new System.Drawing.Point(52, 2);
            this.lblEQDown.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEQDown.Name = "lblEQDown";
            this.lblEQDown.Size = new System.Drawing.Size(52, 43);
            this.lblEQDown.TabIndex = 42;
            this.lblEQDown.Text = "下移";
            this.lblEQDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEQDown.Click += new System.EventHandler(this.lblEQDown_Click);
            // 
            // lblEQUp
            // 
            this.lblEQUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEQUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEQUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEQUp.ForeColor = System.Drawing.Color.Black;
            this.lblEQUp.Image = global::WELRITEC.TenderStructure.Properties.Resources.上移;
            this.lblEQUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEQUp.Location = new System.Drawing.Point(0, 2);
            this.lblEQUp.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEQUp.Name = "lblEQUp";
            this.lblEQUp.Size = new System.Drawing.Size(52, 43);
            this.lblEQUp.TabIndex = 41;
            this.lblEQUp.Text = "上移";
            this.lblEQUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEQUp.Click += new System.EventHandler(this.lblEQUp_Click);
            // 
            // pnlExEnterpriseQualificationDetails
            // 
            this.pnlExEnterpriseQualificationDetails.AutoScroll = true;
            this.pnlExEnterpriseQualificationDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExEnterpriseQualificationDetails.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExEnterpriseQualificationDetails.Controls.Add(this.olvEQDetails);
            this.pnlExEnterpriseQualificationDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExEnterpriseQualificationDetails.Location = new System.Drawing.Point(0, 94);
            this.pnlExEnterpriseQualificationDetails.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.pnlExEnterpriseQualificationDetails.Name = "pnlExEnterpriseQualificationDetails";
            this.pnlExEnterpriseQualificationDetails.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pnlExEnterpriseQualificationDetails.Size = new System.Drawing.Size(1626, 220);
            this.pnlExEnterpriseQualificationDetails.TabIndex = 14;
            // 
            // olvEQDetails
            // 
            this.olvEQDetails.AllowSelectNullItem = false;
            this.olvEQDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvEQDetails.CellEditUseWholeCell = false;
            this.olvEQDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEQDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvEQDetails.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvEQDetails.FullRowSelect = true;
            this.olvEQDetails.GridLineStyle.HasBottomLine = false;
            this.olvEQDetails.GridLineStyle.HasLeftLine = false;
            this.olvEQDetails.GridLineStyle.HasRightLine = false;
            this.olvEQDetails.GridLineStyle.HasTopLine = false;
            this.olvEQDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvEQDetails.HideSelection = false;
            this.olvEQDetails.Location = new System.Drawing.Point(0, 0);
            this.olvEQDetails.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.olvEQDetails.Name = "olvEQDetails";
            this.olvEQDetails.RowHeight = 26;
            this.olvEQDetails.ShowGroups = false;
            this.olvEQDetails.ShowHeaderInAllViews = false;
            this.olvEQDetails.ShowImagesOnSubItems = true;
            this.olvEQDetails.Size = new System.Drawing.Size(1626, 217);
            this.olvEQDetails.TabIndex = 0;
            this.olvEQDetails.UseAlternatingBackColors = true;
            this.olvEQDetails.UseCompatibleStateImageBehavior = false;
            this.olvEQDetails.UseHotItem = true;
            this.olvEQDetails.UseSubItemCheckBoxes = true;
            this.olvEQDetails.View = System.Windows.Forms.View.Details;
            this.olvEQDetails.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvEQDetails_CellClick);
            this.olvEQDetails.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvEQDetails_CellOver);
            this.olvEQDetails.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.olvEQDetails_SubItemChecking);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlExToolTip
            // 
            this.pnlExToolTip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlExToolTip.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExToolTip.Controls.Add(this.picSave);
            this.pnlExToolTip.Controls.Add(this.lblToolTip);
            this.pnlExToolTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExToolTip.Location = new System.Drawing.Point(0, 47);
            this.pnlExToolTip.Margin = new System.Windows.Forms.Padding(5, 9, 5, 9);
            this.pnlExToolTip.Name = "pnlExToolTip";
            this.pnlExToolTip.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlExToolTip.Size = new System.Drawing.Size(1626, 47);
            this.pnlExToolTip.TabIndex = 15;
            this.pnlExToolTip.Visible = false;
            // 
            // lblToolTip
            // 
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblToolTip.ForeColor = System.Drawing.Color.Black;
            this.lblToolTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToolTip.Location = new System.Drawing.Point(31, 13);
            this.lblToolTip.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblToolTip.Size = new System.Drawing.Size(59, 20);
            this.lblToolTip.TabIndex = 46;
            this.lblToolTip.Text = "{0}详情";
            this.lblToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picSave
            // 
            this.picSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSave.Image = global::WELRITEC.TenderStructure.Properties.Resources.详情;
            this.picSave.Location = new System.Drawing.Point(12, 11);
            this.picSave.Name = "picSave";
            this.picSave.Size = new System.Drawing.Size(24, 24);
            this.picSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSave.TabIndex = 48;
            this.picSave.TabStop = false;
            // 
            // CtrlHonorDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExEnterpriseQualificationDetails);
            this.Controls.Add(this.pnlExToolTip);
            this.Controls.Add(this.pnlExEnterpriseQualification);
            this.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "CtrlHonorDetails";
            this.Size = new System.Drawing.Size(1626, 314);
            this.pnlExEnterpriseQualification.ResumeLayout(false);
            this.pnlExEnterpriseQualificationDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvEQDetails)).EndInit();
            this.pnlExToolTip.ResumeLayout(false);
            this.pnlExToolTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSave)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlExEnterpriseQualification;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblEQDel;
        public System.Windows.Forms.Label lblEQModify;
        public System.Windows.Forms.Label lblEQNew;
        public System.Windows.Forms.Label lblEQDown;
        public System.Windows.Forms.Label lblEQUp;
        public Comm.Controls.VCL.PanelEx pnlExEnterpriseQualificationDetails;
        public ObjectListViewEx.ObjectListView olvEQDetails;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        public Comm.Controls.VCL.PanelEx pnlExToolTip;
        private System.Windows.Forms.Label lblToolTip;
        private System.Windows.Forms.PictureBox picSave;
    }
}
