using WELRITEC.BiddingFileMaker.Common;
namespace WELRITEC.BiddingFileMaker.Views.EvaluationMethod
{
    partial class FrmEvaluationMethodFrame
    {
        System.ComponentModel.IContainer components = null;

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
            this.pnlExContent = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlSteps = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSteps = new System.Windows.Forms.Label();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.pnlSelectTemplate2 = new Comm.Controls.VCL.PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSelectTemplate2 = new System.Windows.Forms.Label();
            this.pnlProjectInfomation2 = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblProjectInfomation2 = new System.Windows.Forms.Label();
            this.pnlLoading.SuspendLayout();
            this.panelExBody.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlSteps.SuspendLayout();
            this.pnlSelectTemplate2.SuspendLayout();
            this.pnlProjectInfomation2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContent
            // 
            this.pnlExContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContent.Location = new System.Drawing.Point(0, 0);
            this.pnlExContent.Name = "pnlExContent";
            this.pnlExContent.Size = new System.Drawing.Size(784, 522);
            this.pnlExContent.TabIndex = 6;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle2;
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
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle3;
            this.panelExBody.Controls.Add(this.pnlLoading);
            this.panelExBody.Controls.Add(this.pnlExContent);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(0, 40);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(784, 522);
            this.panelExBody.TabIndex = 38;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.pnlSteps);
            this.panelEx1.Controls.Add(this.pnlSplit);
            this.panelEx1.Controls.Add(this.pnlSelectTemplate2);
            this.panelEx1.Controls.Add(this.pnlProjectInfomation2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(784, 40);
            this.panelEx1.TabIndex = 6;
            // 
            // pnlSteps
            // 
            this.pnlSteps.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlSteps.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSteps.Controls.Add(this.panel1);
            this.pnlSteps.Controls.Add(this.lblSteps);
            this.pnlSteps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSteps.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSteps.Location = new System.Drawing.Point(270, 0);
            this.pnlSteps.Name = "pnlSteps";
            this.pnlSteps.Size = new System.Drawing.Size(135, 39);
            this.pnlSteps.TabIndex = 5;
            this.pnlSteps.Click += new System.EventHandler(this.PnlSteps_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 2);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // lblSteps
            // 
            this.lblSteps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSteps.AutoSize = true;
            this.lblSteps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSteps.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSteps.Location = new System.Drawing.Point(37, 10);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(65, 20);
            this.lblSteps.TabIndex = 0;
            this.lblSteps.Text = "评审步骤";
            this.lblSteps.Click += new System.EventHandler(this.PnlSteps_Click);
            // 
            // pnlSplit
            // 
            this.pnlSplit.BackColor = System.Drawing.Color.White;
            this.pnlSplit.Location = new System.Drawing.Point(506, 21);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(117, 13);
            this.pnlSplit.TabIndex = 4;
            // 
            // pnlSelectTemplate2
            // 
            this.pnlSelectTemplate2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlSelectTemplate2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlSelectTemplate2.Controls.Add(this.panel5);
            this.pnlSelectTemplate2.Controls.Add(this.lblSelectTemplate2);
            this.pnlSelectTemplate2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSelectTemplate2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelectTemplate2.Location = new System.Drawing.Point(135, 0);
            this.pnlSelectTemplate2.Name = "pnlSelectTemplate2";
            this.pnlSelectTemplate2.Size = new System.Drawing.Size(135, 39);
            this.pnlSelectTemplate2.TabIndex = 3;
            this.pnlSelectTemplate2.Click += new System.EventHandler(this.btnEnvaluationText_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(135, 2);
            this.panel5.TabIndex = 2;
            this.panel5.Visible = false;
            this.panel5.Click += new System.EventHandler(this.btnEnvaluationText_Click);
            // 
            // lblSelectTemplate2
            // 
            this.lblSelectTemplate2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSelectTemplate2.AutoSize = true;
            this.lblSelectTemplate2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectTemplate2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectTemplate2.Location = new System.Drawing.Point(24, 10);
            this.lblSelectTemplate2.Name = "lblSelectTemplate2";
            this.lblSelectTemplate2.Size = new System.Drawing.Size(93, 20);
            this.lblSelectTemplate2.TabIndex = 0;
            this.lblSelectTemplate2.Text = "评审办法文本";
            this.lblSelectTemplate2.Click += new System.EventHandler(this.btnEnvaluationText_Click);
            // 
            // pnlProjectInfomation2
            // 
            this.pnlProjectInfomation2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlProjectInfomation2.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlProjectInfomation2.Controls.Add(this.panel3);
            this.pnlProjectInfomation2.Controls.Add(this.lblProjectInfomation2);
            this.pnlProjectInfomation2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlProjectInfomation2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectInfomation2.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectInfomation2.Name = "pnlProjectInfomation2";
            this.pnlProjectInfomation2.Size = new System.Drawing.Size(135, 39);
            this.pnlProjectInfomation2.TabIndex = 2;
            this.pnlProjectInfomation2.Click += new System.EventHandler(this.btnEvaluationFactors_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(204)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(135, 2);
            this.panel3.TabIndex = 2;
            this.panel3.Click += new System.EventHandler(this.btnEvaluationFactors_Click);
            // 
            // lblProjectInfomation2
            // 
            this.lblProjectInfomation2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProjectInfomation2.AutoSize = true;
            this.lblProjectInfomation2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectInfomation2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectInfomation2.Location = new System.Drawing.Point(37, 10);
            this.lblProjectInfomation2.Name = "lblProjectInfomation2";
            this.lblProjectInfomation2.Size = new System.Drawing.Size(65, 20);
            this.lblProjectInfomation2.TabIndex = 0;
            this.lblProjectInfomation2.Text = "评审指标";
            this.lblProjectInfomation2.Click += new System.EventHandler(this.btnEvaluationFactors_Click);
            // 
            // FrmEvaluationMethodFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmEvaluationMethodFrame";
            this.Text = "评审办法";
            this.Load += new System.EventHandler(this.FrmEvaluationMethodFrame_Load);
            this.SizeChanged += new System.EventHandler(this.FrmEvaluationMethodFrame_SizeChanged);
            this.pnlLoading.ResumeLayout(false);
            this.panelExBody.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlSteps.ResumeLayout(false);
            this.pnlSteps.PerformLayout();
            this.pnlSelectTemplate2.ResumeLayout(false);
            this.pnlSelectTemplate2.PerformLayout();
            this.pnlProjectInfomation2.ResumeLayout(false);
            this.pnlProjectInfomation2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlExContent;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        private Comm.Controls.VCL.PanelEx panelExBody;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblProjectInfomation2;
        private Comm.Controls.VCL.PanelEx pnlProjectInfomation2;
        private System.Windows.Forms.Panel panel3;
        private Comm.Controls.VCL.PanelEx pnlSelectTemplate2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblSelectTemplate2;
        private System.Windows.Forms.Panel pnlSplit;
        private Comm.Controls.VCL.PanelEx pnlSteps;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSteps;
    }
}
