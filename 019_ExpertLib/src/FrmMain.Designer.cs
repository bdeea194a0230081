namespace ExpertLib
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labExpert = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.panelNav = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.labExpertService = new System.Windows.Forms.Label();
            this.panelExMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.PeachPuff;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labExpert, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labExpert
            // 
            this.labExpert.BackColor = System.Drawing.Color.Ivory;
            resources.ApplyResources(this.labExpert, "labExpert");
            this.labExpert.Name = "labExpert";
            this.labExpert.Click += new System.EventHandler(this.labExpertService_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.panelNav);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // lblRefresh
            // 
            resources.ApplyResources(this.lblRefresh, "lblRefresh");
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // panelNav
            // 
            this.panelNav.Controls.Add(this.label1);
            this.panelNav.Controls.Add(this.labExpertService);
            resources.ApplyResources(this.panelNav, "panelNav");
            this.panelNav.Name = "panelNav";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // labExpertService
            // 
            resources.ApplyResources(this.labExpertService, "labExpertService");
            this.labExpertService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labExpertService.ForeColor = System.Drawing.Color.SteelBlue;
            this.labExpertService.Name = "labExpertService";
            this.labExpertService.Click += new System.EventHandler(this.labExpertService_Click);
            // 
            // panelExMain
            // 
            this.panelExMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelExMain.BorderRenderStyle = tBorderRenderStyle3;
            resources.ApplyResources(this.panelExMain, "panelExMain");
            this.panelExMain.Name = "panelExMain";
            this.panelExMain.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panelExMain_ControlAdded);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelExMain);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Name = "FrmMain";
            this.panelEx2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelNav.ResumeLayout(false);
            this.panelNav.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelExMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labExpert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labExpertService;
        private System.Windows.Forms.FlowLayoutPanel panelNav;
        private System.Windows.Forms.Label lblRefresh;
    }
}
