namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class CtrlFinishContainer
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFinishContainer));
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.ctrlFinishEmpty = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.ctrlUnFinishEmpty = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.pnlUnFinishContent = new System.Windows.Forms.Panel();
            this.fpnlUnFinish = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFinishContent = new System.Windows.Forms.Panel();
            this.fpnlFinish = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFinishTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUnFinish = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.btnFinish = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.pnlSplit1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labTip2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlSignContrls.SuspendLayout();
            this.pnlUnFinishContent.SuspendLayout();
            this.pnlFinishContent.SuspendLayout();
            this.pnlFinishTop.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.ctrlFinishEmpty);
            this.pnlSignContrls.Controls.Add(this.ctrlUnFinishEmpty);
            this.pnlSignContrls.Controls.Add(this.pnlUnFinishContent);
            this.pnlSignContrls.Controls.Add(this.pnlFinishContent);
            this.pnlSignContrls.Controls.Add(this.pnlFinishTop);
            this.pnlSignContrls.Controls.Add(this.panel3);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // ctrlFinishEmpty
            // 
            this.ctrlFinishEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFinishEmpty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFinishEmpty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlFinishEmpty.Location = new System.Drawing.Point(0, 100);
            this.ctrlFinishEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlFinishEmpty.Name = "ctrlFinishEmpty";
            this.ctrlFinishEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlFinishEmpty.PicImage")));
            this.ctrlFinishEmpty.Size = new System.Drawing.Size(846, 333);
            this.ctrlFinishEmpty.TabIndex = 13;
            this.ctrlFinishEmpty.TipText = "您还有未解密的标书，请尽快完成解密！";
            this.ctrlFinishEmpty.Visible = false;
            // 
            // ctrlUnFinishEmpty
            // 
            this.ctrlUnFinishEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlUnFinishEmpty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlUnFinishEmpty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlUnFinishEmpty.Location = new System.Drawing.Point(0, 100);
            this.ctrlUnFinishEmpty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlUnFinishEmpty.Name = "ctrlUnFinishEmpty";
            this.ctrlUnFinishEmpty.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlUnFinishEmpty.PicImage")));
            this.ctrlUnFinishEmpty.Size = new System.Drawing.Size(846, 333);
            this.ctrlUnFinishEmpty.TabIndex = 14;
            this.ctrlUnFinishEmpty.TipText = "没有未完成的标段了。";
            this.ctrlUnFinishEmpty.Visible = false;
            // 
            // pnlUnFinishContent
            // 
            this.pnlUnFinishContent.BackColor = System.Drawing.Color.MistyRose;
            this.pnlUnFinishContent.Controls.Add(this.fpnlUnFinish);
            this.pnlUnFinishContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnFinishContent.Location = new System.Drawing.Point(0, 100);
            this.pnlUnFinishContent.Name = "pnlUnFinishContent";
            this.pnlUnFinishContent.Size = new System.Drawing.Size(846, 333);
            this.pnlUnFinishContent.TabIndex = 12;
            // 
            // fpnlUnFinish
            // 
            this.fpnlUnFinish.AutoScroll = true;
            this.fpnlUnFinish.BackColor = System.Drawing.Color.White;
            this.fpnlUnFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlUnFinish.Location = new System.Drawing.Point(0, 0);
            this.fpnlUnFinish.Name = "fpnlUnFinish";
            this.fpnlUnFinish.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlUnFinish.Size = new System.Drawing.Size(846, 333);
            this.fpnlUnFinish.TabIndex = 1;
            // 
            // pnlFinishContent
            // 
            this.pnlFinishContent.BackColor = System.Drawing.Color.MistyRose;
            this.pnlFinishContent.Controls.Add(this.fpnlFinish);
            this.pnlFinishContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFinishContent.Location = new System.Drawing.Point(0, 100);
            this.pnlFinishContent.Name = "pnlFinishContent";
            this.pnlFinishContent.Size = new System.Drawing.Size(846, 333);
            this.pnlFinishContent.TabIndex = 5;
            // 
            // fpnlFinish
            // 
            this.fpnlFinish.AutoScroll = true;
            this.fpnlFinish.BackColor = System.Drawing.Color.White;
            this.fpnlFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlFinish.Location = new System.Drawing.Point(0, 0);
            this.fpnlFinish.Name = "fpnlFinish";
            this.fpnlFinish.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlFinish.Size = new System.Drawing.Size(846, 333);
            this.fpnlFinish.TabIndex = 1;
            // 
            // pnlFinishTop
            // 
            this.pnlFinishTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.pnlFinishTop.Controls.Add(this.label1);
            this.pnlFinishTop.Controls.Add(this.btnUnFinish);
            this.pnlFinishTop.Controls.Add(this.btnFinish);
            this.pnlFinishTop.Controls.Add(this.pnlSplit1);
            this.pnlFinishTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFinishTop.Location = new System.Drawing.Point(0, 60);
            this.pnlFinishTop.Name = "pnlFinishTop";
            this.pnlFinishTop.Size = new System.Drawing.Size(846, 40);
            this.pnlFinishTop.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(132)))), ((int)(((byte)(223)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(846, 3);
            this.label1.TabIndex = 11;
            // 
            // btnUnFinish
            // 
            this.btnUnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            this.btnUnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnFinish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUnFinish.IsSelected = false;
            this.btnUnFinish.Location = new System.Drawing.Point(29, 7);
            this.btnUnFinish.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnFinish.Name = "btnUnFinish";
            this.btnUnFinish.Size = new System.Drawing.Size(104, 30);
            this.btnUnFinish.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.NoHaveLine;
            this.btnUnFinish.TabIndex = 10;
            this.btnUnFinish.TitleText = "未完成";
            this.btnUnFinish.TotalNumber = "0";
            this.btnUnFinish.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnUnFinish_ButtonClick);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnFinish.IsSelected = false;
            this.btnFinish.Location = new System.Drawing.Point(140, 7);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(104, 30);
            this.btnFinish.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.NoHaveLine;
            this.btnFinish.TabIndex = 9;
            this.btnFinish.TitleText = "已完成";
            this.btnFinish.TotalNumber = "0";
            this.btnFinish.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnFinish_ButtonClick);
            // 
            // pnlSplit1
            // 
            this.pnlSplit1.BackColor = System.Drawing.Color.LightGray;
            this.pnlSplit1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSplit1.Location = new System.Drawing.Point(0, 39);
            this.pnlSplit1.Name = "pnlSplit1";
            this.pnlSplit1.Size = new System.Drawing.Size(846, 1);
            this.pnlSplit1.TabIndex = 8;
            this.pnlSplit1.Visible = false;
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
            this.panel3.Size = new System.Drawing.Size(846, 60);
            this.panel3.TabIndex = 11;
            // 
            // labTip2
            // 
            this.labTip2.AutoSize = true;
            this.labTip2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTip2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labTip2.Location = new System.Drawing.Point(15, 38);
            this.labTip2.Name = "labTip2";
            this.labTip2.Size = new System.Drawing.Size(347, 19);
            this.labTip2.TabIndex = 10;
            this.labTip2.Text = "如需查看开标结果，待开标项目经理上传后可在下方查看。";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 1);
            this.panel1.TabIndex = 9;
            this.panel1.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblTime.Location = new System.Drawing.Point(116, 37);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(152, 20);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "2017-09-09 09:00开标";
            this.lblTime.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.lblTip.Location = new System.Drawing.Point(16, 15);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(298, 21);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "您还有未解密的标书，请尽快完成解密！";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.complete;
            this.pictureBox1.Location = new System.Drawing.Point(20, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // CtrlFinishContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlFinishContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlUnFinishContent.ResumeLayout(false);
            this.pnlFinishContent.ResumeLayout(false);
            this.pnlFinishTop.ResumeLayout(false);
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
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Panel pnlSplit1;
        private System.Windows.Forms.Label labTip2;
        private System.Windows.Forms.Panel panel1;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnUnFinish;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnFinish;
        private System.Windows.Forms.Panel pnlUnFinishContent;
        public System.Windows.Forms.FlowLayoutPanel fpnlUnFinish;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlUnFinishEmpty;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlFinishEmpty;
        private System.Windows.Forms.Label label1;
    }
}
