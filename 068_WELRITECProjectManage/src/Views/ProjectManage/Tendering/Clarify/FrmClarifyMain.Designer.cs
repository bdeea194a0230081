namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    partial class FrmClarifyMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.pnlQuestion = new System.Windows.Forms.Panel();
            this.lblBidEvaluationClarification = new System.Windows.Forms.Label();
            this.lblClirify = new System.Windows.Forms.Label();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlClirify = new System.Windows.Forms.Panel();
            this.pnlBidEvaluationClarification = new System.Windows.Forms.Panel();
            this.pnlHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.pnlBidEvaluationClarification);
            this.pnlHead.Controls.Add(this.pnlClirify);
            this.pnlHead.Controls.Add(this.pnlQuestion);
            this.pnlHead.Controls.Add(this.lblBidEvaluationClarification);
            this.pnlHead.Controls.Add(this.lblClirify);
            this.pnlHead.Controls.Add(this.lblQuestion);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(597, 30);
            this.pnlHead.TabIndex = 149;
            // 
            // pnlQuestion
            // 
            this.pnlQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlQuestion.Location = new System.Drawing.Point(19, 28);
            this.pnlQuestion.Name = "pnlQuestion";
            this.pnlQuestion.Size = new System.Drawing.Size(111, 1);
            this.pnlQuestion.TabIndex = 3;
            // 
            // lblBidEvaluationClarification
            // 
            this.lblBidEvaluationClarification.AutoSize = true;
            this.lblBidEvaluationClarification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidEvaluationClarification.Location = new System.Drawing.Point(242, 0);
            this.lblBidEvaluationClarification.Name = "lblBidEvaluationClarification";
            this.lblBidEvaluationClarification.Size = new System.Drawing.Size(65, 20);
            this.lblBidEvaluationClarification.TabIndex = 2;
            this.lblBidEvaluationClarification.Text = "评标澄清";
            this.lblBidEvaluationClarification.Click += new System.EventHandler(this.lblBidEvaluationClarification_Click);
            // 
            // lblClirify
            // 
            this.lblClirify.AutoSize = true;
            this.lblClirify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClirify.Location = new System.Drawing.Point(142, 0);
            this.lblClirify.Name = "lblClirify";
            this.lblClirify.Size = new System.Drawing.Size(93, 20);
            this.lblClirify.TabIndex = 1;
            this.lblClirify.Text = "项目经理澄清";
            this.lblClirify.Click += new System.EventHandler(this.lblClirify_Click);
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuestion.Location = new System.Drawing.Point(14, 0);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(121, 20);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "投标人提出的问题";
            this.lblQuestion.Click += new System.EventHandler(this.lblQuestion_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlContent.Location = new System.Drawing.Point(0, 30);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(597, 345);
            this.pnlContent.TabIndex = 150;
            // 
            // pnlClirify
            // 
            this.pnlClirify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlClirify.Location = new System.Drawing.Point(146, 28);
            this.pnlClirify.Name = "pnlClirify";
            this.pnlClirify.Size = new System.Drawing.Size(85, 1);
            this.pnlClirify.TabIndex = 4;
            // 
            // pnlBidEvaluationClarification
            // 
            this.pnlBidEvaluationClarification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlBidEvaluationClarification.Location = new System.Drawing.Point(246, 28);
            this.pnlBidEvaluationClarification.Name = "pnlBidEvaluationClarification";
            this.pnlBidEvaluationClarification.Size = new System.Drawing.Size(58, 1);
            this.pnlBidEvaluationClarification.TabIndex = 5;
            // 
            // FrmClarifyMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 375);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmClarifyMain";
            this.Text = "澄清公告";
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        public Comm.Controls.VCL.PanelEx pnlContent;
        private System.Windows.Forms.Label lblClirify;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Label lblBidEvaluationClarification;
        private System.Windows.Forms.Panel pnlQuestion;
        private System.Windows.Forms.Panel pnlBidEvaluationClarification;
        private System.Windows.Forms.Panel pnlClirify;
    }
}
