namespace WELRITEC.BiddingFileMaker.Views.EngineeringBill
{
    partial class FrmEngineeringBillFrame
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExEngineeringBill = new Comm.Controls.VCL.PanelEx();
            this.pnlSpacing2 = new System.Windows.Forms.Panel();
            this.pnlSpacing1 = new System.Windows.Forms.Panel();
            this.lblSpecialConstract = new System.Windows.Forms.Label();
            this.lblEngineeringBillText = new System.Windows.Forms.Label();
            this.pnlExContent = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.pnlSpecialConstract2 = new Comm.Controls.VCL.PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSpecialConstract2 = new System.Windows.Forms.Label();
            this.pnlEngineeringBillText2 = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblEngineeringBillText2 = new System.Windows.Forms.Label();
            this.pnlExEngineeringBill.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.panelExBody.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlSpecialConstract2.SuspendLayout();
            this.pnlEngineeringBillText2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExEngineeringBill
            // 
            this.pnlExEngineeringBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(76)))), ((int)(((byte)(129)))), ((int)(((byte)(213)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExEngineeringBill.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExEngineeringBill.Controls.Add(this.pnlSpacing2);
            this.pnlExEngineeringBill.Controls.Add(this.pnlSpacing1);
            this.pnlExEngineeringBill.Controls.Add(this.lblSpecialConstract);
            this.pnlExEngineeringBill.Controls.Add(this.lblEngineeringBillText);
            this.pnlExEngineeringBill.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEngineeringBill.Location = new System.Drawing.Point(0, 0);
            this.pnlExEngineeringBill.Name = "pnlExEngineeringBill";
            this.pnlExEngineeringBill.Size = new System.Drawing.Size(784, 40);
            this.pnlExEngineeringBill.TabIndex = 5;
            this.pnlExEngineeringBill.Visible = false;
            // 
            // pnlSpacing2
            // 
            this.pnlSpacing2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing2.Location = new System.Drawing.Point(413, 0);
            this.pnlSpacing2.Name = "pnlSpacing2";
            this.pnlSpacing2.Size = new System.Drawing.Size(1, 46);
            this.pnlSpacing2.TabIndex = 22;
            // 
            // pnlSpacing1
            // 
            this.pnlSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing1.Location = new System.Drawing.Point(206, 0);
            this.pnlSpacing1.Name = "pnlSpacing1";
            this.pnlSpacing1.Size = new System.Drawing.Size(1, 46);
            this.pnlSpacing1.TabIndex = 21;
            // 
            // lblSpecialConstract
            // 
            this.lblSpecialConstract.BackColor = System.Drawing.Color.White;
            this.lblSpecialConstract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSpecialConstract.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpecialConstract.ForeColor = System.Drawing.Color.Black;
            this.lblSpecialConstract.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoBlue;
            this.lblSpecialConstract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpecialConstract.Location = new System.Drawing.Point(207, 0);
            this.lblSpecialConstract.Name = "lblSpecialConstract";
            this.lblSpecialConstract.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblSpecialConstract.Size = new System.Drawing.Size(205, 40);
            this.lblSpecialConstract.TabIndex = 19;
            this.lblSpecialConstract.Text = "工程量清单";
            this.lblSpecialConstract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpecialConstract.Click += new System.EventHandler(this.btnEngineeringBill_Click);
            // 
            // lblEngineeringBillText
            // 
            this.lblEngineeringBillText.BackColor = System.Drawing.Color.Transparent;
            this.lblEngineeringBillText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEngineeringBillText.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEngineeringBillText.ForeColor = System.Drawing.Color.White;
            this.lblEngineeringBillText.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;
            this.lblEngineeringBillText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEngineeringBillText.Location = new System.Drawing.Point(0, 0);
            this.lblEngineeringBillText.Name = "lblEngineeringBillText";
            this.lblEngineeringBillText.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblEngineeringBillText.Size = new System.Drawing.Size(205, 40);
            this.lblEngineeringBillText.TabIndex = 16;
            this.lblEngineeringBillText.Text = "工程量清单文本";
            this.lblEngineeringBillText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEngineeringBillText.Click += new System.EventHandler(this.btnEngineeringBillText_Click);
            // 
            // pnlExContent
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContent.Location = new System.Drawing.Point(0, 0);
            this.pnlExContent.Name = "pnlExContent";
            this.pnlExContent.Size = new System.Drawing.Size(784, 482);
            this.pnlExContent.TabIndex = 6;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(0, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(784, 482);
            this.pnlLoading.TabIndex = 37;
            this.pnlLoading.Visible = false;
            // 
            // asynchSaveData
            // 
            this.asynchSaveData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchSaveData.IsShowButton = false;
            this.asynchSaveData.IsShowInCenter = true;
            this.asynchSaveData.ISShowLodding = true;
            this.asynchSaveData.IsShowWindow = true;
            this.asynchSaveData.LoadingInfo = "数据加载中...";
            this.asynchSaveData.Location = new System.Drawing.Point(202, 181);
            this.asynchSaveData.Name = "asynchSaveData";
            this.asynchSaveData.Size = new System.Drawing.Size(380, 103);
            this.asynchSaveData.TabIndex = 0;
            this.asynchSaveData.Visible = false;
            // 
            // panelExBody
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExBody.Controls.Add(this.pnlLoading);
            this.panelExBody.Controls.Add(this.pnlExContent);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(0, 80);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(784, 482);
            this.panelExBody.TabIndex = 38;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.pnlSplit);
            this.panelEx7.Controls.Add(this.pnlSpecialConstract2);
            this.panelEx7.Controls.Add(this.pnlEngineeringBillText2);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(0, 40);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(784, 40);
            this.panelEx7.TabIndex = 9;
            // 
            // pnlSplit
            // 
            this.pnlSplit.BackColor = System.Drawing.Color.White;
            this.pnlSplit.Location = new System.Drawing.Point(645, 16);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(117, 13);
            this.pnlSplit.TabIndex = 4;
            // 
            // pnlSpecialConstract2
            // 
            this.pnlSpecialConstract2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlSpecialConstract2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlSpecialConstract2.Controls.Add(this.panel5);
            this.pnlSpecialConstract2.Controls.Add(this.lblSpecialConstract2);
            this.pnlSpecialConstract2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSpecialConstract2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpecialConstract2.Location = new System.Drawing.Point(184, 0);
            this.pnlSpecialConstract2.Name = "pnlSpecialConstract2";
            this.pnlSpecialConstract2.Size = new System.Drawing.Size(184, 39);
            this.pnlSpecialConstract2.TabIndex = 3;
            this.pnlSpecialConstract2.Click += new System.EventHandler(this.btnEngineeringBill_Click);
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
            this.panel5.Click += new System.EventHandler(this.btnEngineeringBill_Click);
            // 
            // lblSpecialConstract2
            // 
            this.lblSpecialConstract2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSpecialConstract2.AutoSize = true;
            this.lblSpecialConstract2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSpecialConstract2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpecialConstract2.Location = new System.Drawing.Point(55, 10);
            this.lblSpecialConstract2.Name = "lblSpecialConstract2";
            this.lblSpecialConstract2.Size = new System.Drawing.Size(74, 19);
            this.lblSpecialConstract2.TabIndex = 0;
            this.lblSpecialConstract2.Text = "工程量清单";
            this.lblSpecialConstract2.Click += new System.EventHandler(this.btnEngineeringBill_Click);
            // 
            // pnlEngineeringBillText2
            // 
            this.pnlEngineeringBillText2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlEngineeringBillText2.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlEngineeringBillText2.Controls.Add(this.panel3);
            this.pnlEngineeringBillText2.Controls.Add(this.lblEngineeringBillText2);
            this.pnlEngineeringBillText2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlEngineeringBillText2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEngineeringBillText2.Location = new System.Drawing.Point(0, 0);
            this.pnlEngineeringBillText2.Name = "pnlEngineeringBillText2";
            this.pnlEngineeringBillText2.Size = new System.Drawing.Size(184, 39);
            this.pnlEngineeringBillText2.TabIndex = 2;
            this.pnlEngineeringBillText2.Click += new System.EventHandler(this.btnEngineeringBillText_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 2);
            this.panel3.TabIndex = 2;
            this.panel3.Click += new System.EventHandler(this.btnEngineeringBillText_Click);
            // 
            // lblEngineeringBillText2
            // 
            this.lblEngineeringBillText2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEngineeringBillText2.AutoSize = true;
            this.lblEngineeringBillText2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEngineeringBillText2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEngineeringBillText2.Location = new System.Drawing.Point(42, 10);
            this.lblEngineeringBillText2.Name = "lblEngineeringBillText2";
            this.lblEngineeringBillText2.Size = new System.Drawing.Size(100, 19);
            this.lblEngineeringBillText2.TabIndex = 0;
            this.lblEngineeringBillText2.Text = "工程量清单文本";
            this.lblEngineeringBillText2.Click += new System.EventHandler(this.btnEngineeringBillText_Click);
            // 
            // FrmEngineeringBillFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelEx7);
            this.Controls.Add(this.pnlExEngineeringBill);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmEngineeringBillFrame";
            this.Text = "工程量清单";
            this.SizeChanged += new System.EventHandler(this.FrmEvaluationMethodFrame_SizeChanged);
            this.pnlExEngineeringBill.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.panelExBody.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.pnlSpecialConstract2.ResumeLayout(false);
            this.pnlSpecialConstract2.PerformLayout();
            this.pnlEngineeringBillText2.ResumeLayout(false);
            this.pnlEngineeringBillText2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExEngineeringBill;
        private Comm.Controls.VCL.PanelEx pnlExContent;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        private Comm.Controls.VCL.PanelEx panelExBody;
        private System.Windows.Forms.Label lblEngineeringBillText;
        private System.Windows.Forms.Label lblSpecialConstract;
        private System.Windows.Forms.Panel pnlSpacing2;
        private System.Windows.Forms.Panel pnlSpacing1;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Panel pnlSplit;
        private Comm.Controls.VCL.PanelEx pnlSpecialConstract2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblSpecialConstract2;
        private Comm.Controls.VCL.PanelEx pnlEngineeringBillText2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblEngineeringBillText2;
    }
}
