namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlFactorInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.pnl_FactorInfoHeader = new CtrlCheckHead();
            this.pnl_FactorInfo = new System.Windows.Forms.Panel();
            this.pnl_UnBindFactorInfo = new CtrlCirculatePanel();
            this.lbl_ViewUnBindFactor = new System.Windows.Forms.Label();
            this.labNonResponseText = new System.Windows.Forms.Label();
            this.lbl_UnBindFactor = new System.Windows.Forms.Label();
            this.pnl_BindFactorInfo = new CtrlCirculatePanel();
            this.labResponseText = new System.Windows.Forms.Label();
            this.lbl_BindFactor = new System.Windows.Forms.Label();
            this.circleProgramBar1 = new CircleProgramBar();
            this.pnl_FactorInfo.SuspendLayout();
            this.pnl_UnBindFactorInfo.SuspendLayout();
            this.pnl_BindFactorInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_FactorInfoHeader
            // 
            this.pnl_FactorInfoHeader.CheckItemName = "02评审指标响应";
            this.pnl_FactorInfoHeader.CheckResult = "";
            this.pnl_FactorInfoHeader.CheckResultForceColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnl_FactorInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfoHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_FactorInfoHeader.IsResultWarning = false;
            this.pnl_FactorInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.pnl_FactorInfoHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_FactorInfoHeader.Name = "pnl_FactorInfoHeader";
            this.pnl_FactorInfoHeader.Size = new System.Drawing.Size(768, 40);
            this.pnl_FactorInfoHeader.TabIndex = 0;
            this.pnl_FactorInfoHeader.EventShowOrHideDetails += new CtrlCheckHead.ShowOrHideDetails(this.pnl_FactorInfoHeader_EventShowOrHideDetails);
            // 
            // pnl_FactorInfo
            // 
            this.pnl_FactorInfo.Controls.Add(this.pnl_UnBindFactorInfo);
            this.pnl_FactorInfo.Controls.Add(this.pnl_BindFactorInfo);
            this.pnl_FactorInfo.Controls.Add(this.circleProgramBar1);
            this.pnl_FactorInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfo.Location = new System.Drawing.Point(0, 40);
            this.pnl_FactorInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_FactorInfo.Name = "pnl_FactorInfo";
            this.pnl_FactorInfo.Size = new System.Drawing.Size(768, 121);
            this.pnl_FactorInfo.TabIndex = 120;
            // 
            // pnl_UnBindFactorInfo
            // 
            this.pnl_UnBindFactorInfo.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnl_UnBindFactorInfo.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnl_UnBindFactorInfo.Controls.Add(this.lbl_ViewUnBindFactor);
            this.pnl_UnBindFactorInfo.Controls.Add(this.labNonResponseText);
            this.pnl_UnBindFactorInfo.Controls.Add(this.lbl_UnBindFactor);
            this.pnl_UnBindFactorInfo.Location = new System.Drawing.Point(464, 9);
            this.pnl_UnBindFactorInfo.Name = "pnl_UnBindFactorInfo";
            this.pnl_UnBindFactorInfo.RoundeStyle = CtrlCirculatePanel.RoundStyle.ALL;
            this.pnl_UnBindFactorInfo.Size = new System.Drawing.Size(285, 105);
            this.pnl_UnBindFactorInfo.TabIndex = 2;
            // 
            // lbl_ViewUnBindFactor
            // 
            this.lbl_ViewUnBindFactor.AutoSize = true;
            this.lbl_ViewUnBindFactor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ViewUnBindFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_ViewUnBindFactor.ForeColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.lbl_ViewUnBindFactor.Location = new System.Drawing.Point(162, 54);
            this.lbl_ViewUnBindFactor.Name = "lbl_ViewUnBindFactor";
            this.lbl_ViewUnBindFactor.Size = new System.Drawing.Size(32, 17);
            this.lbl_ViewUnBindFactor.TabIndex = 3;
            this.lbl_ViewUnBindFactor.Text = "查看";
            this.lbl_ViewUnBindFactor.Click += new System.EventHandler(this.lbl_ViewUnBindFactor_Click);
            // 
            // labNonResponseText
            // 
            this.labNonResponseText.AutoSize = true;
            this.labNonResponseText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNonResponseText.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.labNonResponseText.Location = new System.Drawing.Point(91, 54);
            this.labNonResponseText.Name = "labNonResponseText";
            this.labNonResponseText.Size = new System.Drawing.Size(68, 17);
            this.labNonResponseText.TabIndex = 4;
            this.labNonResponseText.Text = "未响应指标";
            // 
            // lbl_UnBindFactor
            // 
            this.lbl_UnBindFactor.AutoSize = true;
            this.lbl_UnBindFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_UnBindFactor.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lbl_UnBindFactor.Location = new System.Drawing.Point(109, 34);
            this.lbl_UnBindFactor.Name = "lbl_UnBindFactor";
            this.lbl_UnBindFactor.Size = new System.Drawing.Size(27, 17);
            this.lbl_UnBindFactor.TabIndex = 5;
            this.lbl_UnBindFactor.Text = "0个";
            // 
            // pnl_BindFactorInfo
            // 
            this.pnl_BindFactorInfo.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnl_BindFactorInfo.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnl_BindFactorInfo.Controls.Add(this.labResponseText);
            this.pnl_BindFactorInfo.Controls.Add(this.lbl_BindFactor);
            this.pnl_BindFactorInfo.Location = new System.Drawing.Point(171, 9);
            this.pnl_BindFactorInfo.Name = "pnl_BindFactorInfo";
            this.pnl_BindFactorInfo.RoundeStyle = CtrlCirculatePanel.RoundStyle.ALL;
            this.pnl_BindFactorInfo.Size = new System.Drawing.Size(285, 105);
            this.pnl_BindFactorInfo.TabIndex = 1;
            // 
            // labResponseText
            // 
            this.labResponseText.AutoSize = true;
            this.labResponseText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labResponseText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labResponseText.Location = new System.Drawing.Point(108, 54);
            this.labResponseText.Name = "labResponseText";
            this.labResponseText.Size = new System.Drawing.Size(68, 17);
            this.labResponseText.TabIndex = 5;
            this.labResponseText.Text = "已响应指标";
            // 
            // lbl_BindFactor
            // 
            this.lbl_BindFactor.AutoSize = true;
            this.lbl_BindFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_BindFactor.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_BindFactor.Location = new System.Drawing.Point(127, 33);
            this.lbl_BindFactor.Name = "lbl_BindFactor";
            this.lbl_BindFactor.Size = new System.Drawing.Size(27, 17);
            this.lbl_BindFactor.TabIndex = 4;
            this.lbl_BindFactor.Text = "0个";
            // 
            // circleProgramBar1
            // 
            this.circleProgramBar1.BackColor = System.Drawing.Color.White;
            this.circleProgramBar1.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.circleProgramBar1.ExplainText = "指标响应";
            this.circleProgramBar1.FinishedColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.circleProgramBar1.ForeColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.circleProgramBar1.Location = new System.Drawing.Point(20, 3);
            this.circleProgramBar1.MaxValue = 100;
            this.circleProgramBar1.Name = "circleProgramBar1";
            this.circleProgramBar1.Progress = 89;
            this.circleProgramBar1.Size = new System.Drawing.Size(114, 114);
            this.circleProgramBar1.TabIndex = 0;
            this.circleProgramBar1.Text = "circleProgramBar1";
            this.circleProgramBar1.TopColor = System.Drawing.Color.FromArgb(6, 152, 246);
            // 
            // CtrlFactorInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_FactorInfo);
            this.Controls.Add(this.pnl_FactorInfoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFactorInfo";
            this.Size = new System.Drawing.Size(768, 161);
            this.pnl_FactorInfo.ResumeLayout(false);
            this.pnl_UnBindFactorInfo.ResumeLayout(false);
            this.pnl_UnBindFactorInfo.PerformLayout();
            this.pnl_BindFactorInfo.ResumeLayout(false);
            this.pnl_BindFactorInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CtrlCheckHead pnl_FactorInfoHeader;
        private System.Windows.Forms.Panel pnl_FactorInfo;
        private CircleProgramBar circleProgramBar1;
        private CtrlCirculatePanel pnl_BindFactorInfo;
        private CtrlCirculatePanel pnl_UnBindFactorInfo;
        private System.Windows.Forms.Label lbl_ViewUnBindFactor;
        private System.Windows.Forms.Label labNonResponseText;
        private System.Windows.Forms.Label lbl_UnBindFactor;
        private System.Windows.Forms.Label labResponseText;
        private System.Windows.Forms.Label lbl_BindFactor;
    }
}
