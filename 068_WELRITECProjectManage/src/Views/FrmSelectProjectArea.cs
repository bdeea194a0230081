/*
 * Shows a district picker dialog. It reads a flat district list from an XML file under the
 * application's startup folder and shows the level-1 entries as roots of a tree list. Child rows
 * are found on demand by matching each record's parent id against the full list. On OK, it builds
 * a comma-separated name path by walking parent ids up from the selected row and exposes that
 * path, with the selected id, through read-only properties. The constructor must install the
 * renderers and tree delegates before the data is handed to the tree. Three renderer classes paint
 * rows white, use the highlight colour when selected, and two of them draw a light grey separator
 * line.
 */
using Comm.Controls.VCL;
using Comm.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 选择项目地区
    /// </summary>
    public class FrmSelectProjectArea : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Every district parsed from the XML, in file order; both the ChildrenGetter and the OK
        /// handler search this list by Id and PId.
        /// </summary>
        private List<DistrictInfo> _districtList = new List<DistrictInfo>();
        /// <summary>
        /// Only records whose Level is the string "1"; these become the tree's root rows.
        /// </summary>
        private List<DistrictInfo> _provinceDistrictList = new List<DistrictInfo>();

        private PanelEx panelExContext;
        private PanelEx panelExConfirm;
        private PanelEx panelExAreaTree;
        private TreeListView areaTreeList;
        private OLVColumn olvDataItemName;
        private Button btnCancel;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 确认地区
        /// </summary>
        public string ConfirmString
        {
            get
            {
                return confirmString;
            }
        }
        /// <summary>
        /// 确认区域代码
        /// </summary>
        public string ConfirmAreaCode
        {
            get
            {
                return confirmAreaCode;
            }
        }
        /// <summary>
        /// Both stay empty unless OK succeeds, so after a cancel the caller reads empty strings.
        /// </summary>
        private string confirmString = string.Empty;
        private string confirmAreaCode = string.Empty;
        private int count = 0;

        /// <summary>
        /// 初始化选择项目地区
        /// </summary>
        public FrmSelectProjectArea()
        {
            // InitializeComponent must run first because it creates areaTreeList, and the
            // delegates must be set before LoadAreaTree hands objects to the tree.
            InitializeComponent();
            InitTreeList();
            LoadAreaTree();
        }

        /// <summary>
        /// 加载区域树
        /// </summary>
        public void LoadAreaTree()
        {
            getAreaInfoByConfigFile();
            List<DistrictInfo> list = _provinceDistrictList;
            // Only provinces are given to the tree; deeper levels appear when a row is expanded,
            // through the ChildrenGetter.
            this.areaTreeList.SetObjects(list);
        }

        /// <summary>
        /// 初始化树表
        /// </summary>
        private void InitTreeList()
        {
            try
            {
                this.areaTreeList.TreeColumnRenderer = new ProjectTreeRender();
                this.olvDataItemName.Renderer = new DataItemValueRender();
                this.areaTreeList.ItemRenderer = new RowRenderer();
                // 设置树相关属性
                this.areaTreeList.CanExpandGetter = new TreeListView.CanExpandGetterDelegate((x) =>
                {
                    // The expand arrow depends only on the is_leaf flag, so a record marked
                    // non-leaf with no children still shows an arrow and expands to nothing.
                    DistrictInfo obj = (DistrictInfo)x;
                    bool value = !obj.isLeaf;
                    return value;
                });
                this.areaTreeList.ChildrenGetter = new TreeListView.ChildrenGetterDelegate((x) =>
                {
                    List<DistrictInfo> childrens = null;
                    DistrictInfo po = x as DistrictInfo;
                    if (po != null)
                    {
                        // Scans the whole flat list on every expansion; children appear in file
                        // order, and null is returned when the row object is not a DistrictInfo.
                        childrens = this._districtList.FindAll((item) =>
                        {
                            //子项父ID为当前基础对象ID
                            return item.PId == po.Id;
                        });
                    }
                    return childrens;
                });

            }
            catch (Exception ex)
            {
                // Setup errors are only logged; the form still opens.
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void getAreaInfoByConfigFile()
        {
            try
            {
                // If the file does not exist, both lists stay empty and the tree shows no rows.
                string dis_file = Application.StartupPath + "//Config//district.xml";
                //加载配置文件
                if (File.Exists(dis_file))
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    xml.XmlResolver = null;
                    xml.Load(dis_file);
                    //获取值
                    XmlNode xn = xml.SelectSingleNode("/data");
                    // If the root element is not data, xn is null, this line throws, and the catch
                    // below only logs.
                    XmlNodeList child_list = xn.ChildNodes;
                    foreach (XmlNode node in child_list)
                    {
                        // Each child element of data becomes one record, added before its fields
                        // are filled; unknown tags are ignored and missing fields stay null, so a
                        // record without dis_level is never a province.
                        DistrictInfo fill_para = new DistrictInfo();
                        this._districtList.Add(fill_para);

                        XmlNodeList nodes = node.ChildNodes;
                        //包含区域代码，名称，父代码，等级
                        foreach (XmlNode item in nodes)
                        {
                            if (item.Name == "dis_level")
                            {
                                fill_para.Level = item.InnerText;
                            }
                            else if (item.Name == "district_name")
                            {
                                fill_para.Name = item.InnerText;
                            }
                            else if (item.Name == "district_code")
                            {
                                fill_para.Id = item.InnerText;
                            }
                            else if (item.Name == "district_parent_id")
                            {
                                fill_para.PId = item.InnerText;
                            }
                            else if (item.Name == "is_leaf")
                            {
                                // Any text other than exactly "0", including an empty value, marks
                                // the record as a leaf.
                                fill_para.isLeaf = item.InnerText == "0" ? false : true;
                            }

                        }
                    }
                }
                //加载省一级地区列表
                foreach (DistrictInfo di in _districtList)
                {
                    // Compared as text, so "01" or " 1" would not be treated as a province.
                    if (di.Level == "1")
                    {
                        this._provinceDistrictList.Add(di);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through parsing skips the province loop above, so the tree
                // stays empty even though some records were read.
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The selected row must also be the focused one; otherwise the click does nothing and
            // the dialog stays open.
            if (this.areaTreeList.SelectedItem != null && this.areaTreeList.FocusedItem == this.areaTreeList.SelectedItem)
            {
                DistrictInfo dataItem = (DistrictInfo)this.areaTreeList.SelectedItem.RowObject;
                this.confirmString = dataItem.Name;
                confirmAreaCode = dataItem.Id;
                // Level is parsed here without a guard; non-numeric text throws out of the click
                // handler.
                int level = int.Parse(dataItem.Level);
                string parentID = dataItem.PId;
                //不是第一级
                while (level > 1)
                {
                    // Example: selecting C at level 3, whose parent is B (level 2) under A, runs
                    // the loop twice, giving "B,C" then "A,B,C". If no record has the parent id,
                    // Find returns null and the next line throws.
                    DistrictInfo parentDataItem = this._districtList.Find((item) =>
                    {
                        return item.Id == parentID;
                    });
                    this.confirmString = parentDataItem.Name + "," + confirmString;
                    parentID = parentDataItem.PId;
                    level--;
                }

                // btnOK has no DialogResult of its own, so only this assignment ends a modal
                // ShowDialog with OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's designer DialogResult is Cancel, so a modal caller receives Cancel; the
            // confirm fields stay as they were.
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only disposing calls release the designer container; the base form then disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed 410x420 dialog: the tree fills the content panel above a 40-pixel bottom
        /// strip holding OK and Cancel, and its single column shows each record's Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle contextBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle areaTreeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle confirmBorderStyle = new TBorderRenderStyle();
            this.panelExContext = new PanelEx();
            this.panelExAreaTree = new PanelEx();
            this.areaTreeList = new TreeListView();
            this.olvDataItemName = new OLVColumn();
            this.panelExConfirm = new PanelEx();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panelExContext.SuspendLayout();
            this.panelExAreaTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaTreeList)).BeginInit();
            this.panelExConfirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExContext
            // 
            this.panelExContext.BackColor = Color.WhiteSmoke;
            contextBorderStyle.LineWidth = 1F;
            this.panelExContext.BorderRenderStyle = contextBorderStyle;
            this.panelExContext.Controls.Add(this.panelExAreaTree);
            this.panelExContext.Controls.Add(this.panelExConfirm);
            this.panelExContext.Dock = DockStyle.Fill;
            this.panelExContext.Location = new Point(1, 30);
            this.panelExContext.Margin = new Padding(4, 5, 4, 5);
            this.panelExContext.Name = "panelExContext";
            this.panelExContext.Size = new Size(408, 388);
            this.panelExContext.TabIndex = 0;
            // 
            // panelExAreaTree
            // 
            this.panelExAreaTree.AutoScroll = true;
            areaTreeBorderStyle.LineWidth = 1F;
            this.panelExAreaTree.BorderRenderStyle = areaTreeBorderStyle;
            this.panelExAreaTree.Controls.Add(this.areaTreeList);
            this.panelExAreaTree.Dock = DockStyle.Fill;
            this.panelExAreaTree.Location = new Point(0, 0);
            this.panelExAreaTree.Margin = new Padding(4, 5, 4, 5);
            this.panelExAreaTree.Name = "panelExAreaTree";
            this.panelExAreaTree.Size = new Size(408, 348);
            this.panelExAreaTree.TabIndex = 0;
            // 
            // areaTreeList
            // 
            this.areaTreeList.AllowSelectNullItem = false;
            this.areaTreeList.BorderStyle = BorderStyle.None;
            this.areaTreeList.CellEditUseWholeCell = false;
            this.areaTreeList.Columns.AddRange(new ColumnHeader[] {
            this.olvDataItemName});
            this.areaTreeList.Dock = DockStyle.Fill;
            this.areaTreeList.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.areaTreeList.Location = new Point(0, 0);
            this.areaTreeList.Margin = new Padding(4, 5, 4, 5);
            this.areaTreeList.Name = "areaTreeList";
            this.areaTreeList.ShowGroups = false;
            this.areaTreeList.Size = new Size(408, 348);
            this.areaTreeList.TabIndex = 0;
            this.areaTreeList.UseCompatibleStateImageBehavior = false;
            this.areaTreeList.View = View.Details;
            this.areaTreeList.VirtualMode = true;
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "Name";
            this.olvDataItemName.FillsFreeSpace = true;
            this.olvDataItemName.IsEditable = false;
            this.olvDataItemName.Text = "区域列表";
            this.olvDataItemName.Width = 384;
            // 
            // panelExConfirm
            // 
            confirmBorderStyle.LineWidth = 1F;
            confirmBorderStyle.ShowBottomLine = false;
            confirmBorderStyle.ShowLeftLine = false;
            confirmBorderStyle.ShowRightLine = false;
            confirmBorderStyle.ShowTopLine = false;
            this.panelExConfirm.BorderRenderStyle = confirmBorderStyle;
            this.panelExConfirm.Controls.Add(this.btnCancel);
            this.panelExConfirm.Controls.Add(this.btnOK);
            this.panelExConfirm.Dock = DockStyle.Bottom;
            this.panelExConfirm.Location = new Point(0, 348);
            this.panelExConfirm.Margin = new Padding(4, 5, 4, 5);
            this.panelExConfirm.Name = "panelExConfirm";
            this.panelExConfirm.Size = new Size(408, 40);
            this.panelExConfirm.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCancel.Location = new Point(318, 6);
            this.btnCancel.Margin = new Padding(4, 7, 4, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOK.Location = new Point(236, 6);
            this.btnOK.Margin = new Padding(4, 7, 4, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FrmSelectProjectArea
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new Size(410, 420);
            this.Controls.Add(this.panelExContext);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(410, 420);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(410, 420);
            this.Name = "FrmSelectProjectArea";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请选择项目所在区域";
            this.TopMost = true;
            this.panelExContext.ResumeLayout(false);
            this.panelExAreaTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.areaTreeList)).EndInit();
            this.panelExConfirm.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 区域数据信息
    /// </summary>
    public class DistrictInfo
    {
        /// <summary>
        /// 地区名称
        /// </summary>
        public string Name
        {
            // Every field holds raw element text from the XML; Level stays a string and is parsed
            // only when OK is clicked.
            get;
            set;
        }
        /// <summary>
        /// 父地区ID
        /// </summary>
        public string PId
        {
            get;
            set;
        }
        /// <summary>
        /// 地区ID
        /// </summary>
        public string Id
        {
            get;
            set;
        }
        /// <summary>
        /// 地区层级
        /// </summary>
        public string Level
        {
            get;
            set;
        }
        /// <summary>
        /// 是否叶子节点
        /// </summary>
        public bool isLeaf
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 自定义树的文本渲染器
    /// </summary>
    public class ProjectTreeRender : TreeListView.TreeRenderer
    {
        public bool IsExpanded = false;
        public static int PIXELS_PER_HEAD = 17;

        /// <summary>
        /// 绘制背景。默认绘制没有指定背景色必会使用交叉色。必须重绘
        /// OwnerDraw模式绘制能改善绘制输出
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected override void DrawBackground(Graphics g, Rectangle r)
        {

            object obj = this.ListItem.RowObject;
            Color backColor = Color.White;
            if (ListItem.Selected)   //被点中
            {
                // Unselected rows are always painted white, whatever alternate-row colour the list
                // has.
                backColor = this.TreeListView.HighlightBackgroundColorOrDefault;

            }
            using (Brush brush = new SolidBrush(backColor))
            {
                // The fill is grown by one pixel up and left so that no gap shows between cells.
                g.FillRectangle(brush, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1); //绘制背景
            }
            // Draws a separator along the row's bottom edge across the full list width.
            g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1),
               new Point(this.ListView.Width, r.Y + r.Height - 1));
        }

        /// <summary>
        /// 使用GDI方式绘制文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="txt"></param>
        protected override void DrawTextGdi(Graphics g, Rectangle r, string txt)
        {
            object obj = this.ListItem.RowObject;
            // A transparent text background lets the fill from DrawBackground show through.
            Color backColor = Color.Transparent;
            Color tcolor = Color.Black;
            if (ListItem.Selected)  //被选中
            {
                tcolor = this.TreeListView.HighlightForegroundColorOrDefault;
            }

            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform;
            // Text stays on one line with an ellipsis unless wrapping is enabled.
            if (!CanWrap)
                flags |= TextFormatFlags.SingleLine;

            TextRenderer.DrawText(g, txt, this.Font, r, tcolor, backColor, flags);
        }
    }

    /// <summary>
    /// 数据单元格值渲染器
    /// </summary>
    public class DataItemValueRender : BaseRenderer
    {
        private Color backgroundColor = Color.White;
        public bool IsExpanded = false;
        /// <summary>
        /// 绘制背景。默认绘制没有指定背景色必会使用交叉色。必须重绘
        /// OwnerDraw模式绘制能改善绘制输出
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected override void DrawBackground(Graphics g, Rectangle r)
        {
            object obj = this.ListItem.RowObject;
            Color backColor = Color.White;
            if (ListItem.Selected)   //被点中
            {
                // Same rule as the tree column: white, or the list's highlight colour when the row
                // is selected.
                backColor = this.ListView.HighlightBackgroundColorOrDefault;

            }
            using (Brush brush = new SolidBrush(backColor))
            {
                // Widened two pixels to the left so it meets the neighbouring cell.
                g.FillRectangle(brush, r.X - 2, r.Y - 1, r.Width + 2, r.Height + 1); //绘制背景
            }
            g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1),
               new Point(this.ListView.Width, r.Y + r.Height - 1));
        }
    }

    /// <summary>
    /// 重绘行背景颜色
    /// </summary>
    public class RowRenderer : BaseRenderer
    {
        private Color backgroundColor = Color.White;
        /// <summary>
        /// 重绘列表背景
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected override void DrawBackground(Graphics g, Rectangle r)
        {
            // The base background is drawn first, then painted over; unlike the two cell
            // renderers, this row renderer draws no separator line.
            base.DrawBackground(g, r);
            object obj = this.ListItem.RowObject;

            Color backColor = Color.White;
            if (ListItem.Selected)   //被点中
            {
                backColor = this.ListView.HighlightBackgroundColorOrDefault;

            }
            using (Brush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, r.Left - 2, r.Y, r.Width + 2, r.Height);
            }
        }


    }
}
