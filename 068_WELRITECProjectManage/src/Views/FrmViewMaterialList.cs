/*
 * Shows tender material items as a table in a dialog. The parameterless constructor builds the
 * controls. The list constructor then adds eight columns bound to item properties, numbers the
 * items and passes them to the list view. Column setup uses the list view and header style that
 * InitializeComponent creates, so that must run first.
 */
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using System.Collections.Generic;
using System.Drawing;
using Comm.Controls.VCL;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 查看物料清单
    /// </summary>
    public class FrmViewMaterialList : WELRITEC.BaseLibrary.FrmTemplate
    {
        private ObjectListView olvMaterialList;
        /// <summary>
        /// Created in InitializeComponent, set as the list's header style, and passed to every
        /// column.
        /// </summary>
        private HeaderFormatStyle headerFormatStyle;
        public PanelEx pnlContainer;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数或析构函数
        public FrmViewMaterialList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before columns and rows
        /// are added.
        /// </summary>
        public FrmViewMaterialList(List<TenderMaterielInfo> tenderMaterialInfoList)
            : this()
        {
            InitializeMaterialListContainer();
            InitializeMaterialListDisplay(tenderMaterialInfoList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 控件事件响应
        #endregion

        #region 界面初始化
        /// <summary>
        /// Each call pairs a header caption with a TenderMaterielInfo property name, a width and an
        /// alignment.
        /// </summary>
        private void InitializeMaterialListContainer()
        {
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("物料编码", "ProductNo", false, 100, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("产品名称", "ProductName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("型号", "ProductModel", false, 100, HorizontalAlignment.Left, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("数量", "Quantity", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("单位", "Unit", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算单价（元）", "UnitBudget", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            this.olvMaterialList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算总额（元）", "TotalBudget", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(this.olvMaterialList);
        }

        /// <summary>
        /// Writes a 1-based sequence into each item's Order, which changes the caller's objects:
        /// three items show 1, 2 and 3. A null list throws in the foreach, and an empty list shows
        /// an empty table.
        /// </summary>
        private void InitializeMaterialListDisplay(List<TenderMaterielInfo> tenderMaterialInfoList)
        {
            int i = 1;
            foreach (TenderMaterielInfo item in tenderMaterialInfoList)
            {
                item.Order = i;
                i++;
            }
            // Comes after the numbering, so the Order column is already filled when the rows first
            // appear.
            this.olvMaterialList.SetObjects(tenderMaterialInfoList);
        }

        private void InitializeComponent()
        {
            HeaderStateStyle hotHeaderStyle = new HeaderStateStyle();
            HeaderStateStyle normalHeaderStyle = new HeaderStateStyle();
            HeaderStateStyle pressedHeaderStyle = new HeaderStateStyle();
            TBorderRenderStyle containerBorderStyle = new TBorderRenderStyle();
            this.olvMaterialList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlContainer = new PanelEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterialList)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pnlContainer);
            this.panelEx1.Padding = new Padding(5);
            this.panelEx1.Size = new Size(778, 448);
            // 
            // olvMaterialList
            // 
            this.olvMaterialList.AllowSelectNullItem = false;
            this.olvMaterialList.AlternateRowBackColor = Color.FromArgb(240, 243, 248);
            this.olvMaterialList.BorderStyle = BorderStyle.None;
            this.olvMaterialList.CellEditUseWholeCell = false;
            this.olvMaterialList.Cursor = Cursors.Default;
            this.olvMaterialList.Dock = DockStyle.Fill;
            this.olvMaterialList.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvMaterialList.ForeColor = Color.FromArgb(85, 85, 85);
            this.olvMaterialList.FullRowSelect = true;
            this.olvMaterialList.GridLineStyle.HasLeftLine = false;
            this.olvMaterialList.GridLineStyle.HasRightLine = false;
            this.olvMaterialList.GridLineStyle.LineColor = Color.LightGray;
            this.olvMaterialList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvMaterialList.HeaderMaximumHeight = 40;
            this.olvMaterialList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvMaterialList.HeaderWordWrap = true;
            this.olvMaterialList.HideSelection = false;
            this.olvMaterialList.Location = new Point(1, 1);
            this.olvMaterialList.MultiSelect = false;
            this.olvMaterialList.Name = "olvMaterialList";
            this.olvMaterialList.RowHeight = 28;
            this.olvMaterialList.SelectedBackColor = Color.PeachPuff;
            this.olvMaterialList.SelectedForeColor = Color.FromArgb(93, 128, 201);
            this.olvMaterialList.ShowGroups = false;
            this.olvMaterialList.ShowSortIndicators = false;
            this.olvMaterialList.Size = new Size(766, 436);
            this.olvMaterialList.TabIndex = 93;
            this.olvMaterialList.TabStop = false;
            this.olvMaterialList.UseAlternatingBackColors = true;
            this.olvMaterialList.UseCompatibleStateImageBehavior = false;
            this.olvMaterialList.UseHotItem = true;
            this.olvMaterialList.View = View.Details;
            // 
            // headerFormatStyle
            // 
            hotHeaderStyle.BackColor = Color.FromArgb(233, 239, 247);
            hotHeaderStyle.ForeColor = Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = hotHeaderStyle;
            normalHeaderStyle.BackColor = Color.FromArgb(233, 239, 247);
            normalHeaderStyle.ForeColor = Color.FromArgb(85, 85, 85);
            normalHeaderStyle.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = normalHeaderStyle;
            this.headerFormatStyle.Pressed = pressedHeaderStyle;
            // 
            // pnlContainer
            // 
            containerBorderStyle.LineColor = Color.FromArgb(224, 224, 224);
            containerBorderStyle.LineWidth = 1F;
            this.pnlContainer.BorderRenderStyle = containerBorderStyle;
            this.pnlContainer.Controls.Add(this.olvMaterialList);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new Point(5, 5);
            this.pnlContainer.Margin = new Padding(0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new Padding(1);
            this.pnlContainer.Size = new Size(768, 438);
            this.pnlContainer.TabIndex = 97;
            // 
            // FrmViewMaterialList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(780, 480);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmViewMaterialList";
            this.Text = "已选物料列表";
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvMaterialList)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
