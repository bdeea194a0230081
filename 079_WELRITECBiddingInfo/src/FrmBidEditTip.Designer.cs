namespace WELRITEC.BiddingInfo
{
    partial class FrmBidEditTip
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBidEditTip));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnAgree = new System.Windows.Forms.Button();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(834, 637);
            this.panelEx1.TabIndex = 10;
            this.panelEx1.SizeChanged += new System.EventHandler(this.panelEx1_SizeChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnAgree);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(1, 667);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(834, 43);
            this.panelEx2.TabIndex = 11;
            // 
            // btnAgree
            // 
            this.btnAgree.BackColor = System.Drawing.Color.DarkGray;
            this.btnAgree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAgree.Enabled = false;
            this.btnAgree.FlatAppearance.BorderSize = 0;
            this.btnAgree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgree.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnAgree.ForeColor = System.Drawing.Color.White;
            this.btnAgree.Location = new System.Drawing.Point(353, 7);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(128, 28);
            this.btnAgree.TabIndex = 1;
            this.btnAgree.Text = "我已知晓(30s)";
            this.btnAgree.UseVisualStyleBackColor = false;
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            // 
            // FrmBidEditTip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(83, 133, 188);
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(836, 712);
            this.CloseBoxSize = new System.Drawing.Size(1, 1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconSize = new System.Drawing.Size(0, 0);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBidEditTip";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标文件制作注意事项";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmShowPDF_FormClosing);
            this.Load += new System.EventHandler(this.FrmShowPDF_Load);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnAgree;
    }
}
