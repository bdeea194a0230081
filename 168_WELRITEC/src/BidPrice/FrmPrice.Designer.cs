namespace WELRITEC.BidPrice
{
    partial class FrmPrice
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrice));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlOutOpen = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOpenFileOutsite = new System.Windows.Forms.Label();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.lblComposeFile = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLimitPrice = new System.Windows.Forms.Label();
            this.lblLimitPriceExplain = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlOutOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlBidFormatTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlOutOpen);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 81);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1364, 668);
            this.pnlMain.TabIndex = 36;
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // pnlOutOpen
            // 
            this.pnlOutOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlOutOpen.Controls.Add(this.label3);
            this.pnlOutOpen.Controls.Add(this.pictureBox1);
            this.pnlOutOpen.Controls.Add(this.label4);
            this.pnlOutOpen.Controls.Add(this.label2);
            this.pnlOutOpen.Controls.Add(this.lblOpenFileOutsite);
            this.pnlOutOpen.Controls.Add(this.labelRound1);
            this.pnlOutOpen.Location = new System.Drawing.Point(418, 191);
            this.pnlOutOpen.Name = "pnlOutOpen";
            this.pnlOutOpen.Size = new System.Drawing.Size(534, 242);
            this.pnlOutOpen.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label3.Location = new System.Drawing.Point(177, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 27);
            this.label3.TabIndex = 29;
            this.label3.Text = "现只支持打开pdf文件";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.BidPrice.Properties.Resources.warnYellow;
            this.pictureBox1.Location = new System.Drawing.Point(101, 85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(415, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 26;
            this.label4.Text = "查看文件";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(178, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 21);
            this.label2.TabIndex = 24;
            this.label2.Text = "若要查看文件，请点击";
            // 
            // lblOpenFileOutsite
            // 
            this.lblOpenFileOutsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOpenFileOutsite.AutoSize = true;
            this.lblOpenFileOutsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileOutsite.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFileOutsite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOpenFileOutsite.Location = new System.Drawing.Point(344, 126);
            this.lblOpenFileOutsite.Name = "lblOpenFileOutsite";
            this.lblOpenFileOutsite.Size = new System.Drawing.Size(74, 21);
            this.lblOpenFileOutsite.TabIndex = 25;
            this.lblOpenFileOutsite.Text = "外部打开";
            this.lblOpenFileOutsite.Click += new System.EventHandler(this.lblOpenFileOutsite_Click);
            // 
            // labelRound1
            // 
            this.labelRound1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRound1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.labelRound1.Location = new System.Drawing.Point(30, 37);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 5;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(475, 168);
            this.labelRound1.TabIndex = 27;
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgListIcon
            // 
            this.imgListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcon.ImageStream")));
            this.imgListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcon.Images.SetKeyName(0, "bill");
            this.imgListIcon.Images.SetKeyName(1, "check");
            this.imgListIcon.Images.SetKeyName(2, "attachment");
            this.imgListIcon.Images.SetKeyName(3, "attachmentWhite");
            this.imgListIcon.Images.SetKeyName(4, "checkWhite");
            // 
            // lblComposeFile
            // 
            this.lblComposeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComposeFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComposeFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblComposeFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblComposeFile.Image = global::WELRITEC.BidPrice.Properties.Resources.BidAttached_PreView;
            this.lblComposeFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComposeFile.Location = new System.Drawing.Point(1271, 11);
            this.lblComposeFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblComposeFile.Name = "lblComposeFile";
            this.lblComposeFile.Size = new System.Drawing.Size(86, 16);
            this.lblComposeFile.TabIndex = 11;
            this.lblComposeFile.Text = "     合成预览";
            this.lblComposeFile.Click += new System.EventHandler(this.lblComposeFile_Click);
            // 
            // lblEdit
            // 
            this.lblEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblEdit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblEdit.Image = global::WELRITEC.BidPrice.Properties.Resources.back;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(1303, 11);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(52, 16);
            this.lblEdit.TabIndex = 11;
            this.lblEdit.Text = "返回";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdit.Visible = false;
            this.lblEdit.Click += new System.EventHandler(this.lblEdit_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblEdit);
            this.panelEx1.Controls.Add(this.lblComposeFile);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 41);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Size = new System.Drawing.Size(1364, 40);
            this.panelEx1.TabIndex = 29;
            this.panelEx1.VisibleChanged += new System.EventHandler(this.panelEx1_VisibleChanged);
            this.panelEx1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx1_Paint);
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BorderColor = System.Drawing.Color.Gold;
            this.pnlBidFormatTitle.BorderLineWidth = 1;
            this.pnlBidFormatTitle.Controls.Add(this.panel1);
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlBidFormatTitle.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlBidFormatTitle.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(1364, 41);
            this.pnlBidFormatTitle.TabIndex = 13;
            this.pnlBidFormatTitle.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblLimitPrice);
            this.panel1.Controls.Add(this.lblLimitPriceExplain);
            this.panel1.Location = new System.Drawing.Point(7, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 21);
            this.panel1.TabIndex = 29;
            // 
            // lblLimitPrice
            // 
            this.lblLimitPrice.AutoSize = true;
            this.lblLimitPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLimitPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLimitPrice.ForeColor = System.Drawing.Color.Red;
            this.lblLimitPrice.Location = new System.Drawing.Point(149, 0);
            this.lblLimitPrice.Name = "lblLimitPrice";
            this.lblLimitPrice.Size = new System.Drawing.Size(64, 19);
            this.lblLimitPrice.TabIndex = 0;
            this.lblLimitPrice.Text = "100万元";
            this.lblLimitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLimitPriceExplain
            // 
            this.lblLimitPriceExplain.AutoSize = true;
            this.lblLimitPriceExplain.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitPriceExplain.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLimitPriceExplain.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLimitPriceExplain.Location = new System.Drawing.Point(0, 0);
            this.lblLimitPriceExplain.Name = "lblLimitPriceExplain";
            this.lblLimitPriceExplain.Size = new System.Drawing.Size(149, 20);
            this.lblLimitPriceExplain.TabIndex = 0;
            this.lblLimitPriceExplain.Text = "该项目的最高限价为：";
            this.lblLimitPriceExplain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlBidFormatTitle);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPrice";
            this.Text = "报价展示页面";
            this.Load += new System.EventHandler(this.FrmPrice_Load);
            this.Shown += new System.EventHandler(this.FrmPrice_Shown);
            this.pnlMain.ResumeLayout(false);
            this.pnlOutOpen.ResumeLayout(false);
            this.pnlOutOpen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ImageList imgListIcon;
        private System.Windows.Forms.Panel pnlOutOpen;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOpenFileOutsite;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblComposeFile;
        private System.Windows.Forms.Label lblEdit;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelRound pnlBidFormatTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLimitPrice;
        private System.Windows.Forms.Label lblLimitPriceExplain;
    }
}
