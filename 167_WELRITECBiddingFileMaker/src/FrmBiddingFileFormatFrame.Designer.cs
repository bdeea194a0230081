namespace WELRITEC.BiddingFileMaker
{
    using Comm.Controls.VCL;
    
    partial class FrmBiddingFileFormatFrame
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
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            this.pnlExEvaluationMethods = new PanelEx();
            this.pnlSpacing3 = new System.Windows.Forms.Panel();
            this.lblOpeningList = new System.Windows.Forms.Label();
            this.pnlSpacing2 = new System.Windows.Forms.Panel();
            this.lblTenderStructure = new System.Windows.Forms.Label();
            this.pnlSpacing1 = new System.Windows.Forms.Panel();
            this.lblTenderStructureText = new System.Windows.Forms.Label();
            this.pnlBiddingFile = new PanelEx();
            this.pnlBidOpeningList = new PanelEx();
            this.panelEx7 = new PanelEx();
            this.pnlOpeningList2 = new PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOpeningList2 = new System.Windows.Forms.Label();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.pnlTenderStructure2 = new PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblTenderStructure2 = new System.Windows.Forms.Label();
            this.pnlTenderStructureText2 = new PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTenderStructureText2 = new System.Windows.Forms.Label();
            this.pnlExEvaluationMethods.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlOpeningList2.SuspendLayout();
            this.pnlTenderStructure2.SuspendLayout();
            this.pnlTenderStructureText2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExEvaluationMethods
            // 
            this.pnlExEvaluationMethods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(76)))), ((int)(((byte)(129)))), ((int)(((byte)(213)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExEvaluationMethods.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing3);
            this.pnlExEvaluationMethods.Controls.Add(this.lblOpeningList);
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing2);
            this.pnlExEvaluationMethods.Controls.Add(this.lblTenderStructure);
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing1);
            this.pnlExEvaluationMethods.Controls.Add(this.lblTenderStructureText);
            this.pnlExEvaluationMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEvaluationMethods.Location = new System.Drawing.Point(0, 0);
            this.pnlExEvaluationMethods.Name = "pnlExEvaluationMethods";
            this.pnlExEvaluationMethods.Size = new System.Drawing.Size(784, 40);
            this.pnlExEvaluationMethods.TabIndex = 5;
            this.pnlExEvaluationMethods.Visible = false;
            // 
            // pnlSpacing3
            // 
            this.pnlSpacing3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacing3.Location = new System.Drawing.Point(617, 0);
            this.pnlSpacing3.Name = "pnlSpacing3";
            this.pnlSpacing3.Size = new System.Drawing.Size(1, 40);
            this.pnlSpacing3.TabIndex = 25;
            // 
            // lblOpeningList
            // 
            this.lblOpeningList.BackColor = System.Drawing.Color.Transparent;
            this.lblOpeningList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpeningList.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOpeningList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpeningList.ForeColor = System.Drawing.Color.White;
            this.lblOpeningList.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.finishWhite;
            this.lblOpeningList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOpeningList.Location = new System.Drawing.Point(412, 0);
            this.lblOpeningList.Name = "lblOpeningList";
            this.lblOpeningList.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblOpeningList.Size = new System.Drawing.Size(205, 40);
            this.lblOpeningList.TabIndex = 18;
            this.lblOpeningList.Text = "开标一览表";
            this.lblOpeningList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOpeningList.Click += new System.EventHandler(this.btnBidOpeningList_Click);
            // 
            // pnlSpacing2
            // 
            this.pnlSpacing2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacing2.Location = new System.Drawing.Point(411, 0);
            this.pnlSpacing2.Name = "pnlSpacing2";
            this.pnlSpacing2.Size = new System.Drawing.Size(1, 40);
            this.pnlSpacing2.TabIndex = 23;
            // 
            // lblTenderStructure
            // 
            this.lblTenderStructure.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderStructure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructure.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTenderStructure.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructure.ForeColor = System.Drawing.Color.White;
            this.lblTenderStructure.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;
            this.lblTenderStructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderStructure.Location = new System.Drawing.Point(206, 0);
            this.lblTenderStructure.Name = "lblTenderStructure";
            this.lblTenderStructure.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblTenderStructure.Size = new System.Drawing.Size(205, 40);
            this.lblTenderStructure.TabIndex = 15;
            this.lblTenderStructure.Text = "投标文档结构";
            this.lblTenderStructure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderStructure.Click += new System.EventHandler(this.btnBiddingFile_Click);
            // 
            // pnlSpacing1
            // 
            this.pnlSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacing1.Location = new System.Drawing.Point(205, 0);
            this.pnlSpacing1.Name = "pnlSpacing1";
            this.pnlSpacing1.Size = new System.Drawing.Size(1, 40);
            this.pnlSpacing1.TabIndex = 22;
            // 
            // lblTenderStructureText
            // 
            this.lblTenderStructureText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblTenderStructureText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructureText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTenderStructureText.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructureText.ForeColor = System.Drawing.Color.Black;
            this.lblTenderStructureText.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoBlue;
            this.lblTenderStructureText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderStructureText.Location = new System.Drawing.Point(0, 0);
            this.lblTenderStructureText.Name = "lblTenderStructureText";
            this.lblTenderStructureText.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblTenderStructureText.Size = new System.Drawing.Size(205, 40);
            this.lblTenderStructureText.TabIndex = 24;
            this.lblTenderStructureText.Text = "投标文档文本";
            this.lblTenderStructureText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderStructureText.Click += new System.EventHandler(this.lblTenderStructureText_Click);
            // 
            // pnlBiddingFile
            // 
            this.pnlBiddingFile.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBiddingFile.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBiddingFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingFile.Location = new System.Drawing.Point(0, 80);
            this.pnlBiddingFile.Name = "pnlBiddingFile";
            this.pnlBiddingFile.Size = new System.Drawing.Size(784, 482);
            this.pnlBiddingFile.TabIndex = 6;
            // 
            // pnlBidOpeningList
            // 
            this.pnlBidOpeningList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlBidOpeningList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBidOpeningList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidOpeningList.Location = new System.Drawing.Point(0, 80);
            this.pnlBidOpeningList.Name = "pnlBidOpeningList";
            this.pnlBidOpeningList.Size = new System.Drawing.Size(784, 482);
            this.pnlBidOpeningList.TabIndex = 7;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx7.Controls.Add(this.pnlOpeningList2);
            this.panelEx7.Controls.Add(this.pnlSplit);
            this.panelEx7.Controls.Add(this.pnlTenderStructure2);
            this.panelEx7.Controls.Add(this.pnlTenderStructureText2);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(0, 40);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(784, 40);
            this.panelEx7.TabIndex = 9;
            // 
            // pnlOpeningList2
            // 
            this.pnlOpeningList2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlOpeningList2.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlOpeningList2.Controls.Add(this.panel2);
            this.pnlOpeningList2.Controls.Add(this.lblOpeningList2);
            this.pnlOpeningList2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlOpeningList2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOpeningList2.Location = new System.Drawing.Point(368, 0);
            this.pnlOpeningList2.Name = "pnlOpeningList2";
            this.pnlOpeningList2.Size = new System.Drawing.Size(184, 39);
            this.pnlOpeningList2.TabIndex = 5;
            this.pnlOpeningList2.Click += new System.EventHandler(this.btnBidOpeningList_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(184, 2);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            this.panel2.Click += new System.EventHandler(this.btnBidOpeningList_Click);
            // 
            // lblOpeningList2
            // 
            this.lblOpeningList2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOpeningList2.AutoSize = true;
            this.lblOpeningList2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpeningList2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpeningList2.Location = new System.Drawing.Point(55, 10);
            this.lblOpeningList2.Name = "lblOpeningList2";
            this.lblOpeningList2.Size = new System.Drawing.Size(74, 19);
            this.lblOpeningList2.TabIndex = 0;
            this.lblOpeningList2.Text = "开标一览表";
            this.lblOpeningList2.Click += new System.EventHandler(this.btnBidOpeningList_Click);
            // 
            // pnlSplit
            // 
            this.pnlSplit.BackColor = System.Drawing.Color.White;
            this.pnlSplit.Location = new System.Drawing.Point(645, 16);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(117, 13);
            this.pnlSplit.TabIndex = 4;
            // 
            // pnlTenderStructure2
            // 
            this.pnlTenderStructure2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTenderStructure2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTenderStructure2.Controls.Add(this.panel5);
            this.pnlTenderStructure2.Controls.Add(this.lblTenderStructure2);
            this.pnlTenderStructure2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlTenderStructure2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTenderStructure2.Location = new System.Drawing.Point(184, 0);
            this.pnlTenderStructure2.Name = "pnlTenderStructure2";
            this.pnlTenderStructure2.Size = new System.Drawing.Size(184, 39);
            this.pnlTenderStructure2.TabIndex = 3;
            this.pnlTenderStructure2.Click += new System.EventHandler(this.btnBiddingFile_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(184, 2);
            this.panel5.TabIndex = 2;
            this.panel5.Visible = false;
            this.panel5.Click += new System.EventHandler(this.btnBiddingFile_Click);
            // 
            // lblTenderStructure2
            // 
            this.lblTenderStructure2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTenderStructure2.AutoSize = true;
            this.lblTenderStructure2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructure2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructure2.Location = new System.Drawing.Point(49, 10);
            this.lblTenderStructure2.Name = "lblTenderStructure2";
            this.lblTenderStructure2.Size = new System.Drawing.Size(87, 19);
            this.lblTenderStructure2.TabIndex = 0;
            this.lblTenderStructure2.Text = "投标文档结构";
            this.lblTenderStructure2.Click += new System.EventHandler(this.btnBiddingFile_Click);
            // 
            // pnlTenderStructureText2
            // 
            this.pnlTenderStructureText2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTenderStructureText2.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTenderStructureText2.Controls.Add(this.panel3);
            this.pnlTenderStructureText2.Controls.Add(this.lblTenderStructureText2);
            this.pnlTenderStructureText2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlTenderStructureText2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTenderStructureText2.Location = new System.Drawing.Point(0, 0);
            this.pnlTenderStructureText2.Name = "pnlTenderStructureText2";
            this.pnlTenderStructureText2.Size = new System.Drawing.Size(184, 39);
            this.pnlTenderStructureText2.TabIndex = 2;
            this.pnlTenderStructureText2.Click += new System.EventHandler(this.lblTenderStructureText_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 2);
            this.panel3.TabIndex = 2;
            this.panel3.Click += new System.EventHandler(this.lblTenderStructureText_Click);
            // 
            // lblTenderStructureText2
            // 
            this.lblTenderStructureText2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTenderStructureText2.AutoSize = true;
            this.lblTenderStructureText2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructureText2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructureText2.Location = new System.Drawing.Point(49, 10);
            this.lblTenderStructureText2.Name = "lblTenderStructureText2";
            this.lblTenderStructureText2.Size = new System.Drawing.Size(87, 19);
            this.lblTenderStructureText2.TabIndex = 0;
            this.lblTenderStructureText2.Text = "投标文档文本";
            this.lblTenderStructureText2.Click += new System.EventHandler(this.lblTenderStructureText_Click);
            // 
            // FrmBiddingFileFormatFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.pnlBidOpeningList);
            this.Controls.Add(this.pnlBiddingFile);
            this.Controls.Add(this.panelEx7);
            this.Controls.Add(this.pnlExEvaluationMethods);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBiddingFileFormatFrame";
            this.Text = "投标文件格式";
            this.pnlExEvaluationMethods.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.pnlOpeningList2.ResumeLayout(false);
            this.pnlOpeningList2.PerformLayout();
            this.pnlTenderStructure2.ResumeLayout(false);
            this.pnlTenderStructure2.PerformLayout();
            this.pnlTenderStructureText2.ResumeLayout(false);
            this.pnlTenderStructureText2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private PanelEx pnlExEvaluationMethods;
        private System.Windows.Forms.Label lblOpeningList;
        private System.Windows.Forms.Panel pnlSpacing1;
        private System.Windows.Forms.Panel pnlSpacing2;
        private System.Windows.Forms.Label lblTenderStructureText;
        private System.Windows.Forms.Panel pnlSpacing3;
        /// <summary>
        /// 投标文档结构
        /// </summary>
        public System.Windows.Forms.Label lblTenderStructure;

        private PanelEx panelEx7;
        private PanelEx pnlOpeningList2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOpeningList2;
        private System.Windows.Forms.Panel pnlSplit;
        private PanelEx pnlTenderStructure2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblTenderStructure2;
        private PanelEx pnlTenderStructureText2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTenderStructureText2;

        private PanelEx pnlBiddingFile;

        private PanelEx pnlBidOpeningList;
    }
}
