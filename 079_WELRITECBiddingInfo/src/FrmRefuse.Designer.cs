namespace WELRITEC.BiddingInfo
{
    partial class FrmRefuse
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRefuse));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.flowAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label18 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.pnlAction = new Comm.Controls.VCL.PanelEx();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelEx1.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pnlAttachment);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.pnlAction);
            this.panelEx1.Size = new System.Drawing.Size(568, 237);
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panelEx2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 61);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(568, 100);
            this.pnlAttachment.TabIndex = 48;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.flowAttachment);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx2.Size = new System.Drawing.Size(568, 100);
            this.panelEx2.TabIndex = 47;
            // 
            // flowAttachment
            // 
            this.flowAttachment.AutoScroll = true;
            this.flowAttachment.BackColor = System.Drawing.Color.White;
            this.flowAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAttachment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachment.Location = new System.Drawing.Point(0, 35);
            this.flowAttachment.Name = "flowAttachment";
            this.flowAttachment.Padding = new System.Windows.Forms.Padding(40, 1, 10, 1);
            this.flowAttachment.Size = new System.Drawing.Size(568, 63);
            this.flowAttachment.TabIndex = 59;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx4.Controls.Add(this.label18);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(568, 35);
            this.panelEx4.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label18.Location = new System.Drawing.Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 19);
            this.label18.TabIndex = 52;
            this.label18.Text = "拒绝邀请说明";
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.lblAttachment);
            this.panelEx3.Controls.Add(this.picAttachment);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx3.Location = new System.Drawing.Point(110, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(102, 25);
            this.panelEx3.TabIndex = 60;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAttachment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblAttachment.Location = new System.Drawing.Point(28, 2);
            this.lblAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(65, 20);
            this.lblAttachment.TabIndex = 56;
            this.lblAttachment.Text = "添加附件";
            this.lblAttachment.Click += new System.EventHandler(this.lblAttachment_Click);
            // 
            // picAttachment
            // 
            this.picAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new System.Drawing.Point(7, 4);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new System.Drawing.Size(17, 17);
            this.picAttachment.TabIndex = 57;
            this.picAttachment.TabStop = false;
            this.picAttachment.Click += new System.EventHandler(this.lblAttachment_Click);
            // 
            // pnlAction
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAction.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAction.Controls.Add(this.btnApply);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(0, 161);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(568, 76);
            this.pnlAction.TabIndex = 120;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(180, 25);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 30);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "提交";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DarkGray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(286, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx5
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.pictureBox1);
            this.panelEx5.Controls.Add(this.label1);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(568, 61);
            this.panelEx5.TabIndex = 121;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BiddingInfo.Properties.Resources.Hint_chat_24px;
            this.pictureBox1.Location = new System.Drawing.Point(20, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(45, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 20);
            this.label1.TabIndex = 53;
            this.label1.Text = "拒绝邀请后，您将无法参与此项目的投标。";
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label5);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(72, 17);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 13;
            this.pnlUpload.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(21, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(412, 24);
            this.label5.TabIndex = 23;
            this.label5.Text = "正在上传附件，提交拒绝信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // FrmRefuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 269);
            this.Controls.Add(this.pnlUpload);
            this.Name = "FrmRefuse";
            this.Text = "拒绝邀请";
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.pnlUpload, 0);
            this.panelEx1.ResumeLayout(false);
            this.pnlAttachment.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlUpload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlAttachment;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label18;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.PictureBox picAttachment;
        private Comm.Controls.VCL.PanelEx pnlAction;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
