namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlFactorBoundAddScoreFactorsFill
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnl_FactorInfoHeader = new CtrlCheckHead();
            this.pnl_FactorInfo = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnRespose = new System.Windows.Forms.Button();
            this.labUnResposeCount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labResposeCount = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.panelEx2.SuspendLayout();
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
            this.pnl_FactorInfo.Controls.Add(this.panelEx2);
            this.pnl_FactorInfo.Controls.Add(this.panelEx1);
            this.pnl_FactorInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfo.Location = new System.Drawing.Point(0, 40);
            this.pnl_FactorInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_FactorInfo.Name = "pnl_FactorInfo";
            this.pnl_FactorInfo.Size = new System.Drawing.Size(768, 121);
            this.pnl_FactorInfo.TabIndex = 120;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(245, 250, 255);
            borderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(220, 236, 251);
            borderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = borderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnRespose);
            this.panelEx2.Controls.Add(this.labUnResposeCount);
            this.panelEx2.Controls.Add(this.label17);
            this.panelEx2.Controls.Add(this.labResposeCount);
            this.panelEx2.Controls.Add(this.label16);
            this.panelEx2.Controls.Add(this.label8);
            this.panelEx2.Controls.Add(this.label15);
            this.panelEx2.Controls.Add(this.label6);
            this.panelEx2.Controls.Add(this.label4);
            this.panelEx2.Controls.Add(this.label2);
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.Location = new System.Drawing.Point(24, 64);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(721, 48);
            this.panelEx2.TabIndex = 3;
            // 
            // btnRespose
            // 
            this.btnRespose.BackColor = System.Drawing.Color.White;
            this.btnRespose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRespose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRespose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRespose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnRespose.ForeColor = System.Drawing.Color.FromArgb(27, 102, 240);
            this.btnRespose.Location = new System.Drawing.Point(627, 10);
            this.btnRespose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRespose.Name = "btnRespose";
            this.btnRespose.Size = new System.Drawing.Size(81, 27);
            this.btnRespose.TabIndex = 38;
            this.btnRespose.Text = "去应答";
            this.btnRespose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRespose.UseVisualStyleBackColor = false;
            this.btnRespose.Click += new System.EventHandler(this.btnRespose_Click);
            // 
            // labUnResposeCount
            // 
            this.labUnResposeCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labUnResposeCount.ForeColor = System.Drawing.Color.FromArgb(27, 102, 240);
            this.labUnResposeCount.Location = new System.Drawing.Point(362, 15);
            this.labUnResposeCount.Name = "labUnResposeCount";
            this.labUnResposeCount.Size = new System.Drawing.Size(36, 19);
            this.labUnResposeCount.TabIndex = 5;
            this.labUnResposeCount.Text = "0";
            this.labUnResposeCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(398, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 17);
            this.label17.TabIndex = 4;
            this.label17.Text = "个";
            // 
            // labResposeCount
            // 
            this.labResposeCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labResposeCount.ForeColor = System.Drawing.Color.FromArgb(64, 163, 16);
            this.labResposeCount.Location = new System.Drawing.Point(185, 15);
            this.labResposeCount.Name = "labResposeCount";
            this.labResposeCount.Size = new System.Drawing.Size(36, 19);
            this.labResposeCount.TabIndex = 5;
            this.labResposeCount.Text = "0";
            this.labResposeCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Silver;
            this.label16.Location = new System.Drawing.Point(358, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 19);
            this.label16.TabIndex = 3;
            this.label16.Text = "label6";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(220, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "个";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(303, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "未应答";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(177, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 19);
            this.label6.TabIndex = 3;
            this.label6.Text = "label6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "已应答";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(14, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "指标应答";
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(245, 250, 255);
            borderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(220, 236, 251);
            borderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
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
            // CtrlFactorBoundAddScoreFactorsFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_FactorInfo);
            this.Controls.Add(this.pnl_FactorInfoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFactorBoundAddScoreFactorsFill";
            this.Size = new System.Drawing.Size(768, 161);
            this.pnl_FactorInfo.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        private CtrlCheckHead pnl_FactorInfoHeader;
        private System.Windows.Forms.Panel pnl_FactorInfo;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnRespose;
        private System.Windows.Forms.Label labUnResposeCount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labResposeCount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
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
