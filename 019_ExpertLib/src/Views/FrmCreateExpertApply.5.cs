/*
 * Sets up the lower part of the expert extraction application form: code and time fields, the
 * condition and avoided-unit lists, the save and submit buttons, and a hidden upload overlay. It
 * wires their event handlers and then resumes layout on every panel.
 */
using Comm.Controls;
using Comm.Controls.VCL;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ExpertLib.Common;
using ExpertLib.Helper;
using ExpertLib.Helper.Comm;
using ExpertLib.NetService;
using ExpertLib.OrganizationService;
using ExpertLib.ToolUI.Forms.ExtractExpert;
using ExpertLib.ViewControl;
using WELRITEC.EntityAccess;
using WELRITEC.ExpertLibrary.Common;
using WELRITEC.GlobalTimer.Helpers;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExpertLib.Views
{
    /// <summary>
    /// 创建专家抽取申请
    /// </summary>
    public partial class FrmCreateExpertApply : Form
    {

        #region 私有方法

        #region 初始化面板方法

        /// <summary>
        /// pnlUpload is added before pnlContent so it sits above the filled content panel when
        /// shown. The ResumeLayout and EndInit calls come last, after all properties are set.
        /// </summary>
        private void InitializeComponentPart4()
        {
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle18 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle19 = new TBorderRenderStyle();
            this.panelEx81.Location = new System.Drawing.Point(175, 0);
            this.panelEx81.Name = "panelEx81";
            this.panelEx81.Size = new System.Drawing.Size(328, 36);
            this.panelEx81.TabIndex = 1;
            // 
            // txtextractApplyCode
            // 
            this.txtextractApplyCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtextractApplyCode.BackColor = System.Drawing.Color.White;
            this.txtextractApplyCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtextractApplyCode.Enabled = false;
            this.txtextractApplyCode.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtextractApplyCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtextractApplyCode.Location = new System.Drawing.Point(3, 8);
            this.txtextractApplyCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtextractApplyCode.MaxLength = 100;
            this.txtextractApplyCode.Multiline = true;
            this.txtextractApplyCode.Name = "txtextractApplyCode";
            this.txtextractApplyCode.ReadOnly = true;
            this.txtextractApplyCode.Size = new System.Drawing.Size(321, 21);
            this.txtextractApplyCode.TabIndex = 0;
            // 
            // rbIsExpertPretrial
            // 
            this.rbIsExpertPretrial.AutoSize = true;
            this.rbIsExpertPretrial.Location = new System.Drawing.Point(696, 10);
            this.rbIsExpertPretrial.Name = "rbIsExpertPretrial";
            this.rbIsExpertPretrial.Size = new System.Drawing.Size(95, 16);
            this.rbIsExpertPretrial.TabIndex = 0;
            this.rbIsExpertPretrial.Text = "资格预审专家";
            this.rbIsExpertPretrial.UseVisualStyleBackColor = true;
            // 
            // panelEx83
            // 
            this.panelEx83.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx83.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx83.Controls.Add(this.label48);
            this.panelEx83.Controls.Add(this.label22);
            this.panelEx83.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx83.Location = new System.Drawing.Point(0, 0);
            this.panelEx83.Name = "panelEx83";
            this.panelEx83.Size = new System.Drawing.Size(175, 36);
            this.panelEx83.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(155, 13);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(13, 17);
            this.label48.TabIndex = 0;
            this.label48.Text = "*";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label22.Location = new System.Drawing.Point(35, 13);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 17);
            this.label22.TabIndex = 116;
            this.label22.Text = "抽取申请编号";
            // 
            // panelEx53
            // 
            this.panelEx53.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx53.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx53.Controls.Add(this.panelEx68);
            this.panelEx53.Controls.Add(this.panelEx55);
            this.panelEx53.Location = new System.Drawing.Point(580, 3);
            this.panelEx53.Name = "panelEx53";
            this.panelEx53.Size = new System.Drawing.Size(328, 36);
            this.panelEx53.TabIndex = 1;
            this.panelEx53.Visible = false;
            // 
            // panelEx68
            // 
            this.panelEx68.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 0.5F;
            this.panelEx68.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx68.Controls.Add(this.txtapplyTime2);
            this.panelEx68.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx68.Location = new System.Drawing.Point(8, 5);
            this.panelEx68.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx68.Name = "panelEx68";
            this.panelEx68.Size = new System.Drawing.Size(200, 26);
            this.panelEx68.TabIndex = 118;
            // 
            // txtapplyTime2
            // 
            this.txtapplyTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtapplyTime2.EditValue = null;
            this.txtapplyTime2.Location = new System.Drawing.Point(5, 2);
            this.txtapplyTime2.Name = "txtapplyTime2";
            this.txtapplyTime2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtapplyTime2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtapplyTime2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtapplyTime2.Properties.Appearance.Options.UseBackColor = true;
            this.txtapplyTime2.Properties.Appearance.Options.UseFont = true;
            this.txtapplyTime2.Properties.Appearance.Options.UseForeColor = true;
            this.txtapplyTime2.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.txtapplyTime2.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtapplyTime2.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtapplyTime2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtapplyTime2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtapplyTime2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtapplyTime2.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtapplyTime2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtapplyTime2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtapplyTime2.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtapplyTime2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtapplyTime2.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.txtapplyTime2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtapplyTime2.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtapplyTime2.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.txtapplyTime2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtapplyTime2.Size = new System.Drawing.Size(190, 22);
            this.txtapplyTime2.TabIndex = 3;
            // 
            // panelEx55
            // 
            this.panelEx55.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx55.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx55.Controls.Add(this.label51);
            this.panelEx55.Controls.Add(this.label26);
            this.panelEx55.Location = new System.Drawing.Point(236, 9);
            this.panelEx55.Name = "panelEx55";
            this.panelEx55.Size = new System.Drawing.Size(175, 36);
            this.panelEx55.TabIndex = 0;
            this.panelEx55.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(155, 14);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(13, 17);
            this.label51.TabIndex = 0;
            this.label51.Text = "*";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label26.Location = new System.Drawing.Point(34, 11);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 17);
            this.label26.TabIndex = 116;
            this.label26.Text = "申请时间";
            // 
            // txtEvaluationBidEndTime
            // 
            this.txtEvaluationBidEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtEvaluationBidEndTime.Location = new System.Drawing.Point(902, 7);
            this.txtEvaluationBidEndTime.Name = "txtEvaluationBidEndTime";
            this.txtEvaluationBidEndTime.Size = new System.Drawing.Size(200, 21);
            this.txtEvaluationBidEndTime.TabIndex = 0;
            this.txtEvaluationBidEndTime.Visible = false;
            // 
            // txtEvaluationBidStartTime
            // 
            this.txtEvaluationBidStartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.txtEvaluationBidStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtEvaluationBidStartTime.Location = new System.Drawing.Point(334, 11);
            this.txtEvaluationBidStartTime.Name = "txtEvaluationBidStartTime";
            this.txtEvaluationBidStartTime.Size = new System.Drawing.Size(200, 21);
            this.txtEvaluationBidStartTime.TabIndex = 0;
            this.txtEvaluationBidStartTime.Visible = false;
            // 
            // txtapplyTime
            // 
            this.txtapplyTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.txtapplyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtapplyTime.Location = new System.Drawing.Point(115, 8);
            this.txtapplyTime.Name = "txtapplyTime";
            this.txtapplyTime.Size = new System.Drawing.Size(200, 21);
            this.txtapplyTime.TabIndex = 0;
            this.txtapplyTime.Visible = false;
            // 
            // panelEx73
            // 
            this.panelEx73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx73.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx73.Controls.Add(this.button2);
            this.panelEx73.Controls.Add(this.labAddExtractCondition);
            this.panelEx73.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx73.Location = new System.Drawing.Point(0, 638);
            this.panelEx73.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx73.Name = "panelEx73";
            this.panelEx73.Size = new System.Drawing.Size(1339, 42);
            this.panelEx73.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("微软雅黑", (float)(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.button2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button2.Location = new System.Drawing.Point(10, 8);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(176, 27);
            this.button2.TabIndex = 0;
            this.button2.TabStop = false;
            this.button2.Text = "3、抽取条件设置";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // labAddExtractCondition
            // 
            this.labAddExtractCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labAddExtractCondition.Location = new System.Drawing.Point(1194, 9);
            this.labAddExtractCondition.Name = "labAddExtractCondition";
            this.labAddExtractCondition.Size = new System.Drawing.Size(121, 23);
            this.labAddExtractCondition.TabIndex = 0;
            this.labAddExtractCondition.Text = "添加";
            this.labAddExtractCondition.UseVisualStyleBackColor = true;
            this.labAddExtractCondition.Click += new System.EventHandler(this.labAddExtractCondition_Click);
            // 
            // panelEx74
            // 
            this.panelEx74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            this.panelEx74.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx74.Controls.Add(this.olvConditionSet);
            this.panelEx74.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx74.Location = new System.Drawing.Point(0, 680);
            this.panelEx74.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx74.Name = "panelEx74";
            this.panelEx74.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelEx74.Size = new System.Drawing.Size(1339, 149);
            this.panelEx74.TabIndex = 7;
            // 
            // olvConditionSet
            // 
            this.olvConditionSet.AllowSelectNullItem = false;
            this.olvConditionSet.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.olvConditionSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvConditionSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.clmExtractApplyCode,
            this.clmExtractNum,
            this.clmExtractMajor,
            this.clmExtracExpertAddress,
            this.clmPrecheckNum,
            this.clmOperate});
            this.olvConditionSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvConditionSet.Font = new System.Drawing.Font("微软雅黑", (float)(9.5F));
            this.olvConditionSet.FullRowSelect = true;
            this.olvConditionSet.GridLineStyle.HasBottomLine = false;
            this.olvConditionSet.GridLineStyle.HasLeftLine = false;
            this.olvConditionSet.GridLineStyle.HasRightLine = false;
            this.olvConditionSet.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.olvConditionSet.HeaderFont = new System.Drawing.Font("微软雅黑", (float)(11F));
            this.olvConditionSet.HeaderMaximumHeight = 35;
            this.olvConditionSet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvConditionSet.HeaderUsesThemes = false;
            this.olvConditionSet.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.olvConditionSet.HighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.olvConditionSet.Location = new System.Drawing.Point(1, 0);
            this.olvConditionSet.Name = "olvConditionSet";
            this.olvConditionSet.OwnerDraw = true;
            this.olvConditionSet.RowHeight = 30;
            this.olvConditionSet.ShowGroups = false;
            this.olvConditionSet.ShowItemToolTips = true;
            this.olvConditionSet.Size = new System.Drawing.Size(1337, 149);
            this.olvConditionSet.TabIndex = 4;
            this.olvConditionSet.UseAlternatingBackColors = true;
            this.olvConditionSet.UseCompatibleStateImageBehavior = false;
            this.olvConditionSet.UseCustomSelectionColors = true;
            this.olvConditionSet.View = System.Windows.Forms.View.Details;
            this.olvConditionSet.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvConditionSet_CellClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // clmExtractApplyCode
            // 
            this.clmExtractApplyCode.AspectName = "ExtractConditionCode";
            this.clmExtractApplyCode.CellPadding = null;
            this.clmExtractApplyCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractApplyCode.MinimumWidth = 150;
            this.clmExtractApplyCode.Text = "抽取条件编号";
            this.clmExtractApplyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractApplyCode.Width = 200;
            // 
            // clmExtractNum
            // 
            this.clmExtractNum.AspectName = "ExtractNum";
            this.clmExtractNum.CellPadding = null;
            this.clmExtractNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractNum.MinimumWidth = 100;
            this.clmExtractNum.Text = "抽取人数";
            this.clmExtractNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractNum.Width = 149;
            // 
            // clmExtractMajor
            // 
            this.clmExtractMajor.AspectName = "ExtractMajor";
            this.clmExtractMajor.CellPadding = null;
            this.clmExtractMajor.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractMajor.MinimumWidth = 200;
            this.clmExtractMajor.Text = "抽取专业";
            this.clmExtractMajor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractMajor.Width = 207;
            // 
            // clmExtracExpertAddress
            // 
            this.clmExtracExpertAddress.AspectName = "ExtracExpertAddress";
            this.clmExtracExpertAddress.CellPadding = null;
            this.clmExtracExpertAddress.FillsFreeSpace = true;
            this.clmExtracExpertAddress.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtracExpertAddress.MinimumWidth = 100;
            this.clmExtracExpertAddress.Text = "抽取专家地区";
            this.clmExtracExpertAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtracExpertAddress.Width = 328;
            // 
            // clmPrecheckNum
            // 
            this.clmPrecheckNum.AspectName = "ExpertNumExamine";
            this.clmPrecheckNum.CellPadding = null;
            this.clmPrecheckNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmPrecheckNum.Text = "专家人数预查";
            this.clmPrecheckNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmPrecheckNum.Width = 130;
            // 
            // clmOperate
            // 
            this.clmOperate.AspectName = "";
            this.clmOperate.CellPadding = null;
            this.clmOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmOperate.MinimumWidth = 100;
            this.clmOperate.Text = "操作";
            this.clmOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmOperate.Width = 132;
            // 
            // panelEx75
            // 
            this.panelEx75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowBottomLine = false;
            this.panelEx75.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx75.Controls.Add(this.labDownloadTemplate);
            this.panelEx75.Controls.Add(this.btnImport);
            this.panelEx75.Controls.Add(this.button3);
            this.panelEx75.Controls.Add(this.btnAddAvoidCompany);
            this.panelEx75.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx75.Location = new System.Drawing.Point(0, 829);
            this.panelEx75.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx75.Name = "panelEx75";
            this.panelEx75.Size = new System.Drawing.Size(1339, 42);
            this.panelEx75.TabIndex = 8;
            // 
            // labDownloadTemplate
            // 
            this.labDownloadTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDownloadTemplate.BorderColor = System.Drawing.Color.Transparent;
            this.labDownloadTemplate.Font = new System.Drawing.Font("微软雅黑", (float)(12F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDownloadTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labDownloadTemplate.Location = new System.Drawing.Point(960, 9);
            this.labDownloadTemplate.Name = "labDownloadTemplate";
            this.labDownloadTemplate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labDownloadTemplate.Size = new System.Drawing.Size(93, 28);
            this.labDownloadTemplate.TabIndex = 4;
            this.labDownloadTemplate.Text = "下载导入模板";
            this.labDownloadTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDownloadTemplate.Click += new System.EventHandler(this.labDownloadTemplate_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(1059, 11);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(115, 23);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "导入回避单位";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("微软雅黑", (float)(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.button3.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button3.Location = new System.Drawing.Point(10, 8);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(176, 27);
            this.button3.TabIndex = 0;
            this.button3.TabStop = false;
            this.button3.Text = "4、设置回避单位";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // btnAddAvoidCompany
            // 
            this.btnAddAvoidCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAvoidCompany.Location = new System.Drawing.Point(1194, 11);
            this.btnAddAvoidCompany.Name = "btnAddAvoidCompany";
            this.btnAddAvoidCompany.Size = new System.Drawing.Size(121, 23);
            this.btnAddAvoidCompany.TabIndex = 0;
            this.btnAddAvoidCompany.Text = "添加";
            this.btnAddAvoidCompany.UseVisualStyleBackColor = true;
            this.btnAddAvoidCompany.Click += new System.EventHandler(this.btnAddAvoidCompany_Click);
            // 
            // panelEx77
            // 
            this.panelEx77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.panelEx77.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx77.Controls.Add(this.objectListView);
            this.panelEx77.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx77.Location = new System.Drawing.Point(0, 871);
            this.panelEx77.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx77.Name = "panelEx77";
            this.panelEx77.Size = new System.Drawing.Size(1339, 138);
            this.panelEx77.TabIndex = 9;
            // 
            // objectListView
            // 
            this.objectListView.AllowSelectNullItem = false;
            this.objectListView.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.objectListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvagencyCode,
            this.olvagencyName,
            this.olvavoidReason,
            this.olvOperate});
            this.objectListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView.Font = new System.Drawing.Font("微软雅黑", (float)(9.5F));
            this.objectListView.FullRowSelect = true;
            this.objectListView.GridLineStyle.HasBottomLine = false;
            this.objectListView.GridLineStyle.HasLeftLine = false;
            this.objectListView.GridLineStyle.HasRightLine = false;
            this.objectListView.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.objectListView.HeaderFont = new System.Drawing.Font("微软雅黑", (float)(11F));
            this.objectListView.HeaderMaximumHeight = 35;
            this.objectListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView.HeaderUsesThemes = false;
            this.objectListView.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.objectListView.HighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.objectListView.Location = new System.Drawing.Point(0, 0);
            this.objectListView.Name = "objectListView";
            this.objectListView.OwnerDraw = true;
            this.objectListView.RowHeight = 30;
            this.objectListView.ShowGroups = false;
            this.objectListView.ShowItemToolTips = true;
            this.objectListView.Size = new System.Drawing.Size(1339, 138);
            this.objectListView.TabIndex = 98;
            this.objectListView.UseAlternatingBackColors = true;
            this.objectListView.UseCompatibleStateImageBehavior = false;
            this.objectListView.UseCustomSelectionColors = true;
            this.objectListView.View = System.Windows.Forms.View.Details;
            this.objectListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListView_CellClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.MaximumWidth = 0;
            this.olvColumn1.Width = 0;
            // 
            // olvagencyCode
            // 
            this.olvagencyCode.AspectName = "AgencyCode";
            this.olvagencyCode.CellPadding = null;
            this.olvagencyCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvagencyCode.MinimumWidth = 150;
            this.olvagencyCode.Text = "统一社会信用代码";
            this.olvagencyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvagencyCode.Width = 284;
            // 
            // olvagencyName
            // 
            this.olvagencyName.AspectName = "AgencyName";
            this.olvagencyName.CellPadding = null;
            this.olvagencyName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvagencyName.MinimumWidth = 150;
            this.olvagencyName.Text = "机构名称";
            this.olvagencyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvagencyName.Width = 288;
            // 
            // olvavoidReason
            // 
            this.olvavoidReason.AspectName = "AvoidReason";
            this.olvavoidReason.CellPadding = null;
            this.olvavoidReason.FillsFreeSpace = true;
            this.olvavoidReason.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvavoidReason.MinimumWidth = 200;
            this.olvavoidReason.Text = "回避原因";
            this.olvavoidReason.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvavoidReason.Width = 359;
            // 
            // olvOperate
            // 
            this.olvOperate.AspectName = "EvaluationBidTime";
            this.olvOperate.CellPadding = null;
            this.olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.MinimumWidth = 150;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Width = 150;
            // 
            // panelEx80
            // 
            this.panelEx80.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            this.panelEx80.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx80.Controls.Add(this.panelEx58);
            this.panelEx80.Controls.Add(this.btnSubmit);
            this.panelEx80.Controls.Add(this.btnSave);
            this.panelEx80.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx80.Location = new System.Drawing.Point(0, 1009);
            this.panelEx80.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx80.Name = "panelEx80";
            this.panelEx80.Size = new System.Drawing.Size(1339, 108);
            this.panelEx80.TabIndex = 10;
            // 
            // panelEx58
            // 
            this.panelEx58.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx58.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx58.Controls.Add(this.labTipsDays);
            this.panelEx58.Controls.Add(this.label32);
            this.panelEx58.Controls.Add(this.label6);
            this.panelEx58.Location = new System.Drawing.Point(405, 21);
            this.panelEx58.Name = "panelEx58";
            this.panelEx58.Size = new System.Drawing.Size(528, 30);
            this.panelEx58.TabIndex = 4;
            // 
            // labTipsDays
            // 
            this.labTipsDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipsDays.AutoSize = true;
            this.labTipsDays.Font = new System.Drawing.Font("宋体", (float)(10.5F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTipsDays.ForeColor = System.Drawing.Color.Red;
            this.labTipsDays.Location = new System.Drawing.Point(262, 8);
            this.labTipsDays.Name = "labTipsDays";
            this.labTipsDays.Size = new System.Drawing.Size(15, 14);
            this.labTipsDays.TabIndex = 3;
            this.labTipsDays.Text = "3";
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", (float)(10.5F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(294, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(232, 14);
            this.label32.TabIndex = 3;
            this.label32.Text = "天内提交，您可以提前申请并保存";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", (float)(10.5F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(9, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(247, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "提示：专家抽取申请只允许在评标前";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnSubmit.Location = new System.Drawing.Point(678, 66);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(104, 27);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnSave.Location = new System.Drawing.Point(556, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlUpload
            // 
            this.pnlUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label8);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(448, 284);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 127;
            this.pnlUpload.Visible = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", (float)(14F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(21, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(412, 24);
            this.label8.TabIndex = 23;
            this.label8.Text = "正在上传附件，提交申请信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // panelEx51
            // 
            this.panelEx51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            this.panelEx51.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx51.Controls.Add(this.txtEvaluationBidEndTime);
            this.panelEx51.Controls.Add(this.txtEvaluationBidStartTime);
            this.panelEx51.Controls.Add(this.panelEx53);
            this.panelEx51.Controls.Add(this.txtapplyTime);
            this.panelEx51.Controls.Add(this.button4);
            this.panelEx51.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx51.Location = new System.Drawing.Point(0, 379);
            this.panelEx51.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx51.Name = "panelEx51";
            this.panelEx51.Size = new System.Drawing.Size(1339, 42);
            this.panelEx51.TabIndex = 4;
            this.panelEx51.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx51_Paint);
            // 
            // button4
            // 
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("微软雅黑", (float)(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.button4.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button4.Location = new System.Drawing.Point(10, 8);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(176, 27);
            this.button4.TabIndex = 0;
            this.button4.TabStop = false;
            this.button4.Text = "2、抽取申请";
            this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Controls.Add(this.panelEx80);
            this.pnlContent.Controls.Add(this.panelEx77);
            this.pnlContent.Controls.Add(this.panelEx75);
            this.pnlContent.Controls.Add(this.panelEx74);
            this.pnlContent.Controls.Add(this.panelEx73);
            this.pnlContent.Controls.Add(this.panelPartTwoBody);
            this.pnlContent.Controls.Add(this.panelEx51);
            this.pnlContent.Controls.Add(this.panelExAttachment);
            this.pnlContent.Controls.Add(this.panelPartOneBody);
            this.pnlContent.Controls.Add(this.panelPartOneHeader);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1356, 705);
            this.pnlContent.TabIndex = 0;
            // 
            // FrmCreateExpertApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1356, 705);
            this.Controls.Add(this.pnlUpload);
            this.Controls.Add(this.pnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCreateExpertApply";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmCreateExpertApply_Load);
            this.panelPartOneBody.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx16.PerformLayout();
            this.panelEx20.ResumeLayout(false);
            this.panelEx20.PerformLayout();
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelEx23.ResumeLayout(false);
            this.panelEx23.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx15.ResumeLayout(false);
            this.panelEx15.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx17.PerformLayout();
            this.panelEx18.ResumeLayout(false);
            this.panelEx18.PerformLayout();
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelPartOneBody8.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx40.ResumeLayout(false);
            this.panelEx40.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.panelEx39.ResumeLayout(false);
            this.panelEx39.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx34.ResumeLayout(false);
            this.panelEx36.ResumeLayout(false);
            this.panelEx35.ResumeLayout(false);
            this.panelEx35.PerformLayout();
            this.panelEx28.ResumeLayout(false);
            this.panelEx28.PerformLayout();
            this.panelEx27.ResumeLayout(false);
            this.panelEx27.PerformLayout();
            this.panelEx21.ResumeLayout(false);
            this.panelEx21.PerformLayout();
            this.panelEx37.ResumeLayout(false);
            this.panelEx43.ResumeLayout(false);
            this.panelEx43.PerformLayout();
            this.panelEx44.ResumeLayout(false);
            this.panelEx44.PerformLayout();
            this.panelEx45.ResumeLayout(false);
            this.panelEx45.PerformLayout();
            this.panelEx46.ResumeLayout(false);
            this.panelEx46.PerformLayout();
            this.panelPartOneBody3.ResumeLayout(false);
            this.panelEx41.ResumeLayout(false);
            this.panelEx42.ResumeLayout(false);
            this.panelEx42.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelPartOneBody2.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx38.ResumeLayout(false);
            this.panelEx38.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelPartOneHeader.ResumeLayout(false);
            this.panelExAttachment.ResumeLayout(false);
            this.panelExAttachment.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx61.ResumeLayout(false);
            this.panelEx61.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComboAttachment)).EndInit();
            this.panelEx54.ResumeLayout(false);
            this.panelEx54.PerformLayout();
            this.panelPartTwoBody.ResumeLayout(false);
            this.panelEx65.ResumeLayout(false);
            this.panelEx65.PerformLayout();
            this.panelEx66.ResumeLayout(false);
            this.panelEx67.ResumeLayout(false);
            this.panelEx67.PerformLayout();
            this.panelEx69.ResumeLayout(false);
            this.panelEx69.PerformLayout();
            this.panelEx70.ResumeLayout(false);
            this.panelEx71.ResumeLayout(false);
            this.panelEx71.PerformLayout();
            this.panelEx72.ResumeLayout(false);
            this.panelEx72.PerformLayout();
            this.panelEx32.ResumeLayout(false);
            this.panelEx32.PerformLayout();
            this.panelEx33.ResumeLayout(false);
            this.panelEx48.ResumeLayout(false);
            this.panelEx48.PerformLayout();
            this.panelEx49.ResumeLayout(false);
            this.panelEx49.PerformLayout();
            this.panelEx50.ResumeLayout(false);
            this.panelEx63.ResumeLayout(false);
            this.panelEx63.PerformLayout();
            this.panelEx64.ResumeLayout(false);
            this.panelEx64.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx29.ResumeLayout(false);
            this.panelEx29.PerformLayout();
            this.panelEx47.ResumeLayout(false);
            this.panelEx47.PerformLayout();
            this.panelEx76.ResumeLayout(false);
            this.panelEx76.PerformLayout();
            this.panelEx78.ResumeLayout(false);
            this.panelEx79.ResumeLayout(false);
            this.panelEx79.PerformLayout();
            this.panelEx82.ResumeLayout(false);
            this.panelEx82.PerformLayout();
            this.panelEx84.ResumeLayout(false);
            this.panelEx85.ResumeLayout(false);
            this.panelEx86.ResumeLayout(false);
            this.panelEx86.PerformLayout();
            this.panelEx56.ResumeLayout(false);
            this.panelEx56.PerformLayout();
            this.panelEx57.ResumeLayout(false);
            this.panelEx88.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidEndTime2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidEndTime2.Properties)).EndInit();
            this.panelEx59.ResumeLayout(false);
            this.panelEx59.PerformLayout();
            this.panelEx60.ResumeLayout(false);
            this.panelEx87.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidStartTime2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidStartTime2.Properties)).EndInit();
            this.panelEx62.ResumeLayout(false);
            this.panelEx62.PerformLayout();
            this.panelEx26.ResumeLayout(false);
            this.panelEx26.PerformLayout();
            this.panelEx52.ResumeLayout(false);
            this.panelEx52.PerformLayout();
            this.panelEx81.ResumeLayout(false);
            this.panelEx81.PerformLayout();
            this.panelEx83.ResumeLayout(false);
            this.panelEx83.PerformLayout();
            this.panelEx53.ResumeLayout(false);
            this.panelEx68.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtapplyTime2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtapplyTime2.Properties)).EndInit();
            this.panelEx55.ResumeLayout(false);
            this.panelEx55.PerformLayout();
            this.panelEx73.ResumeLayout(false);
            this.panelEx74.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvConditionSet)).EndInit();
            this.panelEx75.ResumeLayout(false);
            this.panelEx77.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView)).EndInit();
            this.panelEx80.ResumeLayout(false);
            this.panelEx58.ResumeLayout(false);
            this.panelEx58.PerformLayout();
            this.pnlUpload.ResumeLayout(false);
            this.panelEx51.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
