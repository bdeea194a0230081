/*
 * Lays out the clarification list: a header holding the publish button, a filling list view, a
 * footer with the pager and page-size box, and a hidden loading image. The handlers wired here for
 * the list, button, box and pager sit in the other half of this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using Comm.Controls.VCL;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using Comm.Library;
using Xilium.CefGlue.WindowsForms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    public partial class CtrlClarificationList : UserControl
    {
        public PanelEx pnlHead;
        private CtrlRoundPanel btnPublish;
        public PanelEx pnlContent;
        private ObjectListView olvClarificationList;
        public PanelEx pnlTail;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private CtrlPage ctrlPage;
        /// <summary>
        /// Used by the list header and by each column that InitializeDataContainer adds, so it must
        /// exist before that runs.
        /// </summary>
        private HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// Added to the control before the panels, so it sits in front of the list while a load
        /// runs.
        /// </summary>
        private PictureBox picLoading;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            TBorderRenderStyle headBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle contentBorderStyle = new TBorderRenderStyle();
            HeaderStateStyle hotHeaderStyle = new HeaderStateStyle();
            HeaderStateStyle normalHeaderStyle = new HeaderStateStyle();
            HeaderStateStyle pressedHeaderStyle = new HeaderStateStyle();
            TBorderRenderStyle tailBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle pageSizeBorderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlClarificationList));
            this.pnlHead = new PanelEx();
            this.btnPublish = new CtrlRoundPanel(this.components);
            this.pnlContent = new PanelEx();
            this.olvClarificationList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlTail = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.cbPageSize = new ComboBox();
            this.ctrlPage = new CtrlPage();
            this.picLoading = new PictureBox();
            this.pnlHead.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((ISupportInitialize)this.olvClarificationList).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.picLoading).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = Color.White;
            headBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            headBorderStyle.LineWidth = 1F;
            headBorderStyle.ShowLeftLine = false;
            headBorderStyle.ShowRightLine = false;
            headBorderStyle.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = headBorderStyle;
            this.pnlHead.Controls.Add(this.btnPublish);
            this.pnlHead.Dock = DockStyle.Top;
            this.pnlHead.ForeColor = Color.Black;
            this.pnlHead.Location = new Point(0, 0);
            this.pnlHead.Margin = new Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new Size(766, 38);
            this.pnlHead.TabIndex = 149;
            // 
            // btnPublish
            // 
            this.btnPublish._ForeColor = Color.White;
            this.btnPublish._Radius = 9;
            this.btnPublish._Title = "发布澄清";
            this.btnPublish.BackColor = Color.FromArgb(66, 117, 171);
            this.btnPublish.Cursor = Cursors.Hand;
            this.btnPublish.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPublish.Location = new Point(20, 3);
            this.btnPublish.Margin = new Padding(4, 5, 4, 5);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Size = new Size(88, 32);
            this.btnPublish.TabIndex = 3;
            this.btnPublish.Click_Event += new MouseEventHandler(this.btnPublish_Click_Event);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            contentBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            contentBorderStyle.LineWidth = 1F;
            contentBorderStyle.ShowBottomLine = false;
            contentBorderStyle.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = contentBorderStyle;
            this.pnlContent.Controls.Add(this.olvClarificationList);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.ForeColor = Color.Black;
            this.pnlContent.Location = new Point(0, 38);
            this.pnlContent.Margin = new Padding(4, 5, 4, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new Padding(1);
            this.pnlContent.Size = new Size(766, 398);
            this.pnlContent.TabIndex = 152;
            // 
            // olvClarificationList
            // 
            this.olvClarificationList.AllowSelectNullItem = false;
            this.olvClarificationList.AlternateRowBackColor = Color.FromArgb(240, 243, 248);
            this.olvClarificationList.BorderStyle = BorderStyle.None;
            this.olvClarificationList.CellEditUseWholeCell = false;
            this.olvClarificationList.Cursor = Cursors.Default;
            this.olvClarificationList.Dock = DockStyle.Fill;
            this.olvClarificationList.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvClarificationList.ForeColor = Color.FromArgb(85, 85, 85);
            this.olvClarificationList.FullRowSelect = true;
            this.olvClarificationList.GridLineStyle.HasLeftLine = false;
            this.olvClarificationList.GridLineStyle.HasRightLine = false;
            this.olvClarificationList.GridLineStyle.HasTopLine = false;
            this.olvClarificationList.GridLineStyle.LineColor = Color.Gainsboro;
            this.olvClarificationList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvClarificationList.HeaderMaximumHeight = 40;
            this.olvClarificationList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvClarificationList.HeaderWordWrap = true;
            this.olvClarificationList.HideSelection = false;
            this.olvClarificationList.Location = new Point(1, 1);
            this.olvClarificationList.Margin = new Padding(0, 3, 3, 3);
            this.olvClarificationList.MultiSelect = false;
            this.olvClarificationList.Name = "olvClarificationList";
            this.olvClarificationList.RowHeight = 28;
            this.olvClarificationList.SelectColumnsOnRightClick = false;
            this.olvClarificationList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvClarificationList.SelectedBackColor = Color.PeachPuff;
            this.olvClarificationList.SelectedForeColor = Color.FromArgb(93, 128, 201);
            this.olvClarificationList.ShowGroups = false;
            this.olvClarificationList.ShowSortIndicators = false;
            this.olvClarificationList.Size = new Size(764, 396);
            this.olvClarificationList.TabIndex = 143;
            this.olvClarificationList.TabStop = false;
            this.olvClarificationList.UseAlternatingBackColors = true;
            this.olvClarificationList.UseCompatibleStateImageBehavior = false;
            this.olvClarificationList.UseHotItem = true;
            this.olvClarificationList.View = View.Details;
            this.olvClarificationList.CellClick += new EventHandler<CellClickEventArgs>(this.olvClarificationList_CellClick);
            this.olvClarificationList.CellOver += new EventHandler<CellOverEventArgs>(this.olvClarificationList_CellOver);
            // 
            // headerFormatStyle
            // 
            hotHeaderStyle.BackColor = Color.FromArgb(93, 128, 201);
            hotHeaderStyle.ForeColor = Color.White;
            this.headerFormatStyle.Hot = hotHeaderStyle;
            normalHeaderStyle.BackColor = Color.FromArgb(93, 128, 201);
            normalHeaderStyle.ForeColor = Color.White;
            normalHeaderStyle.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = normalHeaderStyle;
            this.headerFormatStyle.Pressed = pressedHeaderStyle;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = Color.White;
            tailBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            tailBorderStyle.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tailBorderStyle;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.ForeColor = Color.Black;
            this.pnlTail.Location = new Point(0, 436);
            this.pnlTail.Margin = new Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new Size(766, 39);
            this.pnlTail.TabIndex = 153;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelEx2.BackColor = Color.White;
            pageSizeBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            pageSizeBorderStyle.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = pageSizeBorderStyle;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new Point(642, 5);
            this.panelEx2.Margin = new Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(110, 29);
            this.panelEx2.TabIndex = 136;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = FlatStyle.Flat;
            this.cbPageSize.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 19;
            this.cbPageSize.Location = new Point(1, 1);
            this.cbPageSize.Margin = new Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new Size(108, 27);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = AnchorStyles.Top;
            this.ctrlPage.BackColor = Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new Point(145, 4);
            this.ctrlPage.Margin = new Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new Size(468, 31);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(367, 221);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 154;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlClarificationList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlTail);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlClarificationList";
            this.Size = new Size(766, 475);
            this.pnlHead.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((ISupportInitialize)this.olvClarificationList).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)this.picLoading).EndInit();
            this.ResumeLayout(false);
        }
    }
}
