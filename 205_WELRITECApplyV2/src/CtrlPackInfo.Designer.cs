namespace WELRITEC.ApplyV2
{
    partial class CtrlPackInfo
    {
        private System.ComponentModel.IContainer components;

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
            this.cbPackInfo = new System.Windows.Forms.CheckBox();
            this.lblApplyStatus = new System.Windows.Forms.Label();
            this.lblAuditOption = new System.Windows.Forms.Label();
            this.cmsAuditOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAuditOptinItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsAuditOption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPackInfo
            // 
            this.cbPackInfo.AutoEllipsis = true;
            this.cbPackInfo.BackColor = System.Drawing.Color.White;
            this.cbPackInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbPackInfo.Location = new System.Drawing.Point(1, 11);
            this.cbPackInfo.Margin = new System.Windows.Forms.Padding(0);
            this.cbPackInfo.MaximumSize = new System.Drawing.Size(130, 75);
            this.cbPackInfo.Name = "cbPackInfo";
            this.cbPackInfo.Size = new System.Drawing.Size(130, 23);
            this.cbPackInfo.TabIndex = 36;
            this.cbPackInfo.Text = "排污11111排污循333333333e33333333eeeeeeee33333333333334444444433333333";
            this.cbPackInfo.UseVisualStyleBackColor = false;
            // 
            // lblApplyStatus
            // 
            this.lblApplyStatus.BackColor = System.Drawing.Color.White;
            this.lblApplyStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblApplyStatus.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyStatus.ForeColor = System.Drawing.Color.Red;
            this.lblApplyStatus.Location = new System.Drawing.Point(135, 0);
            this.lblApplyStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblApplyStatus.Name = "lblApplyStatus";
            this.lblApplyStatus.Size = new System.Drawing.Size(69, 45);
            this.lblApplyStatus.TabIndex = 58;
            this.lblApplyStatus.Text = "报名审核未通过";
            this.lblApplyStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplyStatus.MouseEnter += new System.EventHandler(this.lblApplyStatus_MouseEnter);
            // 
            // lblAuditOption
            // 
            this.lblAuditOption.BackColor = System.Drawing.Color.White;
            this.lblAuditOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuditOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAuditOption.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAuditOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            this.lblAuditOption.Location = new System.Drawing.Point(204, 0);
            this.lblAuditOption.Margin = new System.Windows.Forms.Padding(5);
            this.lblAuditOption.Name = "lblAuditOption";
            this.lblAuditOption.Size = new System.Drawing.Size(69, 45);
            this.lblAuditOption.TabIndex = 59;
            this.lblAuditOption.Text = "审核意见";
            this.lblAuditOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAuditOption.Visible = false;
            this.lblAuditOption.Click += new System.EventHandler(this.lblAuditOption_Click);
            // 
            // cmsAuditOption
            // 
            this.cmsAuditOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAuditOptinItem});
            this.cmsAuditOption.Name = "cmsOfDateRange";
            this.cmsAuditOption.Size = new System.Drawing.Size(437, 26);
            // 
            // cmsAuditOptinItem
            // 
            this.cmsAuditOptinItem.Name = "cmsAuditOptinItem";
            this.cmsAuditOptinItem.Size = new System.Drawing.Size(436, 22);
            this.cmsAuditOptinItem.Text = "附件中上传的文件跟报名要求里的附件不一致，请重新上传报名附件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbPackInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 45);
            this.panel1.TabIndex = 60;
            // 
            // CtrlPackInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblAuditOption);
            this.Controls.Add(this.lblApplyStatus);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.MaximumSize = new System.Drawing.Size(271, 45);
            this.Name = "CtrlPackInfo";
            this.Size = new System.Drawing.Size(271, 45);
            this.cmsAuditOption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblApplyStatus;
        public System.Windows.Forms.CheckBox cbPackInfo;
        public System.Windows.Forms.Label lblAuditOption;
        private System.Windows.Forms.ContextMenuStrip cmsAuditOption;
        private System.Windows.Forms.ToolStripMenuItem cmsAuditOptinItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
