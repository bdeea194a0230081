/*
 * Lays out stacked 36-pixel form rows of captions, red required-field asterisks and input fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {
        #region InitializeComponent
        private void InitializeComponentPart3()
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
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 17);
            this.label27.TabIndex = 117;
            this.label27.Text = "申请人";
            this.label29.AutoSize = true;
            this.label29.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(1036, 10);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 17);
            this.label29.TabIndex = 117;
            this.label29.Text = "0/100";
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(1012, 10);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 17);
            this.label30.TabIndex = 116;
            this.label30.Text = "*";
            // 
            // panelEx32
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            this.panelEx32.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx32.Controls.Add(this.panelEx33);
            this.panelEx32.Controls.Add(this.panelEx49);
            this.panelEx32.Controls.Add(this.panelEx50);
            this.panelEx32.Controls.Add(this.panelEx64);
            this.panelEx32.Controls.Add(this.label17);
            this.panelEx32.Controls.Add(this.label18);
            this.panelEx32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx32.Location = new System.Drawing.Point(0, 144);
            this.panelEx32.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx32.Name = "panelEx32";
            this.panelEx32.Size = new System.Drawing.Size(1339, 36);
            this.panelEx32.TabIndex = 6;
            this.panelEx32.TabStop = true;
            // 
            // panelEx33
            // 
            this.panelEx33.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx33.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx33.Controls.Add(this.panelEx48);
            this.panelEx33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx33.Location = new System.Drawing.Point(684, 0);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Size = new System.Drawing.Size(655, 36);
            this.panelEx33.TabIndex = 123;
            // 
            // panelEx48
            // 
            this.panelEx48.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx48.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx48.Controls.Add(this.txtOwnerNum);
            this.panelEx48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx48.Location = new System.Drawing.Point(0, 0);
            this.panelEx48.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx48.Name = "panelEx48";
            this.panelEx48.Size = new System.Drawing.Size(655, 36);
            this.panelEx48.TabIndex = 117;
            // 
            // txtOwnerNum
            // 
            this.txtOwnerNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOwnerNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOwnerNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOwnerNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtOwnerNum.Location = new System.Drawing.Point(2, 11);
            this.txtOwnerNum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtOwnerNum.MaxLength = 10;
            this.txtOwnerNum.Name = "txtOwnerNum";
            this.txtOwnerNum.Size = new System.Drawing.Size(649, 16);
            this.txtOwnerNum.TabIndex = 0;
            this.txtOwnerNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOwnerNum_KeyPress);
            // 
            // panelEx49
            // 
            this.panelEx49.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx49.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx49.Controls.Add(this.label60);
            this.panelEx49.Controls.Add(this.label1);
            this.panelEx49.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx49.Location = new System.Drawing.Point(503, 0);
            this.panelEx49.Name = "panelEx49";
            this.panelEx49.Size = new System.Drawing.Size(181, 36);
            this.panelEx49.TabIndex = 122;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(161, 11);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(13, 17);
            this.label60.TabIndex = 120;
            this.label60.Text = "*";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(59, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 114;
            this.label1.Text = "业主人数";
            // 
            // panelEx50
            // 
            this.panelEx50.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx50.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx50.Controls.Add(this.panelEx63);
            this.panelEx50.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx50.Location = new System.Drawing.Point(175, 0);
            this.panelEx50.Name = "panelEx50";
            this.panelEx50.Size = new System.Drawing.Size(328, 36);
            this.panelEx50.TabIndex = 119;
            // 
            // panelEx63
            // 
            this.panelEx63.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx63.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx63.Controls.Add(this.txtEvaluationBidExpertNum);
            this.panelEx63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx63.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx63.Location = new System.Drawing.Point(0, 0);
            this.panelEx63.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx63.Name = "panelEx63";
            this.panelEx63.Size = new System.Drawing.Size(328, 36);
            this.panelEx63.TabIndex = 118;
            // 
            // txtEvaluationBidExpertNum
            // 
            this.txtEvaluationBidExpertNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEvaluationBidExpertNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEvaluationBidExpertNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEvaluationBidExpertNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtEvaluationBidExpertNum.Location = new System.Drawing.Point(4, 11);
            this.txtEvaluationBidExpertNum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtEvaluationBidExpertNum.MaxLength = 10;
            this.txtEvaluationBidExpertNum.Name = "txtEvaluationBidExpertNum";
            this.txtEvaluationBidExpertNum.Size = new System.Drawing.Size(320, 16);
            this.txtEvaluationBidExpertNum.TabIndex = 0;
            this.txtEvaluationBidExpertNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEvaluationBidExpertNum_KeyPress);
            // 
            // panelEx64
            // 
            this.panelEx64.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx64.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx64.Controls.Add(this.label56);
            this.panelEx64.Controls.Add(this.label11);
            this.panelEx64.Controls.Add(this.label13);
            this.panelEx64.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx64.Location = new System.Drawing.Point(0, 0);
            this.panelEx64.Name = "panelEx64";
            this.panelEx64.Size = new System.Drawing.Size(175, 36);
            this.panelEx64.TabIndex = 118;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label56.ForeColor = System.Drawing.Color.Red;
            this.label56.Location = new System.Drawing.Point(155, 10);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(13, 17);
            this.label56.TabIndex = 120;
            this.label56.Text = "*";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label11.Location = new System.Drawing.Point(4, 10);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "评标（评审）专家总人数";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label13.Location = new System.Drawing.Point(42, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 17);
            this.label13.TabIndex = 116;
            this.label13.Text = "审核部门代码";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(1036, 10);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 17);
            this.label17.TabIndex = 117;
            this.label17.Text = "0/100";
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(1012, 10);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 17);
            this.label18.TabIndex = 116;
            this.label18.Text = "*";
            // 
            // panelEx25
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx25.Controls.Add(this.panelEx29);
            this.panelEx25.Controls.Add(this.panelEx47);
            this.panelEx25.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx25.Location = new System.Drawing.Point(0, 108);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(1339, 36);
            this.panelEx25.TabIndex = 5;
            this.panelEx25.TabStop = true;
            // 
            // panelEx29
            // 
            this.panelEx29.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx29.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx29.Controls.Add(this.label20);
            this.panelEx29.Controls.Add(this.txtSelectAreaDetails);
            this.panelEx29.Controls.Add(this.labSelectArea);
            this.panelEx29.Controls.Add(this.txtSelectArea);
            this.panelEx29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx29.Location = new System.Drawing.Point(175, 0);
            this.panelEx29.Name = "panelEx29";
            this.panelEx29.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panelEx29.Size = new System.Drawing.Size(1164, 36);
            this.panelEx29.TabIndex = 119;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label20.Location = new System.Drawing.Point(380, 10);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 17);
            this.label20.TabIndex = 115;
            this.label20.Text = "详细地址";
            // 
            // txtSelectAreaDetails
            // 
            this.txtSelectAreaDetails.BackColor = System.Drawing.Color.White;
            this.txtSelectAreaDetails.Location = new System.Drawing.Point(444, 8);
            this.txtSelectAreaDetails.MaxLength = 1000;
            this.txtSelectAreaDetails.Name = "txtSelectAreaDetails";
            this.txtSelectAreaDetails.Size = new System.Drawing.Size(432, 21);
            this.txtSelectAreaDetails.TabIndex = 1;
            // 
            // labSelectArea
            // 
            this.labSelectArea.BackColor = System.Drawing.Color.White;
            this.labSelectArea.BorderColor = System.Drawing.Color.DimGray;
            this.labSelectArea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labSelectArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labSelectArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.labSelectArea.Location = new System.Drawing.Point(313, 7);
            this.labSelectArea.Name = "labSelectArea";
            this.labSelectArea.Radius = 0;
            this.labSelectArea.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.FiveSoild;
            this.labSelectArea.Size = new System.Drawing.Size(46, 23);
            this.labSelectArea.TabIndex = 6;
            this.labSelectArea.Text = "选择";
            this.labSelectArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSelectArea.Click += new System.EventHandler(this.labSelectArea_Click);
            // 
            // txtSelectArea
            // 
            this.txtSelectArea.BackColor = System.Drawing.Color.White;
            this.txtSelectArea.Location = new System.Drawing.Point(7, 8);
            this.txtSelectArea.MaxLength = 1000;
            this.txtSelectArea.Name = "txtSelectArea";
            this.txtSelectArea.ReadOnly = true;
            this.txtSelectArea.Size = new System.Drawing.Size(298, 21);
            this.txtSelectArea.TabIndex = 0;
            this.txtSelectArea.TextChanged += new System.EventHandler(this.txtSelectArea_TextChanged);
            // 
            // panelEx47
            // 
            this.panelEx47.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx47.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx47.Controls.Add(this.label53);
            this.panelEx47.Controls.Add(this.label55);
            this.panelEx47.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx47.Location = new System.Drawing.Point(0, 0);
            this.panelEx47.Name = "panelEx47";
            this.panelEx47.Size = new System.Drawing.Size(175, 36);
            this.panelEx47.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label53.ForeColor = System.Drawing.Color.Red;
            this.label53.Location = new System.Drawing.Point(155, 14);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(13, 17);
            this.label53.TabIndex = 120;
            this.label53.Text = "*";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label55.Location = new System.Drawing.Point(34, 7);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(56, 17);
            this.label55.TabIndex = 117;
            this.label55.Text = "评标地点";
            // 
            // panelEx76
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx76.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx76.Controls.Add(this.panelEx78);
            this.panelEx76.Controls.Add(this.panelEx82);
            this.panelEx76.Controls.Add(this.panelEx84);
            this.panelEx76.Controls.Add(this.panelEx86);
            this.panelEx76.Controls.Add(this.label68);
            this.panelEx76.Controls.Add(this.label69);
            this.panelEx76.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx76.Location = new System.Drawing.Point(0, 72);
            this.panelEx76.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx76.Name = "panelEx76";
            this.panelEx76.Size = new System.Drawing.Size(1339, 36);
            this.panelEx76.TabIndex = 4;
            this.panelEx76.TabStop = true;
            // 
            // panelEx78
            // 
            this.panelEx78.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx78.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx78.Controls.Add(this.panelEx79);
            this.panelEx78.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx78.Location = new System.Drawing.Point(684, 0);
            this.panelEx78.Name = "panelEx78";
            this.panelEx78.Size = new System.Drawing.Size(655, 36);
            this.panelEx78.TabIndex = 123;
            // 
            // panelEx79
            // 
            this.panelEx79.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx79.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx79.Controls.Add(this.combExpertTerminal);
            this.panelEx79.Controls.Add(this.txtapplySource);
            this.panelEx79.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx79.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx79.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx79.Location = new System.Drawing.Point(0, 0);
            this.panelEx79.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx79.Name = "panelEx79";
            this.panelEx79.Size = new System.Drawing.Size(655, 36);
            this.panelEx79.TabIndex = 117;
            // 
            // combExpertTerminal
            // 
            this.combExpertTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combExpertTerminal.FormattingEnabled = true;
            this.combExpertTerminal.Items.AddRange(new object[] {
            "陕西专家库"});
            this.combExpertTerminal.Location = new System.Drawing.Point(7, 6);
            this.combExpertTerminal.Name = "combExpertTerminal";
            this.combExpertTerminal.Size = new System.Drawing.Size(200, 25);
            this.combExpertTerminal.TabIndex = 0;
            this.combExpertTerminal.SelectedIndexChanged += new System.EventHandler(this.combExpertTerminal_SelectedIndexChanged);
            // 
            // txtapplySource
            // 
            this.txtapplySource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtapplySource.BackColor = System.Drawing.Color.White;
            this.txtapplySource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtapplySource.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtapplySource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtapplySource.Location = new System.Drawing.Point(315, 10);
            this.txtapplySource.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtapplySource.MaxLength = 18;
            this.txtapplySource.Name = "txtapplySource";
            this.txtapplySource.ReadOnly = true;
            this.txtapplySource.Size = new System.Drawing.Size(278, 16);
            this.txtapplySource.TabIndex = 1;
            this.txtapplySource.Text = "抽取工具端";
            this.txtapplySource.Visible = false;
            // 
            // panelEx82
            // 
            this.panelEx82.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx82.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx82.Controls.Add(this.label67);
            this.panelEx82.Controls.Add(this.label64);
            this.panelEx82.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx82.Location = new System.Drawing.Point(503, 0);
            this.panelEx82.Name = "panelEx82";
            this.panelEx82.Size = new System.Drawing.Size(181, 36);
            this.panelEx82.TabIndex = 122;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label67.Location = new System.Drawing.Point(52, 10);
            this.label67.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(56, 17);
            this.label67.TabIndex = 117;
            this.label67.Text = "抽取终端";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label64.ForeColor = System.Drawing.Color.Red;
            this.label64.Location = new System.Drawing.Point(162, 12);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(13, 17);
            this.label64.TabIndex = 120;
            this.label64.Text = "*";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx84
            // 
            this.panelEx84.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx84.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx84.Controls.Add(this.panelEx85);
            this.panelEx84.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx84.Location = new System.Drawing.Point(175, 0);
            this.panelEx84.Name = "panelEx84";
            this.panelEx84.Size = new System.Drawing.Size(328, 36);
            this.panelEx84.TabIndex = 119;
            // 
            // panelEx85
            // 
            this.panelEx85.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx85.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx85.Controls.Add(this.comBoxExpertResourceLibrary);
            this.panelEx85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx85.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx85.Location = new System.Drawing.Point(0, 0);
            this.panelEx85.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx85.Name = "panelEx85";
            this.panelEx85.Size = new System.Drawing.Size(328, 36);
            this.panelEx85.TabIndex = 0;
            // 
            // comBoxExpertResourceLibrary
            // 
            this.comBoxExpertResourceLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxExpertResourceLibrary.FormattingEnabled = true;
            this.comBoxExpertResourceLibrary.Items.AddRange(new object[] {
            "陕西省综合评标评审专家资源库"});
            this.comBoxExpertResourceLibrary.Location = new System.Drawing.Point(8, 5);
            this.comBoxExpertResourceLibrary.Name = "comBoxExpertResourceLibrary";
            this.comBoxExpertResourceLibrary.Size = new System.Drawing.Size(200, 25);
            this.comBoxExpertResourceLibrary.TabIndex = 0;
            this.comBoxExpertResourceLibrary.SelectedIndexChanged += new System.EventHandler(this.comBoxExpertResourceLibrary_SelectedIndexChanged);
            // 
            // panelEx86
            // 
            this.panelEx86.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx86.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx86.Controls.Add(this.label65);
            this.panelEx86.Controls.Add(this.label66);
            this.panelEx86.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx86.Location = new System.Drawing.Point(0, 0);
            this.panelEx86.Name = "panelEx86";
            this.panelEx86.Size = new System.Drawing.Size(175, 36);
            this.panelEx86.TabIndex = 1;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label65.Location = new System.Drawing.Point(34, 10);
            this.label65.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(68, 17);
            this.label65.TabIndex = 121;
            this.label65.Text = "专家资源库";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label66.ForeColor = System.Drawing.Color.Red;
            this.label66.Location = new System.Drawing.Point(155, 10);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(13, 17);
            this.label66.TabIndex = 120;
            this.label66.Text = "*";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(1036, 10);
            this.label68.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(41, 17);
            this.label68.TabIndex = 117;
            this.label68.Text = "0/100";
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label69.ForeColor = System.Drawing.Color.Red;
            this.label69.Location = new System.Drawing.Point(1012, 10);
            this.label69.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(13, 17);
            this.label69.TabIndex = 116;
            this.label69.Text = "*";
            // 
            // panelEx56
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle18.LineWidth = 0.5F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            this.panelEx56.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx56.Controls.Add(this.panelEx57);
            this.panelEx56.Controls.Add(this.panelEx59);
            this.panelEx56.Controls.Add(this.panelEx60);
            this.panelEx56.Controls.Add(this.panelEx62);
            this.panelEx56.Controls.Add(this.label57);
            this.panelEx56.Controls.Add(this.label58);
            this.panelEx56.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx56.Location = new System.Drawing.Point(0, 36);
            this.panelEx56.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx56.Name = "panelEx56";
            this.panelEx56.Size = new System.Drawing.Size(1339, 36);
            this.panelEx56.TabIndex = 3;
            this.panelEx56.TabStop = true;
            // 
            // panelEx57
            // 
            this.panelEx57.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx57.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx57.Controls.Add(this.panelEx88);
            this.panelEx57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx57.Location = new System.Drawing.Point(684, 0);
            this.panelEx57.Name = "panelEx57";
            this.panelEx57.Size = new System.Drawing.Size(655, 36);
            this.panelEx57.TabIndex = 121;
            // 
            // panelEx88
            // 
            this.panelEx88.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle20.LineWidth = 0.5F;
            this.panelEx88.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx88.Controls.Add(this.txtEvaluationBidEndTime2);
            this.panelEx88.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx88.Location = new System.Drawing.Point(7, 5);
            this.panelEx88.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx88.Name = "panelEx88";
            this.panelEx88.Size = new System.Drawing.Size(200, 26);
            this.panelEx88.TabIndex = 119;
            // 
            // txtEvaluationBidEndTime2
            // 
            this.txtEvaluationBidEndTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEvaluationBidEndTime2.EditValue = null;
            this.txtEvaluationBidEndTime2.Location = new System.Drawing.Point(5, 2);
            this.txtEvaluationBidEndTime2.Name = "txtEvaluationBidEndTime2";
            this.txtEvaluationBidEndTime2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEvaluationBidEndTime2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEvaluationBidEndTime2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtEvaluationBidEndTime2.Properties.Appearance.Options.UseBackColor = true;
            this.txtEvaluationBidEndTime2.Properties.Appearance.Options.UseFont = true;
            this.txtEvaluationBidEndTime2.Properties.Appearance.Options.UseForeColor = true;
            this.txtEvaluationBidEndTime2.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.txtEvaluationBidEndTime2.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtEvaluationBidEndTime2.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEvaluationBidEndTime2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEvaluationBidEndTime2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEvaluationBidEndTime2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEvaluationBidEndTime2.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtEvaluationBidEndTime2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidEndTime2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEvaluationBidEndTime2.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidEndTime2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEvaluationBidEndTime2.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.txtEvaluationBidEndTime2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtEvaluationBidEndTime2.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtEvaluationBidEndTime2.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.txtEvaluationBidEndTime2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEvaluationBidEndTime2.Size = new System.Drawing.Size(190, 22);
            this.txtEvaluationBidEndTime2.TabIndex = 3;
            // 
            // panelEx59
            // 
            this.panelEx59.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx59.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx59.Controls.Add(this.label63);
            this.panelEx59.Controls.Add(this.label31);
            this.panelEx59.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx59.Location = new System.Drawing.Point(503, 0);
            this.panelEx59.Name = "panelEx59";
            this.panelEx59.Size = new System.Drawing.Size(181, 36);
            this.panelEx59.TabIndex = 120;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label63.ForeColor = System.Drawing.Color.Red;
            this.label63.Location = new System.Drawing.Point(162, 12);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(13, 17);
            this.label63.TabIndex = 122;
            this.label63.Text = "*";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label31.Location = new System.Drawing.Point(29, 10);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 17);
            this.label31.TabIndex = 113;
            this.label31.Text = "预计评标结束时间";
            // 
            // panelEx60
            // 
            this.panelEx60.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle22.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle22.LineWidth = 0.5F;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx60.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx60.Controls.Add(this.panelEx87);
            this.panelEx60.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx60.Location = new System.Drawing.Point(175, 0);
            this.panelEx60.Name = "panelEx60";
            this.panelEx60.Size = new System.Drawing.Size(328, 36);
            this.panelEx60.TabIndex = 119;
            // 
            // panelEx87
            // 
            this.panelEx87.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle23.LineWidth = 0.5F;
            this.panelEx87.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx87.Controls.Add(this.txtEvaluationBidStartTime2);
            this.panelEx87.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx87.Location = new System.Drawing.Point(8, 5);
            this.panelEx87.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx87.Name = "panelEx87";
            this.panelEx87.Size = new System.Drawing.Size(200, 26);
            this.panelEx87.TabIndex = 119;
            // 
            // txtEvaluationBidStartTime2
            // 
            this.txtEvaluationBidStartTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEvaluationBidStartTime2.EditValue = null;
            this.txtEvaluationBidStartTime2.Location = new System.Drawing.Point(5, 2);
            this.txtEvaluationBidStartTime2.Name = "txtEvaluationBidStartTime2";
            this.txtEvaluationBidStartTime2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEvaluationBidStartTime2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEvaluationBidStartTime2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtEvaluationBidStartTime2.Properties.Appearance.Options.UseBackColor = true;
            this.txtEvaluationBidStartTime2.Properties.Appearance.Options.UseFont = true;
            this.txtEvaluationBidStartTime2.Properties.Appearance.Options.UseForeColor = true;
            this.txtEvaluationBidStartTime2.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.txtEvaluationBidStartTime2.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtEvaluationBidStartTime2.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEvaluationBidStartTime2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEvaluationBidStartTime2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEvaluationBidStartTime2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEvaluationBidStartTime2.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtEvaluationBidStartTime2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidStartTime2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEvaluationBidStartTime2.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidStartTime2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEvaluationBidStartTime2.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.txtEvaluationBidStartTime2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtEvaluationBidStartTime2.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtEvaluationBidStartTime2.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.txtEvaluationBidStartTime2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEvaluationBidStartTime2.Size = new System.Drawing.Size(190, 22);
            this.txtEvaluationBidStartTime2.TabIndex = 3;
            // 
            // panelEx62
            // 
            this.panelEx62.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle24.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle24.LineWidth = 0.5F;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx62.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx62.Controls.Add(this.label52);
            this.panelEx62.Controls.Add(this.label47);
            this.panelEx62.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx62.Location = new System.Drawing.Point(0, 0);
            this.panelEx62.Name = "panelEx62";
            this.panelEx62.Size = new System.Drawing.Size(175, 36);
            this.panelEx62.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label52.ForeColor = System.Drawing.Color.Red;
            this.label52.Location = new System.Drawing.Point(155, 11);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(13, 17);
            this.label52.TabIndex = 0;
            this.label52.Text = "*";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label47.Location = new System.Drawing.Point(34, 10);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 17);
            this.label47.TabIndex = 116;
            this.label47.Text = "评标开始时间";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(1036, 10);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(41, 17);
            this.label57.TabIndex = 117;
            this.label57.Text = "0/100";
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.Location = new System.Drawing.Point(1012, 10);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(13, 17);
            this.label58.TabIndex = 116;
            this.label58.Text = "*";
            // 
            // panelEx26
            // 
            tBorderRenderStyle25.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle25.LineWidth = 0.5F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelEx26.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx26.Controls.Add(this.panelEx52);
            this.panelEx26.Controls.Add(this.rbIsExpertBidding);
            this.panelEx26.Controls.Add(this.panelEx81);
            this.panelEx26.Controls.Add(this.rbIsExpertPretrial);
            this.panelEx26.Controls.Add(this.panelEx83);
            this.panelEx26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx26.Location = new System.Drawing.Point(0, 0);
            this.panelEx26.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx26.Name = "panelEx26";
            this.panelEx26.Size = new System.Drawing.Size(1339, 36);
            this.panelEx26.TabIndex = 1;
            this.panelEx26.TabStop = true;
            // 
            // panelEx52
            // 
            this.panelEx52.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle26.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle26.LineWidth = 0.5F;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx52.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx52.Controls.Add(this.label62);
            this.panelEx52.Controls.Add(this.label25);
            this.panelEx52.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx52.Location = new System.Drawing.Point(503, 0);
            this.panelEx52.Name = "panelEx52";
            this.panelEx52.Size = new System.Drawing.Size(181, 36);
            this.panelEx52.TabIndex = 120;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label62.ForeColor = System.Drawing.Color.Red;
            this.label62.Location = new System.Drawing.Point(162, 14);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(13, 17);
            this.label62.TabIndex = 121;
            this.label62.Text = "*";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label25.Location = new System.Drawing.Point(51, 10);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 17);
            this.label25.TabIndex = 113;
            this.label25.Text = "专家类型";
            // 
            // rbIsExpertBidding
            // 
            this.rbIsExpertBidding.AutoSize = true;
            this.rbIsExpertBidding.Checked = true;
            this.rbIsExpertBidding.Location = new System.Drawing.Point(804, 10);
            this.rbIsExpertBidding.Name = "rbIsExpertBidding";
            this.rbIsExpertBidding.Size = new System.Drawing.Size(71, 16);
            this.rbIsExpertBidding.TabIndex = 3;
            this.rbIsExpertBidding.TabStop = true;
            this.rbIsExpertBidding.Text = "评标专家";
            this.rbIsExpertBidding.UseVisualStyleBackColor = true;
            // 
            // panelEx81
            // 
            this.panelEx81.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle27.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle27.LineWidth = 0.5F;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx81.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx81.Controls.Add(this.txtextractApplyCode);
            this.panelEx81.Dock = System.Windows.Forms.DockStyle.Left;
        }
        #endregion
    }
}
