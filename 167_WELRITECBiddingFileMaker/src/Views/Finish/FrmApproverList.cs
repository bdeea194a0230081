/*
 * Shows a picker that lists approvers fetched page by page from FrmMainControl.Manager and stores
 * the chosen one back on that manager. The constructor builds the controls, then the columns, then
 * loads the first page, and each page turn in ctrlPage reloads the list through the same loader.
 * Confirming writes the selected row to Manager.approverInfo and closes with OK, while cancelling
 * closes with Cancel. The loader also writes the process key to the shared manager, and writes the
 * approver itself when exactly one comes back.
 */
namespace WELRITEC.BiddingFileMaker.Views.Finish
{
    using Comm.Controls.VCL;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BiddingFileMaker.Controls;
    using ObjectListViewEx;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using CtrlPage = WELRITEC.MaterialsManager.Controls.CtrlPage;

    public class FrmApproverList : BaseLibrary.FrmTemplate
    {
        /// <summary>
        /// Row count of the last page loaded; it is left unchanged when the fetch fails.
        /// </summary>
        public int ApproverNumber;
        private ObjectListView olvApproverList;
        public PanelEx pnlMain;
        private PictureBox picLoading;
        public PanelEx pnlTail;
        private Button btnSure;
        private Button btnCancel;
        private HeaderFormatStyle headerFormatStyle;
        public PanelEx panelEx2;
        private Label label1;
        private CtrlPage ctrlPage;
        private System.ComponentModel.IContainer components = null;

