namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    partial class CtrlJointInput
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
			this.pnlJointBiddingData = new Comm.Controls.VCL.PanelEx();
			this.panelEx2 = new Comm.Controls.VCL.PanelEx();
			this.labelRound2 = new Comm.Controls.VCL.LabelRound();
			this.labelRound1 = new Comm.Controls.VCL.LabelRound();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.txtOrgName = new System.Windows.Forms.TextBox();
			this.panelEx1 = new Comm.Controls.VCL.PanelEx();
			this.lblQustionNumber = new Comm.Controls.VCL.LabelRound();
			this.lblDelete = new Comm.Controls.VCL.LabelRound();
			this.ocnJointRealName = new ObjectListViewEx.OLVColumn();
			this.ocnJonitMobilePhone = new ObjectListViewEx.OLVColumn();
			this.ocnRealName = new ObjectListViewEx.OLVColumn();
			this.ocnMobilePhone = new ObjectListViewEx.OLVColumn();
			this.pnlJointBiddingData.SuspendLayout();
			this.panelEx2.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlJointBiddingData
			// 
			this.pnlJointBiddingData.BackColor = System.Drawing.Color.White;
			tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			tBorderRenderStyle1.LineWidth = 1F;
			this.pnlJointBiddingData.BorderRenderStyle = tBorderRenderStyle1;
			this.pnlJointBiddingData.Controls.Add(this.panelEx2);
			this.pnlJointBiddingData.Controls.Add(this.panelEx1);
			this.pnlJointBiddingData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlJointBiddingData.Location = new System.Drawing.Point(0, 0);
			this.pnlJointBiddingData.Name = "pnlJointBiddingData";
			this.pnlJointBiddingData.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.pnlJointBiddingData.Size = new System.Drawing.Size(192, 141);
			this.pnlJointBiddingData.TabIndex = 115;
			// 
			// panelEx2
			// 
			tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			tBorderRenderStyle2.LineWidth = 1F;
			tBorderRenderStyle2.ShowLeftLine = false;
			tBorderRenderStyle2.ShowRightLine = false;
			tBorderRenderStyle2.ShowTopLine = false;
			this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
			this.panelEx2.Controls.Add(this.labelRound2);
			this.panelEx2.Controls.Add(this.labelRound1);
			this.panelEx2.Controls.Add(this.txtCompanyName);
			this.panelEx2.Controls.Add(this.txtOrgName);
			this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx2.Location = new System.Drawing.Point(1, 35);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(190, 105);
			this.panelEx2.TabIndex = 5;
			// 
			// labelRound2
			// 
			this.labelRound2.AutoSize = true;
			this.labelRound2.BorderColor = System.Drawing.Color.White;
			this.labelRound2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.labelRound2.Location = new System.Drawing.Point(5, 56);
			this.labelRound2.Name = "labelRound2";
			this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TL;
			this.labelRound2.Size = new System.Drawing.Size(104, 17);
			this.labelRound2.TabIndex = 122;
			this.labelRound2.Text = "统一社会信用代码";
			this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelRound1
			// 
			this.labelRound1.AutoSize = true;
			this.labelRound1.BorderColor = System.Drawing.Color.White;
			this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.labelRound1.Location = new System.Drawing.Point(6, 7);
			this.labelRound1.Name = "labelRound1";
			this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TL;
			this.labelRound1.Size = new System.Drawing.Size(56, 17);
			this.labelRound1.TabIndex = 121;
			this.labelRound1.Text = "公司名称";
			this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(5, 27);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(182, 23);
			this.txtCompanyName.TabIndex = 1;
			this.txtCompanyName.TextChanged += new System.EventHandler(this.TxtCompanyName_TextChanged);
			// 
			// txtOrgName
			// 
			this.txtOrgName.Location = new System.Drawing.Point(5, 80);
			this.txtOrgName.Name = "txtOrgName";
			this.txtOrgName.Size = new System.Drawing.Size(182, 23);
			this.txtOrgName.TabIndex = 2;
			this.txtOrgName.TextChanged += new System.EventHandler(this.TxtOrgName_TextChanged);
			// 
			// panelEx1
			// 
			tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			tBorderRenderStyle3.LineWidth = 1F;
			tBorderRenderStyle3.ShowLeftLine = false;
			tBorderRenderStyle3.ShowRightLine = false;
			tBorderRenderStyle3.ShowTopLine = false;
			this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
			this.panelEx1.Controls.Add(this.lblQustionNumber);
			this.panelEx1.Controls.Add(this.lblDelete);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx1.Location = new System.Drawing.Point(1, 1);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(190, 34);
			this.panelEx1.TabIndex = 3;
			// 
			// lblQustionNumber
			// 
			this.lblQustionNumber.AutoSize = true;
			this.lblQustionNumber.BorderColor = System.Drawing.Color.White;
			this.lblQustionNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblQustionNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblQustionNumber.Location = new System.Drawing.Point(8, 9);
			this.lblQustionNumber.Name = "lblQustionNumber";
			this.lblQustionNumber.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TL;
			this.lblQustionNumber.Size = new System.Drawing.Size(44, 17);
			this.lblQustionNumber.TabIndex = 3;
			this.lblQustionNumber.Text = "联合体";
			this.lblQustionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDelete
			// 
			this.lblDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDelete.BorderColor = System.Drawing.Color.White;
			this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblDelete.ForeColor = System.Drawing.Color.Red;
			this.lblDelete.Location = new System.Drawing.Point(151, 8);
			this.lblDelete.Name = "lblDelete";
			this.lblDelete.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TL;
			this.lblDelete.Size = new System.Drawing.Size(37, 18);
			this.lblDelete.TabIndex = 1;
			this.lblDelete.Text = "删除";
			this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDelete.Click += new System.EventHandler(this.LblDelete_Click);
			// 
			// ocnJointRealName
			// 
			this.ocnJointRealName.AspectName = "RealName";
			this.ocnJointRealName.DisplayIndex = 1;
			this.ocnJointRealName.ForeColor = System.Drawing.Color.Empty;
			this.ocnJointRealName.IsVisible = false;
			this.ocnJointRealName.Text = "经办人";
			this.ocnJointRealName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ocnJointRealName.Width = 80;
			// 
			// ocnJonitMobilePhone
			// 
			this.ocnJonitMobilePhone.AspectName = "MobilePhone";
			this.ocnJonitMobilePhone.DisplayIndex = 2;
			this.ocnJonitMobilePhone.ForeColor = System.Drawing.Color.Empty;
			this.ocnJonitMobilePhone.IsVisible = false;
			this.ocnJonitMobilePhone.Text = "联系方式";
			this.ocnJonitMobilePhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ocnJonitMobilePhone.Width = 120;
			// 
			// ocnRealName
			// 
			this.ocnRealName.AspectName = "RealName";
			this.ocnRealName.DisplayIndex = 2;
			this.ocnRealName.ForeColor = System.Drawing.Color.Empty;
			this.ocnRealName.IsVisible = false;
			this.ocnRealName.Text = "经办人";
			this.ocnRealName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ocnRealName.Width = 80;
			// 
			// ocnMobilePhone
			// 
			this.ocnMobilePhone.AspectName = "MobilePhone";
			this.ocnMobilePhone.DisplayIndex = 3;
			this.ocnMobilePhone.ForeColor = System.Drawing.Color.Empty;
			this.ocnMobilePhone.IsVisible = false;
			this.ocnMobilePhone.Text = "联系方式";
			this.ocnMobilePhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ocnMobilePhone.Width = 120;
			// 
			// CtrlJointInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlJointBiddingData);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Name = "CtrlJointInput";
			this.Size = new System.Drawing.Size(192, 141);
			this.pnlJointBiddingData.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			this.panelEx2.PerformLayout();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
		

		private Comm.Controls.VCL.PanelEx panelEx1;
		public Comm.Controls.VCL.LabelRound lblQustionNumber;
		private Comm.Controls.VCL.LabelRound lblDelete;
		private Comm.Controls.VCL.PanelEx pnlJointBiddingData;
		private ObjectListViewEx.OLVColumn ocnRealName;
		private ObjectListViewEx.OLVColumn ocnMobilePhone;
		private ObjectListViewEx.OLVColumn ocnJointRealName;
		private ObjectListViewEx.OLVColumn ocnJonitMobilePhone;
		private Comm.Controls.VCL.PanelEx panelEx2;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.TextBox txtOrgName;
		private Comm.Controls.VCL.LabelRound labelRound1;
		private Comm.Controls.VCL.LabelRound labelRound2;
	}
}
