using Comm.Controls.VCL;

namespace ExpertLib.Views
{
    partial class CtrlExtractNotice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private LabelRound labExtractApply;
        private ObjectListViewEx.ObjectListView objectListViewF;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn clmindex;
        private ObjectListViewEx.OLVColumn clmTenderProjectName;
        private ObjectListViewEx.OLVColumn clmTenderNoticeName;
        private ObjectListViewEx.OLVColumn clmNoticeType;
        private ObjectListViewEx.OLVColumn clmEvaluationBidTime;
        private ObjectListViewEx.OLVColumn clmoperation;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private ExpertLib.Views.ExtractInfo.CtrlPage ctrlPage2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnCheck;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;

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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExtractNotice));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labExtractApply = new Comm.Controls.VCL.LabelRound();
            this.objectListViewF = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.clmindex = new ObjectListViewEx.OLVColumn();
            this.clmTenderProjectName = new ObjectListViewEx.OLVColumn();
            this.clmTenderNoticeName = new ObjectListViewEx.OLVColumn();
            this.clmNoticeType = new ObjectListViewEx.OLVColumn();
            this.clmEvaluationBidTime = new ObjectListViewEx.OLVColumn();
            this.clmoperation = new ObjectListViewEx.OLVColumn();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.btnCheck = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlPage2 = new ExpertLib.Views.ExtractInfo.CtrlPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(52, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择要抽取专家的招标公告/资格预审公告";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(52, 411);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "没有找到公告？直接";
            // 
            // labExtractApply
            // 
            this.labExtractApply.BorderColor = System.Drawing.Color.Transparent;
            this.labExtractApply.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labExtractApply.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labExtractApply.Location = new System.Drawing.Point(215, 405);
            this.labExtractApply.Name = "labExtractApply";
            this.labExtractApply.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labExtractApply.Size = new System.Drawing.Size(147, 28);
            this.labExtractApply.TabIndex = 3;
            this.labExtractApply.Tag = "labExtractApply";
            this.labExtractApply.Text = "创建专家抽取申请";
            this.labExtractApply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labExtractApply.Click += new System.EventHandler(this.labExtractApply_Click);
            // 
            // objectListViewF
            // 
            this.objectListViewF.AllowSelectNullItem = false;
            this.objectListViewF.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.objectListViewF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListViewF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.clmindex,
            this.clmTenderProjectName,
            this.clmTenderNoticeName,
            this.clmNoticeType,
            this.clmEvaluationBidTime,
            this.clmoperation});
            this.objectListViewF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewF.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.objectListViewF.FullRowSelect = true;
            this.objectListViewF.GridLineStyle.HasBottomLine = false;
            this.objectListViewF.GridLineStyle.HasLeftLine = false;
            this.objectListViewF.GridLineStyle.HasRightLine = false;
            this.objectListViewF.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.objectListViewF.HeaderFont = new System.Drawing.Font("微软雅黑", 11F);
            this.objectListViewF.HeaderMaximumHeight = 35;
            this.objectListViewF.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewF.HeaderUsesThemes = false;
            this.objectListViewF.HighlightBackgroundColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.objectListViewF.HighlightForegroundColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.objectListViewF.Location = new System.Drawing.Point(0, 0);
            this.objectListViewF.Name = "objectListViewF";
            this.objectListViewF.OwnerDraw = true;
            this.objectListViewF.RowHeight = 30;
            this.objectListViewF.ShowGroups = false;
            this.objectListViewF.ShowItemToolTips = true;
            this.objectListViewF.Size = new System.Drawing.Size(1108, 283);
            this.objectListViewF.TabIndex = 96;
            this.objectListViewF.UseAlternatingBackColors = true;
            this.objectListViewF.UseCompatibleStateImageBehavior = false;
            this.objectListViewF.UseCustomSelectionColors = true;
            this.objectListViewF.View = System.Windows.Forms.View.Details;
            this.objectListViewF.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListViewF_CellClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // clmindex
            // 
            this.clmindex.AspectName = "ExtractApplyCode";
            this.clmindex.CellPadding = null;
            this.clmindex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmindex.MinimumWidth = 50;
            this.clmindex.Text = "序号";
            this.clmindex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmindex.Width = 88;
            // 
            // clmTenderProjectName
            // 
            this.clmTenderProjectName.AspectName = "TenderName";
            this.clmTenderProjectName.CellPadding = null;
            this.clmTenderProjectName.FillsFreeSpace = true;
            this.clmTenderProjectName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectName.Text = "招标项目名称";
            this.clmTenderProjectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectName.Width = 283;
            // 
            // clmTenderNoticeName
            // 
            this.clmTenderNoticeName.AspectName = "NoticeName";
            this.clmTenderNoticeName.CellPadding = null;
            this.clmTenderNoticeName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderNoticeName.MinimumWidth = 150;
            this.clmTenderNoticeName.Text = "公告名称";
            this.clmTenderNoticeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderNoticeName.Width = 297;
            // 
            // clmNoticeType
            // 
            this.clmNoticeType.AspectName = "NoticeTypeStr";
            this.clmNoticeType.CellPadding = null;
            this.clmNoticeType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmNoticeType.MinimumWidth = 80;
            this.clmNoticeType.Text = "公告类型";
            this.clmNoticeType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmNoticeType.Width = 141;
            // 
            // clmEvaluationBidTime
            // 
            this.clmEvaluationBidTime.AspectName = "BidOpenTime";
            this.clmEvaluationBidTime.CellPadding = null;
            this.clmEvaluationBidTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvaluationBidTime.MinimumWidth = 90;
            this.clmEvaluationBidTime.Text = "开标时间/开启时间";
            this.clmEvaluationBidTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvaluationBidTime.Width = 128;
            // 
            // clmoperation
            // 
            this.clmoperation.AspectName = "ApplyTime";
            this.clmoperation.CellPadding = null;
            this.clmoperation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmoperation.MinimumWidth = 50;
            this.clmoperation.Text = "操作";
            this.clmoperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmoperation.Width = 136;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.objectListViewF);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Location = new System.Drawing.Point(25, 73);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1108, 325);
            this.panelEx1.TabIndex = 1;
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.ctrlPage2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 283);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1108, 42);
            this.panelEx2.TabIndex = 6;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.btnCheck);
            this.panelEx3.Controls.Add(this.txtSearch);
            this.panelEx3.Location = new System.Drawing.Point(737, 33);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(384, 34);
            this.panelEx3.TabIndex = 6;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.btnCheck.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCheck.ForeColor = System.Drawing.Color.Black;
            this.btnCheck.Location = new System.Drawing.Point(321, 1);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(62, 32);
            this.btnCheck.TabIndex = 9;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtSearch.Location = new System.Drawing.Point(4, 8);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtSearch.MaxLength = 24;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(249, 16);
            this.txtSearch.TabIndex = 92;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(240, 248, 245);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.pictureBox2);
            this.panelEx4.Controls.Add(this.pictureBox1);
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Controls.Add(this.labExtractApply);
            this.panelEx4.Controls.Add(this.label2);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Controls.Add(this.panelEx1);
            this.panelEx4.Location = new System.Drawing.Point(3, 1);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(1163, 455);
            this.panelEx4.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(25, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // ctrlPage2
            // 
            this.ctrlPage2.CurrentPageNumber = 0;
            this.ctrlPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPage2.Location = new System.Drawing.Point(0, 0);
            this.ctrlPage2.Name = "ctrlPage2";
            this.ctrlPage2.PageCount = 0;
            this.ctrlPage2.PageSize = 0;
            this.ctrlPage2.RecordCount = 0;
            this.ctrlPage2.Size = new System.Drawing.Size(1108, 42);
            this.ctrlPage2.TabIndex = 7;
            this.ctrlPage2.EventTurnPage += new ExpertLib.Views.ExtractInfo.CtrlPage.TurnPage(this.ctrlPage2_EventTurnPage);
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(25, 407);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // CtrlExtractNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 246, 253);
            this.Controls.Add(this.panelEx4);
            this.Name = "CtrlExtractNotice";
            this.Size = new System.Drawing.Size(1169, 457);
            this.Load += new System.EventHandler(this.CtrlExtractNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
