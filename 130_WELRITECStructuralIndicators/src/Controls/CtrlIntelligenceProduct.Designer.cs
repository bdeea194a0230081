namespace WELRITEC.StructuralIndicators.Controls
{
    partial class CtrlIntelligenceProduct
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIndustryGradeUnit = new System.Windows.Forms.Label();
            this.lblIndustryGrade = new System.Windows.Forms.Label();
            this.lbTitleFrontText = new System.Windows.Forms.Label();
            this.txtIndustryGradeUnit = new System.Windows.Forms.TextBox();
            this.txtIndustryGradeName = new System.Windows.Forms.TextBox();
            this.txtIndustryGradeNum = new System.Windows.Forms.TextBox();
            this.lalDelete = new System.Windows.Forms.Label();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.panelRound1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIndustryGradeUnit
            // 
            this.lblIndustryGradeUnit.AutoSize = true;
            this.lblIndustryGradeUnit.Location = new System.Drawing.Point(400, 11);
            this.lblIndustryGradeUnit.Name = "lblIndustryGradeUnit";
            this.lblIndustryGradeUnit.Size = new System.Drawing.Size(48, 19);
            this.lblIndustryGradeUnit.TabIndex = 4;
            this.lblIndustryGradeUnit.Text = "单位：";
            // 
            // lblIndustryGrade
            // 
            this.lblIndustryGrade.AutoSize = true;
            this.lblIndustryGrade.Location = new System.Drawing.Point(5, 11);
            this.lblIndustryGrade.Name = "lblIndustryGrade";
            this.lblIndustryGrade.Size = new System.Drawing.Size(113, 19);
            this.lblIndustryGrade.TabIndex = 5;
            this.lblIndustryGrade.Text = "同类型产品名称：";
            // 
            // lbTitleFrontText
            // 
            this.lbTitleFrontText.AutoSize = true;
            this.lbTitleFrontText.Location = new System.Drawing.Point(298, 11);
            this.lbTitleFrontText.Name = "lbTitleFrontText";
            this.lbTitleFrontText.Size = new System.Drawing.Size(48, 19);
            this.lbTitleFrontText.TabIndex = 6;
            this.lbTitleFrontText.Text = "数量：";
            // 
            // txtIndustryGradeName
            // 
            this.txtIndustryGradeName.Location = new System.Drawing.Point(115, 8);
            this.txtIndustryGradeName.Name = "txtIndustryGradeName";
            this.txtIndustryGradeName.Size = new System.Drawing.Size(180, 25);
            this.txtIndustryGradeName.TabIndex = 7;
            // 
            // txtIndustryGradeUnit
            // 
            this.txtIndustryGradeUnit.Location = new System.Drawing.Point(446, 8);
            this.txtIndustryGradeUnit.Name = "txtIndustryGradeUnit";
            this.txtIndustryGradeUnit.Size = new System.Drawing.Size(53, 25);
            this.txtIndustryGradeUnit.TabIndex = 8;
            this.txtIndustryGradeUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIndustryGradeNum
            // 
            this.txtIndustryGradeNum.Location = new System.Drawing.Point(343, 7);
            this.txtIndustryGradeNum.Name = "txtIndustryGradeNum";
            this.txtIndustryGradeNum.Size = new System.Drawing.Size(53, 25);
            this.txtIndustryGradeNum.TabIndex = 9;
            this.txtIndustryGradeNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIndustryGradeNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIndustryGradeNum_KeyPress);
            // 
            // lalDelete
            // 
            this.lalDelete.AutoSize = true;
            this.lalDelete.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lalDelete.Location = new System.Drawing.Point(543, 11);
            this.lalDelete.Name = "lalDelete";
            this.lalDelete.Size = new System.Drawing.Size(87, 19);
            this.lalDelete.TabIndex = 10;
            this.lalDelete.Text = "删除当前产品";
            this.lalDelete.Click += new System.EventHandler(this.linkLabel1_LinkClicked);
            this.lalDelete.MouseEnter += new System.EventHandler(this.lalDelete_MouseEnter);
            this.lalDelete.MouseLeave += new System.EventHandler(this.lalDelete_MouseLeave);
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.LightGray;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.lalDelete);
            this.panelRound1.Controls.Add(this.txtIndustryGradeName);
            this.panelRound1.Controls.Add(this.txtIndustryGradeNum);
            this.panelRound1.Controls.Add(this.lblIndustryGrade);
            this.panelRound1.Controls.Add(this.lbTitleFrontText);
            this.panelRound1.Controls.Add(this.txtIndustryGradeUnit);
            this.panelRound1.Controls.Add(this.lblIndustryGradeUnit);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound1.Location = new System.Drawing.Point(0, 0);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.White;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.BottomRight;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panelRound1.Size = new System.Drawing.Size(648, 40);
            this.panelRound1.TabIndex = 11;
            // 
            // CtrlIntelligenceProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelRound1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CtrlIntelligenceProduct";
            this.Size = new System.Drawing.Size(648, 40);
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox txtIndustryGradeNum;
        private System.Windows.Forms.Label lblIndustryGradeUnit;
        private System.Windows.Forms.Label lblIndustryGrade;
        private System.Windows.Forms.Label lbTitleFrontText;
        private System.Windows.Forms.TextBox txtIndustryGradeName;
        private System.Windows.Forms.TextBox txtIndustryGradeUnit;
        private System.Windows.Forms.Label lalDelete;
        private Comm.Controls.VCL.PanelRound panelRound1;
    }
}
