namespace ExpertLib.Views.controls
{
    partial class CtrlSelectAddress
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.cbo_district = new System.Windows.Forms.ComboBox();
            this.cbo_city = new System.Windows.Forms.ComboBox();
            this.cbo_province = new System.Windows.Forms.ComboBox();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.lbl);
            this.panelEx1.Controls.Add(this.cbo_district);
            this.panelEx1.Controls.Add(this.cbo_city);
            this.panelEx1.Controls.Add(this.cbo_province);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(588, 70);
            this.panelEx1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(354, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "县（区）";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "市（区）";
            // 
            // lbl
            // 
            this.lbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(6, 29);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(29, 12);
            this.lbl.TabIndex = 8;
            this.lbl.Text = "省份";
            // 
            // cbo_district
            // 
            this.cbo_district.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbo_district.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_district.FormattingEnabled = true;
            this.cbo_district.Location = new System.Drawing.Point(42, 26);
            this.cbo_district.Name = "cbo_district";
            this.cbo_district.Size = new System.Drawing.Size(125, 20);
            this.cbo_district.TabIndex = 5;
            this.cbo_district.SelectedIndexChanged += new System.EventHandler(this.cbo_district_SelectedIndexChanged);
            // 
            // cbo_city
            // 
            this.cbo_city.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbo_city.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_city.FormattingEnabled = true;
            this.cbo_city.Location = new System.Drawing.Point(229, 26);
            this.cbo_city.Name = "cbo_city";
            this.cbo_city.Size = new System.Drawing.Size(121, 20);
            this.cbo_city.TabIndex = 6;
            this.cbo_city.SelectedIndexChanged += new System.EventHandler(this.cbo_city_SelectedIndexChanged);
            // 
            // cbo_province
            // 
            this.cbo_province.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbo_province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_province.FormattingEnabled = true;
            this.cbo_province.Location = new System.Drawing.Point(409, 26);
            this.cbo_province.Name = "cbo_province";
            this.cbo_province.Size = new System.Drawing.Size(121, 20);
            this.cbo_province.TabIndex = 7;
            this.cbo_province.SelectedIndexChanged += new System.EventHandler(this.cbo_province_SelectedIndexChanged);
            // 
            // CtrlSelectAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlSelectAddress";
            this.Size = new System.Drawing.Size(588, 70);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.ComboBox cbo_district;
        private System.Windows.Forms.ComboBox cbo_city;
        private System.Windows.Forms.ComboBox cbo_province;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl;
    }
}
