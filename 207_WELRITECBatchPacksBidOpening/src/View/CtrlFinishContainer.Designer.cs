namespace WELRITEC.BatchPacksBidOpening.View
{
    partial class CtrlFinishContainer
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
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.pnlFinishContent = new System.Windows.Forms.Panel();
            this.fpnlFinish = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFinishTop = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlSplit1 = new System.Windows.Forms.Panel();
            this.lblPackTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labTip2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlSignContrls.SuspendLayout();
            this.pnlFinishContent.SuspendLayout();
            this.pnlFinishTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.pnlFinishContent);
            this.pnlSignContrls.Controls.Add(this.pnlFinishTop);
            this.pnlSignContrls.Controls.Add(this.panel3);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // pnlFinishContent
            // 
            this.pnlFinishContent.BackColor = System.Drawing.Color.MistyRose;
            this.pnlFinishContent.Controls.Add(this.fpnlFinish);
            this.pnlFinishContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFinishContent.Location = new System.Drawing.Point(0, 140);
            this.pnlFinishContent.Name = "pnlFinishContent";
            this.pnlFinishContent.Size = new System.Drawing.Size(846, 293);
            this.pnlFinishContent.TabIndex = 5;
            // 
            // fpnlFinish
            // 
            this.fpnlFinish.AutoScroll = true;
            this.fpnlFinish.BackColor = System.Drawing.Color.White;
            this.fpnlFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlFinish.Location = new System.Drawing.Point(0, 0);
            this.fpnlFinish.Name = "fpnlFinish";
            this.fpnlFinish.Padding = new System.Windows.Forms.Padding(10);
            this.fpnlFinish.Size = new System.Drawing.Size(846, 293);
            this.fpnlFinish.TabIndex = 1;
            // 
            // pnlFinishTop
            // 
            this.pnlFinishTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.pnlFinishTop.Controls.Add(this.pictureBox2);
            this.pnlFinishTop.Controls.Add(this.pnlSplit1);
            this.pnlFinishTop.Controls.Add(this.lblPackTitle);
            this.pnlFinishTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFinishTop.Location = new System.Drawing.Point(0, 100);
            this.pnlFinishTop.Name = "pnlFinishTop";
            this.pnlFinishTop.Size = new System.Drawing.Size(846, 40);
            this.pnlFinishTop.TabIndex = 7;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.BatchPacksBidOpening.Properties.Resources.yiwangcheng;
            this.pictureBox2.Location = new System.Drawing.Point(17, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pnlSplit1
            // 
            this.pnlSplit1.BackColor = System.Drawing.Color.LightGray;
            this.pnlSplit1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSplit1.Location = new System.Drawing.Point(0, 39);
            this.pnlSplit1.Name = "pnlSplit1";
            this.pnlSplit1.Size = new System.Drawing.Size(846, 1);
            this.pnlSplit1.TabIndex = 8;
            // 
            // lblPackTitle
            // 
            this.lblPackTitle.AutoSize = true;
            this.lblPackTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPackTitle.Location = new System.Drawing.Point(40, 10);
            this.lblPackTitle.Margin = new System.Windows.Forms.Padding(17, 0, 3, 0);
            this.lblPackTitle.Name = "lblPackTitle";
            this.lblPackTitle.Size = new System.Drawing.Size(93, 20);
            this.lblPackTitle.TabIndex = 5;
            this.lblPackTitle.Text = "本次开标的包";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.labTip2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Controls.Add(this.lblTip);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 100);
            this.panel3.TabIndex = 11;
            // 
            // labTip2
            // 
            this.labTip2.AutoSize = true;
            this.labTip2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labTip2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labTip2.Location = new System.Drawing.Point(16, 66);
            this.labTip2.Name = "labTip2";
            this.labTip2.Size = new System.Drawing.Size(373, 20);
            this.labTip2.TabIndex = 10;
            this.labTip2.Text = "如需查看开标结果，待开标项目经理上传后可在下方查看。";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 99);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 1);
            this.panel1.TabIndex = 9;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblTime.Location = new System.Drawing.Point(116, 66);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(152, 20);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "2017-09-09 09:00开标";
            this.lblTime.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.lblTip.Location = new System.Drawing.Point(16, 29);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(334, 24);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "您还有未解密的标书，请尽快完成解密！";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BatchPacksBidOpening.Properties.Resources.complete;
            this.pictureBox1.Location = new System.Drawing.Point(20, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // CtrlFinishContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Name = "CtrlFinishContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlFinishContent.ResumeLayout(false);
            this.pnlFinishTop.ResumeLayout(false);
            this.pnlFinishTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlSignContrls;
        private System.Windows.Forms.Panel pnlFinishContent;
        private System.Windows.Forms.Panel pnlFinishTop;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.FlowLayoutPanel fpnlFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPackTitle;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Panel pnlSplit1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labTip2;
    }
}
