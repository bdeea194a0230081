namespace WELRITEC.BiddingInfo.View.Controls
{
    partial class CtrlChangeInfoList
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlInfo = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblChangeTime = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPublishTime = new System.Windows.Forms.Label();
            this.lblChangeName = new System.Windows.Forms.Label();
            this.pnlLook = new Comm.Controls.VCL.PanelEx();
            this.lblLook = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picType = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlLook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlInfo);
            this.pnlMain.Controls.Add(this.pnlLook);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMain.Size = new System.Drawing.Size(313, 75);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlInfo
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlInfo.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlInfo.Controls.Add(this.picType);
            this.pnlInfo.Controls.Add(this.label1);
            this.pnlInfo.Controls.Add(this.lblChangeTime);
            this.pnlInfo.Controls.Add(this.lblName);
            this.pnlInfo.Controls.Add(this.lblPublishTime);
            this.pnlInfo.Controls.Add(this.lblChangeName);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(249, 74);
            this.pnlInfo.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(9, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "发布于";
            // 
            // lblChangeTime
            // 
            this.lblChangeTime.AutoSize = true;
            this.lblChangeTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblChangeTime.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblChangeTime.Location = new System.Drawing.Point(95, 51);
            this.lblChangeTime.Name = "lblChangeTime";
            this.lblChangeTime.Size = new System.Drawing.Size(0, 17);
            this.lblChangeTime.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblName.Location = new System.Drawing.Point(9, 51);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 17);
            this.lblName.TabIndex = 2;
            // 
            // lblPublishTime
            // 
            this.lblPublishTime.AutoSize = true;
            this.lblPublishTime.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishTime.Location = new System.Drawing.Point(59, 30);
            this.lblPublishTime.Name = "lblPublishTime";
            this.lblPublishTime.Size = new System.Drawing.Size(0, 17);
            this.lblPublishTime.TabIndex = 1;
            // 
            // lblChangeName
            // 
            this.lblChangeName.AutoEllipsis = true;
            this.lblChangeName.Location = new System.Drawing.Point(37, 7);
            this.lblChangeName.Name = "lblChangeName";
            this.lblChangeName.Size = new System.Drawing.Size(209, 21);
            this.lblChangeName.TabIndex = 0;
            // 
            // pnlLook
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlLook.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlLook.Controls.Add(this.lblLook);
            this.pnlLook.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLook.Location = new System.Drawing.Point(249, 0);
            this.pnlLook.Name = "pnlLook";
            this.pnlLook.Size = new System.Drawing.Size(64, 74);
            this.pnlLook.TabIndex = 1;
            // 
            // lblLook
            // 
            this.lblLook.AutoSize = true;
            this.lblLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLook.ForeColor = System.Drawing.Color.FromArgb(0, 157, 217);
            this.lblLook.Location = new System.Drawing.Point(4, 32);
            this.lblLook.Name = "lblLook";
            this.lblLook.Size = new System.Drawing.Size(56, 17);
            this.lblLook.TabIndex = 0;
            this.lblLook.Text = "立即查看";
            this.lblLook.Click += new System.EventHandler(this.lblLook_Click);
            // 
            // picType
            // 
            this.picType.Location = new System.Drawing.Point(11, 8);
            this.picType.Name = "picType";
            this.picType.Size = new System.Drawing.Size(20, 20);
            this.picType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picType.TabIndex = 5;
            this.picType.TabStop = false;
            this.picType.MouseEnter += new System.EventHandler(this.picType_MouseEnter);
            this.picType.MouseLeave += new System.EventHandler(this.picType_MouseLeave);
            // 
            // CtrlChangeInfoList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlChangeInfoList";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(313, 77);
            this.pnlMain.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlLook.ResumeLayout(false);
            this.pnlLook.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlInfo;
        private System.Windows.Forms.Label lblChangeTime;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPublishTime;
        private System.Windows.Forms.Label lblChangeName;
        private Comm.Controls.VCL.PanelEx pnlLook;
        private System.Windows.Forms.Label lblLook;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picType;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
