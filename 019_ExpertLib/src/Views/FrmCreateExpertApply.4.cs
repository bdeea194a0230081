/*
 * Lays out the tender-project rows of the form: code and approval text, project name, notice name
 * and link, organize-type and tender-mode pickers, the proof-attachment row, and the start of the
 * contact row. Each row docks to the top, with a label panel and a filled input panel.
 */
using ExpertLib.Views.CommonContro;
using WELRITEC.ExpertLibrary.Datas;
using WELRITEC.ExpertLibrary.Models;
using WELRITEC.ExpertLibrary.Service;
using WELRITEC.ExpertLibrary.Views.CreateExpert;
using WELRITEC.GlobalTimer;
using WELRITEC.XmlLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ExpertLib.ExpertSelection;
using WELRITEC.BaseLibrary.Util;
using Comm.Library;
using Comm.Config;
using Aspose.Words;
using Aspose.Words.Replacing;
using static Comm.Controls.CSearchCondition;
using ExpertLibObjs;
using ExpertLibObjs.CreateExpert;
using ExpertLib.Views.CreateExpert;
using ExpertLib.Views.ExpertPanelController.Models;
using ExpertLib.Views.ExpertPanelController.Views;
using ExpertLib.Views.Models;
using System.Collections.Concurrent;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {
        #region 组件声明

        #region 招标项目基本信息

        /// <summary>
        /// The resource manager only loads the attachment icon, and both the icon and its label
        /// send clicks to picProveAttachment_Click.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateExpertApply));
            this.panelEx3.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowLeftLine = false
            };
            this.panelEx3.Controls.Add(this.panelEx34);
            this.panelEx3.Controls.Add(this.panelEx21);
            this.panelEx3.Controls.Add(this.label19);
            this.panelEx3.Controls.Add(this.label23);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 108);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1339, 36);
            this.panelEx3.TabIndex = 3;
            this.panelEx3.TabStop = true;
            // 
            // panelEx34
            // 
            this.panelEx34.BackColor = System.Drawing.Color.White;
            this.panelEx34.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx34.Controls.Add(this.panelEx36);
            this.panelEx34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx34.Location = new System.Drawing.Point(175, 0);
            this.panelEx34.Name = "panelEx34";
            this.panelEx34.Size = new System.Drawing.Size(1164, 36);
            this.panelEx34.TabIndex = 121;
            // 
            // panelEx36
            // 
            this.panelEx36.BackColor = System.Drawing.Color.White;
            this.panelEx36.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.FromArgb(224, 224, 224),
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx36.Controls.Add(this.panelEx35);
            this.panelEx36.Controls.Add(this.panelEx28);
            this.panelEx36.Controls.Add(this.panelEx27);
            this.panelEx36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx36.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx36.Location = new System.Drawing.Point(0, 0);
            this.panelEx36.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx36.Name = "panelEx36";
            this.panelEx36.Size = new System.Drawing.Size(1164, 36);
            this.panelEx36.TabIndex = 0;
            // 
            // panelEx35
            // 
            this.panelEx35.BackColor = System.Drawing.Color.White;
            this.panelEx35.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx35.Controls.Add(this.txtTenderMode);
            this.panelEx35.Controls.Add(this.comboBoxTenderMode);
            this.panelEx35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx35.Location = new System.Drawing.Point(518, 0);
            this.panelEx35.Name = "panelEx35";
            this.panelEx35.Size = new System.Drawing.Size(646, 36);
            this.panelEx35.TabIndex = 4;
            // 
            // txtTenderMode
            // 
            this.txtTenderMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderMode.BackColor = System.Drawing.Color.White;
            this.txtTenderMode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderMode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderMode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtTenderMode.Location = new System.Drawing.Point(4, 7);
            this.txtTenderMode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderMode.MaxLength = 15;
            this.txtTenderMode.Multiline = true;
            this.txtTenderMode.Name = "txtTenderMode";
            this.txtTenderMode.Size = new System.Drawing.Size(641, 21);
            this.txtTenderMode.TabIndex = 3;
            // 
            // comboBoxTenderMode
            // 
            this.comboBoxTenderMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTenderMode.FormattingEnabled = true;
            this.comboBoxTenderMode.Items.AddRange(new object[] {
                                                                    "公开招标",
                                                                    "邀请招标",
                                                                    "其它形式"});
            this.comboBoxTenderMode.Location = new System.Drawing.Point(9, 6);
            this.comboBoxTenderMode.Name = "comboBoxTenderMode";
            this.comboBoxTenderMode.Size = new System.Drawing.Size(200, 25);
            this.comboBoxTenderMode.TabIndex = 2;
            this.comboBoxTenderMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxTenderMode_SelectedIndexChanged);
            // 
            // panelEx28
            // 
            this.panelEx28.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx28.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx28.Controls.Add(this.label70);
            this.panelEx28.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx28.Location = new System.Drawing.Point(328, 0);
            this.panelEx28.Name = "panelEx28";
            this.panelEx28.Size = new System.Drawing.Size(190, 36);
            this.panelEx28.TabIndex = 3;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label70.Location = new System.Drawing.Point(57, 10);
            this.label70.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(56, 17);
            this.label70.TabIndex = 0;
            this.label70.Text = "招标方式";
            // 
            // panelEx27
            // 
            this.panelEx27.BackColor = System.Drawing.Color.White;
            this.panelEx27.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx27.Controls.Add(this.combTenderOrganizeType);
            this.panelEx27.Controls.Add(this.txtTenderOrganizeType);
            this.panelEx27.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx27.Location = new System.Drawing.Point(0, 0);
            this.panelEx27.Name = "panelEx27";
            this.panelEx27.Size = new System.Drawing.Size(328, 36);
            this.panelEx27.TabIndex = 2;
            // 
            // combTenderOrganizeType
            // 
            this.combTenderOrganizeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTenderOrganizeType.FormattingEnabled = true;
            this.combTenderOrganizeType.Items.AddRange(new object[] {
                                                                        "自行招标",
                                                                        "委托招标",
                                                                        "其它形式"});
            this.combTenderOrganizeType.Location = new System.Drawing.Point(8, 6);
            this.combTenderOrganizeType.Name = "combTenderOrganizeType";
            this.combTenderOrganizeType.Size = new System.Drawing.Size(200, 25);
            this.combTenderOrganizeType.TabIndex = 1;
            this.combTenderOrganizeType.SelectedIndexChanged += new System.EventHandler(this.combTenderOrganizeType_SelectedIndexChanged);
            // 
            // txtTenderOrganizeType
            // 
            this.txtTenderOrganizeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderOrganizeType.BackColor = System.Drawing.Color.White;
            this.txtTenderOrganizeType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderOrganizeType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderOrganizeType.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtTenderOrganizeType.Location = new System.Drawing.Point(3, 8);
            this.txtTenderOrganizeType.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderOrganizeType.MaxLength = 15;
            this.txtTenderOrganizeType.Multiline = true;
            this.txtTenderOrganizeType.Name = "txtTenderOrganizeType";
            this.txtTenderOrganizeType.Size = new System.Drawing.Size(321, 21);
            this.txtTenderOrganizeType.TabIndex = 0;
            // 
            // panelEx21
            // 
            this.panelEx21.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx21.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowTopLine = false
            };
            this.panelEx21.Controls.Add(this.label39);
            this.panelEx21.Controls.Add(this.label38);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx21.Location = new System.Drawing.Point(0, 0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(175, 36);
            this.panelEx21.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.Location = new System.Drawing.Point(158, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(13, 17);
            this.label39.TabIndex = 118;
            this.label39.Text = "*";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label38.Location = new System.Drawing.Point(36, 9);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(88, 18);
            this.label38.TabIndex = 0;
            this.label38.Text = "招标组织形式";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(1036, 10);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 17);
            this.label19.TabIndex = 117;
            this.label19.Text = "0/100";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(1012, 10);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 17);
            this.label23.TabIndex = 116;
            this.label23.Text = "*";
            // 
            // panelEx37
            // 
            this.panelEx37.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F, ShowBottomLine = false, ShowLeftLine = false };
            this.panelEx37.Controls.Add(this.panelEx43);
            this.panelEx37.Controls.Add(this.panelEx44);
            this.panelEx37.Controls.Add(this.panelEx45);
            this.panelEx37.Controls.Add(this.panelEx46);
            this.panelEx37.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx37.Location = new System.Drawing.Point(0, 72);
            this.panelEx37.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx37.Name = "panelEx37";
            this.panelEx37.Size = new System.Drawing.Size(1339, 36);
            this.panelEx37.TabIndex = 2;
            this.panelEx37.TabStop = true;
            // 
            // panelEx43
            // 
            this.panelEx43.BackColor = System.Drawing.Color.White;
            this.panelEx43.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F, ShowLeftLine = false, ShowTopLine = false };
            this.panelEx43.Controls.Add(this.txtNoticeUrl);
            this.panelEx43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx43.Location = new System.Drawing.Point(693, 0);
            this.panelEx43.Name = "panelEx43";
            this.panelEx43.Size = new System.Drawing.Size(646, 36);
            this.panelEx43.TabIndex = 1;
            // 
            // txtNoticeUrl
            // 
            this.txtNoticeUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoticeUrl.BackColor = System.Drawing.Color.White;
            this.txtNoticeUrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeUrl.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtNoticeUrl.Location = new System.Drawing.Point(4, 9);
            this.txtNoticeUrl.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeUrl.MaxLength = 200;
            this.txtNoticeUrl.Name = "txtNoticeUrl";
            this.txtNoticeUrl.Size = new System.Drawing.Size(641, 16);
            this.txtNoticeUrl.TabIndex = 0;
            // 
            // panelEx44
            // 
            this.panelEx44.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx44.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F, ShowLeftLine = false, ShowTopLine = false };
            this.panelEx44.Controls.Add(this.label36);
            this.panelEx44.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx44.Location = new System.Drawing.Point(503, 0);
            this.panelEx44.Name = "panelEx44";
            this.panelEx44.Size = new System.Drawing.Size(190, 36);
            this.panelEx44.TabIndex = 1;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label36.Location = new System.Drawing.Point(57, 10);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(56, 17);
            this.label36.TabIndex = 0;
            this.label36.Text = "公告链接";
            // 
            // panelEx45
            // 
            this.panelEx45.BackColor = System.Drawing.Color.White;
            this.panelEx45.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F, ShowLeftLine = false, ShowTopLine = false };
            this.panelEx45.Controls.Add(this.txtNoticeName);
            this.panelEx45.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx45.Location = new System.Drawing.Point(175, 0);
            this.panelEx45.Name = "panelEx45";
            this.panelEx45.Size = new System.Drawing.Size(328, 36);
            this.panelEx45.TabIndex = 0;
            // 
            // txtNoticeName
            // 
            this.txtNoticeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoticeName.BackColor = System.Drawing.Color.White;
            this.txtNoticeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtNoticeName.Location = new System.Drawing.Point(3, 8);
            this.txtNoticeName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeName.MaxLength = 50;
            this.txtNoticeName.Multiline = true;
            this.txtNoticeName.Name = "txtNoticeName";
            this.txtNoticeName.Size = new System.Drawing.Size(321, 21);
            this.txtNoticeName.TabIndex = 0;
            // 
            // panelEx46
            // 
            this.panelEx46.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx46.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F, ShowTopLine = false };
            this.panelEx46.Controls.Add(this.label35);
            this.panelEx46.Controls.Add(this.label9);
            this.panelEx46.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx46.Location = new System.Drawing.Point(0, 0);
            this.panelEx46.Name = "panelEx46";
            this.panelEx46.Size = new System.Drawing.Size(175, 36);
            this.panelEx46.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(158, 14);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(13, 17);
            this.label35.TabIndex = 1;
            this.label35.Text = "*";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label9.Location = new System.Drawing.Point(36, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "公告名称";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPartOneBody3
            // 
            this.panelPartOneBody3.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowLeftLine = false
            };
            this.panelPartOneBody3.Controls.Add(this.panelEx41);
            this.panelPartOneBody3.Controls.Add(this.panelEx6);
            this.panelPartOneBody3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody3.Location = new System.Drawing.Point(0, 36);
            this.panelPartOneBody3.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody3.Name = "panelPartOneBody3";
            this.panelPartOneBody3.Size = new System.Drawing.Size(1339, 36);
            this.panelPartOneBody3.TabIndex = 1;
            this.panelPartOneBody3.TabStop = true;
            // 
            // panelEx41
            // 
            this.panelEx41.BackColor = System.Drawing.Color.White;
            this.panelEx41.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx41.Controls.Add(this.panelEx42);
            this.panelEx41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx41.Location = new System.Drawing.Point(175, 0);
            this.panelEx41.Name = "panelEx41";
            this.panelEx41.Size = new System.Drawing.Size(1164, 36);
            this.panelEx41.TabIndex = 121;
            // 
            // panelEx42
            // 
            this.panelEx42.BackColor = System.Drawing.Color.White;
            this.panelEx42.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.FromArgb(224, 224, 224),
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx42.Controls.Add(this.txtProjectName);
            this.panelEx42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx42.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx42.Location = new System.Drawing.Point(0, 0);
            this.panelEx42.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx42.Name = "panelEx42";
            this.panelEx42.Size = new System.Drawing.Size(1164, 36);
            this.panelEx42.TabIndex = 0;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.BackColor = System.Drawing.Color.White;
            this.txtProjectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtProjectName.Location = new System.Drawing.Point(3, 8);
            this.txtProjectName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProjectName.MaxLength = 50;
            this.txtProjectName.Multiline = true;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(1157, 21);
            this.txtProjectName.TabIndex = 0;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx6.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowTopLine = false
            };
            this.panelEx6.Controls.Add(this.label34);
            this.panelEx6.Controls.Add(this.label5);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(175, 36);
            this.panelEx6.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(158, 13);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(13, 17);
            this.label34.TabIndex = 0;
            this.label34.Text = "*";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label5.Location = new System.Drawing.Point(36, 10);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "招标项目名称";
            // 
            // panelPartOneBody2
            // 
            this.panelPartOneBody2.BackColor = System.Drawing.Color.White;
            this.panelPartOneBody2.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelPartOneBody2.Controls.Add(this.panelEx13);
            this.panelPartOneBody2.Controls.Add(this.panelEx38);
            this.panelPartOneBody2.Controls.Add(this.panelEx5);
            this.panelPartOneBody2.Controls.Add(this.panelEx9);
            this.panelPartOneBody2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody2.Location = new System.Drawing.Point(0, 0);
            this.panelPartOneBody2.Margin = new System.Windows.Forms.Padding(0);
            this.panelPartOneBody2.Name = "panelPartOneBody2";
            this.panelPartOneBody2.Size = new System.Drawing.Size(1339, 36);
            this.panelPartOneBody2.TabIndex = 0;
            this.panelPartOneBody2.TabStop = true;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.White;
            this.panelEx13.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.FromArgb(224, 224, 224),
                LineWidth = 0.5F,
                ShowLeftLine = false
            };
            this.panelEx13.Controls.Add(this.txtProjectComment);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx13.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx13.Location = new System.Drawing.Point(693, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(646, 36);
            this.panelEx13.TabIndex = 3;
            // 
            // txtProjectComment
            // 
            this.txtProjectComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectComment.BackColor = System.Drawing.Color.White;
            this.txtProjectComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectComment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectComment.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtProjectComment.Location = new System.Drawing.Point(4, 9);
            this.txtProjectComment.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProjectComment.MaxLength = 200;
            this.txtProjectComment.Name = "txtProjectComment";
            this.txtProjectComment.Size = new System.Drawing.Size(641, 16);
            this.txtProjectComment.TabIndex = 0;
            // 
            // panelEx38
            // 
            this.panelEx38.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx38.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx38.Controls.Add(this.label37);
            this.panelEx38.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx38.Location = new System.Drawing.Point(503, 0);
            this.panelEx38.Name = "panelEx38";
            this.panelEx38.Size = new System.Drawing.Size(190, 36);
            this.panelEx38.TabIndex = 3;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label37.Location = new System.Drawing.Point(56, 11);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(56, 17);
            this.label37.TabIndex = 0;
            this.label37.Text = "项目批文";
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            this.panelEx5.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx5.Controls.Add(this.txtTenderProjectCode);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx5.Location = new System.Drawing.Point(175, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(328, 36);
            this.panelEx5.TabIndex = 0;
            // 
            // txtTenderProjectCode
            // 
            this.txtTenderProjectCode.BackColor = System.Drawing.Color.White;
            this.txtTenderProjectCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderProjectCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderProjectCode.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtTenderProjectCode.Location = new System.Drawing.Point(3, 8);
            this.txtTenderProjectCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderProjectCode.MaxLength = 50;
            this.txtTenderProjectCode.Multiline = true;
            this.txtTenderProjectCode.Name = "txtTenderProjectCode";
            this.txtTenderProjectCode.Size = new System.Drawing.Size(321, 21);
            this.txtTenderProjectCode.TabIndex = 0;
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx9.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowTopLine = false
            };
            this.panelEx9.Controls.Add(this.label33);
            this.panelEx9.Controls.Add(this.label2);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(0, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(175, 36);
            this.panelEx9.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point(158, 11);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(13, 17);
            this.label33.TabIndex = 117;
            this.label33.Text = "*";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label2.Location = new System.Drawing.Point(37, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "招标项目编号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPartOneHeader
            // 
            this.panelPartOneHeader.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panelPartOneHeader.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.LightGray, LineWidth = 0.5F };
            this.panelPartOneHeader.Controls.Add(this.button29);
            this.panelPartOneHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneHeader.Location = new System.Drawing.Point(0, 0);
            this.panelPartOneHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneHeader.Name = "panelPartOneHeader";
            this.panelPartOneHeader.Size = new System.Drawing.Size(1339, 42);
            this.panelPartOneHeader.TabIndex = 2;
            // 
            // button29
            // 
            this.button29.FlatAppearance.BorderSize = 0;
            this.button29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button29.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.button29.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button29.Location = new System.Drawing.Point(10, 8);
            this.button29.Margin = new System.Windows.Forms.Padding(4);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(176, 27);
            this.button29.TabIndex = 0;
            this.button29.TabStop = false;
            this.button29.Text = "1、招标项目基本信息";
            this.button29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button29.UseVisualStyleBackColor = true;
            // 
            // panelExAttachment
            // 
            this.panelExAttachment.BackColor = System.Drawing.Color.White;
            this.panelExAttachment.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowTopLine = false
            };
            this.panelExAttachment.Controls.Add(this.panelEx24);
            this.panelExAttachment.Controls.Add(this.panelAddAttachment);
            this.panelExAttachment.Controls.Add(this.panelEx54);
            this.panelExAttachment.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExAttachment.Location = new System.Drawing.Point(0, 331);
            this.panelExAttachment.Margin = new System.Windows.Forms.Padding(4);
            this.panelExAttachment.Name = "panelExAttachment";
            this.panelExAttachment.Size = new System.Drawing.Size(1339, 48);
            this.panelExAttachment.TabIndex = 3;
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = System.Drawing.Color.White;
            this.panelEx24.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx24.Controls.Add(this.panelEx61);
            this.panelEx24.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx24.Location = new System.Drawing.Point(180, 0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panelEx24.Size = new System.Drawing.Size(220, 48);
            this.panelEx24.TabIndex = 64;
            // 
            // panelEx61
            // 
            this.panelEx61.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle { LineColor = Color.FromArgb(0, 137, 229), LineWidth = 1F };
            this.panelEx61.Controls.Add(this.labComboFile);
            this.panelEx61.Controls.Add(this.picComboAttachment);
            this.panelEx61.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx61.Location = new System.Drawing.Point(13, 12);
            this.panelEx61.Name = "panelEx61";
            this.panelEx61.Size = new System.Drawing.Size(204, 25);
            this.panelEx61.TabIndex = 0;
            // 
            // labComboFile
            // 
            this.labComboFile.AutoSize = true;
            this.labComboFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labComboFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labComboFile.ForeColor = System.Drawing.Color.FromArgb(50, 119, 232);
            this.labComboFile.Location = new System.Drawing.Point(27, 4);
            this.labComboFile.Margin = new System.Windows.Forms.Padding(0);
            this.labComboFile.Name = "labComboFile";
            this.labComboFile.Size = new System.Drawing.Size(172, 17);
            this.labComboFile.TabIndex = 0;
            this.labComboFile.Text = "PDF文件(文件大小不超过10M)";
            this.labComboFile.Click += new System.EventHandler(this.picProveAttachment_Click);
            // 
            // picComboAttachment
            // 
            this.picComboAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picComboAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picComboAttachment.Image")));
            this.picComboAttachment.Location = new System.Drawing.Point(6, 4);
            this.picComboAttachment.Name = "picComboAttachment";
            this.picComboAttachment.Size = new System.Drawing.Size(17, 17);
            this.picComboAttachment.TabIndex = 57;
            this.picComboAttachment.TabStop = false;
            this.picComboAttachment.Click += new System.EventHandler(this.picProveAttachment_Click);
            // 
            // panelAddAttachment
            // 
            this.panelAddAttachment.AutoSize = true;
            this.panelAddAttachment.BackColor = System.Drawing.Color.White;
            this.panelAddAttachment.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false
            };
            this.panelAddAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAddAttachment.Location = new System.Drawing.Point(175, 0);
            this.panelAddAttachment.Name = "panelAddAttachment";
            this.panelAddAttachment.Padding = new System.Windows.Forms.Padding(5, 20, 0, 0);
            this.panelAddAttachment.Size = new System.Drawing.Size(5, 48);
            this.panelAddAttachment.TabIndex = 121;
            // 
            // panelEx54
            // 
            this.panelEx54.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx54.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowTopLine = false
            };
            this.panelEx54.Controls.Add(this.label28);
            this.panelEx54.Controls.Add(this.label46);
            this.panelEx54.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx54.Location = new System.Drawing.Point(0, 0);
            this.panelEx54.Name = "panelEx54";
            this.panelEx54.Size = new System.Drawing.Size(175, 48);
            this.panelEx54.TabIndex = 120;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(158, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 17);
            this.label28.TabIndex = 120;
            this.label28.Text = "*";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label46.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label46.Location = new System.Drawing.Point(34, 15);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(123, 18);
            this.label46.TabIndex = 116;
            this.label46.Text = "项目证明材料(公章)";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPartTwoBody
            // 
            this.panelPartTwoBody.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelPartTwoBody.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0F
            };
            this.panelPartTwoBody.Controls.Add(this.panelEx65);
            this.panelPartTwoBody.Controls.Add(this.panelEx32);
            this.panelPartTwoBody.Controls.Add(this.panelEx25);
            this.panelPartTwoBody.Controls.Add(this.panelEx76);
            this.panelPartTwoBody.Controls.Add(this.panelEx56);
            this.panelPartTwoBody.Controls.Add(this.panelEx26);
            this.panelPartTwoBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartTwoBody.Location = new System.Drawing.Point(0, 421);
            this.panelPartTwoBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartTwoBody.Name = "panelPartTwoBody";
            this.panelPartTwoBody.Size = new System.Drawing.Size(1339, 217);
            this.panelPartTwoBody.TabIndex = 5;
            // 
            // panelEx65
            // 
            this.panelEx65.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx65.Controls.Add(this.panelEx66);
            this.panelEx65.Controls.Add(this.panelEx69);
            this.panelEx65.Controls.Add(this.panelEx70);
            this.panelEx65.Controls.Add(this.panelEx72);
            this.panelEx65.Controls.Add(this.label29);
            this.panelEx65.Controls.Add(this.label30);
            this.panelEx65.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx65.Location = new System.Drawing.Point(0, 180);
            this.panelEx65.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx65.Name = "panelEx65";
            this.panelEx65.Size = new System.Drawing.Size(1339, 36);
            this.panelEx65.TabIndex = 7;
            this.panelEx65.TabStop = true;
            // 
            // panelEx66
            // 
            this.panelEx66.BackColor = System.Drawing.Color.White;
            this.panelEx66.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx66.Controls.Add(this.panelEx67);
            this.panelEx66.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx66.Location = new System.Drawing.Point(684, 0);
            this.panelEx66.Name = "panelEx66";
            this.panelEx66.Size = new System.Drawing.Size(655, 36);
            this.panelEx66.TabIndex = 123;
            // 
            // panelEx67
            // 
            this.panelEx67.BackColor = System.Drawing.Color.White;
            this.panelEx67.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.FromArgb(224, 224, 224),
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx67.Controls.Add(this.txtContactsInformation);
            this.panelEx67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx67.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx67.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx67.Location = new System.Drawing.Point(0, 0);
            this.panelEx67.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx67.Name = "panelEx67";
            this.panelEx67.Size = new System.Drawing.Size(655, 36);
            this.panelEx67.TabIndex = 117;
            // 
            // txtContactsInformation
            // 
            this.txtContactsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContactsInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactsInformation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtContactsInformation.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtContactsInformation.Location = new System.Drawing.Point(2, 12);
            this.txtContactsInformation.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtContactsInformation.MaxLength = 30;
            this.txtContactsInformation.Name = "txtContactsInformation";
            this.txtContactsInformation.Size = new System.Drawing.Size(652, 16);
            this.txtContactsInformation.TabIndex = 0;
            // 
            // panelEx69
            // 
            this.panelEx69.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx69.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx69.Controls.Add(this.label59);
            this.panelEx69.Controls.Add(this.label24);
            this.panelEx69.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx69.Location = new System.Drawing.Point(503, 0);
            this.panelEx69.Name = "panelEx69";
            this.panelEx69.Size = new System.Drawing.Size(181, 36);
            this.panelEx69.TabIndex = 122;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(162, 12);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(13, 17);
            this.label59.TabIndex = 120;
            this.label59.Text = "*";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label24.Location = new System.Drawing.Point(60, 10);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 17);
            this.label24.TabIndex = 113;
            this.label24.Text = "联系方式";
            // 
            // panelEx70
            // 
            this.panelEx70.BackColor = System.Drawing.Color.White;
            this.panelEx70.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx70.Controls.Add(this.panelEx71);
            this.panelEx70.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx70.Location = new System.Drawing.Point(175, 0);
            this.panelEx70.Name = "panelEx70";
            this.panelEx70.Size = new System.Drawing.Size(328, 36);
            this.panelEx70.TabIndex = 119;
            // 
            // panelEx71
            // 
            this.panelEx71.BackColor = System.Drawing.Color.White;
            this.panelEx71.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.FromArgb(224, 224, 224),
                LineWidth = 0.5F,
                ShowLeftLine = false,
                ShowTopLine = false
            };
            this.panelEx71.Controls.Add(this.txtapplyName);
            this.panelEx71.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx71.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx71.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx71.Location = new System.Drawing.Point(0, 0);
            this.panelEx71.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx71.Name = "panelEx71";
            this.panelEx71.Size = new System.Drawing.Size(328, 36);
            this.panelEx71.TabIndex = 118;
            // 
            // txtapplyName
            // 
            this.txtapplyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtapplyName.BackColor = System.Drawing.Color.White;
            this.txtapplyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtapplyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtapplyName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtapplyName.Location = new System.Drawing.Point(4, 8);
            this.txtapplyName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtapplyName.MaxLength = 50;
            this.txtapplyName.Multiline = true;
            this.txtapplyName.Name = "txtapplyName";
            this.txtapplyName.Size = new System.Drawing.Size(320, 21);
            this.txtapplyName.TabIndex = 0;
            // 
            // panelEx72
            // 
            this.panelEx72.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx72.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = Color.LightGray,
                LineWidth = 0.5F,
                ShowTopLine = false
            };
            this.panelEx72.Controls.Add(this.label54);
            this.panelEx72.Controls.Add(this.label27);
            this.panelEx72.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx72.Location = new System.Drawing.Point(0, 0);
            this.panelEx72.Name = "panelEx72";
            this.panelEx72.Size = new System.Drawing.Size(175, 36);
            this.panelEx72.TabIndex = 0;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label54.ForeColor = System.Drawing.Color.Red;
            this.label54.Location = new System.Drawing.Point(155, 10);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(13, 17);
            this.label54.TabIndex = 120;
            this.label54.Text = "*";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label27.Location = new System.Drawing.Point(35, 11);
        }
        #endregion

        #endregion
    }
}
