using Comm.Controls.VCL;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    partial class CtrlAskQuestionItemForBiddingDoc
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.labQuestionSize = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.tbxQuestionContent = new System.Windows.Forms.TextBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblQustionNumber = new Comm.Controls.VCL.LabelRound();
            this.lblDelete = new Comm.Controls.VCL.LabelRound();
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.labQuestionSize);
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(296, 134);
            this.pnlMain.TabIndex = 0;
            // 
            // labQuestionSize
            // 
            this.labQuestionSize.BackColor = System.Drawing.Color.Transparent;
            this.labQuestionSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labQuestionSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labQuestionSize.Location = new System.Drawing.Point(245, 116);
            this.labQuestionSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labQuestionSize.Name = "labQuestionSize";
            this.labQuestionSize.Size = new System.Drawing.Size(49, 16);
            this.labQuestionSize.TabIndex = 108;
            this.labQuestionSize.Text = "100/500";
            this.labQuestionSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.tbxQuestionContent);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 30);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.panelEx2.Size = new System.Drawing.Size(296, 83);
            this.panelEx2.TabIndex = 4;
            // 
            // tbxQuestionContent
            // 
            this.tbxQuestionContent.BackColor = System.Drawing.Color.White;
            this.tbxQuestionContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxQuestionContent.Location = new System.Drawing.Point(2, 0);
            this.tbxQuestionContent.MaxLength = 500;
            this.tbxQuestionContent.Multiline = true;
            this.tbxQuestionContent.Name = "tbxQuestionContent";
            this.tbxQuestionContent.Size = new System.Drawing.Size(293, 83);
            this.tbxQuestionContent.TabIndex = 3;
            this.tbxQuestionContent.TextChanged += new System.EventHandler(this.tbxQuestionContent_TextChanged);
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblQustionNumber);
            this.panelEx1.Controls.Add(this.lblDelete);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(296, 30);
            this.panelEx1.TabIndex = 1;
            // 
            // lblQustionNumber
            // 
            this.lblQustionNumber.AutoSize = true;
            this.lblQustionNumber.BorderColor = System.Drawing.Color.White;
            this.lblQustionNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQustionNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQustionNumber.Location = new System.Drawing.Point(3, 6);
            this.lblQustionNumber.Name = "lblQustionNumber";
            this.lblQustionNumber.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblQustionNumber.Size = new System.Drawing.Size(39, 17);
            this.lblQustionNumber.TabIndex = 3;
            this.lblQustionNumber.Text = "问题1";
            this.lblQustionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDelete
            // 
            this.lblDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelete.BorderColor = System.Drawing.Color.White;
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.Red;
            this.lblDelete.Location = new System.Drawing.Point(257, 6);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDelete.Size = new System.Drawing.Size(37, 18);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // CtrlAskQuestionItemForBiddingDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlAskQuestionItemForBiddingDoc";
            this.Size = new System.Drawing.Size(296, 134);
            this.Load += new System.EventHandler(this.CtrlAskQuestionItemForBiddingDoc_Load);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.LabelRound lblDelete;
        private Comm.Controls.VCL.PanelEx panelEx1;
        public Comm.Controls.VCL.LabelRound lblQustionNumber;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label labQuestionSize;
        public System.Windows.Forms.TextBox tbxQuestionContent;
    }
}
