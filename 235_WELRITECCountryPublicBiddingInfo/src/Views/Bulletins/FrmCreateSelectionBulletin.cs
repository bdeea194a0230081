/*
 * Lays out top-docked form rows, each pairing a grey 202-pixel caption cell (a red asterisk beside
 * it) with a white input cell that fills the rest of the row; the row holding the industry and
 * area pickers starts hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using DevControl;
using WELRITEC.CountryPublicBiddingInfo.Controls;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.PublicBiddingInfoService.Model;
using Newtonsoft.Json;
using Comm.Library;
using WELRITEC.BaseLibrary.OfficeHelper;
using Microsoft.Office.Interop.Word;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json.Linq;
using PropertyItem = System.Drawing.Imaging.PropertyItem;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateSelectionBulletin : Form
    {
        /// <summary>
        /// Each row panel gets its own TBorderRenderStyle instance, so changing one panel's border
        /// lines leaves the others unchanged.
        /// </summary>
        private void InitializeComponentPart3()
        {
            TBorderRenderStyle tPanelBorderRenderStyle34 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle35 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle36 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle37 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle38 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle39 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle40 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle41 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle42 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle43 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle44 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle45 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle46 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle47 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle48 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle49 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle50 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle51 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle52 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle53 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle54 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle55 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle56 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle57 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle58 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle59 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle60 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle61 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle62 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle63 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle64 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle65 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle66 = new TBorderRenderStyle();
            TBorderRenderStyle tPanelBorderRenderStyle67 = new TBorderRenderStyle();
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 116;
            this.label5.Text = "公告建立时间";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(185, 10);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(13, 17);
            this.label35.TabIndex = 115;
            this.label35.Text = "*";
            // 
            // panelPartOneBody3
            // 
            tPanelBorderRenderStyle34.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle34.LineWidth = 0.5F;
            tPanelBorderRenderStyle34.ShowBottomLine = false;
            tPanelBorderRenderStyle34.ShowLeftLine = false;
            this.panelPartOneBody3.BorderRenderStyle = tPanelBorderRenderStyle34;
            this.panelPartOneBody3.Controls.Add(this.panelEx11);
            this.panelPartOneBody3.Controls.Add(this.panelEx40);
            this.panelPartOneBody3.Controls.Add(this.panelEx12);
            this.panelPartOneBody3.Controls.Add(this.panelEx39);
            this.panelPartOneBody3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody3.Location = new System.Drawing.Point(0, 412);
            this.panelPartOneBody3.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody3.Name = "panelPartOneBody3";
            this.panelPartOneBody3.Size = new System.Drawing.Size(1345, 36);
            this.panelPartOneBody3.TabIndex = 5;
            this.panelPartOneBody3.TabStop = true;
            this.panelPartOneBody3.Visible = false;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle35.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle35.LineWidth = 0.5F;
            tPanelBorderRenderStyle35.ShowLeftLine = false;
            tPanelBorderRenderStyle35.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tPanelBorderRenderStyle35;
            this.panelEx11.Controls.Add(this.panelEx1);
            this.panelEx11.Controls.Add(this.btnSelectArea);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(642, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(703, 36);
            this.panelEx11.TabIndex = 122;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.WhiteSmoke;
            tPanelBorderRenderStyle36.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle36.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tPanelBorderRenderStyle36;
            this.panelEx1.Controls.Add(this.txtProjectAreaName);
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx1.Location = new System.Drawing.Point(4, 3);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(198, 30);
            this.panelEx1.TabIndex = 0;
            // 
            // txtProjectAreaName
            // 
            this.txtProjectAreaName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectAreaName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtProjectAreaName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectAreaName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectAreaName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtProjectAreaName.Location = new System.Drawing.Point(3, 7);
            this.txtProjectAreaName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProjectAreaName.MaxLength = 50;
            this.txtProjectAreaName.Name = "txtProjectAreaName";
            this.txtProjectAreaName.ReadOnly = true;
            this.txtProjectAreaName.Size = new System.Drawing.Size(191, 16);
            this.txtProjectAreaName.TabIndex = 1;
            this.txtProjectAreaName.TabStop = false;
            // 
            // btnSelectArea
            // 
            this.btnSelectArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelectArea.Location = new System.Drawing.Point(210, 5);
            this.btnSelectArea.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectArea.Name = "btnSelectArea";
            this.btnSelectArea.Size = new System.Drawing.Size(45, 27);
            this.btnSelectArea.TabIndex = 7;
            this.btnSelectArea.Text = "选择";
            this.btnSelectArea.UseVisualStyleBackColor = true;
            this.btnSelectArea.Click += new System.EventHandler(this.btnSelectArea_Click);
            // 
            // panelEx40
            // 
            this.panelEx40.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle37.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle37.LineWidth = 0.5F;
            tPanelBorderRenderStyle37.ShowLeftLine = false;
            tPanelBorderRenderStyle37.ShowTopLine = false;
            this.panelEx40.BorderRenderStyle = tPanelBorderRenderStyle37;
            this.panelEx40.Controls.Add(this.label11);
            this.panelEx40.Controls.Add(this.label14);
            this.panelEx40.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx40.Location = new System.Drawing.Point(471, 0);
            this.panelEx40.Name = "panelEx40";
            this.panelEx40.Size = new System.Drawing.Size(171, 36);
            this.panelEx40.TabIndex = 121;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(148, 10);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 17);
            this.label11.TabIndex = 116;
            this.label11.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label14.Location = new System.Drawing.Point(45, 10);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 17);
            this.label14.TabIndex = 117;
            this.label14.Text = "所在行政区域";
            // 
            // panelEx12
            // 
            this.panelEx12.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle38.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle38.LineWidth = 0.5F;
            tPanelBorderRenderStyle38.ShowLeftLine = false;
            tPanelBorderRenderStyle38.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tPanelBorderRenderStyle38;
            this.panelEx12.Controls.Add(this.panelEx3);
            this.panelEx12.Controls.Add(this.btnIndustryCategory);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(202, 0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(269, 36);
            this.panelEx12.TabIndex = 120;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.WhiteSmoke;
            tPanelBorderRenderStyle39.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle39.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tPanelBorderRenderStyle39;
            this.panelEx3.Controls.Add(this.txtIndustryCategory);
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx3.Location = new System.Drawing.Point(3, 3);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(198, 30);
            this.panelEx3.TabIndex = 115;
            // 
            // txtIndustryCategory
            // 
            this.txtIndustryCategory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIndustryCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIndustryCategory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtIndustryCategory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtIndustryCategory.Location = new System.Drawing.Point(3, 7);
            this.txtIndustryCategory.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtIndustryCategory.MaxLength = 50;
            this.txtIndustryCategory.Name = "txtIndustryCategory";
            this.txtIndustryCategory.ReadOnly = true;
            this.txtIndustryCategory.Size = new System.Drawing.Size(191, 16);
            this.txtIndustryCategory.TabIndex = 1;
            this.txtIndustryCategory.TabStop = false;
            // 
            // btnIndustryCategory
            // 
            this.btnIndustryCategory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndustryCategory.Location = new System.Drawing.Point(211, 5);
            this.btnIndustryCategory.Margin = new System.Windows.Forms.Padding(4);
            this.btnIndustryCategory.Name = "btnIndustryCategory";
            this.btnIndustryCategory.Size = new System.Drawing.Size(45, 27);
            this.btnIndustryCategory.TabIndex = 6;
            this.btnIndustryCategory.Text = "选择";
            this.btnIndustryCategory.UseVisualStyleBackColor = true;
            this.btnIndustryCategory.Click += new System.EventHandler(this.btnIndustryCategory_Click);
            // 
            // panelEx39
            // 
            this.panelEx39.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle40.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle40.LineWidth = 0.5F;
            tPanelBorderRenderStyle40.ShowTopLine = false;
            this.panelEx39.BorderRenderStyle = tPanelBorderRenderStyle40;
            this.panelEx39.Controls.Add(this.label21);
            this.panelEx39.Controls.Add(this.label13);
            this.panelEx39.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx39.Location = new System.Drawing.Point(0, 0);
            this.panelEx39.Name = "panelEx39";
            this.panelEx39.Size = new System.Drawing.Size(202, 36);
            this.panelEx39.TabIndex = 119;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label21.Location = new System.Drawing.Point(61, 9);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 17);
            this.label21.TabIndex = 116;
            this.label21.Text = "所属行业分类";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(185, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 17);
            this.label13.TabIndex = 115;
            this.label13.Text = "*";
            // 
            // panelPartOneBody2
            // 
            tPanelBorderRenderStyle41.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle41.LineWidth = 0.5F;
            tPanelBorderRenderStyle41.ShowBottomLine = false;
            this.panelPartOneBody2.BorderRenderStyle = tPanelBorderRenderStyle41;
            this.panelPartOneBody2.Controls.Add(this.panelEx10);
            this.panelPartOneBody2.Controls.Add(this.panelEx7);
            this.panelPartOneBody2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody2.Location = new System.Drawing.Point(0, 332);
            this.panelPartOneBody2.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody2.Name = "panelPartOneBody2";
            this.panelPartOneBody2.Size = new System.Drawing.Size(1345, 80);
            this.panelPartOneBody2.TabIndex = 4;
            this.panelPartOneBody2.TabStop = true;
            // 
            // panelEx10
            // 
            this.panelEx10.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle42.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle42.LineWidth = 0.5F;
            tPanelBorderRenderStyle42.ShowLeftLine = false;
            tPanelBorderRenderStyle42.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tPanelBorderRenderStyle42;
            this.panelEx10.Controls.Add(this.panelEx104);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx10.Location = new System.Drawing.Point(202, 0);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1143, 80);
            this.panelEx10.TabIndex = 1;
            // 
            // panelEx104
            // 
            this.panelEx104.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx104.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle43.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle43.LineWidth = 0.5F;
            this.panelEx104.BorderRenderStyle = tPanelBorderRenderStyle43;
            this.panelEx104.Controls.Add(this.txtBulletinContent);
            this.panelEx104.Controls.Add(this.lblNoticeContentLength);
            this.panelEx104.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx104.Location = new System.Drawing.Point(3, 4);
            this.panelEx104.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx104.Name = "panelEx104";
            this.panelEx104.Size = new System.Drawing.Size(1085, 73);
            this.panelEx104.TabIndex = 119;
            // 
            // lblNoticeContentLength
            // 
            this.lblNoticeContentLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoticeContentLength.AutoSize = true;
            this.lblNoticeContentLength.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNoticeContentLength.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoticeContentLength.ForeColor = System.Drawing.Color.Black;
            this.lblNoticeContentLength.Location = new System.Drawing.Point(1006, 28);
            this.lblNoticeContentLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoticeContentLength.Name = "lblNoticeContentLength";
            this.lblNoticeContentLength.Size = new System.Drawing.Size(55, 17);
            this.lblNoticeContentLength.TabIndex = 122;
            this.lblNoticeContentLength.Text = "0/10000";
            this.lblNoticeContentLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle44.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle44.LineWidth = 0.5F;
            tPanelBorderRenderStyle44.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tPanelBorderRenderStyle44;
            this.panelEx7.Controls.Add(this.label15);
            this.panelEx7.Controls.Add(this.label12);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(202, 80);
            this.panelEx7.TabIndex = 119;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label15.Location = new System.Drawing.Point(73, 32);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 117;
            this.label15.Text = "合同内容";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(185, 32);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 17);
            this.label12.TabIndex = 115;
            this.label12.Text = "*";
            // 
            // panelEx113
            // 
            this.panelEx113.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle45.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle45.LineWidth = 0.5F;
            tPanelBorderRenderStyle45.ShowLeftLine = false;
            tPanelBorderRenderStyle45.ShowTopLine = false;
            this.panelEx113.BorderRenderStyle = tPanelBorderRenderStyle45;
            this.panelEx113.Controls.Add(this.panelEx114);
            this.panelEx113.Controls.Add(this.panelEx116);
            this.panelEx113.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx113.Location = new System.Drawing.Point(0, 296);
            this.panelEx113.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx113.Name = "panelEx113";
            this.panelEx113.Size = new System.Drawing.Size(1345, 36);
            this.panelEx113.TabIndex = 12;
            this.panelEx113.TabStop = true;
            // 
            // panelEx114
            // 
            this.panelEx114.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle46.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle46.LineWidth = 0.5F;
            tPanelBorderRenderStyle46.ShowLeftLine = false;
            tPanelBorderRenderStyle46.ShowTopLine = false;
            this.panelEx114.BorderRenderStyle = tPanelBorderRenderStyle46;
            this.panelEx114.Controls.Add(this.panelEx115);
            this.panelEx114.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx114.Location = new System.Drawing.Point(202, 0);
            this.panelEx114.Name = "panelEx114";
            this.panelEx114.Size = new System.Drawing.Size(1143, 36);
            this.panelEx114.TabIndex = 119;
            // 
            // panelEx115
            // 
            this.panelEx115.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx115.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle47.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle47.LineWidth = 0.5F;
            this.panelEx115.BorderRenderStyle = tPanelBorderRenderStyle47;
            this.panelEx115.Controls.Add(this.label84);
            this.panelEx115.Controls.Add(this.txtContractName);
            this.panelEx115.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx115.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx115.Location = new System.Drawing.Point(3, 3);
            this.panelEx115.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx115.Name = "panelEx115";
            this.panelEx115.Size = new System.Drawing.Size(1085, 30);
            this.panelEx115.TabIndex = 118;
            // 
            // label84
            // 
            this.label84.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label84.AutoSize = true;
            this.label84.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label84.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.Location = new System.Drawing.Point(1136, 7);
            this.label84.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(41, 17);
            this.label84.TabIndex = 120;
            this.label84.Text = "0/300";
            // 
            // txtContractName
            // 
            this.txtContractName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContractName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContractName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtContractName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtContractName.Location = new System.Drawing.Point(4, 7);
            this.txtContractName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtContractName.MaxLength = 300;
            this.txtContractName.Name = "txtContractName";
            this.txtContractName.Size = new System.Drawing.Size(1070, 16);
            this.txtContractName.TabIndex = 4;
            // 
            // panelEx116
            // 
            this.panelEx116.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle48.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle48.LineWidth = 0.5F;
            tPanelBorderRenderStyle48.ShowTopLine = false;
            this.panelEx116.BorderRenderStyle = tPanelBorderRenderStyle48;
            this.panelEx116.Controls.Add(this.lblContractName);
            this.panelEx116.Controls.Add(this.label86);
            this.panelEx116.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx116.Location = new System.Drawing.Point(0, 0);
            this.panelEx116.Name = "panelEx116";
            this.panelEx116.Size = new System.Drawing.Size(202, 36);
            this.panelEx116.TabIndex = 118;
            // 
            // lblContractName
            // 
            this.lblContractName.AutoSize = true;
            this.lblContractName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContractName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblContractName.Location = new System.Drawing.Point(73, 10);
            this.lblContractName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContractName.Name = "lblContractName";
            this.lblContractName.Size = new System.Drawing.Size(56, 17);
            this.lblContractName.TabIndex = 116;
            this.lblContractName.Text = "合同名称";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label86.ForeColor = System.Drawing.Color.Red;
            this.label86.Location = new System.Drawing.Point(185, 10);
            this.label86.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(13, 17);
            this.label86.TabIndex = 115;
            this.label86.Text = "*";
            // 
            // panelEx117
            // 
            this.panelEx117.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle49.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle49.LineWidth = 0.5F;
            tPanelBorderRenderStyle49.ShowLeftLine = false;
            tPanelBorderRenderStyle49.ShowTopLine = false;
            this.panelEx117.BorderRenderStyle = tPanelBorderRenderStyle49;
            this.panelEx117.Controls.Add(this.panelEx118);
            this.panelEx117.Controls.Add(this.panelEx120);
            this.panelEx117.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx117.Location = new System.Drawing.Point(0, 260);
            this.panelEx117.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx117.Name = "panelEx117";
            this.panelEx117.Size = new System.Drawing.Size(1345, 36);
            this.panelEx117.TabIndex = 13;
            this.panelEx117.TabStop = true;
            // 
            // panelEx118
            // 
            this.panelEx118.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle50.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle50.LineWidth = 0.5F;
            tPanelBorderRenderStyle50.ShowLeftLine = false;
            tPanelBorderRenderStyle50.ShowTopLine = false;
            this.panelEx118.BorderRenderStyle = tPanelBorderRenderStyle50;
            this.panelEx118.Controls.Add(this.panelEx119);
            this.panelEx118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx118.Location = new System.Drawing.Point(202, 0);
            this.panelEx118.Name = "panelEx118";
            this.panelEx118.Size = new System.Drawing.Size(1143, 36);
            this.panelEx118.TabIndex = 119;
            // 
            // panelEx119
            // 
            this.panelEx119.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx119.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle51.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle51.LineWidth = 0.5F;
            this.panelEx119.BorderRenderStyle = tPanelBorderRenderStyle51;
            this.panelEx119.Controls.Add(this.label87);
            this.panelEx119.Controls.Add(this.txtContractCode);
            this.panelEx119.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx119.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx119.Location = new System.Drawing.Point(3, 3);
            this.panelEx119.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx119.Name = "panelEx119";
            this.panelEx119.Size = new System.Drawing.Size(1085, 30);
            this.panelEx119.TabIndex = 118;
            // 
            // label87
            // 
            this.label87.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label87.AutoSize = true;
            this.label87.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label87.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label87.ForeColor = System.Drawing.Color.Black;
            this.label87.Location = new System.Drawing.Point(1136, 7);
            this.label87.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(41, 17);
            this.label87.TabIndex = 120;
            this.label87.Text = "0/300";
            // 
            // txtContractCode
            // 
            this.txtContractCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContractCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContractCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtContractCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtContractCode.Location = new System.Drawing.Point(4, 7);
            this.txtContractCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtContractCode.MaxLength = 300;
            this.txtContractCode.Name = "txtContractCode";
            this.txtContractCode.Size = new System.Drawing.Size(1070, 16);
            this.txtContractCode.TabIndex = 4;
            // 
            // panelEx120
            // 
            this.panelEx120.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle52.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle52.LineWidth = 0.5F;
            tPanelBorderRenderStyle52.ShowTopLine = false;
            this.panelEx120.BorderRenderStyle = tPanelBorderRenderStyle52;
            this.panelEx120.Controls.Add(this.lblContractCode);
            this.panelEx120.Controls.Add(this.label89);
            this.panelEx120.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx120.Location = new System.Drawing.Point(0, 0);
            this.panelEx120.Name = "panelEx120";
            this.panelEx120.Size = new System.Drawing.Size(202, 36);
            this.panelEx120.TabIndex = 118;
            // 
            // lblContractCode
            // 
            this.lblContractCode.AutoSize = true;
            this.lblContractCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContractCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblContractCode.Location = new System.Drawing.Point(73, 10);
            this.lblContractCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContractCode.Name = "lblContractCode";
            this.lblContractCode.Size = new System.Drawing.Size(56, 17);
            this.lblContractCode.TabIndex = 116;
            this.lblContractCode.Text = "合同编号";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label89.ForeColor = System.Drawing.Color.Red;
            this.label89.Location = new System.Drawing.Point(185, 10);
            this.label89.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(13, 17);
            this.label89.TabIndex = 115;
            this.label89.Text = "*";
            // 
            // panelPartOneBody1
            // 
            this.panelPartOneBody1.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle53.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle53.LineWidth = 0.5F;
            tPanelBorderRenderStyle53.ShowLeftLine = false;
            tPanelBorderRenderStyle53.ShowTopLine = false;
            this.panelPartOneBody1.BorderRenderStyle = tPanelBorderRenderStyle53;
            this.panelPartOneBody1.Controls.Add(this.panelEx2);
            this.panelPartOneBody1.Controls.Add(this.panelEx5);
            this.panelPartOneBody1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody1.Location = new System.Drawing.Point(0, 224);
            this.panelPartOneBody1.Margin = new System.Windows.Forms.Padding(0);
            this.panelPartOneBody1.Name = "panelPartOneBody1";
            this.panelPartOneBody1.Size = new System.Drawing.Size(1345, 36);
            this.panelPartOneBody1.TabIndex = 3;
            this.panelPartOneBody1.TabStop = true;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle54.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle54.LineWidth = 0.5F;
            tPanelBorderRenderStyle54.ShowLeftLine = false;
            tPanelBorderRenderStyle54.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tPanelBorderRenderStyle54;
            this.panelEx2.Controls.Add(this.panelEx35);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(202, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1143, 36);
            this.panelEx2.TabIndex = 119;
            // 
            // panelEx35
            // 
            this.panelEx35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx35.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle55.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle55.LineWidth = 0.5F;
            this.panelEx35.BorderRenderStyle = tPanelBorderRenderStyle55;
            this.panelEx35.Controls.Add(this.lblTenderNameLength);
            this.panelEx35.Controls.Add(this.txtNoticeContent);
            this.panelEx35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx35.Location = new System.Drawing.Point(3, 3);
            this.panelEx35.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx35.Name = "panelEx35";
            this.panelEx35.Size = new System.Drawing.Size(1085, 30);
            this.panelEx35.TabIndex = 118;
            // 
            // lblTenderNameLength
            // 
            this.lblTenderNameLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTenderNameLength.AutoSize = true;
            this.lblTenderNameLength.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTenderNameLength.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderNameLength.ForeColor = System.Drawing.Color.Black;
            this.lblTenderNameLength.Location = new System.Drawing.Point(1136, 7);
            this.lblTenderNameLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTenderNameLength.Name = "lblTenderNameLength";
            this.lblTenderNameLength.Size = new System.Drawing.Size(41, 17);
            this.lblTenderNameLength.TabIndex = 120;
            this.lblTenderNameLength.Text = "0/300";
            // 
            // txtNoticeContent
            // 
            this.txtNoticeContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoticeContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtNoticeContent.Location = new System.Drawing.Point(4, 7);
            this.txtNoticeContent.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeContent.MaxLength = 300;
            this.txtNoticeContent.Name = "txtNoticeContent";
            this.txtNoticeContent.Size = new System.Drawing.Size(1070, 16);
            this.txtNoticeContent.TabIndex = 4;
            this.txtNoticeContent.TextChanged += new System.EventHandler(this.txtBulletinName_TextChanged);
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle56.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle56.LineWidth = 0.5F;
            tPanelBorderRenderStyle56.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tPanelBorderRenderStyle56;
            this.panelEx5.Controls.Add(this.label2);
            this.panelEx5.Controls.Add(this.label18);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(202, 36);
            this.panelEx5.TabIndex = 118;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label2.Location = new System.Drawing.Point(73, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 116;
            this.label2.Text = "公告名称";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(185, 10);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 17);
            this.label18.TabIndex = 115;
            this.label18.Text = "*";
            // 
            // panelPartOneBody5
            // 
            tPanelBorderRenderStyle57.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle57.LineWidth = 0.5F;
            tPanelBorderRenderStyle57.ShowBottomLine = false;
            tPanelBorderRenderStyle57.ShowLeftLine = false;
            this.panelPartOneBody5.BorderRenderStyle = tPanelBorderRenderStyle57;
            this.panelPartOneBody5.Controls.Add(this.panelEx34);
            this.panelPartOneBody5.Controls.Add(this.panelEx21);
            this.panelPartOneBody5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody5.Location = new System.Drawing.Point(0, 188);
            this.panelPartOneBody5.Margin = new System.Windows.Forms.Padding(0);
            this.panelPartOneBody5.Name = "panelPartOneBody5";
            this.panelPartOneBody5.Size = new System.Drawing.Size(1345, 36);
            this.panelPartOneBody5.TabIndex = 2;
            this.panelPartOneBody5.TabStop = true;
            // 
            // panelEx34
            // 
            this.panelEx34.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle58.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle58.LineWidth = 0.5F;
            tPanelBorderRenderStyle58.ShowLeftLine = false;
            tPanelBorderRenderStyle58.ShowTopLine = false;
            this.panelEx34.BorderRenderStyle = tPanelBorderRenderStyle58;
            this.panelEx34.Controls.Add(this.label1);
            this.panelEx34.Controls.Add(this.panelEx44);
            this.panelEx34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx34.Location = new System.Drawing.Point(202, 0);
            this.panelEx34.Name = "panelEx34";
            this.panelEx34.Size = new System.Drawing.Size(1143, 36);
            this.panelEx34.TabIndex = 121;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(284, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 17);
            this.label1.TabIndex = 116;
            this.label1.Text = "（招标人或者代理机构发布公告所使用的编号）";
            // 
            // panelEx44
            // 
            this.panelEx44.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle59.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle59.LineWidth = 0.5F;
            this.panelEx44.BorderRenderStyle = tPanelBorderRenderStyle59;
            this.panelEx44.Controls.Add(this.txtTenderCode);
            this.panelEx44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx44.Location = new System.Drawing.Point(3, 3);
            this.panelEx44.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx44.Name = "panelEx44";
            this.panelEx44.Size = new System.Drawing.Size(257, 30);
            this.panelEx44.TabIndex = 117;
            // 
            // txtTenderCode
            // 
            this.txtTenderCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderCode.Location = new System.Drawing.Point(4, 7);
            this.txtTenderCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderCode.MaxLength = 600;
            this.txtTenderCode.Name = "txtTenderCode";
            this.txtTenderCode.Size = new System.Drawing.Size(247, 16);
            this.txtTenderCode.TabIndex = 3;
            // 
            // panelEx21
            // 
            this.panelEx21.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle60.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle60.LineWidth = 0.5F;
            tPanelBorderRenderStyle60.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tPanelBorderRenderStyle60;
            this.panelEx21.Controls.Add(this.label9);
            this.panelEx21.Controls.Add(this.label24);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx21.Location = new System.Drawing.Point(0, 0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(202, 36);
            this.panelEx21.TabIndex = 118;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label9.Location = new System.Drawing.Point(73, 8);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 116;
            this.label9.Text = "招标编号";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(185, 10);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 17);
            this.label24.TabIndex = 115;
            this.label24.Text = "*";
            // 
            // panelEx101
            // 
            this.panelEx101.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle61.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle61.LineWidth = 0.5F;
            tPanelBorderRenderStyle61.ShowLeftLine = false;
            tPanelBorderRenderStyle61.ShowTopLine = false;
            this.panelEx101.BorderRenderStyle = tPanelBorderRenderStyle61;
            this.panelEx101.Controls.Add(this.panelEx102);
            this.panelEx101.Controls.Add(this.panelEx108);
            this.panelEx101.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx101.Location = new System.Drawing.Point(0, 152);
            this.panelEx101.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx101.Name = "panelEx101";
            this.panelEx101.Size = new System.Drawing.Size(1345, 36);
            this.panelEx101.TabIndex = 11;
            this.panelEx101.TabStop = true;
            // 
            // panelEx102
            // 
            this.panelEx102.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle62.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle62.LineWidth = 0.5F;
            tPanelBorderRenderStyle62.ShowLeftLine = false;
            tPanelBorderRenderStyle62.ShowTopLine = false;
            this.panelEx102.BorderRenderStyle = tPanelBorderRenderStyle62;
            this.panelEx102.Controls.Add(this.panelEx105);
            this.panelEx102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx102.Location = new System.Drawing.Point(202, 0);
            this.panelEx102.Name = "panelEx102";
            this.panelEx102.Size = new System.Drawing.Size(1143, 36);
            this.panelEx102.TabIndex = 119;
            // 
            // panelEx105
            // 
            this.panelEx105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx105.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle63.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tPanelBorderRenderStyle63.LineWidth = 0.5F;
            this.panelEx105.BorderRenderStyle = tPanelBorderRenderStyle63;
            this.panelEx105.Controls.Add(this.label80);
            this.panelEx105.Controls.Add(this.txtYHLoanCode);
            this.panelEx105.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx105.Location = new System.Drawing.Point(3, 3);
            this.panelEx105.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx105.Name = "panelEx105";
            this.panelEx105.Size = new System.Drawing.Size(1085, 30);
            this.panelEx105.TabIndex = 118;
            // 
            // label80
            // 
            this.label80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label80.AutoSize = true;
            this.label80.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(1136, 7);
            this.label80.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(41, 17);
            this.label80.TabIndex = 120;
            this.label80.Text = "0/300";
            // 
            // txtYHLoanCode
            // 
            this.txtYHLoanCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtYHLoanCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYHLoanCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtYHLoanCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtYHLoanCode.Location = new System.Drawing.Point(4, 7);
            this.txtYHLoanCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtYHLoanCode.MaxLength = 300;
            this.txtYHLoanCode.Name = "txtYHLoanCode";
            this.txtYHLoanCode.Size = new System.Drawing.Size(1070, 16);
            this.txtYHLoanCode.TabIndex = 4;
            // 
            // panelEx108
            // 
            this.panelEx108.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle64.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle64.LineWidth = 0.5F;
            tPanelBorderRenderStyle64.ShowTopLine = false;
            this.panelEx108.BorderRenderStyle = tPanelBorderRenderStyle64;
            this.panelEx108.Controls.Add(this.lblYHLoanCode);
            this.panelEx108.Controls.Add(this.label83);
            this.panelEx108.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx108.Location = new System.Drawing.Point(0, 0);
            this.panelEx108.Name = "panelEx108";
            this.panelEx108.Size = new System.Drawing.Size(202, 36);
            this.panelEx108.TabIndex = 118;
            // 
            // lblYHLoanCode
            // 
            this.lblYHLoanCode.AutoSize = true;
            this.lblYHLoanCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHLoanCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblYHLoanCode.Location = new System.Drawing.Point(49, 10);
            this.lblYHLoanCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYHLoanCode.Name = "lblYHLoanCode";
            this.lblYHLoanCode.Size = new System.Drawing.Size(104, 17);
            this.lblYHLoanCode.TabIndex = 116;
            this.lblYHLoanCode.Text = "亚行项目贷款编号";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label83.ForeColor = System.Drawing.Color.Red;
            this.label83.Location = new System.Drawing.Point(185, 10);
            this.label83.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(13, 17);
            this.label83.TabIndex = 115;
            this.label83.Text = "*";
            // 
            // panelPartOneBody6
            // 
            tPanelBorderRenderStyle65.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle65.LineWidth = 0.5F;
            tPanelBorderRenderStyle65.ShowBottomLine = false;
            tPanelBorderRenderStyle65.ShowLeftLine = false;
            this.panelPartOneBody6.BorderRenderStyle = tPanelBorderRenderStyle65;
            this.panelPartOneBody6.Controls.Add(this.panelEx45);
            this.panelPartOneBody6.Controls.Add(this.panelEx47);
            this.panelPartOneBody6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody6.Location = new System.Drawing.Point(0, 72);
            this.panelPartOneBody6.Margin = new System.Windows.Forms.Padding(0);
            this.panelPartOneBody6.Name = "panelPartOneBody6";
            this.panelPartOneBody6.Size = new System.Drawing.Size(1345, 80);
            this.panelPartOneBody6.TabIndex = 1;
            this.panelPartOneBody6.TabStop = true;
            // 
            // panelEx45
            // 
            this.panelEx45.BackColor = System.Drawing.Color.White;
            tPanelBorderRenderStyle66.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle66.LineWidth = 0.5F;
            tPanelBorderRenderStyle66.ShowLeftLine = false;
            tPanelBorderRenderStyle66.ShowTopLine = false;
            this.panelEx45.BorderRenderStyle = tPanelBorderRenderStyle66;
            this.panelEx45.Controls.Add(this.flowLayoutPanelPack);
            this.panelEx45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx45.Location = new System.Drawing.Point(202, 0);
            this.panelEx45.Name = "panelEx45";
            this.panelEx45.Size = new System.Drawing.Size(1143, 80);
            this.panelEx45.TabIndex = 121;
            // 
            // flowLayoutPanelPack
            // 
            this.flowLayoutPanelPack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelPack.AutoScroll = true;
            this.flowLayoutPanelPack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flowLayoutPanelPack.Location = new System.Drawing.Point(3, 2);
            this.flowLayoutPanelPack.Name = "flowLayoutPanelPack";
            this.flowLayoutPanelPack.Size = new System.Drawing.Size(1085, 75);
            this.flowLayoutPanelPack.TabIndex = 2;
            // 
            // panelEx47
            // 
            this.panelEx47.BackColor = System.Drawing.SystemColors.Control;
            tPanelBorderRenderStyle67.LineColor = System.Drawing.Color.LightGray;
            tPanelBorderRenderStyle67.LineWidth = 0.5F;
            tPanelBorderRenderStyle67.ShowTopLine = false;
            this.panelEx47.BorderRenderStyle = tPanelBorderRenderStyle67;
            this.panelEx47.Controls.Add(this.label30);
            this.panelEx47.Controls.Add(this.label51);
            this.panelEx47.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx47.Location = new System.Drawing.Point(0, 0);
            this.panelEx47.Name = "panelEx47";
            this.panelEx47.Size = new System.Drawing.Size(202, 80);
            this.panelEx47.TabIndex = 118;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label30.Location = new System.Drawing.Point(43, 32);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 17);
            this.label30.TabIndex = 116;
        }
    }
}
