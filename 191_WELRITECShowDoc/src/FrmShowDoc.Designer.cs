namespace WELRITEC.ShowDoc
{
    partial class FrmShowDoc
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.asynchLoaderCreateFile = new Comm.Controls.Asynchronous.AsynchLoader();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.btnReloadFile = new System.Windows.Forms.Button();
            this.pnlMan = new Comm.Controls.VCL.PanelEx();
            this.pnlEditControl = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading2 = new System.Windows.Forms.PictureBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlEditHeader = new Comm.Controls.VCL.PanelEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlToolBar = new Comm.Controls.VCL.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlPDF.SuspendLayout();
            this.pnlEditControl.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlEditHeader.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPDF
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPDF.Controls.Add(this.asynchLoaderCreateFile);
            this.pnlPDF.Controls.Add(this.lblPdfTip);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(0, 0);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlPDF.Size = new System.Drawing.Size(634, 637);
            this.pnlPDF.TabIndex = 43;
            // 
            // asynchLoaderCreateFile
            // 
            this.asynchLoaderCreateFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoaderCreateFile.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchLoaderCreateFile.IsShowButton = false;
            this.asynchLoaderCreateFile.IsShowInCenter = true;
            this.asynchLoaderCreateFile.ISShowLodding = true;
            this.asynchLoaderCreateFile.IsShowWindow = true;
            this.asynchLoaderCreateFile.LoadingInfo = "正在生成相关文件...";
            this.asynchLoaderCreateFile.Location = new System.Drawing.Point(147, 243);
            this.asynchLoaderCreateFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchLoaderCreateFile.Name = "asynchLoaderCreateFile";
            this.asynchLoaderCreateFile.Size = new System.Drawing.Size(340, 95);
            this.asynchLoaderCreateFile.TabIndex = 37;
            this.asynchLoaderCreateFile.Visible = false;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(190, 304);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 38;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // btnReloadFile
            // 
            this.btnReloadFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReloadFile.BackColor = System.Drawing.Color.FromArgb(255, 97, 96);
            this.btnReloadFile.FlatAppearance.BorderSize = 0;
            this.btnReloadFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReloadFile.ForeColor = System.Drawing.Color.White;
            this.btnReloadFile.Location = new System.Drawing.Point(57, 5);
            this.btnReloadFile.Name = "btnReloadFile";
            this.btnReloadFile.Size = new System.Drawing.Size(151, 27);
            this.btnReloadFile.TabIndex = 45;
            this.btnReloadFile.Text = "保存";
            this.btnReloadFile.UseVisualStyleBackColor = false;
            this.btnReloadFile.Click += new System.EventHandler(this.BtnReloadFile_Click);
            // 
            // pnlMan
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlMan.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMan.Location = new System.Drawing.Point(0, 0);
            this.pnlMan.Name = "pnlMan";
            this.pnlMan.Size = new System.Drawing.Size(933, 637);
            this.pnlMan.TabIndex = 44;
            // 
            // pnlEditControl
            // 
            this.pnlEditControl.AutoScroll = true;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlEditControl.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlEditControl.Controls.Add(this.pnlLoading);
            this.pnlEditControl.Controls.Add(this.lblTips);
            this.pnlEditControl.Controls.Add(this.picLoading);
            this.pnlEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditControl.Location = new System.Drawing.Point(0, 37);
            this.pnlEditControl.Name = "pnlEditControl";
            this.pnlEditControl.Size = new System.Drawing.Size(264, 563);
            this.pnlEditControl.TabIndex = 44;
            this.pnlEditControl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlEditControl_Scroll);
            this.pnlEditControl.SizeChanged += new System.EventHandler(this.pnlEditControl_SizeChanged);
            // 
            // pnlLoading
            // 
            this.pnlLoading.AutoScroll = true;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlLoading.Controls.Add(this.picLoading2);
            this.pnlLoading.Location = new System.Drawing.Point(28, 6);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(193, 170);
            this.pnlLoading.TabIndex = 45;
            this.pnlLoading.Visible = false;
            // 
            // picLoading2
            // 
            this.picLoading2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading2.Image = global::WELRITEC.ShowDoc.Properties.Resources.picLoading;
            this.picLoading2.Location = new System.Drawing.Point(78, 67);
            this.picLoading2.Name = "picLoading2";
            this.picLoading2.Size = new System.Drawing.Size(36, 36);
            this.picLoading2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading2.TabIndex = 0;
            this.picLoading2.TabStop = false;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTips.AutoSize = true;
            this.lblTips.ForeColor = System.Drawing.Color.Silver;
            this.lblTips.Location = new System.Drawing.Point(98, 273);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(68, 17);
            this.lblTips.TabIndex = 39;
            this.lblTips.Text = "无可编辑项";
            this.lblTips.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::WELRITEC.ShowDoc.Properties.Resources.picLoading;
            this.picLoading.Location = new System.Drawing.Point(114, 263);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(36, 36);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 0;
            this.picLoading.TabStop = false;
            // 
            // panelEx1
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(264, 37);
            this.panelEx1.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "完善文件内容";
            // 
            // pnlEditHeader
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlEditHeader.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlEditHeader.Controls.Add(this.btnReloadFile);
            this.pnlEditHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditHeader.Location = new System.Drawing.Point(0, 600);
            this.pnlEditHeader.Name = "pnlEditHeader";
            this.pnlEditHeader.Size = new System.Drawing.Size(264, 37);
            this.pnlEditHeader.TabIndex = 46;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Word 文档 (*.docx、*.doc)|*.docx;*.doc";
            this.openFileDialog1.Title = "请选择要导入的文件";
            // 
            // pnlMain
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlMain.Controls.Add(this.pnlPDF);
            this.pnlMain.Controls.Add(this.pnlRight);
            this.pnlMain.Controls.Add(this.pnlToolBar);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(933, 637);
            this.pnlMain.TabIndex = 39;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlRight.Controls.Add(this.pnlEditControl);
            this.pnlRight.Controls.Add(this.panelEx1);
            this.pnlRight.Controls.Add(this.pnlEditHeader);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(634, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(264, 637);
            this.pnlRight.TabIndex = 41;
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.AutoScroll = true;
            this.pnlToolBar.BackColor = System.Drawing.Color.FromArgb(246, 247, 251);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlToolBar.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlToolBar.Location = new System.Drawing.Point(898, 0);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new System.Drawing.Size(35, 637);
            this.pnlToolBar.TabIndex = 1;
            this.pnlToolBar.SizeChanged += new System.EventHandler(this.PnlToolBar_SizeChanged);
            // 
            // FrmShowDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 637);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlMan);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmShowDoc";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmShowDoc_Load);
            this.SizeChanged += new System.EventHandler(this.FrmShowDoc_SizeChanged);
            this.pnlPDF.ResumeLayout(false);
            this.pnlPDF.PerformLayout();
            this.pnlEditControl.ResumeLayout(false);
            this.pnlEditControl.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlEditHeader.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlPDF;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderCreateFile;
        private System.Windows.Forms.Label lblPdfTip;
        private Comm.Controls.VCL.PanelEx pnlMan;
        private Comm.Controls.VCL.PanelEx pnlEditControl;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Button btnReloadFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Comm.Controls.VCL.PanelEx pnlEditHeader;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private Comm.Controls.VCL.PanelEx pnlToolBar;
        private System.Windows.Forms.Label lblTips;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
