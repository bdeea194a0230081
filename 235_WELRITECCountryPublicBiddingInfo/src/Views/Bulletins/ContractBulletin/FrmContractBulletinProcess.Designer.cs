namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins.ContractBulletin
{
    partial class FrmContractBulletinProcess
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadingFile = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlStep5 = new Comm.Controls.VCL.PanelEx();
            this.btnResaveStep5 = new System.Windows.Forms.Button();
            this.btnForwardStep5 = new System.Windows.Forms.Button();
            this.btnSubmitStep5 = new System.Windows.Forms.Button();
            this.pnlStep4 = new Comm.Controls.VCL.PanelEx();
            this.btnResaveStep4 = new System.Windows.Forms.Button();
            this.btnForwardStep4 = new System.Windows.Forms.Button();
            this.btnNextOrSubmitStep4 = new System.Windows.Forms.Button();
            this.pnlStep3 = new Comm.Controls.VCL.PanelEx();
            this.btnResaveStep3 = new System.Windows.Forms.Button();
            this.btnForwardStep3 = new System.Windows.Forms.Button();
            this.btnNextStep3 = new System.Windows.Forms.Button();
            this.pnlStep2 = new Comm.Controls.VCL.PanelEx();
            this.btnResaveStep2 = new System.Windows.Forms.Button();
            this.btnForwardStep2 = new System.Windows.Forms.Button();
            this.btnNextStep2 = new System.Windows.Forms.Button();
            this.pnlStep1 = new Comm.Controls.VCL.PanelEx();
            this.btnForwardStep1 = new System.Windows.Forms.Button();
            this.btnNextStep1 = new System.Windows.Forms.Button();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblFive = new System.Windows.Forms.Label();
            this.lblArrow4 = new System.Windows.Forms.Label();
            this.lblFourth = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.pnlStep5.SuspendLayout();
            this.pnlStep4.SuspendLayout();
            this.pnlStep3.SuspendLayout();
            this.pnlStep2.SuspendLayout();
            this.pnlStep1.SuspendLayout();
            this.panelExHeader.SuspendLayout();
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
            this.pnlMain.Controls.Add(this.panelUpload);
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlStep5);
            this.pnlMain.Controls.Add(this.pnlStep4);
            this.pnlMain.Controls.Add(this.pnlStep3);
            this.pnlMain.Controls.Add(this.pnlStep2);
            this.pnlMain.Controls.Add(this.pnlStep1);
            this.pnlMain.Controls.Add(this.panelExHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1006, 530);
            this.pnlMain.TabIndex = 0;
            // 
            // panelUpload
            // 
            this.panelUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelUpload.Controls.Add(this.lblUploadingFile);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(273, 210);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 111);
            this.panelUpload.TabIndex = 12;
            this.panelUpload.Visible = false;
            // 
            // lblUploadingFile
            // 
            this.lblUploadingFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadingFile.AutoEllipsis = true;
            this.lblUploadingFile.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadingFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploadingFile.ForeColor = System.Drawing.Color.White;
            this.lblUploadingFile.Location = new System.Drawing.Point(24, 33);
            this.lblUploadingFile.Name = "lblUploadingFile";
            this.lblUploadingFile.Size = new System.Drawing.Size(412, 21);
            this.lblUploadingFile.TabIndex = 23;
            this.lblUploadingFile.Text = "正在上传公示文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(27, 67);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBody.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBody.Location = new System.Drawing.Point(0, 52);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(22, 0, 22, 0);
            this.pnlBody.Size = new System.Drawing.Size(1006, 183);
            this.pnlBody.TabIndex = 9;
            // 
            // pnlStep5
            // 
            this.pnlStep5.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlStep5.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlStep5.Controls.Add(this.btnResaveStep5);
            this.pnlStep5.Controls.Add(this.btnForwardStep5);
            this.pnlStep5.Controls.Add(this.btnSubmitStep5);
            this.pnlStep5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStep5.Location = new System.Drawing.Point(0, 235);
            this.pnlStep5.Name = "pnlStep5";
            this.pnlStep5.Size = new System.Drawing.Size(1006, 59);
            this.pnlStep5.TabIndex = 14;
            // 
            // btnResaveStep5
            // 
            this.btnResaveStep5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnResaveStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnResaveStep5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResaveStep5.FlatAppearance.BorderSize = 0;
            this.btnResaveStep5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResaveStep5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnResaveStep5.ForeColor = System.Drawing.Color.White;
            this.btnResaveStep5.Location = new System.Drawing.Point(467, 14);
            this.btnResaveStep5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnResaveStep5.Name = "btnResaveStep5";
            this.btnResaveStep5.Size = new System.Drawing.Size(94, 31);
            this.btnResaveStep5.TabIndex = 55;
            this.btnResaveStep5.Text = "暂存";
            this.btnResaveStep5.UseVisualStyleBackColor = false;
            this.btnResaveStep5.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnResaveStep5.Click += new System.EventHandler(this.btnResaveStep5_Click);
            // 
            // btnForwardStep5
            // 
            this.btnForwardStep5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForwardStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForwardStep5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForwardStep5.FlatAppearance.BorderSize = 0;
            this.btnForwardStep5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardStep5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForwardStep5.ForeColor = System.Drawing.Color.White;
            this.btnForwardStep5.Location = new System.Drawing.Point(367, 14);
            this.btnForwardStep5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForwardStep5.Name = "btnForwardStep5";
            this.btnForwardStep5.Size = new System.Drawing.Size(94, 31);
            this.btnForwardStep5.TabIndex = 11;
            this.btnForwardStep5.Text = "上一步";
            this.btnForwardStep5.UseVisualStyleBackColor = false;
            this.btnForwardStep5.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnForwardStep5.Click += new System.EventHandler(this.btnForwardStep5_Click);
            // 
            // btnSubmitStep5
            // 
            this.btnSubmitStep5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSubmitStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnSubmitStep5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmitStep5.FlatAppearance.BorderSize = 0;
            this.btnSubmitStep5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmitStep5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmitStep5.ForeColor = System.Drawing.Color.White;
            this.btnSubmitStep5.Location = new System.Drawing.Point(567, 14);
            this.btnSubmitStep5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSubmitStep5.Name = "btnSubmitStep5";
            this.btnSubmitStep5.Size = new System.Drawing.Size(93, 31);
            this.btnSubmitStep5.TabIndex = 10;
            this.btnSubmitStep5.Text = "提交";
            this.btnSubmitStep5.UseVisualStyleBackColor = false;
            this.btnSubmitStep5.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnSubmitStep5.Click += new System.EventHandler(this.btnSubmitStep5_Click);
            // 
            // pnlStep4
            // 
            this.pnlStep4.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlStep4.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlStep4.Controls.Add(this.btnResaveStep4);
            this.pnlStep4.Controls.Add(this.btnForwardStep4);
            this.pnlStep4.Controls.Add(this.btnNextOrSubmitStep4);
            this.pnlStep4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStep4.Location = new System.Drawing.Point(0, 294);
            this.pnlStep4.Name = "pnlStep4";
            this.pnlStep4.Size = new System.Drawing.Size(1006, 59);
            this.pnlStep4.TabIndex = 13;
            // 
            // btnResaveStep4
            // 
            this.btnResaveStep4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnResaveStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnResaveStep4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResaveStep4.FlatAppearance.BorderSize = 0;
            this.btnResaveStep4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResaveStep4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnResaveStep4.ForeColor = System.Drawing.Color.White;
            this.btnResaveStep4.Location = new System.Drawing.Point(467, 14);
            this.btnResaveStep4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnResaveStep4.Name = "btnResaveStep4";
            this.btnResaveStep4.Size = new System.Drawing.Size(94, 31);
            this.btnResaveStep4.TabIndex = 55;
            this.btnResaveStep4.Text = "另存为";
            this.btnResaveStep4.UseVisualStyleBackColor = false;
            this.btnResaveStep4.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnResaveStep4.Click += new System.EventHandler(this.btnResaveStep4_Click);
            // 
            // btnForwardStep4
            // 
            this.btnForwardStep4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForwardStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForwardStep4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForwardStep4.FlatAppearance.BorderSize = 0;
            this.btnForwardStep4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardStep4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForwardStep4.ForeColor = System.Drawing.Color.White;
            this.btnForwardStep4.Location = new System.Drawing.Point(367, 14);
            this.btnForwardStep4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForwardStep4.Name = "btnForwardStep4";
            this.btnForwardStep4.Size = new System.Drawing.Size(94, 31);
            this.btnForwardStep4.TabIndex = 11;
            this.btnForwardStep4.Text = "上一步";
            this.btnForwardStep4.UseVisualStyleBackColor = false;
            this.btnForwardStep4.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnForwardStep4.Click += new System.EventHandler(this.btnForwardStep4_Click);
            // 
            // btnNextOrSubmitStep4
            // 
            this.btnNextOrSubmitStep4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextOrSubmitStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnNextOrSubmitStep4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextOrSubmitStep4.FlatAppearance.BorderSize = 0;
            this.btnNextOrSubmitStep4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextOrSubmitStep4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextOrSubmitStep4.ForeColor = System.Drawing.Color.White;
            this.btnNextOrSubmitStep4.Location = new System.Drawing.Point(567, 14);
            this.btnNextOrSubmitStep4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNextOrSubmitStep4.Name = "btnNextOrSubmitStep4";
            this.btnNextOrSubmitStep4.Size = new System.Drawing.Size(93, 31);
            this.btnNextOrSubmitStep4.TabIndex = 10;
            this.btnNextOrSubmitStep4.Text = "下一步";
            this.btnNextOrSubmitStep4.UseVisualStyleBackColor = false;
            this.btnNextOrSubmitStep4.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnNextOrSubmitStep4.Click += new System.EventHandler(this.btnNextOrSubmitStep4_Click);
            // 
            // pnlStep3
            // 
            this.pnlStep3.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowRightLine = false;
            this.pnlStep3.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlStep3.Controls.Add(this.btnResaveStep3);
            this.pnlStep3.Controls.Add(this.btnForwardStep3);
            this.pnlStep3.Controls.Add(this.btnNextStep3);
            this.pnlStep3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStep3.Location = new System.Drawing.Point(0, 353);
            this.pnlStep3.Name = "pnlStep3";
            this.pnlStep3.Size = new System.Drawing.Size(1006, 59);
            this.pnlStep3.TabIndex = 12;
            // 
            // btnResaveStep3
            // 
            this.btnResaveStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnResaveStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnResaveStep3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResaveStep3.FlatAppearance.BorderSize = 0;
            this.btnResaveStep3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResaveStep3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnResaveStep3.ForeColor = System.Drawing.Color.White;
            this.btnResaveStep3.Location = new System.Drawing.Point(467, 14);
            this.btnResaveStep3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnResaveStep3.Name = "btnResaveStep3";
            this.btnResaveStep3.Size = new System.Drawing.Size(94, 31);
            this.btnResaveStep3.TabIndex = 55;
            this.btnResaveStep3.Text = "另存为";
            this.btnResaveStep3.UseVisualStyleBackColor = false;
            this.btnResaveStep3.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnResaveStep3.Click += new System.EventHandler(this.btnResaveStep3_Click);
            // 
            // btnForwardStep3
            // 
            this.btnForwardStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForwardStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForwardStep3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForwardStep3.FlatAppearance.BorderSize = 0;
            this.btnForwardStep3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardStep3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForwardStep3.ForeColor = System.Drawing.Color.White;
            this.btnForwardStep3.Location = new System.Drawing.Point(367, 14);
            this.btnForwardStep3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForwardStep3.Name = "btnForwardStep3";
            this.btnForwardStep3.Size = new System.Drawing.Size(94, 31);
            this.btnForwardStep3.TabIndex = 11;
            this.btnForwardStep3.Text = "上一步";
            this.btnForwardStep3.UseVisualStyleBackColor = false;
            this.btnForwardStep3.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnForwardStep3.Click += new System.EventHandler(this.btnForwardStep3_Click);
            // 
            // btnNextStep3
            // 
            this.btnNextStep3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnNextStep3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep3.FlatAppearance.BorderSize = 0;
            this.btnNextStep3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep3.ForeColor = System.Drawing.Color.White;
            this.btnNextStep3.Location = new System.Drawing.Point(567, 14);
            this.btnNextStep3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNextStep3.Name = "btnNextStep3";
            this.btnNextStep3.Size = new System.Drawing.Size(93, 31);
            this.btnNextStep3.TabIndex = 10;
            this.btnNextStep3.Text = "下一步";
            this.btnNextStep3.UseVisualStyleBackColor = false;
            this.btnNextStep3.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnNextStep3.Click += new System.EventHandler(this.btnNextStep3_Click);
            // 
            // pnlStep2
            // 
            this.pnlStep2.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlStep2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlStep2.Controls.Add(this.btnResaveStep2);
            this.pnlStep2.Controls.Add(this.btnForwardStep2);
            this.pnlStep2.Controls.Add(this.btnNextStep2);
            this.pnlStep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStep2.Location = new System.Drawing.Point(0, 412);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(1006, 59);
            this.pnlStep2.TabIndex = 11;
            // 
            // btnResaveStep2
            // 
            this.btnResaveStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnResaveStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnResaveStep2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResaveStep2.FlatAppearance.BorderSize = 0;
            this.btnResaveStep2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResaveStep2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnResaveStep2.ForeColor = System.Drawing.Color.White;
            this.btnResaveStep2.Location = new System.Drawing.Point(467, 14);
            this.btnResaveStep2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnResaveStep2.Name = "btnResaveStep2";
            this.btnResaveStep2.Size = new System.Drawing.Size(94, 31);
            this.btnResaveStep2.TabIndex = 55;
            this.btnResaveStep2.Text = "暂存";
            this.btnResaveStep2.UseVisualStyleBackColor = false;
            this.btnResaveStep2.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnResaveStep2.Click += new System.EventHandler(this.btnResaveStep2_Click);
            // 
            // btnForwardStep2
            // 
            this.btnForwardStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForwardStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForwardStep2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForwardStep2.FlatAppearance.BorderSize = 0;
            this.btnForwardStep2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardStep2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForwardStep2.ForeColor = System.Drawing.Color.White;
            this.btnForwardStep2.Location = new System.Drawing.Point(367, 14);
            this.btnForwardStep2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForwardStep2.Name = "btnForwardStep2";
            this.btnForwardStep2.Size = new System.Drawing.Size(94, 31);
            this.btnForwardStep2.TabIndex = 11;
            this.btnForwardStep2.Text = "上一步";
            this.btnForwardStep2.UseVisualStyleBackColor = false;
            this.btnForwardStep2.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnForwardStep2.Click += new System.EventHandler(this.btnForwardStep2_Click);
            // 
            // btnNextStep2
            // 
            this.btnNextStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnNextStep2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep2.FlatAppearance.BorderSize = 0;
            this.btnNextStep2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep2.ForeColor = System.Drawing.Color.White;
            this.btnNextStep2.Location = new System.Drawing.Point(567, 14);
            this.btnNextStep2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNextStep2.Name = "btnNextStep2";
            this.btnNextStep2.Size = new System.Drawing.Size(93, 31);
            this.btnNextStep2.TabIndex = 10;
            this.btnNextStep2.Text = "下一步";
            this.btnNextStep2.UseVisualStyleBackColor = false;
            this.btnNextStep2.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnNextStep2.Click += new System.EventHandler(this.btnNextStep2_Click);
            // 
            // pnlStep1
            // 
            this.pnlStep1.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowRightLine = false;
            this.pnlStep1.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlStep1.Controls.Add(this.btnForwardStep1);
            this.pnlStep1.Controls.Add(this.btnNextStep1);
            this.pnlStep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStep1.Location = new System.Drawing.Point(0, 471);
            this.pnlStep1.Name = "pnlStep1";
            this.pnlStep1.Size = new System.Drawing.Size(1006, 59);
            this.pnlStep1.TabIndex = 10;
            // 
            // btnForwardStep1
            // 
            this.btnForwardStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnForwardStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForwardStep1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForwardStep1.FlatAppearance.BorderSize = 0;
            this.btnForwardStep1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardStep1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForwardStep1.ForeColor = System.Drawing.Color.White;
            this.btnForwardStep1.Location = new System.Drawing.Point(367, 14);
            this.btnForwardStep1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForwardStep1.Name = "btnForwardStep1";
            this.btnForwardStep1.Size = new System.Drawing.Size(94, 31);
            this.btnForwardStep1.TabIndex = 11;
            this.btnForwardStep1.Text = "上一步";
            this.btnForwardStep1.UseVisualStyleBackColor = false;
            this.btnForwardStep1.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            // 
            // btnNextStep1
            // 
            this.btnNextStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnNextStep1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep1.FlatAppearance.BorderSize = 0;
            this.btnNextStep1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep1.ForeColor = System.Drawing.Color.White;
            this.btnNextStep1.Location = new System.Drawing.Point(567, 14);
            this.btnNextStep1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNextStep1.Name = "btnNextStep1";
            this.btnNextStep1.Size = new System.Drawing.Size(93, 31);
            this.btnNextStep1.TabIndex = 10;
            this.btnNextStep1.Text = "下一步";
            this.btnNextStep1.UseVisualStyleBackColor = false;
            this.btnNextStep1.EnabledChanged += new System.EventHandler(this.btnForwardStep1_EnabledChanged);
            this.btnNextStep1.Click += new System.EventHandler(this.btnNextStep1_Click);
            // 
            // panelExHeader
            // 
            this.panelExHeader.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0F;
            tBorderRenderStyle8.ShowRightLine = false;
            this.panelExHeader.BorderRenderStyle = tBorderRenderStyle8;
            this.panelExHeader.Controls.Add(this.lblStep5);
            this.panelExHeader.Controls.Add(this.lblFive);
            this.panelExHeader.Controls.Add(this.lblArrow4);
            this.panelExHeader.Controls.Add(this.lblFourth);
            this.panelExHeader.Controls.Add(this.lblStep4);
            this.panelExHeader.Controls.Add(this.lblArrow3);
            this.panelExHeader.Controls.Add(this.lblStep3);
            this.panelExHeader.Controls.Add(this.lblArrow2);
            this.panelExHeader.Controls.Add(this.lblStep2);
            this.panelExHeader.Controls.Add(this.lblArrow1);
            this.panelExHeader.Controls.Add(this.lblStep1);
            this.panelExHeader.Controls.Add(this.lblThird);
            this.panelExHeader.Controls.Add(this.lblSecond);
            this.panelExHeader.Controls.Add(this.lblFirst);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Location = new System.Drawing.Point(0, 0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new System.Drawing.Size(1006, 52);
            this.panelExHeader.TabIndex = 8;
            // 
            // lblStep5
            // 
            this.lblStep5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStep5.BackColor = System.Drawing.Color.Transparent;
            this.lblStep5.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤5_5;
            this.lblStep5.Location = new System.Drawing.Point(825, 7);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(35, 36);
            this.lblStep5.TabIndex = 129;
            // 
            // lblFive
            // 
            this.lblFive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblFive.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFive.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFive.Location = new System.Drawing.Point(865, 7);
            this.lblFive.Name = "lblFive";
            this.lblFive.Size = new System.Drawing.Size(128, 38);
            this.lblFive.TabIndex = 128;
            this.lblFive.Text = "第五步：提交完成";
            this.lblFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFive.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // lblArrow4
            // 
            this.lblArrow4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArrow4.ForeColor = System.Drawing.Color.Black;
            this.lblArrow4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow4.Location = new System.Drawing.Point(791, 7);
            this.lblArrow4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow4.Name = "lblArrow4";
            this.lblArrow4.Size = new System.Drawing.Size(32, 36);
            this.lblArrow4.TabIndex = 127;
            this.lblArrow4.Text = "     ";
            // 
            // lblFourth
            // 
            this.lblFourth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFourth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblFourth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFourth.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFourth.Location = new System.Drawing.Point(661, 7);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new System.Drawing.Size(128, 38);
            this.lblFourth.TabIndex = 126;
            this.lblFourth.Text = "第四步：文件签章";
            this.lblFourth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFourth.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // lblStep4
            // 
            this.lblStep4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStep4.BackColor = System.Drawing.Color.Transparent;
            this.lblStep4.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤4_4;
            this.lblStep4.Location = new System.Drawing.Point(622, 7);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(35, 39);
            this.lblStep4.TabIndex = 125;
            // 
            // lblArrow3
            // 
            this.lblArrow3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArrow3.ForeColor = System.Drawing.Color.Black;
            this.lblArrow3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow3.Location = new System.Drawing.Point(588, 7);
            this.lblArrow3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(29, 39);
            this.lblArrow3.TabIndex = 124;
            this.lblArrow3.Text = "     ";
            // 
            // lblStep3
            // 
            this.lblStep3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStep3.BackColor = System.Drawing.Color.Transparent;
            this.lblStep3.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤3_3;
            this.lblStep3.Location = new System.Drawing.Point(419, 7);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(35, 39);
            this.lblStep3.TabIndex = 123;
            // 
            // lblArrow2
            // 
            this.lblArrow2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArrow2.ForeColor = System.Drawing.Color.Black;
            this.lblArrow2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头2;
            this.lblArrow2.Location = new System.Drawing.Point(385, 7);
            this.lblArrow2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(29, 39);
            this.lblArrow2.TabIndex = 122;
            this.lblArrow2.Text = "     ";
            // 
            // lblStep2
            // 
            this.lblStep2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStep2.BackColor = System.Drawing.Color.Transparent;
            this.lblStep2.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤2_2;
            this.lblStep2.Location = new System.Drawing.Point(216, 7);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(35, 39);
            this.lblStep2.TabIndex = 121;
            // 
            // lblArrow1
            // 
            this.lblArrow1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArrow1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblArrow1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.箭头1;
            this.lblArrow1.Location = new System.Drawing.Point(183, 7);
            this.lblArrow1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(29, 39);
            this.lblArrow1.TabIndex = 120;
            this.lblArrow1.Text = "       ";
            // 
            // lblStep1
            // 
            this.lblStep1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStep1.BackColor = System.Drawing.Color.Transparent;
            this.lblStep1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.步骤1;
            this.lblStep1.Location = new System.Drawing.Point(14, 7);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(35, 39);
            this.lblStep1.TabIndex = 119;
            // 
            // lblThird
            // 
            this.lblThird.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblThird.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblThird.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblThird.ForeColor = System.Drawing.SystemColors.Window;
            this.lblThird.Location = new System.Drawing.Point(458, 7);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(128, 38);
            this.lblThird.TabIndex = 117;
            this.lblThird.Text = "第三步：生成PDF文件";
            this.lblThird.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThird.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // lblSecond
            // 
            this.lblSecond.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSecond.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblSecond.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSecond.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSecond.Location = new System.Drawing.Point(255, 7);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(128, 38);
            this.lblSecond.TabIndex = 117;
            this.lblSecond.Text = "第二步：填写投标人及中标人信息";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSecond.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(111)))), ((int)(((byte)(187)))));
            this.lblFirst.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFirst.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFirst.Location = new System.Drawing.Point(53, 7);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(128, 38);
            this.lblFirst.TabIndex = 117;
            this.lblFirst.Text = "第一步：填写中标公示基本信息";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFirst.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFirst_Paint);
            // 
            // FrmContractBulletinProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1006, 530);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmContractBulletinProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmContractBulletinProcess";
            this.Load += new System.EventHandler(this.FrmContractBulletinProcess_Load);
            this.pnlMain.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.pnlStep5.ResumeLayout(false);
            this.pnlStep4.ResumeLayout(false);
            this.pnlStep3.ResumeLayout(false);
            this.pnlStep2.ResumeLayout(false);
            this.pnlStep1.ResumeLayout(false);
            this.panelExHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlBody;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadingFile;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private Comm.Controls.VCL.PanelEx pnlStep1;
        private System.Windows.Forms.Button btnForwardStep1;
        private System.Windows.Forms.Button btnNextStep1;
        private Comm.Controls.VCL.PanelEx panelExHeader;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblFive;
        private System.Windows.Forms.Label lblArrow4;
        private System.Windows.Forms.Label lblFourth;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblArrow3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblArrow2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblFirst;
        private Comm.Controls.VCL.PanelEx pnlStep5;
        private System.Windows.Forms.Button btnResaveStep5;
        private System.Windows.Forms.Button btnForwardStep5;
        private System.Windows.Forms.Button btnSubmitStep5;
        private Comm.Controls.VCL.PanelEx pnlStep4;
        private System.Windows.Forms.Button btnResaveStep4;
        private System.Windows.Forms.Button btnForwardStep4;
        private System.Windows.Forms.Button btnNextOrSubmitStep4;
        private Comm.Controls.VCL.PanelEx pnlStep3;
        private System.Windows.Forms.Button btnResaveStep3;
        private System.Windows.Forms.Button btnForwardStep3;
        private System.Windows.Forms.Button btnNextStep3;
        private Comm.Controls.VCL.PanelEx pnlStep2;
        private System.Windows.Forms.Button btnResaveStep2;
        private System.Windows.Forms.Button btnForwardStep2;
        private System.Windows.Forms.Button btnNextStep2;
    }
}
