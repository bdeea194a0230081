namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    partial class CtrlChangeSubmission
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

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBulletinExternal = new Comm.Controls.VCL.PanelEx();
            this.btnStartGeneralFileTool = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlBulletinExternal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBulletinExternal
            // 
            this.pnlBulletinExternal.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.SystemColors.ControlLight;
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlBulletinExternal.BorderRenderStyle = borderRenderStyle1;
            this.pnlBulletinExternal.Controls.Add(this.btnStartGeneralFileTool);
            this.pnlBulletinExternal.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBulletinExternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinExternal.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinExternal.Location = new System.Drawing.Point(0, 0);
            this.pnlBulletinExternal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBulletinExternal.Name = "pnlBulletinExternal";
            this.pnlBulletinExternal.Size = new System.Drawing.Size(602, 445);
            this.pnlBulletinExternal.TabIndex = 99;
            // 
            // btnStartGeneralFileTool
            // 
            this.btnStartGeneralFileTool._ForeColor = System.Drawing.Color.White;
            this.btnStartGeneralFileTool._Radius = 9;
            this.btnStartGeneralFileTool._Title = "使用工具制作变更公告";
            this.btnStartGeneralFileTool.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStartGeneralFileTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnStartGeneralFileTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartGeneralFileTool.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnStartGeneralFileTool.Location = new System.Drawing.Point(190, 200);
            this.btnStartGeneralFileTool.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStartGeneralFileTool.Name = "btnStartGeneralFileTool";
            this.btnStartGeneralFileTool.Size = new System.Drawing.Size(222, 44);
            this.btnStartGeneralFileTool.TabIndex = 41;
            this.btnStartGeneralFileTool.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnStartTool_Click_Event);
            // 
            // CtrlChangeSubmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBulletinExternal);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlChangeSubmission";
            this.Size = new System.Drawing.Size(602, 445);
            this.Load += new System.EventHandler(this.CtrlBulletinPreview_Load);
            this.pnlBulletinExternal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public Comm.Controls.VCL.PanelEx pnlBulletinExternal;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnStartGeneralFileTool;
    }
}
