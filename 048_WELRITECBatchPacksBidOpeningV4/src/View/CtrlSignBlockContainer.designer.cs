namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class CtrlSignBlockContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSignBlockContainer));
            this.fpnlSign = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignContrls = new System.Windows.Forms.Panel();
            this.ctrlNoSign = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.ctrlNoUnSign = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock();
            this.pnlSign = new System.Windows.Forms.Panel();
            this.pnlUnsign = new System.Windows.Forms.Panel();
            this.fpnlUnsign = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSign = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.btnUnSign = new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbtitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSign = new Comm.Controls.VCL.LabelRound();
            this.pnlSignContrls.SuspendLayout();
            this.pnlSign.SuspendLayout();
            this.pnlUnsign.SuspendLayout();
            this.pnlNav.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpnlSign
            // 
            this.fpnlSign.AutoScroll = true;
            this.fpnlSign.BackColor = System.Drawing.Color.White;
            this.fpnlSign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fpnlSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlSign.Location = new System.Drawing.Point(0, 0);
            this.fpnlSign.Name = "fpnlSign";
            this.fpnlSign.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlSign.Size = new System.Drawing.Size(846, 333);
            this.fpnlSign.TabIndex = 0;
            this.fpnlSign.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlSign_ControlAdded);
            // 
            // pnlSignContrls
            // 
            this.pnlSignContrls.BackColor = System.Drawing.Color.White;
            this.pnlSignContrls.Controls.Add(this.ctrlNoSign);
            this.pnlSignContrls.Controls.Add(this.ctrlNoUnSign);
            this.pnlSignContrls.Controls.Add(this.pnlSign);
            this.pnlSignContrls.Controls.Add(this.pnlUnsign);
            this.pnlSignContrls.Controls.Add(this.pnlNav);
            this.pnlSignContrls.Controls.Add(this.panel3);
            this.pnlSignContrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignContrls.Location = new System.Drawing.Point(0, 0);
            this.pnlSignContrls.Name = "pnlSignContrls";
            this.pnlSignContrls.Size = new System.Drawing.Size(846, 433);
            this.pnlSignContrls.TabIndex = 10;
            // 
            // ctrlNoSign
            // 
            this.ctrlNoSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNoSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlNoSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlNoSign.Location = new System.Drawing.Point(0, 100);
            this.ctrlNoSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlNoSign.Name = "ctrlNoSign";
            this.ctrlNoSign.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlNoSign.PicImage")));
            this.ctrlNoSign.Size = new System.Drawing.Size(846, 333);
            this.ctrlNoSign.TabIndex = 0;
            this.ctrlNoSign.TipText = "您还没有进行签到，请尽快完成签到";
            this.ctrlNoSign.Visible = false;
            // 
            // ctrlNoUnSign
            // 
            this.ctrlNoUnSign.BackColor = System.Drawing.Color.White;
            this.ctrlNoUnSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNoUnSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlNoUnSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlNoUnSign.Location = new System.Drawing.Point(0, 100);
            this.ctrlNoUnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlNoUnSign.Name = "ctrlNoUnSign";
            this.ctrlNoUnSign.PicImage = ((System.Drawing.Image)(resources.GetObject("ctrlNoUnSign.PicImage")));
            this.ctrlNoUnSign.Size = new System.Drawing.Size(846, 333);
            this.ctrlNoUnSign.TabIndex = 0;
            this.ctrlNoUnSign.TipText = "没有需要签到的标段了";
            this.ctrlNoUnSign.Visible = false;
            // 
            // pnlSign
            // 
            this.pnlSign.BackColor = System.Drawing.Color.White;
            this.pnlSign.Controls.Add(this.fpnlSign);
            this.pnlSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSign.Location = new System.Drawing.Point(0, 100);
            this.pnlSign.Name = "pnlSign";
            this.pnlSign.Size = new System.Drawing.Size(846, 333);
            this.pnlSign.TabIndex = 10;
            // 
            // pnlUnsign
            // 
            this.pnlUnsign.BackColor = System.Drawing.Color.MistyRose;
            this.pnlUnsign.Controls.Add(this.fpnlUnsign);
            this.pnlUnsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUnsign.Location = new System.Drawing.Point(0, 100);
            this.pnlUnsign.Name = "pnlUnsign";
            this.pnlUnsign.Size = new System.Drawing.Size(846, 333);
            this.pnlUnsign.TabIndex = 5;
            // 
            // fpnlUnsign
            // 
            this.fpnlUnsign.AutoScroll = true;
            this.fpnlUnsign.BackColor = System.Drawing.Color.White;
            this.fpnlUnsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnlUnsign.Location = new System.Drawing.Point(0, 0);
            this.fpnlUnsign.Name = "fpnlUnsign";
            this.fpnlUnsign.Padding = new System.Windows.Forms.Padding(6);
            this.fpnlUnsign.Size = new System.Drawing.Size(846, 333);
            this.fpnlUnsign.TabIndex = 1;
            this.fpnlUnsign.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.fpnlUnsign_ControlAdded);
            this.fpnlUnsign.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.fpnlUnsign_ControlRemoved);
            // 
            // pnlNav
            // 
            this.pnlNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.pnlNav.Controls.Add(this.label1);
            this.pnlNav.Controls.Add(this.btnSign);
            this.pnlNav.Controls.Add(this.btnUnSign);
            this.pnlNav.Controls.Add(this.cbCheckAll);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNav.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNav.Location = new System.Drawing.Point(0, 60);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(846, 40);
            this.pnlNav.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(132)))), ((int)(((byte)(223)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(846, 3);
            this.label1.TabIndex = 9;
            // 
            // btnSign
            // 
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSign.IsSelected = false;
            this.btnSign.Location = new System.Drawing.Point(140, 7);
            this.btnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(104, 30);
            this.btnSign.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.NoHaveLine;
            this.btnSign.TabIndex = 8;
            this.btnSign.TitleText = "已签到";
            this.btnSign.TotalNumber = "0";
            this.btnSign.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnSign_ButtonClick);
            // 
            // btnUnSign
            // 
            this.btnUnSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            this.btnUnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUnSign.IsSelected = false;
            this.btnUnSign.Location = new System.Drawing.Point(29, 7);
            this.btnUnSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnSign.Name = "btnUnSign";
            this.btnUnSign.Size = new System.Drawing.Size(104, 30);
            this.btnUnSign.StyleMode = WELRITEC.BatchPacksBidOpeningV4.View.control.ModeEnum.NoHaveLine;
            this.btnUnSign.TabIndex = 7;
            this.btnUnSign.TitleText = "未签到";
            this.btnUnSign.TotalNumber = "0";
            this.btnUnSign.ButtonClick += new WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate.ButtonClickHandle(this.btnUnSign_ButtonClick);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Checked = true;
            this.cbCheckAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCheckAll.Location = new System.Drawing.Point(781, 9);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(57, 23);
            this.cbCheckAll.TabIndex = 6;
            this.cbCheckAll.Text = "全选";
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lbtitle);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.lblSign);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 60);
            this.panel3.TabIndex = 11;
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.lbtitle.Location = new System.Drawing.Point(16, 19);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(231, 23);
            this.lbtitle.TabIndex = 5;
            this.lbtitle.Text = "签到时间已到，请完成签到！";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 1);
            this.panel1.TabIndex = 7;
            this.panel1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.qiandao;
            this.pictureBox1.Location = new System.Drawing.Point(20, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblSign
            // 
            this.lblSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(255)))));
            this.lblSign.BorderColor = System.Drawing.Color.Silver;
            this.lblSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSign.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSign.ForeColor = System.Drawing.Color.White;
            this.lblSign.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.pan;
            this.lblSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSign.Location = new System.Drawing.Point(692, 15);
            this.lblSign.Name = "lblSign";
            this.lblSign.Padding = new System.Windows.Forms.Padding(20, 5, 4, 5);
            this.lblSign.Radius = 8;
            this.lblSign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.AllRound;
            this.lblSign.Size = new System.Drawing.Size(133, 31);
            this.lblSign.TabIndex = 4;
            this.lblSign.Text = "一键签到";
            this.lblSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSign.Click += new System.EventHandler(this.lblSign_Click);
            // 
            // CtrlSignBlockContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSignContrls);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "CtrlSignBlockContainer";
            this.Size = new System.Drawing.Size(846, 433);
            this.Load += new System.EventHandler(this.CtrlSignBlockContainer_Load);
            this.pnlSignContrls.ResumeLayout(false);
            this.pnlSign.ResumeLayout(false);
            this.pnlUnsign.ResumeLayout(false);
            this.pnlNav.ResumeLayout(false);
            this.pnlNav.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlSignContrls;
        private System.Windows.Forms.Panel pnlSign;
        private System.Windows.Forms.Panel pnlUnsign;
        private System.Windows.Forms.Panel panel3;
        public Comm.Controls.VCL.LabelRound lblSign;
        private System.Windows.Forms.FlowLayoutPanel fpnlSign;
        private System.Windows.Forms.FlowLayoutPanel fpnlUnsign;
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private System.Windows.Forms.Panel pnlNav;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnSign;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNavigate btnUnSign;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlNoUnSign;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.CtrlNotHaveBlock ctrlNoSign;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
