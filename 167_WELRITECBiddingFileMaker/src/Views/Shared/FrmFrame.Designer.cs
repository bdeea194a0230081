namespace WELRITEC.BiddingFileMaker.Views.Shared
{
    partial class FrmFrame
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
            this.pnlExNav = new Comm.Controls.VCL.PanelEx();
            this.pnlNavFile = new Comm.Controls.VCL.PanelRound();
            this.lblFileEditNum = new System.Windows.Forms.Label();
            this.lblFileEdit = new System.Windows.Forms.Label();
            this.pnlNavCheckData = new Comm.Controls.VCL.PanelRound();
            this.lblCheckDataNum = new System.Windows.Forms.Label();
            this.lblCheckData = new System.Windows.Forms.Label();
            this.pnlNavSign = new Comm.Controls.VCL.PanelRound();
            this.lblSignatureNum = new System.Windows.Forms.Label();
            this.lblSignature = new System.Windows.Forms.Label();
            this.pnlNavUpload = new Comm.Controls.VCL.PanelRound();
            this.lblUploadNum = new System.Windows.Forms.Label();
            this.lblUpload = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlFileEdit = new System.Windows.Forms.Panel();
            this.pnlCheckData = new System.Windows.Forms.Panel();
            this.pnlSignature = new System.Windows.Forms.Panel();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlExEvaluationMethodFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlExContractFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExBiddingFileFormatFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExFileEdit = new Comm.Controls.VCL.PanelEx();
            this.pnlExPrjInfomation = new Comm.Controls.VCL.PanelEx();
            this.pnlExFunction = new Comm.Controls.VCL.PanelEx();
            this.pnlNavigation = new Comm.Controls.VCL.PanelEx();
            this.SuspendLayout();
            // 
            // pnlExNav
            // 
            this.pnlExNav.BackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.pnlExNav.Controls.Add(this.pnlNavUpload);
            this.pnlExNav.Controls.Add(this.pnlNavSign);
            this.pnlExNav.Controls.Add(this.pnlNavCheckData);
            this.pnlExNav.Controls.Add(this.pnlNavFile);
            this.pnlExNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExNav.Name = "pnlExNav";
            this.pnlExNav.Size = new System.Drawing.Size(1139, 48);
            // 
            // pnlNavFile
            // 
            this.pnlNavFile.Controls.Add(this.lblFileEdit);
            this.pnlNavFile.Controls.Add(this.lblFileEditNum);
            this.pnlNavFile.Location = new System.Drawing.Point(200, 8);
            this.pnlNavFile.Name = "pnlNavFile";
            this.pnlNavFile.Radius = 8;
            this.pnlNavFile.RoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG2;
            this.pnlNavFile.Size = new System.Drawing.Size(140, 32);
            this.lblFileEditNum.AutoSize = true;
            this.lblFileEditNum.BackColor = System.Drawing.Color.Transparent;
            this.lblFileEditNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            this.lblFileEditNum.Location = new System.Drawing.Point(10, 9);
            this.lblFileEditNum.Name = "lblFileEditNum";
            this.lblFileEditNum.Text = "1";
            this.lblFileEdit.AutoSize = true;
            this.lblFileEdit.BackColor = System.Drawing.Color.Transparent;
            this.lblFileEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFileEdit.Location = new System.Drawing.Point(32, 9);
            this.lblFileEdit.Name = "lblFileEdit";
            this.lblFileEdit.Text = "编辑文件";
            this.lblFileEdit.Click += new System.EventHandler(this.lblStep_Click);
            // 
            // pnlNavCheckData
            // 
            this.pnlNavCheckData.Controls.Add(this.lblCheckData);
            this.pnlNavCheckData.Controls.Add(this.lblCheckDataNum);
            this.pnlNavCheckData.Location = new System.Drawing.Point(350, 8);
            this.pnlNavCheckData.Name = "pnlNavCheckData";
            this.pnlNavCheckData.Radius = 8;
            this.pnlNavCheckData.RoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG2;
            this.pnlNavCheckData.Size = new System.Drawing.Size(140, 32);
            this.lblCheckDataNum.AutoSize = true;
            this.lblCheckDataNum.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckDataNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            this.lblCheckDataNum.Location = new System.Drawing.Point(10, 9);
            this.lblCheckDataNum.Name = "lblCheckDataNum";
            this.lblCheckDataNum.Text = "2";
            this.lblCheckData.AutoSize = true;
            this.lblCheckData.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCheckData.Location = new System.Drawing.Point(32, 9);
            this.lblCheckData.Name = "lblCheckData";
            this.lblCheckData.Text = "数据检查";
            this.lblCheckData.Click += new System.EventHandler(this.lblStep_Click);
            // 
            // pnlNavSign
            // 
            this.pnlNavSign.Controls.Add(this.lblSignature);
            this.pnlNavSign.Controls.Add(this.lblSignatureNum);
            this.pnlNavSign.Location = new System.Drawing.Point(500, 8);
            this.pnlNavSign.Name = "pnlNavSign";
            this.pnlNavSign.Radius = 8;
            this.pnlNavSign.RoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG2;
            this.pnlNavSign.Size = new System.Drawing.Size(140, 32);
            this.lblSignatureNum.AutoSize = true;
            this.lblSignatureNum.BackColor = System.Drawing.Color.Transparent;
            this.lblSignatureNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            this.lblSignatureNum.Location = new System.Drawing.Point(10, 9);
            this.lblSignatureNum.Name = "lblSignatureNum";
            this.lblSignatureNum.Text = "3";
            this.lblSignature.AutoSize = true;
            this.lblSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignature.Location = new System.Drawing.Point(32, 9);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Text = "签章";
            this.lblSignature.Click += new System.EventHandler(this.lblStep_Click);
            // 
            // pnlNavUpload
            // 
            this.pnlNavUpload.Controls.Add(this.lblUpload);
            this.pnlNavUpload.Controls.Add(this.lblUploadNum);
            this.pnlNavUpload.Location = new System.Drawing.Point(650, 8);
            this.pnlNavUpload.Name = "pnlNavUpload";
            this.pnlNavUpload.Radius = 8;
            this.pnlNavUpload.RoundBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG2;
            this.pnlNavUpload.Size = new System.Drawing.Size(140, 32);
            this.lblUploadNum.AutoSize = true;
            this.lblUploadNum.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadNum.ForeColor = System.Drawing.Color.FromArgb(0x7f, 0x83, 0x88);
            this.lblUploadNum.Location = new System.Drawing.Point(10, 9);
            this.lblUploadNum.Name = "lblUploadNum";
            this.lblUploadNum.Text = "4";
            this.lblUpload.AutoSize = true;
            this.lblUpload.BackColor = System.Drawing.Color.Transparent;
            this.lblUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpload.Location = new System.Drawing.Point(32, 9);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Text = "上传";
            this.lblUpload.Click += new System.EventHandler(this.lblStep_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlUpload);
            this.pnlMain.Controls.Add(this.pnlSignature);
            this.pnlMain.Controls.Add(this.pnlCheckData);
            this.pnlMain.Controls.Add(this.pnlFileEdit);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlFileEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFileEdit.Name = "pnlFileEdit";
            this.pnlCheckData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckData.Name = "pnlCheckData";
            this.pnlCheckData.Visible = false;
            this.pnlSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignature.Name = "pnlSignature";
            this.pnlSignature.Visible = false;
            this.pnlUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Visible = false;
            // 
            // pnlFileEdit: the chapter menu on the left, the chapter's page in the body
            // 
            this.pnlFileEdit.Controls.Add(this.pnlBody);
            this.pnlFileEdit.Controls.Add(this.pnlNavigation);
            this.pnlNavigation.AutoScroll = true;
            this.pnlNavigation.BackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(185, 642);
            this.pnlBody.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlBody.Controls.Add(this.pnlLoading);
            this.pnlBody.Controls.Add(this.pnlExEvaluationMethodFrame);
            this.pnlBody.Controls.Add(this.pnlExAttachment);
            this.pnlBody.Controls.Add(this.pnlExContractFrame);
            this.pnlBody.Controls.Add(this.pnlExBiddingFileFormatFrame);
            this.pnlBody.Controls.Add(this.pnlExFileEdit);
            this.pnlBody.Controls.Add(this.pnlExPrjInfomation);
            this.pnlBody.Controls.Add(this.pnlExFunction);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Name = "pnlLoading";
            this.asynchSaveData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asynchSaveData.Name = "asynchSaveData";
            this.pnlExEvaluationMethodFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExEvaluationMethodFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExEvaluationMethodFrame.Name = "pnlExEvaluationMethodFrame";
            this.pnlExAttachment.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExAttachment.Name = "pnlExAttachment";
            this.pnlExContractFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExContractFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContractFrame.Name = "pnlExContractFrame";
            this.pnlExBiddingFileFormatFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExBiddingFileFormatFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBiddingFileFormatFrame.Name = "pnlExBiddingFileFormatFrame";
            this.pnlExFileEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExFileEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFileEdit.Name = "pnlExFileEdit";
            this.pnlExPrjInfomation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExPrjInfomation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExPrjInfomation.Name = "pnlExPrjInfomation";
            this.pnlExFunction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlExFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFunction.Name = "pnlExFunction";
            // 
            // FrmFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1139, 690);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlExNav);
            this.Name = "FrmFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件制作工具";
            this.Load += new System.EventHandler(this.FrmFrame_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlExNav;
        public Comm.Controls.VCL.PanelRound pnlNavFile;
        public System.Windows.Forms.Label lblFileEditNum;
        private System.Windows.Forms.Label lblFileEdit;
        public Comm.Controls.VCL.PanelRound pnlNavCheckData;
        public System.Windows.Forms.Label lblCheckDataNum;
        private System.Windows.Forms.Label lblCheckData;
        public Comm.Controls.VCL.PanelRound pnlNavSign;
        public System.Windows.Forms.Label lblSignatureNum;
        private System.Windows.Forms.Label lblSignature;
        public Comm.Controls.VCL.PanelRound pnlNavUpload;
        public System.Windows.Forms.Label lblUploadNum;
        private System.Windows.Forms.Label lblUpload;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel pnlFileEdit;
        private System.Windows.Forms.Panel pnlCheckData;
        private System.Windows.Forms.Panel pnlSignature;
        private System.Windows.Forms.Panel pnlUpload;
        public Comm.Controls.VCL.PanelEx pnlBody;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        public Comm.Controls.VCL.PanelEx pnlExEvaluationMethodFrame;
        public Comm.Controls.VCL.PanelEx pnlExAttachment;
        public Comm.Controls.VCL.PanelEx pnlExContractFrame;
        public Comm.Controls.VCL.PanelEx pnlExBiddingFileFormatFrame;
        public Comm.Controls.VCL.PanelEx pnlExFileEdit;
        public Comm.Controls.VCL.PanelEx pnlExPrjInfomation;
        public Comm.Controls.VCL.PanelEx pnlExFunction;
        public Comm.Controls.VCL.PanelEx pnlNavigation;
    }
}
