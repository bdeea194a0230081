namespace WELRITEC.BiddingTemplateMakerNew.Views.Constract
{
    partial class FrmContractFrame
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExConstract = new Comm.Controls.VCL.PanelEx();
            this.pnlSpace3 = new System.Windows.Forms.Panel();
            this.pnlSpacing2 = new System.Windows.Forms.Panel();
            this.pnlSpacing1 = new System.Windows.Forms.Panel();
            this.lblAdditionalConstract = new System.Windows.Forms.Label();
            this.lblSpecialConstract = new System.Windows.Forms.Label();
            this.lblGeneralConstract = new System.Windows.Forms.Label();
            this.pnlExContent = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.pnlExConstract.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.panelExBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExConstract
            // 
            this.pnlExConstract.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(76)))), ((int)(((byte)(129)))), ((int)(((byte)(213)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExConstract.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExConstract.Controls.Add(this.pnlSpace3);
            this.pnlExConstract.Controls.Add(this.pnlSpacing2);
            this.pnlExConstract.Controls.Add(this.pnlSpacing1);
            this.pnlExConstract.Controls.Add(this.lblAdditionalConstract);
            this.pnlExConstract.Controls.Add(this.lblSpecialConstract);
            this.pnlExConstract.Controls.Add(this.lblGeneralConstract);
            this.pnlExConstract.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExConstract.Location = new System.Drawing.Point(0, 0);
            this.pnlExConstract.Name = "pnlExConstract";
            this.pnlExConstract.Size = new System.Drawing.Size(784, 40);
            this.pnlExConstract.TabIndex = 5;
            // 
            // pnlSpace3
            // 
            this.pnlSpace3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(149)))), ((int)(((byte)(231)))));
            this.pnlSpace3.Location = new System.Drawing.Point(620, 1);
            this.pnlSpace3.Name = "pnlSpace3";
            this.pnlSpace3.Size = new System.Drawing.Size(1, 46);
            this.pnlSpace3.TabIndex = 23;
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
            // lblAdditionalConstract
            // 
            this.lblAdditionalConstract.BackColor = System.Drawing.Color.Transparent;
            this.lblAdditionalConstract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdditionalConstract.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdditionalConstract.ForeColor = System.Drawing.Color.White;
            this.lblAdditionalConstract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdditionalConstract.Location = new System.Drawing.Point(414, 0);
            this.lblAdditionalConstract.Name = "lblAdditionalConstract";
            this.lblAdditionalConstract.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblAdditionalConstract.Size = new System.Drawing.Size(205, 40);
            this.lblAdditionalConstract.TabIndex = 20;
            this.lblAdditionalConstract.Text = "合同协议及附件";
            this.lblAdditionalConstract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdditionalConstract.Click += new System.EventHandler(this.btnAdditionalConstract_Click);
            // 
            // lblSpecialConstract
            // 
            this.lblSpecialConstract.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblSpecialConstract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSpecialConstract.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpecialConstract.ForeColor = System.Drawing.Color.Black;
            this.lblSpecialConstract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpecialConstract.Location = new System.Drawing.Point(207, 0);
            this.lblSpecialConstract.Name = "lblSpecialConstract";
            this.lblSpecialConstract.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblSpecialConstract.Size = new System.Drawing.Size(205, 40);
            this.lblSpecialConstract.TabIndex = 19;
            this.lblSpecialConstract.Text = "专用合同条款";
            this.lblSpecialConstract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpecialConstract.Click += new System.EventHandler(this.btnSpecialConstract_Click);
            // 
            // lblGeneralConstract
            // 
            this.lblGeneralConstract.BackColor = System.Drawing.Color.Transparent;
            this.lblGeneralConstract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGeneralConstract.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGeneralConstract.ForeColor = System.Drawing.Color.White;
            this.lblGeneralConstract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGeneralConstract.Location = new System.Drawing.Point(0, 0);
            this.lblGeneralConstract.Name = "lblGeneralConstract";
            this.lblGeneralConstract.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblGeneralConstract.Size = new System.Drawing.Size(205, 40);
            this.lblGeneralConstract.TabIndex = 16;
            this.lblGeneralConstract.Text = "通用合同条款";
            this.lblGeneralConstract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGeneralConstract.Click += new System.EventHandler(this.btnGeneralConstract_Click);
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
            this.pnlExContent.Size = new System.Drawing.Size(784, 522);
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
            this.pnlLoading.Size = new System.Drawing.Size(784, 522);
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
            this.panelExBody.Location = new System.Drawing.Point(0, 40);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(784, 522);
            this.panelExBody.TabIndex = 38;
            // 
            // FrmContractFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.pnlExConstract);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmContractFrame";
            this.Text = "合同条款";
            this.SizeChanged += new System.EventHandler(this.FrmEvaluationMethodFrame_SizeChanged);
            this.pnlExConstract.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.panelExBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExConstract;
        private System.Windows.Forms.Label lblGeneralConstract;
        private System.Windows.Forms.Label lblSpecialConstract;
        private System.Windows.Forms.Label lblAdditionalConstract;
        private System.Windows.Forms.Panel pnlSpacing2;
        private System.Windows.Forms.Panel pnlSpacing1;
        private System.Windows.Forms.Panel pnlSpace3;
        private Comm.Controls.VCL.PanelEx pnlExContent;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        private Comm.Controls.VCL.PanelEx panelExBody;

    }
}
