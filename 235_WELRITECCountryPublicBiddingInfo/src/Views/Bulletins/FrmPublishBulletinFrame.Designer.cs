namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class FrmPublishBulletinFrame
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExMainDeep2 = new Comm.Controls.VCL.PanelEx();
            this.panelExMainDeep1 = new Comm.Controls.VCL.PanelEx();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.pnlAmendLaw = new System.Windows.Forms.Panel();
            this.lblAds = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecondNode = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblFirstNode = new System.Windows.Forms.Label();
            this.panelExMainDeep3 = new Comm.Controls.VCL.PanelEx();
            this.timerScrollAds = new System.Windows.Forms.Timer(this.components);
            this.panelExHeader.SuspendLayout();
            this.pnlAmendLaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExMainDeep2
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            this.panelExMainDeep2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExMainDeep2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExMainDeep2.Location = new System.Drawing.Point(21, 48);
            this.panelExMainDeep2.Name = "panelExMainDeep2";
            this.panelExMainDeep2.Size = new System.Drawing.Size(200, 100);
            this.panelExMainDeep2.TabIndex = 0;
            // 
            // panelExMainDeep1
            // 
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelExMainDeep1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExMainDeep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExMainDeep1.Font = new System.Drawing.Font("宋体", 9F);
            this.panelExMainDeep1.Location = new System.Drawing.Point(0, 46);
            this.panelExMainDeep1.Name = "panelExMainDeep1";
            this.panelExMainDeep1.Size = new System.Drawing.Size(1008, 638);
            this.panelExMainDeep1.TabIndex = 1;
            // 
            // panelExHeader
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelExHeader.BorderRenderStyle = tBorderRenderStyle3;
            this.panelExHeader.Controls.Add(this.pnlAmendLaw);
            this.panelExHeader.Controls.Add(this.lblThird);
            this.panelExHeader.Controls.Add(this.lblSecondNode);
            this.panelExHeader.Controls.Add(this.lblArrow2);
            this.panelExHeader.Controls.Add(this.lblArrow1);
            this.panelExHeader.Controls.Add(this.lblFirstNode);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Location = new System.Drawing.Point(0, 0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new System.Drawing.Size(1008, 46);
            this.panelExHeader.TabIndex = 0;
            this.panelExHeader.SizeChanged += new System.EventHandler(this.panelExHeader_SizeChanged);
            // 
            // pnlAmendLaw
            // 
            this.pnlAmendLaw.BackColor = System.Drawing.Color.Transparent;
            this.pnlAmendLaw.Controls.Add(this.lblAds);
            this.pnlAmendLaw.Controls.Add(this.pictureBox1);
            this.pnlAmendLaw.Location = new System.Drawing.Point(416, 9);
            this.pnlAmendLaw.Name = "pnlAmendLaw";
            this.pnlAmendLaw.Size = new System.Drawing.Size(500, 31);
            this.pnlAmendLaw.TabIndex = 4;
            // 
            // lblAds
            // 
            this.lblAds.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblAds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAds.AutoEllipsis = true;
            this.lblAds.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblAds.LinkColor = System.Drawing.Color.Red;
            this.lblAds.Location = new System.Drawing.Point(70, 4);
            this.lblAds.Name = "lblAds";
            this.lblAds.Size = new System.Drawing.Size(406, 20);
            this.lblAds.TabIndex = 2;
            this.lblAds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAds_LinkClicked);
            this.lblAds.MouseEnter += new System.EventHandler(this.lblAds_MouseEnter);
            this.lblAds.MouseLeave += new System.EventHandler(this.lblAds_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.CountryPublicBiddingInfo.Properties.Resources.horn;
            this.pictureBox1.Location = new System.Drawing.Point(46, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblThird
            // 
            this.lblThird.AutoSize = true;
            this.lblThird.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThird.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblThird.Location = new System.Drawing.Point(313, 13);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(106, 21);
            this.lblThird.TabIndex = 0;
            this.lblThird.Text = "发布招标项目";
            this.lblThird.Visible = false;
            this.lblThird.Click += new System.EventHandler(this.lblThird_Click);
            // 
            // lblSecondNode
            // 
            this.lblSecondNode.AutoSize = true;
            this.lblSecondNode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSecondNode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSecondNode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(154)))));
            this.lblSecondNode.Location = new System.Drawing.Point(133, 13);
            this.lblSecondNode.Name = "lblSecondNode";
            this.lblSecondNode.Size = new System.Drawing.Size(106, 21);
            this.lblSecondNode.TabIndex = 0;
            this.lblSecondNode.Text = "发布招标公告";
            this.lblSecondNode.Click += new System.EventHandler(this.lblSecondNode_Click);
            // 
            // lblArrow2
            // 
            this.lblArrow2.AutoSize = true;
            this.lblArrow2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(154)))));
            this.lblArrow2.Location = new System.Drawing.Point(263, 11);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(26, 25);
            this.lblArrow2.TabIndex = 0;
            this.lblArrow2.Text = ">";
            this.lblArrow2.Visible = false;
            // 
            // lblArrow1
            // 
            this.lblArrow1.AutoSize = true;
            this.lblArrow1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(154)))));
            this.lblArrow1.Location = new System.Drawing.Point(83, 10);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(26, 25);
            this.lblArrow1.TabIndex = 0;
            this.lblArrow1.Text = ">";
            // 
            // lblFirstNode
            // 
            this.lblFirstNode.AutoSize = true;
            this.lblFirstNode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirstNode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirstNode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(81)))), ((int)(((byte)(154)))));
            this.lblFirstNode.Location = new System.Drawing.Point(17, 13);
            this.lblFirstNode.Name = "lblFirstNode";
            this.lblFirstNode.Size = new System.Drawing.Size(42, 21);
            this.lblFirstNode.TabIndex = 0;
            this.lblFirstNode.Text = "首页";
            this.lblFirstNode.Click += new System.EventHandler(this.lblIndex_Click);
            // 
            // panelExMainDeep3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelExMainDeep3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExMainDeep3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExMainDeep3.Location = new System.Drawing.Point(20, 200);
            this.panelExMainDeep3.Name = "panelExMainDeep3";
            this.panelExMainDeep3.Size = new System.Drawing.Size(200, 100);
            this.panelExMainDeep3.TabIndex = 2;
            this.panelExMainDeep3.Visible = false;
            // 
            // timerScrollAds
            // 
            this.timerScrollAds.Interval = 3000;
            this.timerScrollAds.Tick += new System.EventHandler(this.timerScrollAds_Tick);
            // 
            // FrmPublishBulletinFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1008, 684);
            this.ControlBox = false;
            this.Controls.Add(this.panelExMainDeep3);
            this.Controls.Add(this.panelExMainDeep2);
            this.Controls.Add(this.panelExMainDeep1);
            this.Controls.Add(this.panelExHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FrmPublishBulletinFrame";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmPublishNewBulletin_Load);
            this.panelExHeader.ResumeLayout(false);
            this.panelExHeader.PerformLayout();
            this.pnlAmendLaw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelExHeader;
        private Comm.Controls.VCL.PanelEx panelExMainDeep1;
        private System.Windows.Forms.Label lblSecondNode;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.Label lblFirstNode;
        private Comm.Controls.VCL.PanelEx panelExMainDeep2;
        private Comm.Controls.VCL.PanelEx panelExMainDeep3;
        private System.Windows.Forms.Label lblArrow2;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Panel pnlAmendLaw;
        private System.Windows.Forms.LinkLabel lblAds;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timerScrollAds;
    }
}
