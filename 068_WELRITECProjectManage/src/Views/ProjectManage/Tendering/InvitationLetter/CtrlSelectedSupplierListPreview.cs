/*
 * Two read-only WinForms previews of invitation suppliers, both built on ObjectListView. The first
 * binds a supplier list handed in by the caller, after stamping each item with a pending
 * acceptance text. The second loads an invitation's tender lots from the manager service, then
 * runs one more query per lot for that lot's invited suppliers, and opens a dialog for a lot when
 * its operate cell is clicked. Each control exposes TotalHeight, which RefreshData recomputes so a
 * host can size the control to show every row. Each constructor must build the designer controls
 * before it adds columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    /// <summary>
    /// Shows the suppliers chosen for an invitation, with one row per supplier.
    /// </summary>
    public class CtrlSelectedSupplierListPreview : UserControl
    {
        public Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListView olvSupplierList;
        private HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// Pixel height of the header plus all bound rows. It stays 0 until RefreshData runs.
        /// </summary>
        public int TotalHeight = 0;
        private IContainer components = null;

        public CtrlSelectedSupplierListPreview()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the list and the header style that
            // the columns use.
            InitializeSupplierContainer();
        }

        #region 投标人名单

        private void InitializeSupplierContainer()
        {
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人名称", "SupplierName", true, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "LinkName", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkTel", false, 120, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("邮箱", "Email", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "InvitationStateName", false, 100, HorizontalAlignment.Center, headerFormatStyle));

            FrmMainControl.Manager.SetOlvStyle(olvSupplierList, 27, 27);
        }

        /// <summary>
        /// Overwrites AcceptStatus on every passed item, so the caller's objects are changed too,
        /// then rebinds the list. A null list throws in the loop. An empty list gives a TotalHeight
        /// of just the header, 40.
        /// </summary>
        public void RefreshData(List<AddTenderInvitationSupplierDetailedVo> supplierList)
        {
            foreach (var item in supplierList)
            {
                item.AcceptStatus = "待接受";
            }
            olvSupplierList.SetObjects(supplierList);

            // Each row counts its RowHeight plus 2 pixels. With 3 suppliers, RowHeight 40 and
            // header 40, this gives (40+2)*3+40 = 166.
            TotalHeight = (olvSupplierList.RowHeight + 2) * supplierList.Count + olvSupplierList.HeaderMaximumHeight;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. RowHeight and HeaderMaximumHeight set here feed the TotalHeight
        /// formula.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.olvSupplierList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)(this.olvSupplierList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.olvSupplierList);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.Black;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(512, 486);
            this.pnlMain.TabIndex = 104;
            // 
            // olvSupplierList
            // 
            this.olvSupplierList.AllowSelectNullItem = false;
            this.olvSupplierList.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            this.olvSupplierList.BorderStyle = BorderStyle.None;
            this.olvSupplierList.CellEditUseWholeCell = false;
            this.olvSupplierList.Cursor = Cursors.Default;
            this.olvSupplierList.Dock = DockStyle.Fill;
            this.olvSupplierList.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvSupplierList.ForeColor = Color.FromArgb(96, 98, 102);
            this.olvSupplierList.FullRowSelect = true;
            this.olvSupplierList.GridLineStyle.HasTopLine = false;
            this.olvSupplierList.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            this.olvSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvSupplierList.HeaderMaximumHeight = 40;
            this.olvSupplierList.HeaderMinimumHeight = 40;
            this.olvSupplierList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvSupplierList.HeaderWordWrap = true;
            this.olvSupplierList.HideSelection = false;
            this.olvSupplierList.Location = new Point(0, 0);
            this.olvSupplierList.Margin = new Padding(0, 3, 3, 3);
            this.olvSupplierList.MultiSelect = false;
            this.olvSupplierList.Name = "olvSupplierList";
            this.olvSupplierList.RowHeight = 40;
            this.olvSupplierList.SelectColumnsOnRightClick = false;
            this.olvSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvSupplierList.SelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvSupplierList.SelectedForeColor = Color.FromArgb(96, 98, 102);
            this.olvSupplierList.ShowGroups = false;
            this.olvSupplierList.ShowSortIndicators = false;
            this.olvSupplierList.Size = new Size(512, 486);
            this.olvSupplierList.TabIndex = 144;
            this.olvSupplierList.TabStop = false;
            this.olvSupplierList.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvSupplierList.UnfocusedSelectedForeColor = Color.FromArgb(96, 98, 102);
            this.olvSupplierList.UseAlternatingBackColors = true;
            this.olvSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvSupplierList.UseHotItem = true;
            this.olvSupplierList.View = View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlSelectedSupplierListPreview
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlSelectedSupplierListPreview";
            this.Size = new Size(512, 486);
            this.pnlMain.ResumeLayout(false);
            ((ISupportInitialize)(this.olvSupplierList)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Lists an invitation's tender lots, each with an operate cell that opens that lot's invited
    /// suppliers.
    /// </summary>
    public class CtrlSelectePackSupplierListPreview : UserControl
    {
        public Comm.Controls.VCL.PanelEx pnlMain;
        private ObjectListView olvPackSupplierList;
        private HeaderFormatStyle headerFormatStyle;
        public int TotalHeight = 0;
        private IContainer components = null;

        public CtrlSelectePackSupplierListPreview()
        {
            InitializeComponent();
            InitializeSupplierContainer();
        }

        #region 包件供应商名单

        private void InitializeSupplierContainer()
        {
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 300, HorizontalAlignment.Left, headerFormatStyle));
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 100, HorizontalAlignment.Left, headerFormatStyle));

            OLVColumn colOperate = new OLVColumn();
            colOperate.Text = "操作";
            colOperate.Width = 120;
            colOperate.MinimumWidth = 120;
            colOperate.FillsFreeSpace = false;
            colOperate.IsEditable = false;
            colOperate.HeaderTextAlign = HorizontalAlignment.Center;
            colOperate.HeaderFormatStyle = headerFormatStyle;
            colOperate.TextAlign = HorizontalAlignment.Center;
            FlagRendererEx flagOperate = new FlagRendererEx();
            flagOperate.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看供应商]", Constants.Const_BackColor_StepSelected);
            colOperate.Renderer = flagOperate;
            // Every row returns the same value, so each row renders the same preview link. The
            // click and hover handlers check the hit test's UserData to tell when that link is
            // under the mouse.
            colOperate.AspectGetter = delegate(object x)
            {
                return OperateTypeEnum.Preview;
            };
            olvPackSupplierList.Columns.Add(colOperate);

            FrmMainControl.Manager.SetOlvStyle(olvPackSupplierList, 27, 27);
        }

        /// <summary>
        /// A null roster is logged and the method returns, which leaves the previous rows and
        /// TotalHeight unchanged. The same msg is reused by ref for every query.
        /// </summary>
        public void RefreshData(string invitationId)
        {
            string msg = string.Empty;
            List<PackSupplierInfo> allPackSupplierList = FrmMainControl.Manager.ListInvitationSupplierRoster(invitationId, ref msg); //找出该采购计划对应的所有标段（包）
            if (allPackSupplierList == null)
            {
                Comm.Library.LogHelper.WriteLog("查询包件邀请供应商列表异常，" + msg);
                return;
            }

            foreach (var packInfo in allPackSupplierList)
            {
                // Runs one query per lot. A failed lot's message is logged right after its call.
                packInfo.InvitationSupplierInfoList = FrmMainControl.Manager.QueryInvitationSupplierList(invitationId, packInfo.StageId, ref msg);
                // A failed lot keeps a null supplier list but is still bound and shown.
                if (packInfo.InvitationSupplierInfoList == null)
                {
                    Comm.Library.LogHelper.WriteLog("查询标段（包）邀请供应商列表异常，" + packInfo.StageId + "，" + msg);
                }
            }

            olvPackSupplierList.SetObjects(allPackSupplierList);

            // With 2 lots this gives 2*(40+2)+40 = 124.
            TotalHeight = allPackSupplierList.Count * (olvPackSupplierList.RowHeight + 2) + olvPackSupplierList.HeaderMaximumHeight;
        }

        private void olvPackSupplierList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or header areas carry no row and are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            PackSupplierInfo packInfo = e.Item.RowObject as PackSupplierInfo;
            // Only cells whose hit test carries UserData, the operate link, act on a click.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)(e.HitTest.UserData))
                {
                    case OperateTypeEnum.Preview:
                        // ShowDialog blocks until the dialog closes, and the form is disposed
                        // right after.
                        FrmSelectedSupplierList frmConfirm = new FrmSelectedSupplierList(ref packInfo, true);
                        frmConfirm.ShowDialog();
                        frmConfirm.Dispose();
                        break;
                }
            }
        }

        private void olvPackSupplierList_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor while the pointer is over the operate link and the default
            // cursor elsewhere.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also wires CellClick and CellOver, so both handlers are active only after the
        /// constructor has run.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.olvPackSupplierList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)(this.olvPackSupplierList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = SystemColors.ControlLight;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.olvPackSupplierList);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.Black;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(474, 330);
            this.pnlMain.TabIndex = 105;
            // 
            // olvPackSupplierList
            // 
            this.olvPackSupplierList.AllowSelectNullItem = false;
            this.olvPackSupplierList.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            this.olvPackSupplierList.BorderStyle = BorderStyle.None;
            this.olvPackSupplierList.CellEditUseWholeCell = false;
            this.olvPackSupplierList.Cursor = Cursors.Default;
            this.olvPackSupplierList.Dock = DockStyle.Fill;
            this.olvPackSupplierList.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvPackSupplierList.ForeColor = Color.FromArgb(96, 98, 102);
            this.olvPackSupplierList.FullRowSelect = true;
            this.olvPackSupplierList.GridLineStyle.HasTopLine = false;
            this.olvPackSupplierList.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            this.olvPackSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackSupplierList.HeaderMaximumHeight = 40;
            this.olvPackSupplierList.HeaderMinimumHeight = 40;
            this.olvPackSupplierList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvPackSupplierList.HeaderWordWrap = true;
            this.olvPackSupplierList.HideSelection = false;
            this.olvPackSupplierList.Location = new Point(0, 0);
            this.olvPackSupplierList.Margin = new Padding(0, 3, 3, 3);
            this.olvPackSupplierList.MultiSelect = false;
            this.olvPackSupplierList.Name = "olvPackSupplierList";
            this.olvPackSupplierList.RowHeight = 40;
            this.olvPackSupplierList.SelectColumnsOnRightClick = false;
            this.olvPackSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvPackSupplierList.SelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvPackSupplierList.SelectedForeColor = Color.FromArgb(96, 98, 102);
            this.olvPackSupplierList.ShowGroups = false;
            this.olvPackSupplierList.ShowSortIndicators = false;
            this.olvPackSupplierList.Size = new Size(474, 330);
            this.olvPackSupplierList.TabIndex = 144;
            this.olvPackSupplierList.TabStop = false;
            this.olvPackSupplierList.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvPackSupplierList.UnfocusedSelectedForeColor = Color.FromArgb(96, 98, 102);
            this.olvPackSupplierList.UseAlternatingBackColors = true;
            this.olvPackSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvPackSupplierList.UseHotItem = true;
            this.olvPackSupplierList.View = View.Details;
            this.olvPackSupplierList.CellClick += new EventHandler<CellClickEventArgs>(this.olvPackSupplierList_CellClick);
            this.olvPackSupplierList.CellOver += new EventHandler<CellOverEventArgs>(this.olvPackSupplierList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlSelectePackSupplierListPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "CtrlSelectePackSupplierListPreview";
            this.Size = new Size(474, 330);
            this.pnlMain.ResumeLayout(false);
            ((ISupportInitialize)(this.olvPackSupplierList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