        public FrmApproverList()
        {
            // Order matters: the columns need the list view and header style created here, and the
            // data load reads ctrlPage's page number and size, which start at 1 and 10.
            this.InitializeComponent();
            this.InitializeDataContainer();
            this.InitializeDataDisplay();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected.
            if (this.olvApproverList.SelectedObject == null)
            {
                MessageBox.Show("请选择审批人");
            }
            else
            {
                // The as-cast yields null if the row is not an ApproverInfo, and that null is what
                // gets stored.
                FrmMainControl.Manager.approverInfo = this.olvApproverList.SelectedObject as WELRITEC.BiddingService.Model.ApproverInfo;
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// A page change re-runs the whole fetch using ctrlPage's new CurrentPageNumber.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            this.InitializeDataDisplay();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmApproverList_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FrmApproverList));
            HeaderStateStyle style = new HeaderStateStyle();
            HeaderStateStyle style2 = new HeaderStateStyle();
            HeaderStateStyle style3 = new HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle style4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle style6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new PictureBox();
            this.olvApproverList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new Button();
            this.btnSure = new Button();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new Label();
            this.ctrlPage = new CtrlPage();
            this.panelEx1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.picLoading).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.olvApproverList).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.pnlTail);
            this.panelEx1.Margin = new Padding(4, 5, 4, 5);
            this.panelEx1.Padding = new Padding(15);
            this.panelEx1.Size = new System.Drawing.Size(0x30a, 450);
            this.pnlMain.BackColor = System.Drawing.Color.White;
            style4.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style4.LineWidth = 1f;
            this.pnlMain.BorderRenderStyle = style4;
            this.pnlMain.Controls.Add(this.picLoading);
            this.pnlMain.Controls.Add(this.olvApproverList);
            this.pnlMain.Cursor = Cursors.Default;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(15, 15);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(0x2e4, 0x158);
            this.pnlMain.TabIndex = 100;
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = (System.Drawing.Image) manager.GetObject("picLoading.Image");
            this.picLoading.Location = new System.Drawing.Point(0x166, 0x9c);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(0x20, 0x20);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 0x92;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            this.olvApproverList.AllowSelectNullItem = false;
            this.olvApproverList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 0xf3, 0xf8);
            this.olvApproverList.BorderStyle = BorderStyle.None;
            this.olvApproverList.CellEditUseWholeCell = false;
            this.olvApproverList.Cursor = Cursors.Default;
            this.olvApproverList.Dock = DockStyle.Fill;
            this.olvApproverList.Font = new System.Drawing.Font("Microsoft YaHei", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvApproverList.ForeColor = System.Drawing.Color.FromArgb(0x55, 0x55, 0x55);
            this.olvApproverList.FullRowSelect = true;
            this.olvApproverList.GridLineStyle.HasLeftLine = false;
            this.olvApproverList.GridLineStyle.HasRightLine = false;
            this.olvApproverList.GridLineStyle.HasTopLine = false;
            this.olvApproverList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvApproverList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvApproverList.HeaderMaximumHeight = 40;
            this.olvApproverList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvApproverList.HeaderWordWrap = true;
            this.olvApproverList.HideSelection = false;
            this.olvApproverList.Location = new System.Drawing.Point(1, 1);
            this.olvApproverList.Margin = new Padding(0, 3, 3, 3);
            this.olvApproverList.MultiSelect = false;
            this.olvApproverList.Name = "olvApproverList";
            this.olvApproverList.RowHeight = 0x1c;
            this.olvApproverList.SelectColumnsOnRightClick = false;
            this.olvApproverList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvApproverList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvApproverList.SelectedForeColor = System.Drawing.Color.FromArgb(0x5d, 0x80, 0xc9);
            this.olvApproverList.ShowGroups = false;
            this.olvApproverList.ShowSortIndicators = false;
            this.olvApproverList.Size = new System.Drawing.Size(0x2e2, 0x156);
            this.olvApproverList.TabIndex = 0x91;
            this.olvApproverList.TabStop = false;
            this.olvApproverList.UseAlternatingBackColors = true;
            this.olvApproverList.UseCompatibleStateImageBehavior = false;
            this.olvApproverList.UseHotItem = true;
            this.olvApproverList.View = View.Details;
            style.BackColor = System.Drawing.Color.FromArgb(0x5d, 0x80, 0xc9);
            style.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = style;
            style2.BackColor = System.Drawing.Color.FromArgb(0x5d, 0x80, 0xc9);
            style2.ForeColor = System.Drawing.Color.White;
            style2.FrameColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.headerFormatStyle.Normal = style2;
            this.headerFormatStyle.Pressed = style3;
            this.pnlTail.BackColor = System.Drawing.Color.White;
            style5.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style5.LineWidth = 1f;
            style5.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = style5;
            this.pnlTail.Controls.Add(this.btnCancel);
            this.pnlTail.Controls.Add(this.btnSure);
            this.pnlTail.Cursor = Cursors.Default;
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(15, 0x18d);
            this.pnlTail.Margin = new Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new Padding(1);
            this.pnlTail.Size = new System.Drawing.Size(0x2e4, 0x26);
            this.pnlTail.TabIndex = 0x65;
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.btnCancel.Location = new System.Drawing.Point(0x29d, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSure.Font = new System.Drawing.Font("Microsoft YaHei", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.btnSure.ForeColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.btnSure.Location = new System.Drawing.Point(0x248, 5);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(0x4b, 0x1b);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            this.panelEx2.BackColor = System.Drawing.Color.White;
            style6.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style6.LineWidth = 1f;
            style6.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = style6;
            this.panelEx2.Controls.Add(this.label1);
            this.panelEx2.Controls.Add(this.ctrlPage);
            this.panelEx2.Cursor = Cursors.Default;
            this.panelEx2.Dock = DockStyle.Bottom;
            this.panelEx2.ForeColor = System.Drawing.Color.Black;
            this.panelEx2.Location = new System.Drawing.Point(15, 0x167);
            this.panelEx2.Margin = new Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(0x2e4, 0x26);
            this.panelEx2.TabIndex = 0x66;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.label1.Location = new System.Drawing.Point(0x2a3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x33, 0x11);
            this.label1.TabIndex = 1;
            this.label1.Text = "10条/页";
            this.ctrlPage.Anchor = AnchorStyles.Top;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(0x75, 5);
            this.ctrlPage.Margin = new Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(0x1eb, 0x1c);
            this.ctrlPage.TabIndex = 0;
            this.ctrlPage.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(780, 0x1e2);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            base.Margin = new Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(780, 0x1e2);
            this.MinimumSize = new System.Drawing.Size(780, 0x1e2);
            base.Name = "FrmApproverList";
            base.ShowInTaskbar = false;
            this.Text = "选择审批人";
            base.TopMost = true;
            base.Load += new EventHandler(this.FrmApproverList_Load);
            this.panelEx1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.picLoading).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.olvApproverList).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void InitializeDataContainer()
        {
            this.olvApproverList.Columns.Add(SetOlvColumn("审批人", "RealName", false, 150, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvApproverList.Columns.Add(SetOlvColumn("部门名称", "DepartName", true, 100, HorizontalAlignment.Left, this.headerFormatStyle));
            this.olvApproverList.Columns.Add(SetOlvColumn("手机号码", "MobilePhone", false, 150, HorizontalAlignment.Center, this.headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(this.olvApproverList, 0x1c, 0x1c);
        }

        private void InitializeDataDisplay()
        {
            string msg = string.Empty;
            string strRecordNumber = string.Empty;
            string key = string.Empty;
            // Fetches one page; the total record count, process definition key and error text come
            // back through out parameters.
            var approverInfoList = FrmMainControl.Manager.GetToolUserDepartByUserIdsRoleIds(Common.Consts.StageType, Common.Consts.TenderNoNumber, this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, out strRecordNumber, out key, out msg);
            if (approverInfoList == null)
            {
                Comm.Library.LogHelper.WriteLog("查询项目审批人列表异常，" + msg);
            }
            else
            {
                // Convert.ToInt32 throws on non-numeric text, while a null string gives 0.
                ctrlPage.RecordCount = Convert.ToInt32(strRecordNumber);
                FrmMainControl.Manager.processDefinitionKey = key;
                // The single result is stored on the manager here, before and without any press of
                // the confirm button.
                if (approverInfoList.Count == 1)
                {
                    FrmMainControl.Manager.approverInfo = approverInfoList.FirstOrDefault();
                }
                this.ApproverNumber = approverInfoList.Count;
            }
            // This runs on both paths, so on failure the list receives the null result.
            this.olvApproverList.SetObjects(approverInfoList);
        }

        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle)
        {
            // MinimumWidth equals the starting width, so a 150-pixel column cannot be dragged
            // narrower. Only columns built with isFillFreeSpace set to true widen to take spare
            // space.
            return new OLVColumn { 
                Text=title,
                AspectName = aspectName,
                FillsFreeSpace = isFillFreeSpace,
                Width = width,
                MinimumWidth = width,
                TextAlign = textAlignType,
                HeaderFormatStyle = headerFormatStyle,
                HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                HeaderFont=new System.Drawing.Font("Microsoft Yahei", 13f, System.Drawing.GraphicsUnit.Pixel),
                AutoCompleteEditor=true,
                AutoCompleteEditorMode=AutoCompleteMode.Append            
            };
        }
    }
}
