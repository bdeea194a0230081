namespace WELRITEC.SecondPrice
{
    partial class FrmNavigation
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNavigation));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.labTitle = new System.Windows.Forms.Label();
            this.labEndTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ucNaviStep = new WELRITEC.SecondPrice.SetpNavi.UCNavigation();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.pnlTop.Controls.Add(this.labTitle);
            this.pnlTop.Controls.Add(this.labEndTime);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.ucNaviStep);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 30);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1304, 54);
            this.pnlTop.TabIndex = 0;
            // 
            // labTitle
            // 
            this.labTitle.AutoEllipsis = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(15, 12);
            this.labTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(161, 30);
            this.labTitle.TabIndex = 43;
            this.labTitle.Text = "第十二轮报价";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labEndTime
            // 
            this.labEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labEndTime.AutoSize = true;
            this.labEndTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labEndTime.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.labEndTime.Location = new System.Drawing.Point(1138, 18);
            this.labEndTime.Name = "labEndTime";
            this.labEndTime.Size = new System.Drawing.Size(137, 19);
            this.labEndTime.TabIndex = 42;
            this.labEndTime.Text = "2021-12-22 11:10";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(1044, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "报价截止时间：";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 84);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlMain.Size = new System.Drawing.Size(1304, 743);
            this.pnlMain.TabIndex = 0;
            // 
            // ucNaviStep
            // 
            this.ucNaviStep.BackColor = System.Drawing.Color.Transparent;
            this.ucNaviStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucNaviStep.Location = new System.Drawing.Point(420, 1);
            this.ucNaviStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucNaviStep.Name = "ucNaviStep";
            this.ucNaviStep.Size = new System.Drawing.Size(542, 53);
            this.ucNaviStep.StepIndex = 0;
            this.ucNaviStep.TabIndex = 9;
            this.ucNaviStep.SelectedIndexChangedBefore += new WELRITEC.SecondPrice.SetpNavi.UCNavigation.SelectedIndexChangedBeforeEvent(this.ucNaviStep_SelectedIndexChangedBefore);
            this.ucNaviStep.SelectedIndexChanged += new WELRITEC.SecondPrice.SetpNavi.UCNavigation.SelectedIndexChangedEvent(this.ucNaviStep_SelectedIndexChanged);
            this.ucNaviStep.DelegateCloseParentEvent += new WELRITEC.SecondPrice.SetpNavi.UCNavigation.DelegateCloseParent(this.ucNaviStep_DelegateCloseParentEvent);
            this.ucNaviStep.DelegatePriceStateEvent += new WELRITEC.SecondPrice.SetpNavi.UCNavigation.DelegatePriceState(this.ucNaviStep_DelegatePriceStateEvent);
            // 
            // FrmNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 829);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1225, 829);
            this.Name = "FrmNavigation";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多轮报价";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNavigation_FormClosing);
            this.Load += new System.EventHandler(this.FrmNavigation_Load);
            this.SizeChanged += new System.EventHandler(this.FrmNavigation_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labEndTime;
        private System.Windows.Forms.Label labTitle;
        private WELRITEC.SecondPrice.SetpNavi.UCNavigation ucNaviStep;
        private System.Windows.Forms.Panel pnlMain;
    }
}
