using System.Drawing;
using System.Windows.Forms;
namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateSelectionBulletin : System.Windows.Forms.Form
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart2()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle35 = new Comm.Controls.VCL.TBorderRenderStyle();
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx48.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx48.Controls.Add(this.rbtGrant);
            this.panelEx48.Controls.Add(this.rbtLoan);
            this.panelEx48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx48.Location = new System.Drawing.Point(202, 0);
            this.panelEx48.Name = "panelEx48";
            this.panelEx48.Size = new System.Drawing.Size(1143, 36);
            this.panelEx48.TabIndex = 121;
            // 
            // rbtGrant
            // 
            this.rbtGrant.AutoSize = true;
            this.rbtGrant.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtGrant.Location = new System.Drawing.Point(90, 8);
            this.rbtGrant.Name = "rbtGrant";
            this.rbtGrant.Size = new System.Drawing.Size(50, 21);
            this.rbtGrant.TabIndex = 24;
            this.rbtGrant.Text = "赠款";
            this.rbtGrant.UseVisualStyleBackColor = true;
            // 
            // rbtLoan
            // 
            this.rbtLoan.AutoSize = true;
            this.rbtLoan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtLoan.Location = new System.Drawing.Point(24, 8);
            this.rbtLoan.Name = "rbtLoan";
            this.rbtLoan.Size = new System.Drawing.Size(50, 21);
            this.rbtLoan.TabIndex = 23;
            this.rbtLoan.Text = "贷款";
            this.rbtLoan.UseVisualStyleBackColor = true;
            // 
            // panelEx56
            // 
            this.panelEx56.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx56.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx56.Controls.Add(this.label55);
            this.panelEx56.Controls.Add(this.label96);
            this.panelEx56.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx56.Location = new System.Drawing.Point(0, 0);
            this.panelEx56.Name = "panelEx56";
            this.panelEx56.Size = new System.Drawing.Size(202, 36);
            this.panelEx56.TabIndex = 118;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label55.Location = new System.Drawing.Point(73, 10);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(56, 17);
            this.label55.TabIndex = 116;
            this.label55.Text = "资金性质";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label96.ForeColor = System.Drawing.Color.Red;
            this.label96.Location = new System.Drawing.Point(185, 10);
            this.label96.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(13, 17);
            this.label96.TabIndex = 115;
            this.label96.Text = "*";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Location = new System.Drawing.Point(1036, 10);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(41, 17);
            this.label56.TabIndex = 117;
            this.label56.Text = "0/100";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(1012, 10);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(13, 17);
            this.label59.TabIndex = 116;
            this.label59.Text = "*";
            // 
            // panelEx32
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            this.panelEx32.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx32.Controls.Add(this.panelEx33);
            this.panelEx32.Controls.Add(this.panelEx36);
            this.panelEx32.Controls.Add(this.label46);
            this.panelEx32.Controls.Add(this.label50);
            this.panelEx32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx32.Location = new System.Drawing.Point(0, 592);
            this.panelEx32.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx32.Name = "panelEx32";
            this.panelEx32.Size = new System.Drawing.Size(1345, 36);
            this.panelEx32.TabIndex = 16;
            this.panelEx32.TabStop = true;
            // 
            // panelEx33
            // 
            this.panelEx33.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx33.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx33.Controls.Add(this.rbtApply);
            this.panelEx33.Controls.Add(this.rbtGet);
            this.panelEx33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx33.Location = new System.Drawing.Point(202, 0);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Size = new System.Drawing.Size(1143, 36);
            this.panelEx33.TabIndex = 121;
            // 
            // rbtApply
            // 
            this.rbtApply.AutoSize = true;
            this.rbtApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtApply.Location = new System.Drawing.Point(90, 8);
            this.rbtApply.Name = "rbtApply";
            this.rbtApply.Size = new System.Drawing.Size(50, 21);
            this.rbtApply.TabIndex = 22;
            this.rbtApply.Text = "申请";
            this.rbtApply.UseVisualStyleBackColor = true;
            // 
            // rbtGet
            // 
            this.rbtGet.AutoSize = true;
            this.rbtGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtGet.Location = new System.Drawing.Point(24, 8);
            this.rbtGet.Name = "rbtGet";
            this.rbtGet.Size = new System.Drawing.Size(50, 21);
            this.rbtGet.TabIndex = 21;
            this.rbtGet.Text = "获得";
            this.rbtGet.UseVisualStyleBackColor = true;
            // 
            // panelEx36
            // 
            this.panelEx36.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx36.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx36.Controls.Add(this.label43);
            this.panelEx36.Controls.Add(this.label45);
            this.panelEx36.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx36.Location = new System.Drawing.Point(0, 0);
            this.panelEx36.Name = "panelEx36";
            this.panelEx36.Size = new System.Drawing.Size(202, 36);
            this.panelEx36.TabIndex = 118;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label43.Location = new System.Drawing.Point(61, 10);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 17);
            this.label43.TabIndex = 116;
            this.label43.Text = "资金获取方式";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Location = new System.Drawing.Point(185, 10);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(13, 17);
            this.label45.TabIndex = 115;
            this.label45.Text = "*";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(1036, 10);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(41, 17);
            this.label46.TabIndex = 117;
            this.label46.Text = "0/100";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label50.ForeColor = System.Drawing.Color.Red;
            this.label50.Location = new System.Drawing.Point(1012, 10);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(13, 17);
            this.label50.TabIndex = 116;
            this.label50.Text = "*";
            // 
            // panelEx122
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            this.panelEx122.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx122.Controls.Add(this.panelEx19);
            this.panelEx122.Controls.Add(this.panelEx31);
            this.panelEx122.Controls.Add(this.label33);
            this.panelEx122.Controls.Add(this.label40);
            this.panelEx122.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx122.Location = new System.Drawing.Point(0, 556);
            this.panelEx122.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx122.Name = "panelEx122";
            this.panelEx122.Size = new System.Drawing.Size(1345, 36);
            this.panelEx122.TabIndex = 15;
            this.panelEx122.TabStop = true;
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx19.Controls.Add(this.panelEx27);
            this.panelEx19.Controls.Add(this.panelEx28);
            this.panelEx19.Controls.Add(this.panelEx30);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx19.Location = new System.Drawing.Point(202, 0);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(1143, 36);
            this.panelEx19.TabIndex = 121;
            // 
            // panelEx27
            // 
            this.panelEx27.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx27.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx27.Controls.Add(this.label7);
            this.panelEx27.Controls.Add(this.label8);
            this.panelEx27.Location = new System.Drawing.Point(332, 10);
            this.panelEx27.Name = "panelEx27";
            this.panelEx27.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx27.Size = new System.Drawing.Size(171, 36);
            this.panelEx27.TabIndex = 122;
            this.panelEx27.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(149, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 17);
            this.label7.TabIndex = 116;
            this.label7.Text = "*";
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label8.Location = new System.Drawing.Point(1, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(169, 34);
            this.label8.TabIndex = 117;
            this.label8.Text = "采购指南版本";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx28
            // 
            this.panelEx28.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx28.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx28.Controls.Add(this.panelEx29);
            this.panelEx28.Location = new System.Drawing.Point(503, 7);
            this.panelEx28.Name = "panelEx28";
            this.panelEx28.Size = new System.Drawing.Size(342, 36);
            this.panelEx28.TabIndex = 123;
            this.panelEx28.Visible = false;
            // 
            // panelEx29
            // 
            this.panelEx29.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle10.LineWidth = 0.5F;
            this.panelEx29.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx29.Controls.Add(this.textBox1);
            this.panelEx29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx29.Location = new System.Drawing.Point(3, 3);
            this.panelEx29.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx29.Name = "panelEx29";
            this.panelEx29.Size = new System.Drawing.Size(261, 30);
            this.panelEx29.TabIndex = 117;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.textBox1.Location = new System.Drawing.Point(4, 7);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(253, 16);
            this.textBox1.TabIndex = 11;
            // 
            // panelEx30
            // 
            this.panelEx30.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 0.5F;
            this.panelEx30.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx30.Controls.Add(this.deReleaseDate);
            this.panelEx30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx30.Location = new System.Drawing.Point(3, 3);
            this.panelEx30.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx30.Name = "panelEx30";
            this.panelEx30.Size = new System.Drawing.Size(256, 30);
            this.panelEx30.TabIndex = 117;
            // 
            // deReleaseDate
            // 
            this.deReleaseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deReleaseDate.Location = new System.Drawing.Point(5, 5);
            this.deReleaseDate.Name = "deReleaseDate";
            this.deReleaseDate.DisplayFormat = "yyyy-MM-dd";
            this.deReleaseDate.VistaEditTime = false;
            this.deReleaseDate.Size = new System.Drawing.Size(246, 22);
            this.deReleaseDate.TabIndex = 3;
            // 
            // panelEx31
            // 
            this.panelEx31.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx31.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx31.Controls.Add(this.label26);
            this.panelEx31.Controls.Add(this.label31);
            this.panelEx31.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx31.Location = new System.Drawing.Point(0, 0);
            this.panelEx31.Name = "panelEx31";
            this.panelEx31.Size = new System.Drawing.Size(202, 36);
            this.panelEx31.TabIndex = 118;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label26.Location = new System.Drawing.Point(73, 10);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 17);
            this.label26.TabIndex = 116;
            this.label26.Text = "发布日期";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(185, 10);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(13, 17);
            this.label31.TabIndex = 115;
            this.label31.Text = "*";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(1036, 10);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 17);
            this.label33.TabIndex = 117;
            this.label33.Text = "0/100";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(1012, 10);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 17);
            this.label40.TabIndex = 116;
            this.label40.Text = "*";
            // 
            // pnlLimitTime
            // 
            this.pnlLimitTime.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlLimitTime.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlLimitTime.Controls.Add(this.panelEx80);
            this.pnlLimitTime.Controls.Add(this.panelEx49);
            this.pnlLimitTime.Controls.Add(this.panelEx50);
            this.pnlLimitTime.Controls.Add(this.panelEx52);
            this.pnlLimitTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLimitTime.Location = new System.Drawing.Point(0, 520);
            this.pnlLimitTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLimitTime.Name = "pnlLimitTime";
            this.pnlLimitTime.Size = new System.Drawing.Size(1345, 36);
            this.pnlLimitTime.TabIndex = 9;
            this.pnlLimitTime.TabStop = true;
            this.pnlLimitTime.Visible = false;
            // 
            // panelEx80
            // 
            this.panelEx80.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx80.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx80.Controls.Add(this.panelEx91);
            this.panelEx80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx80.Location = new System.Drawing.Point(642, 0);
            this.panelEx80.Name = "panelEx80";
            this.panelEx80.Size = new System.Drawing.Size(703, 36);
            this.panelEx80.TabIndex = 123;
            // 
            // panelEx91
            // 
            this.panelEx91.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle15.LineWidth = 0.5F;
            this.panelEx91.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx91.Controls.Add(this.txtProcurementGuideVersion);
            this.panelEx91.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx91.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx91.Location = new System.Drawing.Point(3, 3);
            this.panelEx91.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx91.Name = "panelEx91";
            this.panelEx91.Size = new System.Drawing.Size(261, 30);
            this.panelEx91.TabIndex = 117;
            // 
            // txtProcurementGuideVersion
            // 
            this.txtProcurementGuideVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProcurementGuideVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProcurementGuideVersion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProcurementGuideVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtProcurementGuideVersion.Location = new System.Drawing.Point(4, 7);
            this.txtProcurementGuideVersion.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProcurementGuideVersion.MaxLength = 50;
            this.txtProcurementGuideVersion.Name = "txtProcurementGuideVersion";
            this.txtProcurementGuideVersion.Size = new System.Drawing.Size(253, 16);
            this.txtProcurementGuideVersion.TabIndex = 11;
            // 
            // panelEx49
            // 
            this.panelEx49.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx49.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx49.Controls.Add(this.label34);
            this.panelEx49.Controls.Add(this.label48);
            this.panelEx49.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx49.Location = new System.Drawing.Point(471, 0);
            this.panelEx49.Name = "panelEx49";
            this.panelEx49.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx49.Size = new System.Drawing.Size(171, 36);
            this.panelEx49.TabIndex = 122;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(149, 11);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(13, 17);
            this.label34.TabIndex = 116;
            this.label34.Text = "*";
            this.label34.Visible = false;
            // 
            // label48
            // 
            this.label48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label48.Location = new System.Drawing.Point(1, 1);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(169, 34);
            this.label48.TabIndex = 117;
            this.label48.Text = "采购指南版本";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx50
            // 
            this.panelEx50.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx50.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx50.Controls.Add(this.panelEx51);
            this.panelEx50.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx50.Location = new System.Drawing.Point(202, 0);
            this.panelEx50.Name = "panelEx50";
            this.panelEx50.Size = new System.Drawing.Size(269, 36);
            this.panelEx50.TabIndex = 119;
            // 
            // panelEx51
            // 
            this.panelEx51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx51.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle18.LineWidth = 0.5F;
            this.panelEx51.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx51.Controls.Add(this.label29);
            this.panelEx51.Controls.Add(this.label25);
            this.panelEx51.Controls.Add(this.txtTimeLimit);
            this.panelEx51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx51.Location = new System.Drawing.Point(3, 3);
            this.panelEx51.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx51.Name = "panelEx51";
            this.panelEx51.Size = new System.Drawing.Size(256, 30);
            this.panelEx51.TabIndex = 118;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label29.Location = new System.Drawing.Point(231, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(20, 17);
            this.label29.TabIndex = 121;
            this.label29.Text = "天";
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(307, 7);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 17);
            this.label25.TabIndex = 120;
            this.label25.Text = "0/300";
            // 
            // txtTimeLimit
            // 
            this.txtTimeLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeLimit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTimeLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTimeLimit.Location = new System.Drawing.Point(4, 7);
            this.txtTimeLimit.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTimeLimit.MaxLength = 50;
            this.txtTimeLimit.Name = "txtTimeLimit";
            this.txtTimeLimit.Size = new System.Drawing.Size(219, 16);
            this.txtTimeLimit.TabIndex = 4;
            // 
            // panelEx52
            // 
            this.panelEx52.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx52.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx52.Controls.Add(this.label27);
            this.panelEx52.Controls.Add(this.label28);
            this.panelEx52.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx52.Location = new System.Drawing.Point(0, 0);
            this.panelEx52.Name = "panelEx52";
            this.panelEx52.Size = new System.Drawing.Size(202, 36);
            this.panelEx52.TabIndex = 118;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label27.Location = new System.Drawing.Point(55, 10);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(92, 17);
            this.label27.TabIndex = 116;
            this.label27.Text = "工程的施工工期";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(185, 10);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 17);
            this.label28.TabIndex = 115;
            this.label28.Text = "*";
            // 
            // panelEx15
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 0.5F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx15.Controls.Add(this.panelEx17);
            this.panelEx15.Controls.Add(this.panelEx26);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx15.Location = new System.Drawing.Point(0, 484);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(1345, 36);
            this.panelEx15.TabIndex = 7;
            this.panelEx15.TabStop = true;
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx17.Controls.Add(this.panelEx20);
            this.panelEx17.Controls.Add(this.panelEx23);
            this.panelEx17.Controls.Add(this.panelEx24);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx17.Location = new System.Drawing.Point(202, 0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(1143, 36);
            this.panelEx17.TabIndex = 121;
            // 
            // panelEx20
            // 
            this.panelEx20.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle22.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle22.LineWidth = 0.5F;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx20.Controls.Add(this.panelEx22);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx20.Location = new System.Drawing.Point(440, 0);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(703, 36);
            this.panelEx20.TabIndex = 122;
            // 
            // panelEx22
            // 
            this.panelEx22.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle23.LineWidth = 0.5F;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx22.Controls.Add(this.txtExaminerName);
            this.panelEx22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx22.Location = new System.Drawing.Point(3, 3);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(261, 30);
            this.panelEx22.TabIndex = 117;
            // 
            // txtExaminerName
            // 
            this.txtExaminerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExaminerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExaminerName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtExaminerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtExaminerName.Location = new System.Drawing.Point(4, 7);
            this.txtExaminerName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtExaminerName.MaxLength = 25;
            this.txtExaminerName.Name = "txtExaminerName";
            this.txtExaminerName.Size = new System.Drawing.Size(253, 16);
            this.txtExaminerName.TabIndex = 11;
            // 
            // panelEx23
            // 
            this.panelEx23.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle24.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle24.LineWidth = 0F;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx23.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx23.Controls.Add(this.label16);
            this.panelEx23.Controls.Add(this.label19);
            this.panelEx23.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx23.Location = new System.Drawing.Point(269, 0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new System.Drawing.Size(171, 36);
            this.panelEx23.TabIndex = 121;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(148, 10);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 17);
            this.label16.TabIndex = 116;
            this.label16.Text = "*";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label19.Location = new System.Drawing.Point(51, 10);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 117;
            this.label19.Text = "数据提交人";
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle25.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle25.LineWidth = 0.5F;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelEx24.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx24.Controls.Add(this.panelEx25);
            this.panelEx24.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx24.Location = new System.Drawing.Point(0, 0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(269, 36);
            this.panelEx24.TabIndex = 120;
            // 
            // panelEx25
            // 
            this.panelEx25.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle26.LineWidth = 0.5F;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx25.Controls.Add(this.txtNoticeDuty);
            this.panelEx25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx25.Location = new System.Drawing.Point(3, 3);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(256, 30);
            this.panelEx25.TabIndex = 118;
            // 
            // txtNoticeDuty
            // 
            this.txtNoticeDuty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeDuty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeDuty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtNoticeDuty.Location = new System.Drawing.Point(4, 7);
            this.txtNoticeDuty.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeDuty.MaxLength = 25;
            this.txtNoticeDuty.Name = "txtNoticeDuty";
            this.txtNoticeDuty.Size = new System.Drawing.Size(240, 16);
            this.txtNoticeDuty.TabIndex = 10;
            // 
            // panelEx26
            // 
            this.panelEx26.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle27.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle27.LineWidth = 0.5F;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx26.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx26.Controls.Add(this.label22);
            this.panelEx26.Controls.Add(this.label23);
            this.panelEx26.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx26.Location = new System.Drawing.Point(0, 0);
            this.panelEx26.Name = "panelEx26";
            this.panelEx26.Size = new System.Drawing.Size(202, 36);
            this.panelEx26.TabIndex = 119;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label22.Location = new System.Drawing.Point(55, 10);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 17);
            this.label22.TabIndex = 116;
            this.label22.Text = "公告发布责任人";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(185, 10);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 17);
            this.label23.TabIndex = 115;
            this.label23.Text = "*";
            // 
            // panelPartOneBody4
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle28.LineWidth = 0.5F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowLeftLine = false;
            this.panelPartOneBody4.BorderRenderStyle = tBorderRenderStyle28;
            this.panelPartOneBody4.Controls.Add(this.panelEx41);
            this.panelPartOneBody4.Controls.Add(this.panelEx6);
            this.panelPartOneBody4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody4.Location = new System.Drawing.Point(0, 448);
            this.panelPartOneBody4.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody4.Name = "panelPartOneBody4";
            this.panelPartOneBody4.Size = new System.Drawing.Size(1345, 36);
            this.panelPartOneBody4.TabIndex = 6;
            this.panelPartOneBody4.TabStop = true;
            // 
            // panelEx41
            // 
            this.panelEx41.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle29.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle29.LineWidth = 0.5F;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.panelEx41.BorderRenderStyle = tBorderRenderStyle29;
            this.panelEx41.Controls.Add(this.panelEx13);
            this.panelEx41.Controls.Add(this.panelEx9);
            this.panelEx41.Controls.Add(this.panelEx4);
            this.panelEx41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx41.Location = new System.Drawing.Point(202, 0);
            this.panelEx41.Name = "panelEx41";
            this.panelEx41.Size = new System.Drawing.Size(1143, 36);
            this.panelEx41.TabIndex = 121;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle30.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle30.LineWidth = 0.5F;
            tBorderRenderStyle30.ShowLeftLine = false;
            tBorderRenderStyle30.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx13.Controls.Add(this.panelEx14);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(440, 0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(703, 36);
            this.panelEx13.TabIndex = 122;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle31.LineWidth = 0.5F;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle31;
            this.panelEx14.Controls.Add(this.txtNoticeMedia);
            this.panelEx14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx14.Location = new System.Drawing.Point(3, 3);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(261, 30);
            this.panelEx14.TabIndex = 117;
            // 
            // txtNoticeMedia
            // 
            this.txtNoticeMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoticeMedia.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNoticeMedia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeMedia.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeMedia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtNoticeMedia.Location = new System.Drawing.Point(7, 7);
            this.txtNoticeMedia.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeMedia.MaxLength = 500;
            this.txtNoticeMedia.Name = "txtNoticeMedia";
            this.txtNoticeMedia.ReadOnly = true;
            this.txtNoticeMedia.Size = new System.Drawing.Size(253, 16);
            this.txtNoticeMedia.TabIndex = 9;
            this.txtNoticeMedia.Text = "中国招标投标公共服务平台";
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle32.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle32.LineWidth = 0F;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle32;
            this.panelEx9.Controls.Add(this.label4);
            this.panelEx9.Controls.Add(this.label3);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(269, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(171, 36);
            this.panelEx9.TabIndex = 121;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(148, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 17);
            this.label4.TabIndex = 116;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(45, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 117;
            this.label3.Text = "公告发布媒介";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle33.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle33.LineWidth = 0.5F;
            tBorderRenderStyle33.ShowLeftLine = false;
            tBorderRenderStyle33.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle33;
            this.panelEx4.Controls.Add(this.panelEx8);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(269, 36);
            this.panelEx4.TabIndex = 120;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle34.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle34.LineWidth = 0.5F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle34;
            this.panelEx8.Controls.Add(this.txtNoticeSendTime);
            this.panelEx8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx8.Location = new System.Drawing.Point(3, 3);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(256, 30);
            this.panelEx8.TabIndex = 118;
            // 
            // txtNoticeSendTime
            // 
            this.txtNoticeSendTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeSendTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeSendTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtNoticeSendTime.Location = new System.Drawing.Point(4, 7);
            this.txtNoticeSendTime.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeSendTime.MaxLength = 50;
            this.txtNoticeSendTime.Name = "txtNoticeSendTime";
            this.txtNoticeSendTime.ReadOnly = true;
            this.txtNoticeSendTime.Size = new System.Drawing.Size(240, 16);
            this.txtNoticeSendTime.TabIndex = 8;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle35.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle35.LineWidth = 0.5F;
            tBorderRenderStyle35.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle35;
            this.panelEx6.Controls.Add(this.label5);
            this.panelEx6.Controls.Add(this.label35);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(202, 36);
            this.panelEx6.TabIndex = 119;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label5.Location = new System.Drawing.Point(61, 10);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
        }
    }
}
