namespace WELRITEC.EngineeringBill
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Comm.Controls.VCL;

    public partial class FrmBill
    {
        private PanelEx pnlExBack;
        private PanelEx pnlExContext;
        private IContainer components=null;
        private PanelEx GridMain;
        private Button btnImportBill;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderImportQD;
        private Panel pnlEmpty;
        private PictureBox picEmptyFile;
        private Label lblImportBidFile;
        private Label lblEmptyFile1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            TBorderRenderStyle panelExBorderRenderStyle1 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBill));
            this.pnlExBack = new PanelEx();
            this.pnlEmpty = new Panel();
            this.picEmptyFile = new PictureBox();
            this.lblImportBidFile = new Label();
            this.lblEmptyFile1 = new Label();
            this.pnlExContext = new PanelEx();
            this.GridMain = new PanelEx();
            this.btnImportBill = new Button();
            this.asynchLoaderImportQD = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlExBack.SuspendLayout();
            this.pnlEmpty.SuspendLayout();
            ((ISupportInitialize)(this.picEmptyFile)).BeginInit();
            this.GridMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExBack
            // 
            this.pnlExBack.BackColor = System.Drawing.Color.White;
            panelExBorderRenderStyle1.LineWidth = 1F;
            this.pnlExBack.BorderRenderStyle = panelExBorderRenderStyle1;
            this.pnlExBack.Controls.Add(this.pnlEmpty);
            this.pnlExBack.Controls.Add(this.pnlExContext);
            this.pnlExBack.Controls.Add(this.GridMain);
            this.pnlExBack.Dock = DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(0, 0);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(968, 595);
            this.pnlExBack.TabIndex = 0;
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Anchor = AnchorStyles.None;
            this.pnlEmpty.Controls.Add(this.picEmptyFile);
            this.pnlEmpty.Controls.Add(this.lblImportBidFile);
            this.pnlEmpty.Controls.Add(this.lblEmptyFile1);
            this.pnlEmpty.Location = new System.Drawing.Point(222, 227);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(525, 100);
            this.pnlEmpty.TabIndex = 24;
            this.pnlEmpty.Visible = false;
            // 
            // picEmptyFile
            // 
            this.picEmptyFile.Anchor = AnchorStyles.None;
            this.picEmptyFile.Cursor = Cursors.Hand;
            this.picEmptyFile.Image = ((System.Drawing.Image)(resources.GetObject("picEmptyFile.Image")));
            this.picEmptyFile.Location = new System.Drawing.Point(99, 17);
            this.picEmptyFile.Name = "picEmptyFile";
            this.picEmptyFile.Size = new System.Drawing.Size(64, 64);
            this.picEmptyFile.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEmptyFile.TabIndex = 14;
            this.picEmptyFile.TabStop = false;
            // 
            // lblImportBidFile
            // 
            this.lblImportBidFile.Anchor = AnchorStyles.None;
            this.lblImportBidFile.AutoSize = true;
            this.lblImportBidFile.Cursor = Cursors.Hand;
            this.lblImportBidFile.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblImportBidFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportBidFile.Location = new System.Drawing.Point(377, 43);
            this.lblImportBidFile.Name = "lblImportBidFile";
            this.lblImportBidFile.Size = new System.Drawing.Size(74, 21);
            this.lblImportBidFile.TabIndex = 10;
            this.lblImportBidFile.Text = "点击导入";
            this.lblImportBidFile.Click += new EventHandler(this.btnImportBill_Click);
            // 
            // lblEmptyFile1
            // 
            this.lblEmptyFile1.Anchor = AnchorStyles.None;
            this.lblEmptyFile1.AutoSize = true;
            this.lblEmptyFile1.Cursor = Cursors.Default;
            this.lblEmptyFile1.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyFile1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEmptyFile1.Location = new System.Drawing.Point(169, 40);
            this.lblEmptyFile1.Name = "lblEmptyFile1";
            this.lblEmptyFile1.Size = new System.Drawing.Size(202, 26);
            this.lblEmptyFile1.TabIndex = 15;
            this.lblEmptyFile1.Text = "您还没有导入清单文件";
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.BackColor = System.Drawing.Color.White;
            TBorderRenderStyle panelExBorderRenderStyle2 = new TBorderRenderStyle();
            panelExBorderRenderStyle2.LineWidth = 1F;
            panelExBorderRenderStyle2.ShowBottomLine = false;
            panelExBorderRenderStyle2.ShowLeftLine = false;
            panelExBorderRenderStyle2.ShowRightLine = false;
            panelExBorderRenderStyle2.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = panelExBorderRenderStyle2;
            this.pnlExContext.Dock = DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(0, 40);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Size = new System.Drawing.Size(968, 555);
            this.pnlExContext.TabIndex = 1;
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            TBorderRenderStyle panelExBorderRenderStyle3 = new TBorderRenderStyle();
            panelExBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            panelExBorderRenderStyle3.LineWidth = 1F;
            panelExBorderRenderStyle3.ShowLeftLine = false;
            panelExBorderRenderStyle3.ShowRightLine = false;
            panelExBorderRenderStyle3.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = panelExBorderRenderStyle3;
            this.GridMain.Controls.Add(this.btnImportBill);
            this.GridMain.Dock = DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(0, 0);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new Padding(0, 0, 0, 1);
            this.GridMain.Size = new System.Drawing.Size(968, 40);
            this.GridMain.TabIndex = 0;
            // 
            // btnImportBill
            // 
            this.btnImportBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btnImportBill.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnImportBill.Cursor = Cursors.Hand;
            this.btnImportBill.Dock = DockStyle.Left;
            this.btnImportBill.FlatAppearance.BorderSize = 0;
            this.btnImportBill.FlatStyle = FlatStyle.Flat;
            this.btnImportBill.ForeColor = System.Drawing.Color.Black;
            this.btnImportBill.Image = Resources.importTemplate;
            this.btnImportBill.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImportBill.Location = new System.Drawing.Point(0, 0);
            this.btnImportBill.Name = "btnImportBill";
            this.btnImportBill.Padding = new Padding(0, 0, 0, 1);
            this.btnImportBill.Size = new System.Drawing.Size(128, 39);
            this.btnImportBill.TabIndex = 0;
            this.btnImportBill.Text = "导入清单文件";
            this.btnImportBill.TextAlign = ContentAlignment.MiddleRight;
            this.btnImportBill.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImportBill.UseVisualStyleBackColor = true;
            this.btnImportBill.Click += new EventHandler(this.btnImportBill_Click);
            // 
            // asynchLoaderImportQD
            // 
            this.asynchLoaderImportQD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderImportQD.IsShowButton = false;
            this.asynchLoaderImportQD.IsShowInCenter = false;
            this.asynchLoaderImportQD.ISShowLodding = true;
            this.asynchLoaderImportQD.IsShowWindow = true;
            this.asynchLoaderImportQD.LoadingInfo = "正在导入清单，请稍等...";
            this.asynchLoaderImportQD.Location = new System.Drawing.Point(289, 156);
            this.asynchLoaderImportQD.Name = "asynchLoaderImportQD";
            this.asynchLoaderImportQD.Size = new System.Drawing.Size(384, 102);
            this.asynchLoaderImportQD.TabIndex = 19;
            this.asynchLoaderImportQD.Visible = false;
            // 
            // FrmBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 595);
            this.Controls.Add(this.asynchLoaderImportQD);
            this.Controls.Add(this.pnlExBack);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "FrmBill";
            this.Text = "清单";
            this.Load += new EventHandler(this.FrmBill_Load);
            this.Shown += new EventHandler(this.FrmBill_Shown);
            this.pnlExBack.ResumeLayout(false);
            this.pnlEmpty.ResumeLayout(false);
            this.pnlEmpty.PerformLayout();
            ((ISupportInitialize)(this.picEmptyFile)).EndInit();
            this.GridMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
