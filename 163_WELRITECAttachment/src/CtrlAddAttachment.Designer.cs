namespace WELRITEC.Attachment
{
    partial class CtrlAddAttachment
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelRight = new Comm.Controls.VCL.PanelEx();
            this.panelOperation = new Comm.Controls.VCL.PanelEx();
            this.lblLook = new Comm.Controls.VCL.LabelRound();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblDelete = new Comm.Controls.VCL.LabelRound();
            this.panelFile = new Comm.Controls.VCL.PanelEx();
            this.lblFileName = new Comm.Controls.VCL.LabelRound();
            this.panelImg = new Comm.Controls.VCL.PanelEx();
            this.picFileExtension = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelOperation.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.panelImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFileExtension)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            //             
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelRight);
            this.panelEx1.Controls.Add(this.panelImg);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(163, 45);
            this.panelEx1.TabIndex = 0;
            // 
            // panelRight
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelRight.BorderRenderStyle = tBorderRenderStyle2;
            this.panelRight.Controls.Add(this.panelOperation);
            this.panelRight.Controls.Add(this.panelFile);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelRight.Location = new System.Drawing.Point(46, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(117, 45);
            this.panelRight.TabIndex = 6;
            // 
            // panelOperation
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelOperation.BorderRenderStyle = tBorderRenderStyle3;
            this.panelOperation.Controls.Add(this.lblLook);
            this.panelOperation.Controls.Add(this.panelEx2);
            this.panelOperation.Controls.Add(this.lblDelete);
            this.panelOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelOperation.Location = new System.Drawing.Point(0, 19);
            this.panelOperation.Name = "panelOperation";
            this.panelOperation.Size = new System.Drawing.Size(117, 26);
            this.panelOperation.TabIndex = 7;
            // 
            // lblLook
            // 
            this.lblLook.AutoEllipsis = true;
            this.lblLook.BorderColor = System.Drawing.Color.White;
            this.lblLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblLook.Location = new System.Drawing.Point(4, 6);
            this.lblLook.Name = "lblLook";
            this.lblLook.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblLook.Size = new System.Drawing.Size(35, 16);
            this.lblLook.TabIndex = 2;
            this.lblLook.Text = "预览";
            this.lblLook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLook.Click += new System.EventHandler(this.lblLook_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelEx2.Location = new System.Drawing.Point(43, 6);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1, 16);
            this.panelEx2.TabIndex = 4;
            // 
            // lblDelete
            // 
            this.lblDelete.AutoEllipsis = true;
            this.lblDelete.BorderColor = System.Drawing.Color.White;
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.ForeColor = System.Drawing.Color.Red;
            this.lblDelete.Location = new System.Drawing.Point(50, 6);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblDelete.Size = new System.Drawing.Size(45, 16);
            this.lblDelete.TabIndex = 3;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // panelFile
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelFile.BorderRenderStyle = tBorderRenderStyle5;
            this.panelFile.Controls.Add(this.lblFileName);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelFile.Location = new System.Drawing.Point(0, 0);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(117, 19);
            this.panelFile.TabIndex = 5;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.BorderColor = System.Drawing.Color.White;
            this.lblFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFileName.Location = new System.Drawing.Point(0, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblFileName.Size = new System.Drawing.Size(117, 19);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFileName.Click += new System.EventHandler(this.lblFileName_Click);
            // 
            // panelImg
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelImg.BorderRenderStyle = tBorderRenderStyle6;
            this.panelImg.Controls.Add(this.picFileExtension);
            this.panelImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelImg.Location = new System.Drawing.Point(0, 0);
            this.panelImg.Name = "panelImg";
            this.panelImg.Size = new System.Drawing.Size(46, 45);
            this.panelImg.TabIndex = 5;
            // 
            // picFileExtension
            // 
            this.picFileExtension.Location = new System.Drawing.Point(3, 2);
            this.picFileExtension.Name = "picFileExtension";
            this.picFileExtension.Size = new System.Drawing.Size(40, 40);
            this.picFileExtension.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFileExtension.TabIndex = 0;
            this.picFileExtension.TabStop = false;
            // 
            // CtrlAddAttachment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Name = "CtrlAddAttachment";
            this.Size = new System.Drawing.Size(163, 45);
            this.panelEx1.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelOperation.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.panelImg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFileExtension)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox picFileExtension;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblDelete;
        private Comm.Controls.VCL.LabelRound lblLook;
        private Comm.Controls.VCL.LabelRound lblFileName;
        private Comm.Controls.VCL.PanelEx panelRight;
        private Comm.Controls.VCL.PanelEx panelOperation;
        private Comm.Controls.VCL.PanelEx panelFile;
        private Comm.Controls.VCL.PanelEx panelImg;
    }
}
