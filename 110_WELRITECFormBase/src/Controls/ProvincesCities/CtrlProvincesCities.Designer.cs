namespace WELRITEC.FormBase.Controls.ProvincesCities
{
    partial class CtrlProvincesCities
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.tbxAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new Comm.Controls.VCL.LabelRound();
            this.pnlCounty = new Comm.Controls.VCL.PanelEx();
            this.lblCountry = new Comm.Controls.VCL.LabelRound();
            this.labelRound5 = new Comm.Controls.VCL.LabelRound();
            this.pnlCity = new Comm.Controls.VCL.PanelEx();
            this.lblCity = new Comm.Controls.VCL.LabelRound();
            this.labelRound3 = new Comm.Controls.VCL.LabelRound();
            this.pnlProvince = new Comm.Controls.VCL.PanelEx();
            this.lblProvince = new Comm.Controls.VCL.LabelRound();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.cmsProvince = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCountry = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlCounty.SuspendLayout();
            this.pnlCity.SuspendLayout();
            this.pnlProvince.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.tbxAddress);
            this.pnlMain.Controls.Add(this.lblAddress);
            this.pnlMain.Controls.Add(this.pnlCounty);
            this.pnlMain.Controls.Add(this.pnlCity);
            this.pnlMain.Controls.Add(this.pnlProvince);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlMain.Size = new System.Drawing.Size(672, 37);
            this.pnlMain.TabIndex = 61;
            // 
            // tbxAddress
            // 
            this.tbxAddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxAddress.Location = new System.Drawing.Point(452, 3);
            this.tbxAddress.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbxAddress.MaxLength = 100;
            this.tbxAddress.Name = "tbxAddress";
            this.tbxAddress.Size = new System.Drawing.Size(200, 26);
            this.tbxAddress.TabIndex = 168;
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.Color.White;
            this.lblAddress.BorderColor = System.Drawing.Color.White;
            this.lblAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAddress.Location = new System.Drawing.Point(384, 3);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddress.Size = new System.Drawing.Size(68, 26);
            this.lblAddress.TabIndex = 167;
            this.lblAddress.Text = "详细地址：";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCounty
            // 
            this.pnlCounty.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(122, 122, 122);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlCounty.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlCounty.Controls.Add(this.lblCountry);
            this.pnlCounty.Controls.Add(this.labelRound5);
            this.pnlCounty.Location = new System.Drawing.Point(249, 3);
            this.pnlCounty.Name = "pnlCounty";
            this.pnlCounty.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCounty.Size = new System.Drawing.Size(120, 26);
            this.pnlCounty.TabIndex = 63;
            // 
            // lblCountry
            // 
            this.lblCountry.BackColor = System.Drawing.Color.White;
            this.lblCountry.BorderColor = System.Drawing.Color.White;
            this.lblCountry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCountry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCountry.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblCountry.Location = new System.Drawing.Point(1, 1);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCountry.Size = new System.Drawing.Size(102, 24);
            this.lblCountry.TabIndex = 166;
            this.lblCountry.Text = "—— 县 ——";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCountry.Click += new System.EventHandler(this.lblCountry_Click);
            // 
            // labelRound5
            // 
            this.labelRound5.BackColor = System.Drawing.Color.White;
            this.labelRound5.BorderColor = System.Drawing.Color.White;
            this.labelRound5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound5.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRound5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound5.Image = global::WELRITEC.FormBase.Properties.Resources.down;
            this.labelRound5.Location = new System.Drawing.Point(103, 1);
            this.labelRound5.Name = "labelRound5";
            this.labelRound5.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound5.Size = new System.Drawing.Size(16, 24);
            this.labelRound5.TabIndex = 166;
            this.labelRound5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound5.Click += new System.EventHandler(this.lblCountry_Click);
            // 
            // pnlCity
            // 
            this.pnlCity.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(122, 122, 122);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlCity.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlCity.Controls.Add(this.lblCity);
            this.pnlCity.Controls.Add(this.labelRound3);
            this.pnlCity.Location = new System.Drawing.Point(126, 3);
            this.pnlCity.Name = "pnlCity";
            this.pnlCity.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCity.Size = new System.Drawing.Size(120, 26);
            this.pnlCity.TabIndex = 63;
            // 
            // lblCity
            // 
            this.lblCity.BackColor = System.Drawing.Color.White;
            this.lblCity.BorderColor = System.Drawing.Color.White;
            this.lblCity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCity.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCity.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblCity.Location = new System.Drawing.Point(1, 1);
            this.lblCity.Name = "lblCity";
            this.lblCity.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCity.Size = new System.Drawing.Size(102, 24);
            this.lblCity.TabIndex = 166;
            this.lblCity.Text = "—— 市 ——";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCity.Click += new System.EventHandler(this.lblCity_Click);
            // 
            // labelRound3
            // 
            this.labelRound3.BackColor = System.Drawing.Color.White;
            this.labelRound3.BorderColor = System.Drawing.Color.White;
            this.labelRound3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound3.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRound3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound3.Image = global::WELRITEC.FormBase.Properties.Resources.down;
            this.labelRound3.Location = new System.Drawing.Point(103, 1);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound3.Size = new System.Drawing.Size(16, 24);
            this.labelRound3.TabIndex = 166;
            this.labelRound3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound3.Click += new System.EventHandler(this.lblCity_Click);
            // 
            // pnlProvince
            // 
            this.pnlProvince.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(122, 122, 122);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlProvince.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlProvince.Controls.Add(this.lblProvince);
            this.pnlProvince.Controls.Add(this.labelRound1);
            this.pnlProvince.Location = new System.Drawing.Point(3, 3);
            this.pnlProvince.Name = "pnlProvince";
            this.pnlProvince.Padding = new System.Windows.Forms.Padding(1);
            this.pnlProvince.Size = new System.Drawing.Size(120, 26);
            this.pnlProvince.TabIndex = 62;
            // 
            // lblProvince
            // 
            this.lblProvince.BackColor = System.Drawing.Color.White;
            this.lblProvince.BorderColor = System.Drawing.Color.White;
            this.lblProvince.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProvince.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProvince.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProvince.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblProvince.Location = new System.Drawing.Point(1, 1);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblProvince.Size = new System.Drawing.Size(102, 24);
            this.lblProvince.TabIndex = 166;
            this.lblProvince.Text = "—— 省 ——";
            this.lblProvince.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProvince.Click += new System.EventHandler(this.lblProvince_Click);
            // 
            // labelRound1
            // 
            this.labelRound1.BackColor = System.Drawing.Color.White;
            this.labelRound1.BorderColor = System.Drawing.Color.White;
            this.labelRound1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound1.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound1.Image = global::WELRITEC.FormBase.Properties.Resources.down;
            this.labelRound1.Location = new System.Drawing.Point(103, 1);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(16, 24);
            this.labelRound1.TabIndex = 166;
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRound1.Click += new System.EventHandler(this.lblProvince_Click);
            // 
            // cmsProvince
            // 
            this.cmsProvince.Name = "cmsProvince";
            this.cmsProvince.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsCity
            // 
            this.cmsCity.Name = "cmsCity";
            this.cmsCity.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsCountry
            // 
            this.cmsCountry.Name = "cmsCountry";
            this.cmsCountry.Size = new System.Drawing.Size(61, 4);
            // 
            // CtrlProvincesCities
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlProvincesCities";
            this.Size = new System.Drawing.Size(672, 37);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlCounty.ResumeLayout(false);
            this.pnlCity.ResumeLayout(false);
            this.pnlProvince.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlMain;
        public Comm.Controls.VCL.PanelEx pnlProvince;
        public Comm.Controls.VCL.LabelRound labelRound1;
        public Comm.Controls.VCL.LabelRound lblProvince;
        public Comm.Controls.VCL.LabelRound lblAddress;
        public Comm.Controls.VCL.PanelEx pnlCounty;
        public Comm.Controls.VCL.LabelRound lblCountry;
        public Comm.Controls.VCL.LabelRound labelRound5;
        public Comm.Controls.VCL.PanelEx pnlCity;
        public Comm.Controls.VCL.LabelRound lblCity;
        public Comm.Controls.VCL.LabelRound labelRound3;
        public System.Windows.Forms.TextBox tbxAddress;
        public System.Windows.Forms.ContextMenuStrip cmsProvince;
        public System.Windows.Forms.ContextMenuStrip cmsCity;
        public System.Windows.Forms.ContextMenuStrip cmsCountry;
    }
}
