namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.Controls
{
    partial class CtrlClarifyForBiddingDoc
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlClarifyForBiddingDoc));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panList = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.paneNoData = new System.Windows.Forms.Panel();
            this.flowLayoutObjectionList = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutClarifyAddendumList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButon = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.lblSubmitObjection = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblClarifyAddendum = new System.Windows.Forms.Label();
            this.lblObjection = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlCenter = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.panList.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButon.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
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
            this.pnlMain.Controls.Add(this.panList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlMain.Size = new System.Drawing.Size(319, 442);
            this.pnlMain.TabIndex = 0;
            // 
            // panList
            // 
            this.panList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panList.BorderRenderStyle = tBorderRenderStyle2;
            this.panList.Controls.Add(this.panelEx3);
            this.panList.Controls.Add(this.pnlButon);
            this.panList.Controls.Add(this.pnlTop);
            this.panList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panList.Location = new System.Drawing.Point(0, 1);
            this.panList.Name = "panList";
            this.panList.Size = new System.Drawing.Size(319, 440);
            this.panList.TabIndex = 0;
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.pnlFormLoading);
            this.panelEx3.Controls.Add(this.paneNoData);
            this.panelEx3.Controls.Add(this.flowLayoutObjectionList);
            this.panelEx3.Controls.Add(this.flowLayoutClarifyAddendumList);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 44);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(319, 349);
            this.panelEx3.TabIndex = 96;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(52, 150);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 108;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = WELRITEC.QueryClarifyForPM.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // paneNoData
            // 
            this.paneNoData.BackColor = System.Drawing.Color.White;
            this.paneNoData.Location = new System.Drawing.Point(5, 85);
            this.paneNoData.Name = "paneNoData";
            this.paneNoData.Size = new System.Drawing.Size(311, 132);
            this.paneNoData.TabIndex = 9;
            this.paneNoData.Visible = false;
            this.paneNoData.SizeChanged += new System.EventHandler(this.paneNoData_SizeChanged);
            // 
            // flowLayoutObjectionList
            // 
            this.flowLayoutObjectionList.AutoScroll = true;
            this.flowLayoutObjectionList.BackColor = System.Drawing.Color.White;
            this.flowLayoutObjectionList.Location = new System.Drawing.Point(5, 223);
            this.flowLayoutObjectionList.Name = "flowLayoutObjectionList";
            this.flowLayoutObjectionList.Size = new System.Drawing.Size(311, 113);
            this.flowLayoutObjectionList.TabIndex = 8;
            // 
            // flowLayoutClarifyAddendumList
            // 
            this.flowLayoutClarifyAddendumList.AutoScroll = true;
            this.flowLayoutClarifyAddendumList.BackColor = System.Drawing.Color.White;
            this.flowLayoutClarifyAddendumList.Location = new System.Drawing.Point(5, 6);
            this.flowLayoutClarifyAddendumList.Name = "flowLayoutClarifyAddendumList";
            this.flowLayoutClarifyAddendumList.Size = new System.Drawing.Size(311, 76);
            this.flowLayoutClarifyAddendumList.TabIndex = 7;
            // 
            // pnlButon
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlButon.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlButon.Controls.Add(this.panelEx7);
            this.pnlButon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButon.Location = new System.Drawing.Point(0, 393);
            this.pnlButon.Name = "pnlButon";
            this.pnlButon.Size = new System.Drawing.Size(319, 47);
            this.pnlButon.TabIndex = 98;
            // 
            // panelEx7
            // 
            this.panelEx7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(238, 242, 246);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.lblSubmitObjection);
            this.panelEx7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx7.Location = new System.Drawing.Point(18, 8);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(282, 31);
            this.panelEx7.TabIndex = 1;
            // 
            // lblSubmitObjection
            // 
            this.lblSubmitObjection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblSubmitObjection.BackColor = System.Drawing.Color.Transparent;
            this.lblSubmitObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmitObjection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitObjection.ForeColor = System.Drawing.Color.FromArgb(10, 65, 134);
            this.lblSubmitObjection.Image = ((System.Drawing.Image)(resources.GetObject("lblSubmitObjection.Image")));
            this.lblSubmitObjection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubmitObjection.Location = new System.Drawing.Point(84, 5);
            this.lblSubmitObjection.Name = "lblSubmitObjection";
            this.lblSubmitObjection.Size = new System.Drawing.Size(115, 20);
            this.lblSubmitObjection.TabIndex = 0;
            this.lblSubmitObjection.Text = "提出问题";
            this.lblSubmitObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmitObjection.Click += new System.EventHandler(this.lblSubmitQuestion_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTop.Controls.Add(this.panelEx1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(319, 44);
            this.pnlTop.TabIndex = 6;
            this.pnlTop.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx1.Controls.Add(this.lblClarifyAddendum);
            this.panelEx1.Controls.Add(this.lblObjection);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Location = new System.Drawing.Point(20, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(278, 40);
            this.panelEx1.TabIndex = 95;
            // 
            // lblClarifyAddendum
            // 
            this.lblClarifyAddendum.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblClarifyAddendum.BackColor = System.Drawing.Color.White;
            this.lblClarifyAddendum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClarifyAddendum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClarifyAddendum.ForeColor = System.Drawing.Color.Black;
            this.lblClarifyAddendum.Location = new System.Drawing.Point(152, 1);
            this.lblClarifyAddendum.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblClarifyAddendum.Name = "lblClarifyAddendum";
            this.lblClarifyAddendum.Size = new System.Drawing.Size(100, 38);
            this.lblClarifyAddendum.TabIndex = 2;
            this.lblClarifyAddendum.Text = "澄清补遗";
            this.lblClarifyAddendum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClarifyAddendum.Click += new System.EventHandler(this.lblQuestion_Click);
            this.lblClarifyAddendum.Paint += new System.Windows.Forms.PaintEventHandler(this.lblClarifyAddendum_Paint);
            // 
            // lblObjection
            // 
            this.lblObjection.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblObjection.BackColor = System.Drawing.Color.White;
            this.lblObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblObjection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblObjection.ForeColor = System.Drawing.Color.Black;
            this.lblObjection.Location = new System.Drawing.Point(26, 1);
            this.lblObjection.Name = "lblObjection";
            this.lblObjection.Size = new System.Drawing.Size(79, 38);
            this.lblObjection.TabIndex = 3;
            this.lblObjection.Text = "问题";
            this.lblObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblObjection.Click += new System.EventHandler(this.lblQuestion_Click);
            this.lblObjection.Paint += new System.Windows.Forms.PaintEventHandler(this.lblClarifyAddendum_Paint);
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx2.Controls.Add(this.pnlCenter);
            this.panelEx2.Location = new System.Drawing.Point(130, 1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panelEx2.Size = new System.Drawing.Size(2, 38);
            this.panelEx2.TabIndex = 4;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlCenter.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCenter.Location = new System.Drawing.Point(0, 5);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlCenter.Size = new System.Drawing.Size(2, 28);
            this.pnlCenter.TabIndex = 5;
            // 
            // CtrlClarifyForBiddingDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "CtrlClarifyForBiddingDoc";
            this.Size = new System.Drawing.Size(319, 442);
            this.Load += new System.EventHandler(this.CtrlClarifyForBiddingDoc_Load);
            this.pnlMain.ResumeLayout(false);
            this.panList.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButon.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlCenter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutObjectionList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutClarifyAddendumList;
        private System.Windows.Forms.Label lblSubmitObjection;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Panel paneNoData;
        private Comm.Controls.VCL.PanelEx panList;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        public Comm.Controls.VCL.PanelEx pnlTop;
        public Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.Label lblObjection;
        public System.Windows.Forms.Label lblClarifyAddendum;
        public Comm.Controls.VCL.PanelEx pnlButon;
    }
}
