namespace WELRITEC.BidResponseV2.View
{
    partial class FrmSetjointBidding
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetjointBidding));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.flpJointInput = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblAddJoint = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblSubmit = new Comm.Controls.VCL.LabelRound();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbIsjoint = new System.Windows.Forms.RadioButton();
            this.rbNojoint = new System.Windows.Forms.RadioButton();
            this.panelEx1.SuspendLayout();
            this.flpJointInput.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.flpJointInput);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(804, 545);
            this.panelEx1.TabIndex = 0;
            // 
            // flpJointInput
            // 
            this.flpJointInput.AutoScroll = true;
            this.flpJointInput.Controls.Add(this.panelEx2);
            this.flpJointInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpJointInput.Location = new System.Drawing.Point(0, 46);
            this.flpJointInput.Name = "flpJointInput";
            this.flpJointInput.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.flpJointInput.Size = new System.Drawing.Size(804, 445);
            this.flpJointInput.TabIndex = 1;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.lblAddJoint);
            this.panelEx2.Location = new System.Drawing.Point(53, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(114, 95);
            this.panelEx2.TabIndex = 35;
            // 
            // lblAddJoint
            // 
            this.lblAddJoint.BackColor = System.Drawing.Color.White;
            this.lblAddJoint.BorderColor = System.Drawing.Color.White;
            this.lblAddJoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddJoint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddJoint.ForeColor = System.Drawing.Color.FromArgb(14, 54, 106);
            this.lblAddJoint.Image = ((System.Drawing.Image)(resources.GetObject("lblAddJoint.Image")));
            this.lblAddJoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddJoint.Location = new System.Drawing.Point(4, 34);
            this.lblAddJoint.Name = "lblAddJoint";
            this.lblAddJoint.Radius = 3;
            this.lblAddJoint.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddJoint.Size = new System.Drawing.Size(103, 32);
            this.lblAddJoint.TabIndex = 12;
            this.lblAddJoint.Text = "    添加联合体";
            this.lblAddJoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddJoint.Click += new System.EventHandler(this.LblAddJoint_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.lblSubmit);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 491);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(804, 54);
            this.panelEx3.TabIndex = 36;
            // 
            // lblSubmit
            // 
            this.lblSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubmit.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSubmit.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmit.ForeColor = System.Drawing.Color.White;
            this.lblSubmit.Location = new System.Drawing.Point(351, 10);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSubmit.Size = new System.Drawing.Size(100, 30);
            this.lblSubmit.TabIndex = 1;
            this.lblSubmit.Text = "提交";
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new System.EventHandler(this.LblSubmit_Click);
            // 
            // panelEx4
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Controls.Add(this.label2);
            this.panelEx4.Controls.Add(this.rbIsjoint);
            this.panelEx4.Controls.Add(this.rbNojoint);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(804, 46);
            this.panelEx4.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "是否联合体投标";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(209, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "您商务技术价格有已投标的不可以设置或修改联合体信息\r\n";
            this.label2.Visible = false;
            // 
            // rbIsjoint
            // 
            this.rbIsjoint.AutoSize = true;
            this.rbIsjoint.Location = new System.Drawing.Point(107, 13);
            this.rbIsjoint.Name = "rbIsjoint";
            this.rbIsjoint.Size = new System.Drawing.Size(38, 21);
            this.rbIsjoint.TabIndex = 1;
            this.rbIsjoint.Text = "是";
            this.rbIsjoint.UseVisualStyleBackColor = true;
            this.rbIsjoint.CheckedChanged += new System.EventHandler(this.RbIsjoint_CheckedChanged);
            // 
            // rbNojoint
            // 
            this.rbNojoint.AutoSize = true;
            this.rbNojoint.Checked = true;
            this.rbNojoint.Location = new System.Drawing.Point(155, 13);
            this.rbNojoint.Name = "rbNojoint";
            this.rbNojoint.Size = new System.Drawing.Size(38, 21);
            this.rbNojoint.TabIndex = 2;
            this.rbNojoint.TabStop = true;
            this.rbNojoint.Text = "否";
            this.rbNojoint.UseVisualStyleBackColor = true;
            this.rbNojoint.CheckedChanged += new System.EventHandler(this.RbNojoint_CheckedChanged);
            // 
            // FrmSetjointBidding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(806, 577);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetjointBidding";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "联合体信息";
            this.Load += new System.EventHandler(this.FrmSetjointBidding_Load);
            this.panelEx1.ResumeLayout(false);
            this.flpJointInput.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.FlowLayoutPanel flpJointInput;
        private System.Windows.Forms.RadioButton rbNojoint;
        private System.Windows.Forms.RadioButton rbIsjoint;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.LabelRound lblAddJoint;
        private Comm.Controls.VCL.LabelRound lblSubmit;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
    }
}
