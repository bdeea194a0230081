namespace WELRITEC.ApplyV2
{
    partial class CtrlRALVOBEXPackInfo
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
            this.lblApplyStatus = new System.Windows.Forms.Label();
            this.cmsAuditOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAuditOptinItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbPackInfo = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsAuditOption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApplyStatus
            // 
            this.lblApplyStatus.BackColor = System.Drawing.Color.White;
            this.lblApplyStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApplyStatus.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyStatus.ForeColor = System.Drawing.Color.Black;
            this.lblApplyStatus.Location = new System.Drawing.Point(218, 0);
            this.lblApplyStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblApplyStatus.Name = "lblApplyStatus";
            this.lblApplyStatus.Size = new System.Drawing.Size(53, 45);
            this.lblApplyStatus.TabIndex = 58;
            this.lblApplyStatus.Text = "已报名";
            this.lblApplyStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplyStatus.MouseEnter += new System.EventHandler(this.lblApplyStatus_MouseEnter);
            // 
            // cmsAuditOption
            // 
            this.cmsAuditOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAuditOptinItem});
            this.cmsAuditOption.Name = "cmsOfDateRange";
            this.cmsAuditOption.Size = new System.Drawing.Size(431, 26);
            // 
            // cmsAuditOptinItem
            // 
            this.cmsAuditOptinItem.Name = "cmsAuditOptinItem";
            this.cmsAuditOptinItem.Size = new System.Drawing.Size(430, 22);
            this.cmsAuditOptinItem.Text = "附件中上传的文件跟报名要求里的附件不一致，请重新上传报名附件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbPackInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(218, 45);
            this.panel1.TabIndex = 60;
            // 
            // rbPackInfo
            // 
            this.rbPackInfo.AutoSize = true;
            this.rbPackInfo.Location = new System.Drawing.Point(0, 10);
            this.rbPackInfo.MaximumSize = new System.Drawing.Size(215, 0);
            this.rbPackInfo.Name = "rbPackInfo";
            this.rbPackInfo.Size = new System.Drawing.Size(69, 24);
            this.rbPackInfo.TabIndex = 0;
            this.rbPackInfo.TabStop = true;
            this.rbPackInfo.Text = "包名称";
            this.rbPackInfo.UseVisualStyleBackColor = true;
            this.rbPackInfo.CheckedChanged += new System.EventHandler(this.rbPackInfo_CheckedChanged);
            this.rbPackInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.rbPackInfo_MouseMove);
            // 
            // CtrlRALVOBEXPackInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblApplyStatus);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.MaximumSize = new System.Drawing.Size(271, 45);
            this.Name = "CtrlRALVOBEXPackInfo";
            this.Size = new System.Drawing.Size(271, 45);
            this.cmsAuditOption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblApplyStatus;
        private System.Windows.Forms.ContextMenuStrip cmsAuditOption;
        private System.Windows.Forms.ToolStripMenuItem cmsAuditOptinItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.RadioButton rbPackInfo;
    }
}
