namespace WELRITEC.BidFileMaker
{
    partial class FrmBill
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBill));
            this.pnlExBack = new Comm.Controls.VCL.PanelEx();
            this.asynchLoaderImportQD = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlBillEmpty = new System.Windows.Forms.Panel();
            this.lblImportBill = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRound2 = new Comm.Controls.VCL.LabelRound();
            this.picEmptyFile = new System.Windows.Forms.PictureBox();
            this.pnlExBack.SuspendLayout();
            this.pnlExContext.SuspendLayout();
            this.pnlBillEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlExBack
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlExBack.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExBack.Controls.Add(this.asynchLoaderImportQD);
            this.pnlExBack.Controls.Add(this.pnlExContext);
            this.pnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(0, 0);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(968, 595);
            this.pnlExBack.TabIndex = 0;
            // 
            // asynchLoaderImportQD
            // 
            this.asynchLoaderImportQD.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchLoaderImportQD.IsShowButton = false;
            this.asynchLoaderImportQD.IsShowInCenter = false;
            this.asynchLoaderImportQD.ISShowLodding = true;
            this.asynchLoaderImportQD.IsShowWindow = true;
            this.asynchLoaderImportQD.LoadingInfo = "正在导入清单，请稍等...";
            this.asynchLoaderImportQD.Location = new System.Drawing.Point(289, 177);
            this.asynchLoaderImportQD.Name = "asynchLoaderImportQD";
            this.asynchLoaderImportQD.Size = new System.Drawing.Size(384, 102);
            this.asynchLoaderImportQD.TabIndex = 19;
            this.asynchLoaderImportQD.Visible = false;
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExContext.Controls.Add(this.pnlBillEmpty);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(0, 0);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Padding = new System.Windows.Forms.Padding(5);
            this.pnlExContext.Size = new System.Drawing.Size(968, 595);
            this.pnlExContext.TabIndex = 1;
            // 
            // pnlBillEmpty
            // 
            this.pnlBillEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBillEmpty.Controls.Add(this.picEmptyFile);
            this.pnlBillEmpty.Controls.Add(this.lblImportBill);
            this.pnlBillEmpty.Controls.Add(this.label1);
            this.pnlBillEmpty.Controls.Add(this.labelRound2);
            this.pnlBillEmpty.Location = new System.Drawing.Point(217, 228);
            this.pnlBillEmpty.Name = "pnlBillEmpty";
            this.pnlBillEmpty.Size = new System.Drawing.Size(534, 139);
            this.pnlBillEmpty.TabIndex = 31;
            this.pnlBillEmpty.Visible = false;
            // 
            // lblImportBill
            // 
            this.lblImportBill.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblImportBill.AutoSize = true;
            this.lblImportBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportBill.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblImportBill.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportBill.Location = new System.Drawing.Point(400, 54);
            this.lblImportBill.Name = "lblImportBill";
            this.lblImportBill.Size = new System.Drawing.Size(74, 21);
            this.lblImportBill.TabIndex = 29;
            this.lblImportBill.Text = "点击导入";
            this.lblImportBill.Click += new System.EventHandler(this.lblImportBill_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label1.Location = new System.Drawing.Point(197, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 26);
            this.label1.TabIndex = 28;
            this.label1.Text = "您还没有导入清单文件";
            // 
            // labelRound2
            // 
            this.labelRound2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRound2.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.labelRound2.Location = new System.Drawing.Point(81, 10);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.Radius = 5;
            this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound2.Size = new System.Drawing.Size(406, 117);
            this.labelRound2.TabIndex = 27;
            // 
            // picEmptyFile
            // 
            this.picEmptyFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEmptyFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEmptyFile.Image = ((System.Drawing.Image)(resources.GetObject("picEmptyFile.Image")));
            this.picEmptyFile.Location = new System.Drawing.Point(127, 33);
            this.picEmptyFile.Name = "picEmptyFile";
            this.picEmptyFile.Size = new System.Drawing.Size(64, 64);
            this.picEmptyFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEmptyFile.TabIndex = 30;
            this.picEmptyFile.TabStop = false;
            // 
            // FrmBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(968, 595);
            this.Controls.Add(this.pnlExBack);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmBill";
            this.Text = "清单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBill_FormClosing);
            this.Load += new System.EventHandler(this.FrmBill_Load);
            this.Shown += new System.EventHandler(this.FrmBill_Shown);
            this.pnlExBack.ResumeLayout(false);
            this.pnlExContext.ResumeLayout(false);
            this.pnlBillEmpty.ResumeLayout(false);
            this.pnlBillEmpty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).EndInit();
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlExBack;
        private Comm.Controls.VCL.PanelEx pnlExContext;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderImportQD;
        private System.Windows.Forms.Panel pnlBillEmpty;
        private System.Windows.Forms.Label lblImportBill;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.LabelRound labelRound2;
        private System.Windows.Forms.PictureBox picEmptyFile;
    }
}
