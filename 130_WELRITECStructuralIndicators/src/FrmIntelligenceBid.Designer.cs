namespace WELRITEC.StructuralIndicators
{
    partial class FrmIntelligenceBid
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIntelligenceBid));
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.flpProductList = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAddProduct = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gb_Range_Condition = new System.Windows.Forms.GroupBox();
            this.flowAddCondition = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_Range_Condition = new System.Windows.Forms.Panel();
            this.lb_RangeCountCondition = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel25.SuspendLayout();
            this.gb_Range_Condition.SuspendLayout();
            this.pl_Range_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Controls.Add(this.pnlTitle);
            this.plMain.Controls.Add(this.panel25);
            this.plMain.Controls.Add(this.gb_Range_Condition);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(1, 30);
            this.plMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(686, 624);
            this.plMain.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = System.Drawing.Color.LightGray, LineWidth = 0.5F };
            this.pnlTitle.Controls.Add(this.flpProductList);
            this.pnlTitle.Controls.Add(this.panel2);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Location = new System.Drawing.Point(11, 2);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlTitle.Size = new System.Drawing.Size(664, 183);
            this.pnlTitle.TabIndex = 0;
            // 
            // flpProductList
            // 
            this.flpProductList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpProductList.AutoScroll = true;
            this.flpProductList.Location = new System.Drawing.Point(1, 30);
            this.flpProductList.Margin = new System.Windows.Forms.Padding(30);
            this.flpProductList.Name = "flpProductList";
            this.flpProductList.Size = new System.Drawing.Size(662, 151);
            this.flpProductList.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.Controls.Add(this.lblAddProduct);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 28);
            this.panel2.TabIndex = 37;
            // 
            // lblAddProduct
            // 
            this.lblAddProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddProduct.AutoSize = true;
            this.lblAddProduct.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddProduct.Location = new System.Drawing.Point(594, 4);
            this.lblAddProduct.Name = "lblAddProduct";
            this.lblAddProduct.Size = new System.Drawing.Size(65, 20);
            this.lblAddProduct.TabIndex = 1;
            this.lblAddProduct.Text = "添加产品";
            this.lblAddProduct.Click += new System.EventHandler(this.lblAddProduct_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "招标文件要求的同类型产品业绩";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "招标文件要求的同类型产品业绩";
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.White;
            this.panel25.Controls.Add(this.btnOk);
            this.panel25.Controls.Add(this.btnClose);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel25.Location = new System.Drawing.Point(0, 579);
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
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.picShutDown_Click);
            // 
            // gb_Range_Condition
            // 
            this.gb_Range_Condition.Anchor = System.Windows.Forms.AnchorStyles. Top|((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Range_Condition.BackColor = System.Drawing.Color.Transparent;
            this.gb_Range_Condition.Controls.Add(this.flowAddCondition);
            this.gb_Range_Condition.Controls.Add(this.pl_Range_Condition);
            this.gb_Range_Condition.Location = new System.Drawing.Point(11, 186);
            this.gb_Range_Condition.Name = "gb_Range_Condition";
            this.gb_Range_Condition.Size = new System.Drawing.Size(663, 387);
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
            this.flowAddCondition.Size = new System.Drawing.Size(663, 355);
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
            this.lb_RangeCountCondition.Click += new System.EventHandler(this.addConditionEvent_Click);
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
            // FrmIntelligenceBid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(688, 656);
            this.Controls.Add(this.plMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIntelligenceBid";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能评标";
            this.Load += new System.EventHandler(this.FrmIntelligenceBid_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pl_MouseUp);
            this.plMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.gb_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 定义的主要承载panel
        /// </summary>
        private System.Windows.Forms.Panel plMain;
        /// <summary>
        /// 定义的标题画板
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlTitle;
        public System.Windows.Forms.GroupBox gb_Range_Condition;
        private System.Windows.Forms.FlowLayoutPanel flowAddCondition;
        private System.Windows.Forms.Panel pl_Range_Condition;
        private System.Windows.Forms.Label lb_RangeCountCondition;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpProductList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAddProduct;
        private System.Windows.Forms.Label label4;
    }
}
