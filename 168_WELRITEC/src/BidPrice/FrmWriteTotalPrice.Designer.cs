namespace WELRITEC.BidPrice
{
	partial class FrmWriteTotalPrice
	{
		private Comm.Controls.VCL.PanelEx panelEx1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Button btnPrice;
		private System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.TextBox txtPrice;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
			this.panelEx1 = new Comm.Controls.VCL.PanelEx();
			this.btnPrice = new System.Windows.Forms.Button();
			this.txtPrice = new System.Windows.Forms.TextBox();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.BackColor = System.Drawing.Color.White;
			tBorderRenderStyle1.LineWidth = 0F;
			tBorderRenderStyle1.ShowBottomLine = false;
			tBorderRenderStyle1.ShowLeftLine = false;
			tBorderRenderStyle1.ShowRightLine = false;
			tBorderRenderStyle1.ShowTopLine = false;
			this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
			this.panelEx1.Controls.Add(this.btnPrice);
			this.panelEx1.Controls.Add(this.txtPrice);
			this.panelEx1.Controls.Add(this.lblPrice);
			this.panelEx1.Controls.Add(this.lblUnit);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(1, 30);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(500, 232);
			this.panelEx1.TabIndex = 0;
			// 
			// btnPrice
			// 
			this.btnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrice.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
			this.btnPrice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrice.FlatAppearance.BorderSize = 0;
			this.btnPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrice.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnPrice.ForeColor = System.Drawing.Color.White;
			this.btnPrice.Location = new System.Drawing.Point(175, 162);
			this.btnPrice.Name = "btnPrice";
			this.btnPrice.Size = new System.Drawing.Size(130, 32);
			this.btnPrice.TabIndex = 17;
			this.btnPrice.Text = "确认报价";
			this.btnPrice.UseVisualStyleBackColor = false;
			this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
			// 
			// txtPrice
			// 
			this.txtPrice.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtPrice.Location = new System.Drawing.Point(95, 46);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(269, 23);
			this.txtPrice.TabIndex = 1;
			this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
			this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			// 
			// lblPrice
			// 
			this.lblPrice.AutoEllipsis = true;
			this.lblPrice.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblPrice.ForeColor = System.Drawing.Color.Red;
			this.lblPrice.Location = new System.Drawing.Point(95, 85);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(325, 52);
			this.lblPrice.TabIndex = 0;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblUnit.Location = new System.Drawing.Point(370, 50);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(21, 14);
			this.lblUnit.TabIndex = 0;
			this.lblUnit.Text = "元";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Location = new System.Drawing.Point(57, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "报价";
			// 
			// FrmWriteTotalPrice
			// 
			this.AcceptButton = this.btnPrice;
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(83, 133, 188);
			this.ClientSize = new System.Drawing.Size(502, 264);
			this.Controls.Add(this.panelEx1);
			this.IsOpenEffect = false;
			this.IsShowSkinSelectBtn = false;
			this.IsShowToolsBtn = false;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(502, 264);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(502, 264);
			this.Name = "FrmWriteTotalPrice";
			this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  报价";
			this.Load += new System.EventHandler(this.FrmWriteTotalPrice_Load);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
