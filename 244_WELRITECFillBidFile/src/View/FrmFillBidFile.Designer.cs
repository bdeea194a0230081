namespace WELRITEC.FillBidFile.View
{
    partial class FrmFillBidFile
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.labMemo = new System.Windows.Forms.Label();
            this.labMore = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelDataItem = new Comm.Controls.VCL.PanelEx();
            this.panelContent = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTitle = new Comm.Controls.VCL.PanelEx();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.labFillData = new System.Windows.Forms.PictureBox();
            this.pnlSignUpSummary.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelDataItem.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labFillData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle1;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 39);
            this.panelMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(659, 620);
            this.panelMain.TabIndex = 2;
            this.panelMain.SizeChanged += new System.EventHandler(this.panelMain_SizeChanged);
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.labMemo);
            this.pnlSignUpSummary.Controls.Add(this.labMore);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(659, 39);
            this.pnlSignUpSummary.TabIndex = 123;
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labMemo.Location = new System.Drawing.Point(7, 0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(603, 39);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "评审内容";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(255)))));
            this.labMore.Image = global::WELRITEC.FillBidFile.Properties.Resources.showmemo_on;
            this.labMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMore.Location = new System.Drawing.Point(610, 0);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(49, 39);
            this.labMore.TabIndex = 1;
            this.labMore.Text = "更多";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.panelDataItem);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx1.Location = new System.Drawing.Point(659, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(257, 659);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Visible = false;
            // 
            // panelDataItem
            // 
            this.panelDataItem.AutoScroll = true;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelDataItem.BorderRenderStyle = tBorderRenderStyle3;
            this.panelDataItem.Controls.Add(this.panelContent);
            this.panelDataItem.Controls.Add(this.panelTitle);
            this.panelDataItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataItem.Location = new System.Drawing.Point(0, 21);
            this.panelDataItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelDataItem.Name = "panelDataItem";
            this.panelDataItem.Size = new System.Drawing.Size(257, 638);
            this.panelDataItem.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(257, 563);
            this.panelContent.TabIndex = 3;
            this.panelContent.WrapContents = false;
            // 
            // panelTitle
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(181)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelTitle.BorderRenderStyle = tBorderRenderStyle4;
            this.panelTitle.Controls.Add(this.btnSave);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTitle.Location = new System.Drawing.Point(0, 563);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(257, 75);
            this.panelTitle.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(36, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(159, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(181)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 1);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(257, 20);
            this.panelEx3.TabIndex = 2;
            this.panelEx3.Visible = false;
            // 
            // panelEx4
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(257, 1);
            this.panelEx4.TabIndex = 0;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(181)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx2.Controls.Add(this.labFillData);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.Location = new System.Drawing.Point(916, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(26, 659);
            this.panelEx2.TabIndex = 1;
            this.panelEx2.Visible = false;
            // 
            // labFillData
            // 
            this.labFillData.BackgroundImage = global::WELRITEC.FillBidFile.Properties.Resources.fill;
            this.labFillData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.labFillData.Location = new System.Drawing.Point(0, 30);
            this.labFillData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labFillData.Name = "labFillData";
            this.labFillData.Size = new System.Drawing.Size(26, 112);
            this.labFillData.TabIndex = 2;
            this.labFillData.TabStop = false;
            this.toolTip1.SetToolTip(this.labFillData, "填写文件内容");
            this.labFillData.Click += new System.EventHandler(this.labFillData_Click);
            this.labFillData.MouseLeave += new System.EventHandler(this.labFillData_MouseLeave);
            this.labFillData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labFillData_MouseMove);
            // 
            // FrmFillBidFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(942, 659);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pnlSignUpSummary);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFillBidFile";
            this.Text = "填充文件内容";
            this.Load += new System.EventHandler(this.FrmFillBidFile_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmFillBidFile_VisibleChanged);
            this.pnlSignUpSummary.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelDataItem.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labFillData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelDataItem;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelMain;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx panelTitle;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.PictureBox labFillData;
        private System.Windows.Forms.Button btnSave;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label labMemo;
        private System.Windows.Forms.Label labMore;
        private System.Windows.Forms.FlowLayoutPanel panelContent;
    }
}
