namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlFactorMustBound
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnl_FactorInfoHeader = new CtrlCheckHead();
            this.pnl_FactorInfo = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.btnBound = new System.Windows.Forms.Button();
            this.labMustBoundFactors_Un = new System.Windows.Forms.Label();
            this.labMustBoundUnit = new System.Windows.Forms.Label();
            this.labUnBoundCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labBoundCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lablabMustBoundmemo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_FactorInfo.SuspendLayout();
            this.panelEx1.SuspendLayout();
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
            this.pnl_FactorInfo.Controls.Add(this.panelEx1);
            this.pnl_FactorInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfo.Location = new System.Drawing.Point(0, 40);
            this.pnl_FactorInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_FactorInfo.Name = "pnl_FactorInfo";
            this.pnl_FactorInfo.Size = new System.Drawing.Size(768, 73);
            this.pnl_FactorInfo.TabIndex = 120;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(245, 250, 255);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(220, 236, 251);
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.btnBound);
            this.panelEx1.Controls.Add(this.labMustBoundFactors_Un);
            this.panelEx1.Controls.Add(this.labMustBoundUnit);
            this.panelEx1.Controls.Add(this.labUnBoundCount);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.labBoundCount);
            this.panelEx1.Controls.Add(this.label12);
            this.panelEx1.Controls.Add(this.lablabMustBoundmemo);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label11);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(24, 9);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(721, 48);
            this.panelEx1.TabIndex = 2;
            // 
            // btnBound
            // 
            this.btnBound.BackColor = System.Drawing.Color.White;
            this.btnBound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBound.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBound.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBound.ForeColor = System.Drawing.Color.FromArgb(27, 102, 240);
            this.btnBound.Location = new System.Drawing.Point(627, 12);
            this.btnBound.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBound.Name = "btnBound";
            this.btnBound.Size = new System.Drawing.Size(81, 27);
            this.btnBound.TabIndex = 38;
            this.btnBound.Text = "去绑定";
            this.btnBound.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBound.UseVisualStyleBackColor = false;
            this.btnBound.Click += new System.EventHandler(this.btnBound_Click);
            // 
            // labMustBoundFactors_Un
            // 
            this.labMustBoundFactors_Un.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labMustBoundFactors_Un.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.labMustBoundFactors_Un.Location = new System.Drawing.Point(523, 15);
            this.labMustBoundFactors_Un.Name = "labMustBoundFactors_Un";
            this.labMustBoundFactors_Un.Size = new System.Drawing.Size(36, 19);
            this.labMustBoundFactors_Un.TabIndex = 4;
            this.labMustBoundFactors_Un.Text = "0";
            this.labMustBoundFactors_Un.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMustBoundUnit
            // 
            this.labMustBoundUnit.AutoSize = true;
            this.labMustBoundUnit.Location = new System.Drawing.Point(555, 15);
            this.labMustBoundUnit.Name = "labMustBoundUnit";
            this.labMustBoundUnit.Size = new System.Drawing.Size(20, 17);
            this.labMustBoundUnit.TabIndex = 3;
            this.labMustBoundUnit.Text = "个";
            // 
            // labUnBoundCount
            // 
            this.labUnBoundCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labUnBoundCount.ForeColor = System.Drawing.Color.FromArgb(27, 102, 240);
            this.labUnBoundCount.Location = new System.Drawing.Point(361, 15);
            this.labUnBoundCount.Name = "labUnBoundCount";
            this.labUnBoundCount.Size = new System.Drawing.Size(36, 19);
            this.labUnBoundCount.TabIndex = 4;
            this.labUnBoundCount.Text = "0";
            this.labUnBoundCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(398, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 17);
            this.label13.TabIndex = 3;
            this.label13.Text = "个";
            // 
            // labBoundCount
            // 
            this.labBoundCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labBoundCount.ForeColor = System.Drawing.Color.FromArgb(64, 163, 16);
            this.labBoundCount.Location = new System.Drawing.Point(186, 15);
            this.labBoundCount.Name = "labBoundCount";
            this.labBoundCount.Size = new System.Drawing.Size(36, 19);
            this.labBoundCount.TabIndex = 4;
            this.labBoundCount.Text = "0";
            this.labBoundCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(357, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1, 19);
            this.label12.TabIndex = 2;
            this.label12.Text = "label5";
            // 
            // lablabMustBoundmemo
            // 
            this.lablabMustBoundmemo.AutoSize = true;
            this.lablabMustBoundmemo.Location = new System.Drawing.Point(425, 15);
            this.lablabMustBoundmemo.Name = "lablabMustBoundmemo";
            this.lablabMustBoundmemo.Size = new System.Drawing.Size(92, 17);
            this.lablabMustBoundmemo.TabIndex = 1;
            this.lablabMustBoundmemo.Text = "其中必须绑定的";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "个";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(301, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 17);
            this.label11.TabIndex = 1;
            this.label11.Text = "未绑定";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(178, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "label5";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(122, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "已绑定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "指标绑定";
            // 
            // CtrlFactorMustBound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_FactorInfo);
            this.Controls.Add(this.pnl_FactorInfoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFactorMustBound";
            this.Size = new System.Drawing.Size(768, 122);
            this.pnl_FactorInfo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CtrlCheckHead pnl_FactorInfoHeader;
        private System.Windows.Forms.Panel pnl_FactorInfo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Button btnBound;
        private System.Windows.Forms.Label labMustBoundFactors_Un;
        private System.Windows.Forms.Label labMustBoundUnit;
        private System.Windows.Forms.Label labUnBoundCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labBoundCount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lablabMustBoundmemo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
    }
}
