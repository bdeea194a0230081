/*
 * A dialog that lists suppliers page by page and lets the user tick some of them. The constructor
 * builds the controls, adds the list columns and then loads page one. Each load calls
 * FrmMainControl.Manager.GetContinueToUseSupplier with the name filter, the id list and stage id
 * given to the constructor, and the pager's page number and size. The call runs on a background
 * thread, and the results are marshalled back to the UI thread. Ticking a row toggles the row's
 * IsSelected flag and keeps the public _supplierList in step, and OK closes the dialog only when
 * that list is non-empty.
 */
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class FrmSupplierList : FrmTemplate
    {
        private List<string> _supplierIdList;
        /// <summary>
        /// Holds the ticked rows across searches and page turns, since only
        /// olvSupplierList_ItemChecked changes it; the Contains checks there stop duplicates.
        /// </summary>
        public List<RebiddingSupplierInfo> _supplierList = new List<RebiddingSupplierInfo>();
        private string _stageId;
        private Button btnCancel;
        private Button btnOK;
        private Button btnReset;
        private Button btnSearch;
        private IContainer components = null;
        private CtrlPage ctrlPage;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Label label1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private PictureBox picLoadingSupplierList;
        private Comm.Controls.VCL.PanelEx pnlPage;
        private ObjectListViewEx.ObjectListView olvSupplierList;
        private Label lblSupplierName;
        private Comm.Controls.VCL.TextBoxEx txtSupplierName;

        public FrmSupplierList(List<string> listId, string stageId)
        {
            this.InitializeComponent();
            this._supplierIdList = listId;
            this._stageId = stageId;
            this.InitializeSupplierListContainer();
            // Columns must exist before the first load puts objects into the list.
            this.GetSupplierList();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing ticked, a message is shown and the dialog stays open.
            if (this._supplierList.Count == 0)
            {
                FrmMessage.Show("请选择供应商");
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only clears the filter text; the list is not reloaded until Search or a page turn.
            this.txtSupplierName.Text = "";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Starts again from page 1, so a page number from the previous result set is not
            // reused for the new filter.
            this.ctrlPage.CurrentPageNumber = 1;
            this.GetSupplierList();
        }

        private void ctrlPage_EventTurnPage()
        {
            this.GetSupplierList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GetSupplierList()
        {
            string lInfo = string.Empty;
            string totalCount = string.Empty;
            // Shown before the worker starts and hidden in the UI callback, whether or not the
            // fetch succeeded.
            this.picLoadingSupplierList.Visible = true;
            new Thread(delegate ()
            {
                string stageIdStr = string.Empty;
                if (this._supplierIdList != null)
                {
                    // Joins the ids with commas, e.g. ["a","b"] gives "a,b"; a null list sends an
                    // empty string.
                    stageIdStr = string.Join(",", this._supplierIdList.ToArray());
                }
                // totalCount and lInfo are filled by the call; a null result is treated as
                // failure, and lInfo supplies the message text.
                List<RebiddingSupplierInfo> supplierList = FrmMainControl.Manager.GetContinueToUseSupplier(this.txtSupplierName.Text.Trim(), stageIdStr, this._stageId, this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, out totalCount, ref lInfo);
                MethodInvoker method = delegate
                {
                    if (supplierList == null)
                    {
                        FrmMessage.Show("获取供应商列表信息异常，" + lInfo);
                    }
                    else
                    {
                        // totalCount comes back as a string and is converted for the pager's
                        // record count.
                        this.ctrlPage.RecordCount = Convert.ToInt32(totalCount);
                        this.olvSupplierList.SetObjects(supplierList);
                    }
                    this.picLoadingSupplierList.Visible = false;
                };
                // Invoke needs a window handle, and the first load starts from the constructor
                // before the form exists, so the loop waits until the handle is created. It then
                // runs the callback synchronously on the UI thread and ends the thread.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle renderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle style6 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle style4 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle style5 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle style7 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSupplierList));
            Comm.Controls.VCL.TBorderRenderStyle style8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtSupplierName = new Comm.Controls.VCL.TextBoxEx();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.pnlPage = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.olvSupplierList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoadingSupplierList = new System.Windows.Forms.PictureBox();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingSupplierList)).BeginInit();
            this.panelEx5.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.picLoadingSupplierList);
            this.panelEx1.Controls.Add(this.pnlPage);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Location = new System.Drawing.Point(0, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(720, 413);
            renderStyle.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            renderStyle.LineWidth = 1f;
            this.panelEx4.BackColor = Color.WhiteSmoke;
            this.panelEx4.BorderRenderStyle = renderStyle;
            this.panelEx4.Controls.Add(this.btnCancel);
            this.panelEx4.Controls.Add(this.btnOK);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(10, 365);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(700, 38);
            this.panelEx4.TabIndex = 0x57;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btnCancel.Location = new System.Drawing.Point(0x261, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = Color.FromArgb(0x53, 0x85, 0xbc);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btnOK.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.btnOK.Location = new System.Drawing.Point(0x20f, 5);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            style2.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style2.LineWidth = 1f;
            style2.ShowBottomLine = false;
            this.panelEx3.BackColor = Color.WhiteSmoke;
            this.panelEx3.BorderRenderStyle = style2;
            this.panelEx3.Controls.Add(this.panelEx2);
            this.panelEx3.Controls.Add(this.btnReset);
            this.panelEx3.Controls.Add(this.btnSearch);
            this.panelEx3.Controls.Add(this.lblSupplierName);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panelEx3.Location = new System.Drawing.Point(10, 10);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(700, 40);
            this.panelEx3.TabIndex = 0x58;
            this.panelEx2.BackColor = Color.White;
            style.LineColor = Color.FromArgb(0xe5, 0xec, 0xee);
            style.LineWidth = 0.5f;
            this.panelEx2.BorderRenderStyle = style;
            this.panelEx2.Controls.Add(this.txtSupplierName);
            this.panelEx2.Location = new System.Drawing.Point(0x99, 7);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(0x115, 0x1b);
            this.panelEx2.TabIndex = 0x5a;
            this.txtSupplierName.AllowReturn = false;
            this.txtSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            style6.ActiveLineColor = Color.Transparent;
            style6.LineColor = Color.LightGray;
            style6.LineWidth = 1f;
            style6.ShowBottomLine = false;
            style6.ShowLeftLine = false;
            style6.ShowRightLine = false;
            style6.ShowTopLine = false;
            this.txtSupplierName.BorderRenderStyle = style6;
            this.txtSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSupplierName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.txtSupplierName.Location = new System.Drawing.Point(4, 3);
            this.txtSupplierName.MaxLength = 20;
            this.txtSupplierName.Multiline = true;
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.Size = new System.Drawing.Size(0x10b, 0x15);
            this.txtSupplierName.TabIndex = 0;
            this.txtSupplierName.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtSupplierName.WordWrap = false;
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnReset.BackColor = Color.FromArgb(0x53, 0x85, 0xbc);
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btnReset.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.btnReset.Location = new System.Drawing.Point(0x261, 7);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.BackColor = Color.FromArgb(0x53, 0x85, 0xbc);
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btnSearch.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.btnSearch.Location = new System.Drawing.Point(0x20b, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.lblSupplierName.ForeColor = Color.Black;
            this.lblSupplierName.Location = new System.Drawing.Point(0x3e, 12);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(80, 0x11);
            this.lblSupplierName.TabIndex = 0;
            this.lblSupplierName.Text = "供应商名称：";
            style3.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style3.LineWidth = 1f;
            style3.ShowBottomLine = false;
            style3.ShowTopLine = false;
            this.pnlPage.BackColor = Color.White;
            this.pnlPage.BorderRenderStyle = style3;
            this.pnlPage.Controls.Add(this.label1);
            this.pnlPage.Controls.Add(this.ctrlPage);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPage.Location = new System.Drawing.Point(10, 0x14f);
            this.pnlPage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlPage.Size = new System.Drawing.Size(700, 30);
            this.pnlPage.TabIndex = 0x59;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.label1.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label1.Location = new System.Drawing.Point(0x266, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x33, 0x11);
            this.label1.TabIndex = 1;
            this.label1.Text = "10条/页";
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlPage.BackColor = Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(0x62, 1);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(0x1eb, 0x1c);
            this.ctrlPage.TabIndex = 0;
            this.ctrlPage.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            this.olvSupplierList.AllowSelectNullItem = true;
            this.olvSupplierList.AlternateRowBackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.olvSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSupplierList.CellEditUseWholeCell = false;
            this.olvSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSupplierList.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvSupplierList.FullRowSelect = true;
            this.olvSupplierList.GridLineStyle.HasLeftLine = false;
            this.olvSupplierList.GridLineStyle.HasRightLine = false;
            this.olvSupplierList.GridLineStyle.LineColor = Color.LightGray;
            this.olvSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSupplierList.HideSelection = false;
            this.olvSupplierList.Location = new System.Drawing.Point(1, 1);
            this.olvSupplierList.MultiSelect = false;
            this.olvSupplierList.Name = "olvSupplierList";
            this.olvSupplierList.RowHeight = 0x1c;
            this.olvSupplierList.SelectedBackColor = Color.PeachPuff;
            this.olvSupplierList.SelectedForeColor = Color.FromArgb(0x5d, 0x9a, 0xf8);
            this.olvSupplierList.ShowGroups = false;
            this.olvSupplierList.ShowSortIndicators = false;
            this.olvSupplierList.Size = new System.Drawing.Size(0x2ba, 0x11b);
            this.olvSupplierList.TabIndex = 90;
            this.olvSupplierList.UseAlternatingBackColors = true;
            this.olvSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvSupplierList.View = System.Windows.Forms.View.Details;
            this.olvSupplierList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvSupplierList_ItemChecked);
            style4.BackColor = Color.FromArgb(0xe9, 0xef, 0xf7);
            style4.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.headerFormatStyle.Hot = style4;
            style5.BackColor = Color.FromArgb(0xe9, 0xef, 0xf7);
            style5.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            style5.FrameColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.headerFormatStyle.Normal = style5;
            this.headerFormatStyle.Pressed = style7;
            this.picLoadingSupplierList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingSupplierList.BackColor = Color.Transparent;
            this.picLoadingSupplierList.Image = (Image)resources.GetObject("picLoadingSupplierList.Image");
            this.picLoadingSupplierList.Location = new System.Drawing.Point(0x158, 180);
            this.picLoadingSupplierList.Name = "picLoadingSupplierList";
            this.picLoadingSupplierList.Size = new System.Drawing.Size(0x20, 0x20);
            this.picLoadingSupplierList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingSupplierList.TabIndex = 0x5e;
            this.picLoadingSupplierList.TabStop = false;
            this.picLoadingSupplierList.Visible = false;
            style8.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style8.LineWidth = 1f;
            this.panelEx5.BackColor = Color.White;
            this.panelEx5.BorderRenderStyle = style8;
            this.panelEx5.Controls.Add(this.olvSupplierList);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(10, 50);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx5.Size = new System.Drawing.Size(700, 0x11d);
            this.panelEx5.TabIndex = 0x5f;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 20f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.BorderColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.BorderWidth = 0;
            base.ClientSize = new System.Drawing.Size(720, 0x1bc);
            this.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            base.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            base.MaximumSize = new System.Drawing.Size(720, 0x1bc);
            base.MinimumSize = new System.Drawing.Size(720, 0x1bc);
            base.Name = "FrmSupplierList";
            base.ShowInTaskbar = false;
            this.Text = "选择供应商";
            base.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingSupplierList)).EndInit();
            this.panelEx5.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void InitializeSupplierListContainer()
        {
            // The check box column is bound to IsSelected, so a row's tick reflects that property.
            ObjectListViewEx.OLVColumn column = new ObjectListViewEx.OLVColumn
            {
                Text = "选择",
                AspectName = "IsSelected",
                FillsFreeSpace = false,
                Width = 50,
                TextAlign = HorizontalAlignment.Center,
                CheckBoxes = true,
                HeaderFormatStyle = this.headerFormatStyle
            };
            this.olvSupplierList.Columns.Add(column);
            this.olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("供应商名称", "SupplierName", true, 200, HorizontalAlignment.Left, this.headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(this.olvSupplierList, 0x1b, 0x1b);
        }

        private void olvSupplierList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                if (e.Item != null)
                {
                    RebiddingSupplierInfo info = ((ObjectListViewEx.OLVListItem)e.Item).RowObject as RebiddingSupplierInfo;
                    // The flag is flipped here rather than read from the check state, and the list
                    // is then updated to match it.
                    info.IsSelected = !info.IsSelected;
                    if (info.IsSelected)
                    {
                        if (!this._supplierList.Contains(info))
                        {
                            this._supplierList.Add(info);
                        }
                    }
                    else if (this._supplierList.Contains(info))
                    {
                        this._supplierList.Remove(info);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception raised while toggling is reported in a message rather than passed
                // to the caller.
                FrmMessage.Show("选择供应商项异常，" + exception.Message);
            }
        }
    }
}
