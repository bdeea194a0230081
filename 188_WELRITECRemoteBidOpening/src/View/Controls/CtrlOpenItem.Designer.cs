namespace WELRITEC.RemoteBidOpening.View.Controls
{
    partial class CtrlOpenItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlLayer = new Comm.Controls.VCL.PanelEx();
            this.pnlInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlExtractNum = new Comm.Controls.VCL.PanelEx();
            this.pnlExtractBtn = new Comm.Controls.VCL.PanelEx();
            this.picExtractNum = new System.Windows.Forms.PictureBox();
            this.lblExtractNum = new System.Windows.Forms.Label();
            this.pnlStatus = new Comm.Controls.VCL.PanelEx();
            this.lblOpenStatus = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlOper = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblOper = new System.Windows.Forms.Label();
            this.lblDecryptByServer = new System.Windows.Forms.Label();
            this.pnlStartWebBrowser = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblStartWebBrowser = new System.Windows.Forms.Label();
            this.pnlLayer.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlExtractNum.SuspendLayout();
            this.pnlExtractBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractNum)).BeginInit();
            this.pnlStatus.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlStartWebBrowser.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLayer
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLayer.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLayer.Controls.Add(this.pnlInfo);
            this.pnlLayer.Controls.Add(this.panelEx1);
            this.pnlLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLayer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlLayer.Location = new System.Drawing.Point(1, 1);
            this.pnlLayer.Name = "pnlLayer";
            this.pnlLayer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlLayer.Size = new System.Drawing.Size(936, 43);
            this.pnlLayer.TabIndex = 0;
            // 
            // pnlInfo
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlInfo.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlInfo.Controls.Add(this.pnlTitle);
            this.pnlInfo.Controls.Add(this.pnlTime);
            this.pnlInfo.Controls.Add(this.pnlStartWebBrowser);
            this.pnlInfo.Controls.Add(this.pnlExtractNum);
            this.pnlInfo.Controls.Add(this.pnlStatus);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(778, 42);
            this.pnlInfo.TabIndex = 1;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Controls.Add(this.lblCode);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(67, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(366, 42);
            this.pnlTitle.TabIndex = 2;
            this.pnlTitle.SizeChanged += new System.EventHandler(this.pnlTitle_SizeChanged);
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(173, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(164, 21);
            this.lblName.TabIndex = 1;
            this.lblName.TextChanged += new System.EventHandler(this.lblName_TextChanged);
            // 
            // lblCode
            // 
            this.lblCode.AutoEllipsis = true;
            this.lblCode.BackColor = System.Drawing.Color.White;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCode.Location = new System.Drawing.Point(6, 13);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(161, 20);
            this.lblCode.TabIndex = 0;
            this.lblCode.Click += new System.EventHandler(this.lblCode_Click);
            // 
            // pnlTime
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTime.Controls.Add(this.lblEndTime);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTime.Location = new System.Drawing.Point(433, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(191, 42);
            this.pnlTime.TabIndex = 1;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblEndTime.Location = new System.Drawing.Point(28, 13);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(0, 17);
            this.lblEndTime.TabIndex = 3;
            // 
            // pnlExtractNum
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlExtractNum.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExtractNum.Controls.Add(this.pnlExtractBtn);
            this.pnlExtractNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlExtractNum.Location = new System.Drawing.Point(624, 0);
            this.pnlExtractNum.Name = "pnlExtractNum";
            this.pnlExtractNum.Size = new System.Drawing.Size(154, 42);
            this.pnlExtractNum.TabIndex = 3;
            this.pnlExtractNum.Visible = false;
            // 
            // pnlExtractBtn
            // 
            this.pnlExtractBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExtractBtn.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExtractBtn.Controls.Add(this.picExtractNum);
            this.pnlExtractBtn.Controls.Add(this.lblExtractNum);
            this.pnlExtractBtn.Location = new System.Drawing.Point(14, 10);
            this.pnlExtractBtn.Name = "pnlExtractBtn";
            this.pnlExtractBtn.Size = new System.Drawing.Size(127, 22);
            this.pnlExtractBtn.TabIndex = 4;
            this.pnlExtractBtn.Visible = false;
            this.pnlExtractBtn.Click += new System.EventHandler(this.LblExtractNum_Click);
            // 
            // picExtractNum
            // 
            this.picExtractNum.Image = WELRITEC.RemoteBidOpening.Properties.Resources.look;
            this.picExtractNum.Location = new System.Drawing.Point(6, 3);
            this.picExtractNum.Name = "picExtractNum";
            this.picExtractNum.Size = new System.Drawing.Size(16, 16);
            this.picExtractNum.TabIndex = 2;
            this.picExtractNum.TabStop = false;
            this.picExtractNum.Visible = false;
            // 
            // lblExtractNum
            // 
            this.lblExtractNum.AutoSize = true;
            this.lblExtractNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblExtractNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExtractNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblExtractNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblExtractNum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExtractNum.Location = new System.Drawing.Point(25, 3);
            this.lblExtractNum.Name = "lblExtractNum";
            this.lblExtractNum.Size = new System.Drawing.Size(92, 17);
            this.lblExtractNum.TabIndex = 1;
            this.lblExtractNum.Text = "查看随机数抽取";
            this.lblExtractNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExtractNum.Visible = false;
            this.lblExtractNum.Click += new System.EventHandler(this.LblExtractNum_Click);
            // 
            // pnlStatus
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlStatus.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlStatus.Controls.Add(this.lblOpenStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(67, 42);
            this.pnlStatus.TabIndex = 0;
            // 
            // lblOpenStatus
            // 
            this.lblOpenStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblOpenStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOpenStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lblOpenStatus.Location = new System.Drawing.Point(6, 11);
            this.lblOpenStatus.Name = "lblOpenStatus";
            this.lblOpenStatus.Size = new System.Drawing.Size(53, 23);
            this.lblOpenStatus.TabIndex = 0;
            this.lblOpenStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx1.Controls.Add(this.pnlOper);
            this.panelEx1.Controls.Add(this.lblDecryptByServer);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx1.Location = new System.Drawing.Point(778, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(158, 42);
            this.panelEx1.TabIndex = 2;
            // 
            // pnlOper
            // 
            this.pnlOper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlOper.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlOper.Controls.Add(this.pictureBox1);
            this.pnlOper.Controls.Add(this.lblOper);
            this.pnlOper.Location = new System.Drawing.Point(22, 11);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(60, 22);
            this.pnlOper.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WELRITEC.RemoteBidOpening.Properties.Resources.opening;
            this.pictureBox1.Location = new System.Drawing.Point(6, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lblOper_Click);
            // 
            // lblOper
            // 
            this.lblOper.AutoSize = true;
            this.lblOper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblOper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOper.Location = new System.Drawing.Point(25, 3);
            this.lblOper.Name = "lblOper";
            this.lblOper.Size = new System.Drawing.Size(32, 17);
            this.lblOper.TabIndex = 1;
            this.lblOper.Text = "开标";
            this.lblOper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOper.SizeChanged += new System.EventHandler(this.lblOper_SizeChanged);
            this.lblOper.Click += new System.EventHandler(this.lblOper_Click);
            // 
            // lblDecryptByServer
            // 
            this.lblDecryptByServer.AutoEllipsis = true;
            this.lblDecryptByServer.Location = new System.Drawing.Point(30, 12);
            this.lblDecryptByServer.Name = "lblDecryptByServer";
            this.lblDecryptByServer.Size = new System.Drawing.Size(96, 19);
            this.lblDecryptByServer.TabIndex = 3;
            this.lblDecryptByServer.Text = "服务器集中解密";
            this.lblDecryptByServer.Visible = false;
            // 
            // pnlStartWebBrowser
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlStartWebBrowser.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlStartWebBrowser.Controls.Add(this.panelEx3);
            this.pnlStartWebBrowser.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlStartWebBrowser.Location = new System.Drawing.Point(501, 0);
            this.pnlStartWebBrowser.Name = "pnlStartWebBrowser";
            this.pnlStartWebBrowser.Size = new System.Drawing.Size(123, 42);
            this.pnlStartWebBrowser.TabIndex = 5;
            this.pnlStartWebBrowser.Visible = false;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx3.Controls.Add(this.pictureBox2);
            this.panelEx3.Controls.Add(this.lblStartWebBrowser);
            this.panelEx3.Location = new System.Drawing.Point(6, 10);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(109, 22);
            this.panelEx3.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.RemoteBidOpening.Properties.Resources.look;
            this.pictureBox2.Location = new System.Drawing.Point(6, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // lblStartWebBrowser
            // 
            this.lblStartWebBrowser.AutoSize = true;
            this.lblStartWebBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.lblStartWebBrowser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStartWebBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblStartWebBrowser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblStartWebBrowser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartWebBrowser.Location = new System.Drawing.Point(25, 3);
            this.lblStartWebBrowser.Name = "lblStartWebBrowser";
            this.lblStartWebBrowser.Size = new System.Drawing.Size(80, 17);
            this.lblStartWebBrowser.TabIndex = 1;
            this.lblStartWebBrowser.Text = "进入开标大厅";
            this.lblStartWebBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStartWebBrowser.Click += new System.EventHandler(this.lblStartWebBrowser_Click);
            // 
            // CtrlOpenItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLayer);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel); 
            this.Name = "CtrlOpenItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(938, 45);
            this.pnlLayer.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlExtractNum.ResumeLayout(false);
            this.pnlExtractBtn.ResumeLayout(false);
            this.pnlExtractBtn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractNum)).EndInit();
            this.pnlStatus.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.pnlOper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlStartWebBrowser.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlLayer;
        private Comm.Controls.VCL.PanelEx pnlInfo;
        private System.Windows.Forms.Panel pnlTitle;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private Comm.Controls.VCL.PanelEx pnlStatus;
        private System.Windows.Forms.Label lblOpenStatus;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblEndTime;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblOper;
        private Comm.Controls.VCL.PanelEx pnlOper;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDecryptByServer;
        private Comm.Controls.VCL.PanelEx pnlExtractNum;
        private Comm.Controls.VCL.PanelEx pnlExtractBtn;
        private System.Windows.Forms.PictureBox picExtractNum;
        private System.Windows.Forms.Label lblExtractNum;
        private Comm.Controls.VCL.PanelEx pnlStartWebBrowser;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblStartWebBrowser;
     }
}
