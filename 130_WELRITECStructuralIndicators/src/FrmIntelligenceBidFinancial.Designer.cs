namespace WELRITEC.StructuralIndicators
{
    partial class FrmIntelligenceBidFinancial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlFinancial = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFinacialYears = new System.Windows.Forms.Label();
            this.txtRecentYear = new System.Windows.Forms.TextBox();
            this.lblFinalcial = new System.Windows.Forms.Label();
            this.lblFinalcialUnit = new System.Windows.Forms.Label();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gb_Range_Condition = new System.Windows.Forms.GroupBox();
            this.flowAddCondition = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_Range_Condition = new System.Windows.Forms.Panel();
            this.lb_RangeCountCondition = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.pnlFinancial.SuspendLayout();
            this.panel25.SuspendLayout();
            this.gb_Range_Condition.SuspendLayout();
            this.pl_Range_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Controls.Add(this.pnlFinancial);
            this.plMain.Controls.Add(this.panel25);
            this.plMain.Controls.Add(this.gb_Range_Condition);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(1, 30);
            this.plMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(686, 394);
            this.plMain.TabIndex = 0;
            // 
            // pnlFinancial
            // 
            this.pnlFinancial.Controls.Add(this.label2);
            this.pnlFinancial.Controls.Add(this.panel1);
            this.pnlFinancial.Controls.Add(this.lblFinacialYears);
            this.pnlFinancial.Controls.Add(this.txtRecentYear);
            this.pnlFinancial.Controls.Add(this.lblFinalcial);
            this.pnlFinancial.Controls.Add(this.lblFinalcialUnit);
            this.pnlFinancial.Controls.Add(this.txtMoney);
            this.pnlFinancial.Location = new System.Drawing.Point(11, 2);
            this.pnlFinancial.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlFinancial.Name = "pnlFinancial";
            this.pnlFinancial.Size = new System.Drawing.Size(664, 68);
            this.pnlFinancial.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 20);
            this.label2.TabIndex = 38;
            this.label2.Text = "招标文件要求的财务状况";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel1.Location = new System.Drawing.Point(8, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 1);
            this.panel1.TabIndex = 37;
            // 
            // lblFinacialYears
            // 
            this.lblFinacialYears.AutoSize = true;
            this.lblFinacialYears.Location = new System.Drawing.Point(322, 41);
            this.lblFinacialYears.Name = "lblFinacialYears";
            this.lblFinacialYears.Size = new System.Drawing.Size(107, 20);
            this.lblFinacialYears.TabIndex = 6;
            this.lblFinacialYears.Text = "年财务审计报告";
            // 
            // txtRecentYear
            // 
            this.txtRecentYear.Location = new System.Drawing.Point(265, 38);
            this.txtRecentYear.Name = "txtRecentYear";
            this.txtRecentYear.Size = new System.Drawing.Size(53, 26);
            this.txtRecentYear.TabIndex = 5;
            this.txtRecentYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRecentYear.TextChanged += new System.EventHandler(this.txtRecentYear_TextChanged);
            // 
            // lblFinalcial
            // 
            this.lblFinalcial.AutoSize = true;
            this.lblFinalcial.Location = new System.Drawing.Point(5, 41);
            this.lblFinalcial.Name = "lblFinalcial";
            this.lblFinalcial.Size = new System.Drawing.Size(135, 20);
            this.lblFinalcial.TabIndex = 0;
            this.lblFinalcial.Text = "财务状况：实收资本";
            // 
            // lblFinalcialUnit
            // 
            this.lblFinalcialUnit.AutoSize = true;
            this.lblFinalcialUnit.Location = new System.Drawing.Point(197, 41);
            this.lblFinalcialUnit.Name = "lblFinalcialUnit";
            this.lblFinalcialUnit.Size = new System.Drawing.Size(65, 20);
            this.lblFinalcialUnit.TabIndex = 4;
            this.lblFinalcialUnit.Text = "万元；近";
            // 
            // txtMoney
            // 
            this.txtMoney.Location = new System.Drawing.Point(141, 38);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(53, 26);
            this.txtMoney.TabIndex = 3;
            this.txtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.White;
            this.panel25.Controls.Add(this.btnOk);
            this.panel25.Controls.Add(this.btnClose);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel25.Location = new System.Drawing.Point(0, 349);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(686, 45);
            this.panel25.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(264, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 27);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(348, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.picShutDown_Click);
            // 
            // gb_Range_Condition
            // 
            this.gb_Range_Condition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Range_Condition.BackColor = System.Drawing.Color.Transparent;
            this.gb_Range_Condition.Controls.Add(this.flowAddCondition);
            this.gb_Range_Condition.Controls.Add(this.pl_Range_Condition);
            this.gb_Range_Condition.Location = new System.Drawing.Point(11, 77);
            this.gb_Range_Condition.Name = "gb_Range_Condition";
            this.gb_Range_Condition.Size = new System.Drawing.Size(663, 266);
            this.gb_Range_Condition.TabIndex = 4;
            this.gb_Range_Condition.TabStop = false;
            // 
            // flowAddCondition
            // 
            this.flowAddCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowAddCondition.AutoScroll = true;
            this.flowAddCondition.Location = new System.Drawing.Point(0, 28);
            this.flowAddCondition.Margin = new System.Windows.Forms.Padding(30);
            this.flowAddCondition.Name = "flowAddCondition";
            this.flowAddCondition.Size = new System.Drawing.Size(663, 234);
            this.flowAddCondition.TabIndex = 5;
            // 
            // pl_Range_Condition
            // 
            this.pl_Range_Condition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Range_Condition.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pl_Range_Condition.Controls.Add(this.lb_RangeCountCondition);
            this.pl_Range_Condition.Controls.Add(this.label5);
            this.pl_Range_Condition.Location = new System.Drawing.Point(0, 0);
            this.pl_Range_Condition.Name = "pl_Range_Condition";
            this.pl_Range_Condition.Size = new System.Drawing.Size(663, 28);
            this.pl_Range_Condition.TabIndex = 0;
            // 
            // lb_RangeCountCondition
            // 
            this.lb_RangeCountCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_RangeCountCondition.AutoSize = true;
            this.lb_RangeCountCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_RangeCountCondition.Location = new System.Drawing.Point(595, 4);
            this.lb_RangeCountCondition.Name = "lb_RangeCountCondition";
            this.lb_RangeCountCondition.Size = new System.Drawing.Size(65, 20);
            this.lb_RangeCountCondition.TabIndex = 1;
            this.lb_RangeCountCondition.Text = "添加条件";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "筛选条件";
            // 
            // FrmIntelligenceBidFinancial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(688, 426);
            this.Controls.Add(this.plMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIntelligenceBidFinancial";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能评标";
            this.Load += new System.EventHandler(this.FrmIntelligenceBidFinancial_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pl_MouseUp);
            this.plMain.ResumeLayout(false);
            this.pnlFinancial.ResumeLayout(false);
            this.pnlFinancial.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.gb_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plMain;
        /// <summary>
        /// 条件区域
        /// </summary>
        public System.Windows.Forms.GroupBox gb_Range_Condition;

        /// <summary>
        /// 筛选条件添加区域
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowAddCondition;
        /// <summary>
        /// 条件拦
        /// </summary>
        private System.Windows.Forms.Panel pl_Range_Condition;
        /// <summary>
        /// 添加项
        /// </summary>
        private System.Windows.Forms.Label lb_RangeCountCondition;
        /// <summary>
        /// 筛选项
        /// </summary>
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;

        private System.Collections.Generic.List<System.Windows.Forms.TextBox> recentYears = new System.Collections.Generic.List<System.Windows.Forms.TextBox>();

        private System.Windows.Forms.Panel pnlFinancial;
        private System.Windows.Forms.Label lblFinalcial;
        private System.Windows.Forms.Label lblFinalcialUnit;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label lblFinacialYears;
        private System.Windows.Forms.TextBox txtRecentYear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
    }
}
