namespace WELRITEC.BiddingFileMaker.Views.Template
{
    partial class CtrlFileSystem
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExFileSystem = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlExDocImport = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenDoc = new System.Windows.Forms.Button();
            this.btnBrowseDoc = new System.Windows.Forms.Button();
            this.panelRound2 = new Comm.Controls.VCL.PanelRound();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtDocFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlExImport = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.pnlExFileSystemMenu = new Comm.Controls.VCL.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlExFileSystem.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlExDocImport.SuspendLayout();
            this.panelRound2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlExImport.SuspendLayout();
            this.panelRound1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlExFileSystem
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExFileSystem.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExFileSystem.Controls.Add(this.panelEx1);
            this.pnlExFileSystem.Controls.Add(this.pnlExFileSystemMenu);
            this.pnlExFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFileSystem.Location = new System.Drawing.Point(0, 0);
            this.pnlExFileSystem.Name = "pnlExFileSystem";
            this.pnlExFileSystem.Size = new System.Drawing.Size(909, 564);
            this.pnlExFileSystem.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.pnlExDocImport);
            this.panelEx1.Controls.Add(this.pnlExImport);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(185, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(724, 564);
            this.panelEx1.TabIndex = 20;
            // 
            // pnlExDocImport
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlExDocImport.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExDocImport.Controls.Add(this.label2);
            this.pnlExDocImport.Controls.Add(this.btnOpenDoc);
            this.pnlExDocImport.Controls.Add(this.btnBrowseDoc);
            this.pnlExDocImport.Controls.Add(this.panelRound2);
            this.pnlExDocImport.Controls.Add(this.label1);
            this.pnlExDocImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExDocImport.Location = new System.Drawing.Point(10, 10);
            this.pnlExDocImport.Name = "pnlExDocImport";
            this.pnlExDocImport.Size = new System.Drawing.Size(704, 544);
            this.pnlExDocImport.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(101, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(433, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "* 注意：请选择本地Word文件（.doc|.docx）后，点击“打开”按钮进行编辑。";
            // 
            // btnOpenDoc
            // 
            this.btnOpenDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOpenDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenDoc.Enabled = false;
            this.btnOpenDoc.FlatAppearance.BorderSize = 0;
            this.btnOpenDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenDoc.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOpenDoc.ForeColor = System.Drawing.Color.White;
            this.btnOpenDoc.Location = new System.Drawing.Point(593, 123);
            this.btnOpenDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenDoc.Name = "btnOpenDoc";
            this.btnOpenDoc.Size = new System.Drawing.Size(88, 30);
            this.btnOpenDoc.TabIndex = 21;
            this.btnOpenDoc.Text = "打开";
            this.btnOpenDoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenDoc.UseVisualStyleBackColor = false;
            this.btnOpenDoc.EnabledChanged += new System.EventHandler(this.btnOpenFile_EnabledChanged);
            this.btnOpenDoc.Click += new System.EventHandler(this.btnOpenDoc_Click);
            // 
            // btnBrowseDoc
            // 
            this.btnBrowseDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnBrowseDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBrowseDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowseDoc.FlatAppearance.BorderSize = 0;
            this.btnBrowseDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDoc.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBrowseDoc.ForeColor = System.Drawing.Color.White;
            this.btnBrowseDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseDoc.Location = new System.Drawing.Point(493, 123);
            this.btnBrowseDoc.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBrowseDoc.Name = "btnBrowseDoc";
            this.btnBrowseDoc.Size = new System.Drawing.Size(88, 30);
            this.btnBrowseDoc.TabIndex = 11;
            this.btnBrowseDoc.TabStop = false;
            this.btnBrowseDoc.Text = "浏览";
            this.btnBrowseDoc.UseVisualStyleBackColor = false;
            this.btnBrowseDoc.Click += new System.EventHandler(this.btnBrowseDoc_Click);
            // 
            // panelRound2
            // 
            this.panelRound2.BorderColor = System.Drawing.Color.LightGray;
            this.panelRound2.BorderLineWidth = 1;
            this.panelRound2.Controls.Add(this.pictureBox2);
            this.panelRound2.Controls.Add(this.txtDocFileName);
            this.panelRound2.Location = new System.Drawing.Point(175, 122);
            this.panelRound2.Name = "panelRound2";
            this.panelRound2.Radius = 5;
            this.panelRound2.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRound2.RoundeStyle = global::Comm.Controls.VCL.PanelRound.RoundStyle.Raduis4;
            this.panelRound2.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound2.Size = new System.Drawing.Size(300, 32);
            this.panelRound2.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.Document;
            this.pictureBox2.Location = new System.Drawing.Point(4, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // txtDocFileName
            // 
            this.txtDocFileName.BackColor = System.Drawing.Color.White;
            this.txtDocFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDocFileName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDocFileName.ForeColor = System.Drawing.Color.LightGray;
            this.txtDocFileName.Location = new System.Drawing.Point(28, 7);
            this.txtDocFileName.Name = "txtDocFileName";
            this.txtDocFileName.ReadOnly = true;
            this.txtDocFileName.Size = new System.Drawing.Size(269, 18);
            this.txtDocFileName.TabIndex = 0;
            this.txtDocFileName.Text = "请输入文件路径";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(101, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件路径:";
            // 
            // pnlExImport
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlExImport.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExImport.Controls.Add(this.label3);
            this.pnlExImport.Controls.Add(this.btnOpenFile);
            this.pnlExImport.Controls.Add(this.btnBrowse);
            this.pnlExImport.Controls.Add(this.panelRound1);
            this.pnlExImport.Controls.Add(this.lblImportFile);
            this.pnlExImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExImport.Location = new System.Drawing.Point(10, 10);
            this.pnlExImport.Name = "pnlExImport";
            this.pnlExImport.Size = new System.Drawing.Size(704, 544);
            this.pnlExImport.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(101, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(389, 17);
            this.label3.TabIndex = 23;
            this.label3.Text = "* 注意：请选择本地招标文件（.ezb）后，点击“打开”按钮进行编辑。";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFile.Enabled = false;
            this.btnOpenFile.FlatAppearance.BorderSize = 0;
            this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOpenFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenFile.Location = new System.Drawing.Point(593, 123);
            this.btnOpenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(88, 30);
            this.btnOpenFile.TabIndex = 21;
            this.btnOpenFile.Text = "打开";
            this.btnOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.EnabledChanged += new System.EventHandler(this.btnOpenFile_EnabledChanged);
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(493, 123);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 30);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.TabStop = false;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.LightGray;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.pictureBox1);
            this.panelRound1.Controls.Add(this.txtFileName);
            this.panelRound1.Location = new System.Drawing.Point(175, 122);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Radius = 5;
            this.panelRound1.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRound1.RoundeStyle = global::Comm.Controls.VCL.PanelRound.RoundStyle.Raduis4;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(300, 32);
            this.panelRound1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.Document;
            this.pictureBox1.Location = new System.Drawing.Point(4, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFileName.ForeColor = System.Drawing.Color.LightGray;
            this.txtFileName.Location = new System.Drawing.Point(28, 7);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(269, 18);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.Text = "请输入文件路径";
            // 
            // lblImportFile
            // 
            this.lblImportFile.AutoSize = true;
            this.lblImportFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFile.Location = new System.Drawing.Point(101, 128);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Size = new System.Drawing.Size(64, 19);
            this.lblImportFile.TabIndex = 0;
            this.lblImportFile.Text = "文件路径:";
            // 
            // pnlExFileSystemMenu
            // 
            this.pnlExFileSystemMenu.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExFileSystemMenu.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExFileSystemMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExFileSystemMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlExFileSystemMenu.Name = "pnlExFileSystemMenu";
            this.pnlExFileSystemMenu.Size = new System.Drawing.Size(185, 564);
            this.pnlExFileSystemMenu.TabIndex = 2;
            // 
            // CtrlFileSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExFileSystem);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CtrlFileSystem";
            this.Size = new System.Drawing.Size(909, 564);
            this.Load += new System.EventHandler(this.CtrlFileSystem_Load);
            this.pnlExFileSystem.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlExDocImport.ResumeLayout(false);
            this.pnlExDocImport.PerformLayout();
            this.panelRound2.ResumeLayout(false);
            this.panelRound2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlExImport.ResumeLayout(false);
            this.pnlExImport.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExFileSystem;
        private Comm.Controls.VCL.PanelEx pnlExImport;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnBrowse;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblImportFile;
        private Comm.Controls.VCL.PanelEx pnlExFileSystemMenu;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlExDocImport;
        private System.Windows.Forms.Button btnOpenDoc;
        private System.Windows.Forms.Button btnBrowseDoc;
        private Comm.Controls.VCL.PanelRound panelRound2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox txtDocFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
