using Comm.Controls.VCL;
namespace WELRITEC.ZBGJMain.Views
{
    partial class FrmHelpCenter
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
            this.pnlNavi = new Comm.Controls.VCL.PanelEx();
            this.lblFeedBack = new System.Windows.Forms.Label();
            this.lblOperationManual = new System.Windows.Forms.Label();
            this.lblQuestionList = new System.Windows.Forms.Label();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlOperationManual = new System.Windows.Forms.Panel();
            this.pnlQuestionList = new System.Windows.Forms.Panel();
            this.pnlFeedBack = new System.Windows.Forms.Panel();
            this.pnlNavi.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavi
            // 
            this.pnlNavi.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 2F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlNavi.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlNavi.Controls.Add(this.pnlFeedBack);
            this.pnlNavi.Controls.Add(this.pnlQuestionList);
            this.pnlNavi.Controls.Add(this.pnlOperationManual);
            this.pnlNavi.Controls.Add(this.lblFeedBack);
            this.pnlNavi.Controls.Add(this.lblOperationManual);
            this.pnlNavi.Controls.Add(this.lblQuestionList);
            this.pnlNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavi.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlNavi.Location = new System.Drawing.Point(0, 0);
            this.pnlNavi.Name = "pnlNavi";
            this.pnlNavi.Size = new System.Drawing.Size(222, 408);
            this.pnlNavi.TabIndex = 90;
            // 
            // lblFeedBack
            // 
            this.lblFeedBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFeedBack.AutoSize = true;
            this.lblFeedBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFeedBack.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFeedBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFeedBack.Location = new System.Drawing.Point(81, 104);
            this.lblFeedBack.Name = "lblFeedBack";
            this.lblFeedBack.Size = new System.Drawing.Size(61, 19);
            this.lblFeedBack.TabIndex = 2;
            this.lblFeedBack.Text = "问题反馈";
            this.lblFeedBack.Click += new System.EventHandler(this.lblFeedBack_Click);
            // 
            // lblOperationManual
            // 
            this.lblOperationManual.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOperationManual.AutoSize = true;
            this.lblOperationManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOperationManual.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOperationManual.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOperationManual.Location = new System.Drawing.Point(81, 35);
            this.lblOperationManual.Name = "lblOperationManual";
            this.lblOperationManual.Size = new System.Drawing.Size(61, 19);
            this.lblOperationManual.TabIndex = 0;
            this.lblOperationManual.Text = "操作手册";
            this.lblOperationManual.Click += new System.EventHandler(this.lblOperationManual_Click);
            // 
            // lblQuestionList
            // 
            this.lblQuestionList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblQuestionList.AutoSize = true;
            this.lblQuestionList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuestionList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblQuestionList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblQuestionList.Location = new System.Drawing.Point(81, 70);
            this.lblQuestionList.Name = "lblQuestionList";
            this.lblQuestionList.Size = new System.Drawing.Size(61, 19);
            this.lblQuestionList.TabIndex = 1;
            this.lblQuestionList.Text = "常见问题";
            this.lblQuestionList.Click += new System.EventHandler(this.lblQuestionList_Click);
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
            this.pnlContent.Controls.Add(this.webBrowser);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContent.Location = new System.Drawing.Point(222, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(481, 408);
            this.pnlContent.TabIndex = 91;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(481, 408);
            this.webBrowser.TabIndex = 0;
            // 
            // pnlOperationManual
            // 
            this.pnlOperationManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlOperationManual.Location = new System.Drawing.Point(70, 39);
            this.pnlOperationManual.Name = "pnlOperationManual";
            this.pnlOperationManual.Size = new System.Drawing.Size(2, 12);
            this.pnlOperationManual.TabIndex = 117;
            this.pnlOperationManual.Visible = false;
            // 
            // pnlQuestionList
            // 
            this.pnlQuestionList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlQuestionList.Location = new System.Drawing.Point(70, 74);
            this.pnlQuestionList.Name = "pnlQuestionList";
            this.pnlQuestionList.Size = new System.Drawing.Size(2, 12);
            this.pnlQuestionList.TabIndex = 118;
            this.pnlQuestionList.Visible = false;
            // 
            // pnlFeedBack
            // 
            this.pnlFeedBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.pnlFeedBack.Location = new System.Drawing.Point(70, 109);
            this.pnlFeedBack.Name = "pnlFeedBack";
            this.pnlFeedBack.Size = new System.Drawing.Size(2, 12);
            this.pnlFeedBack.TabIndex = 119;
            this.pnlFeedBack.Visible = false;
            // 
            // FrmHelpCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(703, 408);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlNavi);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHelpCenter";
            this.Text = "FrmHelpCenter";
            this.pnlNavi.ResumeLayout(false);
            this.pnlNavi.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx pnlNavi;
        private System.Windows.Forms.Label lblFeedBack;
        private System.Windows.Forms.Label lblOperationManual;
        private System.Windows.Forms.Label lblQuestionList;
        private PanelEx pnlContent;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Panel pnlFeedBack;
        private System.Windows.Forms.Panel pnlQuestionList;
        private System.Windows.Forms.Panel pnlOperationManual;
    }
}
