namespace WELRITEC.BiddingTemplateMakerNew
{
    partial class FrmBiddingFileFormatFrame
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExEvaluationMethods = new Comm.Controls.VCL.PanelEx();
            this.pnlSpacing1 = new System.Windows.Forms.Panel();
            this.lblTenderStructureText = new System.Windows.Forms.Label();
            this.pnlSpacing3 = new System.Windows.Forms.Panel();
            this.lblOpeningList = new System.Windows.Forms.Label();
            this.pnlSpacing2 = new System.Windows.Forms.Panel();
            this.lblTenderStructure = new System.Windows.Forms.Label();
            this.pnlBiddingFile = new Comm.Controls.VCL.PanelEx();
            this.pnlBidOpeningList = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlExEvaluationMethods.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExEvaluationMethods
            // 
            this.pnlExEvaluationMethods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(76)))), ((int)(((byte)(129)))), ((int)(((byte)(213)))));
            tBorderRenderStyle.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle.LineWidth = 1.0F;
            tBorderRenderStyle.ShowLeftLine = false;
            tBorderRenderStyle.ShowRightLine = false;
            tBorderRenderStyle.ShowTopLine = false;
            this.pnlExEvaluationMethods.BorderRenderStyle = tBorderRenderStyle;
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing1);
            this.pnlExEvaluationMethods.Controls.Add(this.lblTenderStructureText);
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing3);
            this.pnlExEvaluationMethods.Controls.Add(this.lblOpeningList);
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing2);
            this.pnlExEvaluationMethods.Controls.Add(this.lblTenderStructure);
            this.pnlExEvaluationMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEvaluationMethods.Location = new System.Drawing.Point(0, 0);
            this.pnlExEvaluationMethods.Name = "pnlExEvaluationMethods";
            this.pnlExEvaluationMethods.Size = new System.Drawing.Size(784, 40);
            this.pnlExEvaluationMethods.TabIndex = 5;
            // 
            // pnlSpacing1
            // 
            this.pnlSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacing1.Location = new System.Drawing.Point(617, 0);
            this.pnlSpacing1.Name = "pnlSpacing1";
            this.pnlSpacing1.Size = new System.Drawing.Size(1, 40);
            this.pnlSpacing1.TabIndex = 22;
            // 
            // lblTenderStructureText
            // 
            this.lblTenderStructureText.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderStructureText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructureText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTenderStructureText.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructureText.ForeColor = System.Drawing.Color.White;
            this.lblTenderStructureText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderStructureText.Location = new System.Drawing.Point(412, 0);
            this.lblTenderStructureText.Name = "lblTenderStructureText";
            this.lblTenderStructureText.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblTenderStructureText.Size = new System.Drawing.Size(205, 40);
            this.lblTenderStructureText.TabIndex = 24;
            this.lblTenderStructureText.Text = "投标文档文本";
            this.lblTenderStructureText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderStructureText.Click += new System.EventHandler(this.lblTenderStructureText_Click);
            // 
            // pnlSpacing3
            // 
            this.pnlSpacing3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpacing3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacing3.Location = new System.Drawing.Point(411, 0);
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
            this.lblOpeningList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOpeningList.Location = new System.Drawing.Point(206, 0);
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
            this.pnlSpacing2.Location = new System.Drawing.Point(205, 0);
            this.pnlSpacing2.Name = "pnlSpacing2";
            this.pnlSpacing2.Size = new System.Drawing.Size(1, 40);
            this.pnlSpacing2.TabIndex = 23;
            // 
            // lblTenderStructure
            // 
            this.lblTenderStructure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblTenderStructure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTenderStructure.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTenderStructure.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderStructure.ForeColor = System.Drawing.Color.Black;
            this.lblTenderStructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderStructure.Location = new System.Drawing.Point(0, 0);
            this.lblTenderStructure.Name = "lblTenderStructure";
            this.lblTenderStructure.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblTenderStructure.Size = new System.Drawing.Size(205, 40);
            this.lblTenderStructure.TabIndex = 15;
            this.lblTenderStructure.Text = "投标文档结构";
            this.lblTenderStructure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderStructure.Click += new System.EventHandler(this.btnBiddingFile_Click);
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
            this.pnlBiddingFile.Location = new System.Drawing.Point(0, 40);
            this.pnlBiddingFile.Name = "pnlBiddingFile";
            this.pnlBiddingFile.Size = new System.Drawing.Size(784, 522);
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
            this.pnlBidOpeningList.Location = new System.Drawing.Point(0, 40);
            this.pnlBidOpeningList.Name = "pnlBidOpeningList";
            this.pnlBidOpeningList.Size = new System.Drawing.Size(784, 522);
            this.pnlBidOpeningList.TabIndex = 7;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(0, 40);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(784, 522);
            this.pnlLoading.TabIndex = 38;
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
            // 
            // FrmBiddingFileFormatFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlBiddingFile);
            this.Controls.Add(this.pnlBidOpeningList);
            this.Controls.Add(this.pnlExEvaluationMethods);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmBiddingFileFormatFrame";
            this.Text = "投标文件格式";
            this.Load += new System.EventHandler(this.FrmBiddingFileFormatFrame_Load);
            this.SizeChanged += new System.EventHandler(this.FrmBiddingFileFormatFrame_SizeChanged);
            this.pnlExEvaluationMethods.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExEvaluationMethods;
        private Comm.Controls.VCL.PanelEx pnlBiddingFile;
        private Comm.Controls.VCL.PanelEx pnlBidOpeningList;
        private System.Windows.Forms.Label lblOpeningList;
        private System.Windows.Forms.Panel pnlSpacing1;
        private System.Windows.Forms.Panel pnlSpacing2;
        private System.Windows.Forms.Label lblTenderStructureText;
        private System.Windows.Forms.Panel pnlSpacing3;
        public System.Windows.Forms.Label lblTenderStructure;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
    }
}
