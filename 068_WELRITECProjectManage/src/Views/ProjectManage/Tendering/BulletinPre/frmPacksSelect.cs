/*
 * Shows the given packages in a list with a check box on each row and collects the rows the user
 * ticks. The constructor builds the designer controls, adds the columns and then loads the list.
 * Ticking or unticking a row sets that package's IsSelected flag and adds it to or removes it from
 * the list that CheckedItems exposes. The OK button closes the dialog with DialogResult.OK, and
 * the caller then reads CheckedItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using Comm.Library;
using Comm.Controls;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BulletinPre
{
    /// <summary>
    /// 选择标包
    /// </summary>
    public class frmPacksSelect : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 源数据（未制作资格预审公告的标包记录）
        /// </summary>
        List<PackageInfo> dataSource;

        /// <summary>
        /// 选中的源数据
        /// </summary>
        List<PackageInfo> checkedItems = new List<PackageInfo>();


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="packagesUnMaked"></param>
        public frmPacksSelect(List<PackageInfo> packagesUnMaked)
        {
            // InitializeComponent must run first, because InitControls uses olvPacks and
            // headerFormatStyle, and both are created there.
            InitializeComponent();
            this.InitControls();

            this.dataSource = packagesUnMaked;
            // The rows are the caller's own PackageInfo objects, so the check handler writes
            // IsSelected straight onto them.
            this.olvPacks.SetObjects(packagesUnMaked);
        }


        #region 属性
        /// <summary>
        /// 选中的数据项
        /// </summary>
        public List<PackageInfo> CheckedItems
        {
            // Returns the field itself rather than a copy, so the list keeps changing while the
            // dialog stays open.
            get { return checkedItems; }
        }
        #endregion


        #region 初始化控件
        private void InitControls()
        {
            // The check box column is bound to IsSelected, so each row's box state comes from that
            // property.
            var checkedColumn = new OLVColumn
            {
                Text = "选择",
                AspectName = "IsSelected",
                FillsFreeSpace = false,
                Width = 50,
                TextAlign = HorizontalAlignment.Center,
                CheckBoxes = true,
                HeaderFormatStyle = this.headerFormatStyle
            };

            this.olvPacks.Columns.Add(checkedColumn);

            // Both columns are built by the shared manager with the same header style as the check
            // box column.
            this.olvPacks.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包编号", "PackNo", false, 120, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvPacks.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包名称", "PackName", true, 100, HorizontalAlignment.Left, this.headerFormatStyle));

            FrmMainControl.Manager.SetOlvStyle(this.olvPacks);
        }
        #endregion


        #region UI事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and gives this value to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }


        private void btnNO_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel.
            Close();
        }


        private void btnExplore_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region olvPacks事件
        private void olvPacks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                // If the row object is not a PackageInfo, item is null, the next line throws, and
                // the catch below logs the error.
                var item = ((OLVListItem)e.Item).RowObject as PackageInfo;
                // The flag is read from e.Item.Checked, so it matches the box.
                item.IsSelected = e.Item.Checked;
                if (item.IsSelected)
                {
                    this.checkedItems.Add(item);
                }
                else
                {
                    // Remove deletes only the first matching entry.
                    this.checkedItems.Remove(item);
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("选择物料项异常，", ex);
            }
        }
        #endregion


        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle panelEx1BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx4BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerHotStyle = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerNormalStyle = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerPressedStyle = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx11BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx3BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx13BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle textBoxEx2BorderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx12BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle textBoxEx1BorderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.olvPacks = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNO = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.btnExplore = new System.Windows.Forms.Button();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.textBoxEx2 = new Comm.Controls.VCL.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.textBoxEx1 = new Comm.Controls.VCL.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPacks)).BeginInit();
            this.panelEx11.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            panelEx1BorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panelEx1BorderStyle.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = panelEx1BorderStyle;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx11);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(612, 353);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx4
            // 
            panelEx4BorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panelEx4BorderStyle.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = panelEx4BorderStyle;
            this.panelEx4.Controls.Add(this.olvPacks);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(10, 50);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(592, 258);
            this.panelEx4.TabIndex = 10;
            // 
            // olvPacks
            // 
            this.olvPacks.AllowSelectNullItem = false;
            this.olvPacks.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPacks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPacks.CellEditUseWholeCell = false;
            this.olvPacks.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPacks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPacks.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPacks.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPacks.FullRowSelect = true;
            this.olvPacks.GridLineStyle.HasLeftLine = false;
            this.olvPacks.GridLineStyle.HasRightLine = false;
            this.olvPacks.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPacks.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPacks.HeaderMaximumHeight = 40;
            this.olvPacks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPacks.HeaderWordWrap = true;
            this.olvPacks.HideSelection = false;
            this.olvPacks.Location = new System.Drawing.Point(1, 1);
            this.olvPacks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.olvPacks.MultiSelect = false;
            this.olvPacks.Name = "olvPacks";
            this.olvPacks.RowHeight = 28;
            this.olvPacks.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPacks.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPacks.ShowGroups = false;
            this.olvPacks.ShowSortIndicators = false;
            this.olvPacks.Size = new System.Drawing.Size(590, 256);
            this.olvPacks.TabIndex = 97;
            this.olvPacks.TabStop = false;
            this.olvPacks.UseAlternatingBackColors = true;
            this.olvPacks.UseCompatibleStateImageBehavior = false;
            this.olvPacks.UseHotItem = true;
            this.olvPacks.View = System.Windows.Forms.View.Details;
            this.olvPacks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvPacks_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerHotStyle.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerHotStyle.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerHotStyle;
            headerNormalStyle.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerNormalStyle.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerNormalStyle.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerNormalStyle;
            this.headerFormatStyle.Pressed = headerPressedStyle;
            // 
            // panelEx11
            // 
            panelEx11BorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panelEx11BorderStyle.LineWidth = 1F;
            panelEx11BorderStyle.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = panelEx11BorderStyle;
            this.panelEx11.Controls.Add(this.btnOK);
            this.panelEx11.Controls.Add(this.btnNO);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx11.Location = new System.Drawing.Point(10, 308);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(592, 35);
            this.panelEx11.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(427, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNO
            // 
            this.btnNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNO.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnNO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnNO.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNO.Location = new System.Drawing.Point(508, 4);
            this.btnNO.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnNO.Name = "btnNO";
            this.btnNO.Size = new System.Drawing.Size(74, 27);
            this.btnNO.TabIndex = 1;
            this.btnNO.Text = "取消";
            this.btnNO.UseVisualStyleBackColor = true;
            this.btnNO.Click += new System.EventHandler(this.btnNO_Click);
            // 
            // panelEx3
            // 
            panelEx3BorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panelEx3BorderStyle.LineWidth = 1F;
            panelEx3BorderStyle.ShowBottomLine = false;
            this.panelEx3.BorderRenderStyle = panelEx3BorderStyle;
            this.panelEx3.Controls.Add(this.btnExplore);
            this.panelEx3.Controls.Add(this.panelEx13);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Controls.Add(this.panelEx12);
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(10, 10);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(592, 40);
            this.panelEx3.TabIndex = 1;
            // 
            // btnExplore
            // 
            this.btnExplore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExplore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExplore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnExplore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExplore.Location = new System.Drawing.Point(497, 6);
            this.btnExplore.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnExplore.Name = "btnExplore";
            this.btnExplore.Size = new System.Drawing.Size(84, 28);
            this.btnExplore.TabIndex = 0;
            this.btnExplore.Text = "查询";
            this.btnExplore.UseVisualStyleBackColor = true;
            this.btnExplore.Click += new System.EventHandler(this.btnExplore_Click);
            // 
            // panelEx13
            // 
            panelEx13BorderStyle.LineWidth = 1F;
            panelEx13BorderStyle.ShowBottomLine = false;
            panelEx13BorderStyle.ShowLeftLine = false;
            panelEx13BorderStyle.ShowRightLine = false;
            panelEx13BorderStyle.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = panelEx13BorderStyle;
            this.panelEx13.Controls.Add(this.textBoxEx2);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx13.Location = new System.Drawing.Point(318, 1);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(145, 38);
            this.panelEx13.TabIndex = 3;
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.AllowReturn = false;
            textBoxEx2BorderStyle.LineColor = System.Drawing.Color.LightGray;
            textBoxEx2BorderStyle.LineWidth = 1F;
            this.textBoxEx2.BorderRenderStyle = textBoxEx2BorderStyle;
            this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx2.Location = new System.Drawing.Point(6, 9);
            this.textBoxEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEx2.Multiline = true;
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(134, 20);
            this.textBoxEx2.TabIndex = 0;
            this.textBoxEx2.TextMargin = new System.Windows.Forms.Padding(1);
            this.textBoxEx2.WordWrap = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(231, 1);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(87, 38);
            this.label3.TabIndex = 2;
            this.label3.Text = "标段名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx12
            // 
            panelEx12BorderStyle.LineWidth = 1F;
            panelEx12BorderStyle.ShowBottomLine = false;
            panelEx12BorderStyle.ShowLeftLine = false;
            panelEx12BorderStyle.ShowRightLine = false;
            panelEx12BorderStyle.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = panelEx12BorderStyle;
            this.panelEx12.Controls.Add(this.textBoxEx1);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(86, 1);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(145, 38);
            this.panelEx12.TabIndex = 1;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.AllowReturn = false;
            textBoxEx1BorderStyle.LineColor = System.Drawing.Color.LightGray;
            textBoxEx1BorderStyle.LineWidth = 1F;
            this.textBoxEx1.BorderRenderStyle = textBoxEx1BorderStyle;
            this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx1.Location = new System.Drawing.Point(6, 9);
            this.textBoxEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEx1.Multiline = true;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(134, 20);
            this.textBoxEx1.TabIndex = 0;
            this.textBoxEx1.TextMargin = new System.Windows.Forms.Padding(1);
            this.textBoxEx1.WordWrap = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(85, 38);
            this.label2.TabIndex = 0;
            this.label2.Text = "标段编号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmPacksSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(614, 385);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPacksSelect";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择标包";
            this.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPacks)).EndInit();
            this.panelEx11.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNO;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Button btnExplore;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.TextBoxEx textBoxEx2;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.TextBoxEx textBoxEx1;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// The columns from InitControls are added to this list, and its ItemChecked event is wired
        /// to olvPacks_ItemChecked.
        /// </summary>
        private ObjectListViewEx.ObjectListView olvPacks;
        #endregion


    }
}
