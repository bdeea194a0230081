/*
 * Shows material templates as a type tree on the left and a template list on the right, and lets
 * the user pick one template to apply. The constructor builds the list columns, and the Load event
 * then fetches types and items from MaterialsTemplateController.Manager. The full item list is
 * kept in _materialItemList; each search, whether from the tree, the button, the picture box or
 * the keyboard, filters that full list through getMaterialsListByConditon and rebinds olvList.
 * Each MaterialItem's Status flag marks the selected row, and status-based renderers turn it into
 * icons. Clicking the apply column stores the row in selectedMaterialTemplate and sets
 * DialogResult to OK for the caller.
 */
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Properties;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManager.Views
{
    //MaterialsType　模板分类
    public partial class FrmMaterialsTemplateEmbed : Form
    {
        /// <summary>
        /// Material types loaded in InitializeData; bound to the navigation tree, and copied into
        /// the combo box behind a synthetic "all" entry.
        /// </summary>
        private List<MaterialsTypeItem> _navigationItemList;
        /// <summary>
        /// The full, unfiltered item list from the controller. Every filter starts from this list,
        /// so olvList may show a subset while this field stays whole.
        /// </summary>
        private List<MaterialItem> _materialItemList;
        /// <summary>
        /// Set only when the apply column is clicked, and stays null until then. The caller reads
        /// it after the dialog returns OK.
        /// </summary>
        public MaterialItem selectedMaterialTemplate = null;

        /// <summary>
        /// InitializeComponent must run first because InitOlvStructure touches olvList,
        /// hotItemStyle1 and olvNavigationView, which are null until the designer code creates
        /// them. Columns exist before Load, so the data bound later has columns to display.
        /// </summary>
        public FrmMaterialsTemplateEmbed(string editPath)
        {
                InitializeComponent();
                InitOlvStructure();
        }

        /// <summary>
        /// Data loading waits until the form loads, after the constructor has finished building the
        /// columns.
        /// </summary>
        private void FrmMaterialsTemplateEmbed_Load(object sender, EventArgs e)
        {
            InitializeData();
        }

        /// <summary>
        /// Builds the temp path as resource temp dir, then ApplicationID, then OffLineBidding. It
        /// deletes every subdirectory under it, then creates a fresh GUID-named folder and
        /// publishes it through Consts.EditPath. Only subdirectories are removed; files lying
        /// directly in the base folder are left in place.
        /// </summary>
        private void CreateEditPath()
        {
            string baseDir = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath() + Path.DirectorySeparatorChar + Consts.ApplicationID;
            baseDir = Path.Combine(baseDir, "OffLineBidding");

            // The folder is created first so that GetDirectories below has a directory to
            // enumerate.
            if (!Directory.Exists(baseDir))
                Directory.CreateDirectory(baseDir);

            //清空所有临时文件
            try
            {
                // An exception on any one directory ends the loop early and leaves the rest in
                // place. The catch only logs it, so the new edit folder is still created below.
                DirectoryInfo parentDir = new DirectoryInfo(baseDir);
                DirectoryInfo[] subDirs = parentDir.GetDirectories();
                for (int i = subDirs.Length - 1; i >= 0; i--)
                {
                    subDirs[i].Delete(true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            // The "N" format yields 32 hex digits with no hyphens. Each call therefore produces a
            // new, distinct folder name.
            Consts.EditPath = Path.Combine(baseDir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Consts.EditPath);
        }


        /// <summary>
        /// 初始化 ListView 视图结构
        /// </summary>
        private void InitOlvStructure()
        {
            // Hides the connector lines in the navigation tree.
            olvNavigationView.TreeColumnRenderer.IsShowLines = false;

            olvList.UseHotItem = true;
            olvList.HotItemStyle = hotItemStyle1;

            // These new image lists replace the designer's imageList1, which had been assigned to
            // LargeImageList. Each list holds one image at index 0, at 25x25 for small icons and
            // 24x24 for large ones.
            olvList.SmallImageList = new ImageList();
            olvList.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.SmallImageList.ImageSize = new Size(25, 25);

            olvList.SmallImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);
            olvList.LargeImageList = new ImageList();
            olvList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.LargeImageList.ImageSize = new Size(24, 24);

            olvList.LargeImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);

            #region 模板明细表列结构定义
            // The first column shows Name and absorbs spare width. Its group key is
            // MaterialTypeName rather than the displayed name, so grouping, when shown, follows
            // the material type.
            OLVColumn col_text = new OLVColumn();
            col_text.Text = "模板名称";
            col_text.AspectName = "Name";
            col_text.Width = 300;
            col_text.FillsFreeSpace = true;
            col_text.Hyperlink = false;
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.GroupKeyGetter = delegate(object row) {
                                return ((MaterialItem)row).MaterialTypeName;
                            };
            olvList.Columns.Add(col_text);
            olvList.AlwaysGroupByColumn = col_text;

            // One variable is reused for several columns. Each Columns.Add keeps the instance
            // already added, so reassigning the variable does not affect earlier columns.
            // AspectName values such as "type" and "industryType" are read from each row object by
            // name.
            OLVColumn col_modificationDate = new OLVColumn(); //模板分类
            col_modificationDate.Text = "模板类别";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "type";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "行业类型";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "industryType";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "专业";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "professional";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);
            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "说明";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "introduction";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn(); //模板状态
            col_modificationDate.Text = "模板状态";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "status";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);
            //模板版本号
            col_text = new OLVColumn();
            // The version column is drawn as a hyperlink. olvList_CellClick only acts on the
            // preview and apply headers, so clicking a version cell does nothing there.
            col_text.Text = "版本号";
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_text.AspectName = "VersionID";
            col_text.Hyperlink = true;
            col_text.Width = 100;
            col_text.MinimumWidth = 50;
            olvList.Columns.Add(col_text);



            // The header texts of this column and the next are exactly what olvList_CellClick
            // compares against. Renaming either header silently disables its click action.
            col_text = new OLVColumn(); //模板查看
            col_text.Text = "预览";
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_text.AspectName = "Operation1";
            col_text.Hyperlink = true;
            col_text.Width = 100;
            col_text.MinimumWidth = 50;
            olvList.Columns.Add(col_text);
            col_text = new OLVColumn(); //模板应用
            col_text.Text = "应用";
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_text.AspectName = "Operation2";
            col_text.Hyperlink = true;
            col_text.Width = 100;
            col_text.MinimumWidth = 50;
            olvList.Columns.Add(col_text);
            #endregion
        }

        /// <summary>
        /// 初始化预览 ListView 视图结构
        /// </summary>
        private void InitOlvStructureLocal()
        {
            // A variant layout with a file-name heading and a single operator column. It assigns a
            // new OLVColumn to the olvColumnOperator field, replacing the instance the designer
            // created.
            olvNavigationView.TreeColumnRenderer.IsShowLines = false;

            olvList.UseHotItem = true;
            olvList.HotItemStyle = hotItemStyle1;

            olvList.SmallImageList = new ImageList();
            olvList.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.SmallImageList.ImageSize = new Size(25, 25);

            olvList.SmallImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);
            olvList.LargeImageList = new ImageList();
            olvList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.LargeImageList.ImageSize = new Size(24, 24);

            olvList.LargeImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);

            OLVColumn col_text = new OLVColumn();
            col_text.Text = "文件名称";
            col_text.AspectName = "Name";
            col_text.Width = 300;
            col_text.FillsFreeSpace = true;
            col_text.Hyperlink = false;
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.GroupKeyGetter = delegate(object row) {
                return ((MaterialItem)row).MaterialTypeName;
            };
            olvList.Columns.Add(col_text);
            olvList.AlwaysGroupByColumn = col_text;

            OLVColumn col_modificationDate = new OLVColumn(); //模板类型文件名称
            col_modificationDate.Text = "模板类别";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "type";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "行业类型";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "industryType";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "专业";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "professional";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);
            col_modificationDate = new OLVColumn();
            col_modificationDate.Text = "说明";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "introduction";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            // The AspectGetter turns Status into a key: false gives "ApplyB", true gives "ApplyW".
            // For example, the selected row (Status true) is drawn with downW2, and every other
            // row is drawn with down.
            olvColumnOperator = new OLVColumn(); //模板操作
            olvColumnOperator.CellPadding = null;
            olvColumnOperator.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.MaximumWidth = 100;
            olvColumnOperator.MinimumWidth = 100;
            olvColumnOperator.Text = "操作";
            olvColumnOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.Width = 100;
            olvColumnOperator.AspectGetter = delegate (Object obj)
            {
                MaterialItem o = (MaterialItem)obj;
                if (!o.Status) return "ApplyB";
                return "ApplyW";
            };
            // MappedImageRenderer takes alternating key and image entries, so each key must be
            // followed directly by its image.
            olvColumnOperator.Renderer = new MappedImageRenderer(new Object[] { "ApplyW", global::WELRITEC.MaterialsManager.Properties.Resources.downW2, "ApplyB", global::WELRITEC.MaterialsManager.Properties.Resources.down });
            olvList.Columns.Add(olvColumnOperator);
            }

        /// <summary>
        /// 初始化 ListView 视图结构
        /// </summary>
        private void InitOlvStructureBackUp()
        {
            // Another variant, with material-type and modification-date columns. It first
            // configures the designer-created olvColumnOperator as a preview column, then points
            // the field at a new apply column. After this call, the field refers to the apply
            // column.
            olvNavigationView.TreeColumnRenderer.IsShowLines = false;
            olvList.UseHotItem = true;
            olvList.HotItemStyle = hotItemStyle1;

            olvList.SmallImageList = new ImageList();
            olvList.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.SmallImageList.ImageSize = new Size(25, 25);
            olvList.SmallImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);

            olvList.LargeImageList = new ImageList();
            olvList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.LargeImageList.ImageSize = new Size(24, 24);

            olvList.LargeImageList.Images.Add(global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue);

            #region 素材模板明细表列结构定义
            OLVColumn col_text = new OLVColumn();
            col_text.Text = "素材名称";
            col_text.AspectName = "Name";
            col_text.Width = 300;
            col_text.FillsFreeSpace = true;
            col_text.Hyperlink = false;
            col_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            col_text.GroupKeyGetter = delegate(object row) {
                                return ((MaterialItem)row).MaterialTypeName;
                            };
            olvList.Columns.Add(col_text);
            olvList.AlwaysGroupByColumn = col_text;

            OLVColumn col_modificationDate = new OLVColumn(); //素材模板类型
            col_modificationDate.Text = "素材类型";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Unlike the other layouts, these columns bind MaterialTypeName and ModificationDate
            // directly.
            col_modificationDate.AspectName = "MaterialTypeName";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);

            col_modificationDate = new OLVColumn(); //素材模板修改日期
            col_modificationDate.Text = "修改时间";
            col_modificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            col_modificationDate.AspectName = "ModificationDate";
            col_modificationDate.Width = 200;
            col_modificationDate.MinimumWidth = 50;
            olvList.Columns.Add(col_modificationDate);
            //素材预览操作
            olvColumnOperator.CellPadding = null;
            olvColumnOperator.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.MaximumWidth = 100;
            olvColumnOperator.MinimumWidth = 100;
            olvColumnOperator.Text = "预览";
            olvColumnOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.Width = 100;
            // This is the same Status-to-key scheme as the apply column, using eye icons instead:
            // false gives "EyesB" (blue), true gives "EyesW" (white).
            olvColumnOperator.AspectGetter = delegate (Object obj)
            {
                MaterialItem o = (MaterialItem)obj;
                if (!o.Status) return "EyesB";
                return "EyesW";
            };
            olvColumnOperator.Renderer = new MappedImageRenderer(new Object[] { "EyesB", global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionBlue, "EyesW", global::WELRITEC.MaterialsManager.Properties.Resources.nEvalutionWhite });
            olvList.Columns.Add(olvColumnOperator);

            //素材模板应用操作
            olvColumnOperator = new OLVColumn();
            olvColumnOperator.CellPadding = null;
            olvColumnOperator.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.MaximumWidth = 100;
            olvColumnOperator.MinimumWidth = 100;
            olvColumnOperator.Text = "应用";
            olvColumnOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvColumnOperator.Width = 100;
            olvColumnOperator.AspectGetter = delegate (Object obj)
            {
                MaterialItem o = (MaterialItem)obj;
                if (!o.Status) return "ApplyB";
                return "ApplyW";
            };
            olvColumnOperator.Renderer = new MappedImageRenderer(new Object[] { "ApplyW", global::WELRITEC.MaterialsManager.Properties.Resources.downW2, "ApplyB", global::WELRITEC.MaterialsManager.Properties.Resources.down });
            olvList.Columns.Add(olvColumnOperator);
            #endregion
        }


        /// <summary>
        /// Loads types, then items, then fills the combo box, all inside one try block. If a later
        /// step throws, the earlier bindings remain; for example, the tree can be filled while the
        /// list and combo stay empty. The exception is only logged.
        /// </summary>
        private void InitializeData()
        {
            //获取所有的素材分类
            try
            {
                _navigationItemList = MaterialsTemplateController.Manager.GetMaterialsTypeItemListAsZBGJ();
                olvNavigationView.SetObjects(_navigationItemList);
                //获取素材模板
                _materialItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsZBGJ();
                olvList.SetObjects(_materialItemList);
                //给下拉控件赋值素材类型
                List<MaterialsTypeItem> materialsTypeList = new List<MaterialsTypeItem>();
                // The synthetic "-1" entry is inserted at index 0, so it is the combo's first
                // item. Its id reaches getMaterialsListByConditon like any real type id. It lives
                // in a separate list, so it never appears in the tree.
                materialsTypeList.Add(new MaterialsTypeItem { id = "-1", Name = "全部" });
                materialsTypeList.AddRange(_navigationItemList);
                cbxMaterialsType.DataSource = materialsTypeList;
                cbxMaterialsType.ValueMember = "id";
                cbxMaterialsType.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: 加载导航数据失败，详细信息{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Selecting a type resets the keyword box to its placeholder and syncs the combo by
        /// setting its Text to the type name, which in DropDownList style selects the matching
        /// item. It then filters by the combo's id.
        /// </summary>
        private void olvNavigationView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged also fires when the selection is cleared; SelectedItem is
                // then null and nothing is filtered.
                if (olvNavigationView.SelectedItem == null) return;
                var nDataItem = (MaterialsTypeItem)olvNavigationView.SelectedItem.RowObject;
                //清空模板名称快速搜索关键词
                txtMaterialName.Text = "请输入素材名称关键词";
                txtMaterialName.ForeColor = Color.LightGray;
                //匹配搜索素材模板类型下拉框选择中对应的选项
                cbxMaterialsType.Text = nDataItem.Name;
                //快速搜索时获取素材模板类型
                string mtId = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                // An empty id is only logged; filtering still goes ahead with it.
                if (String.IsNullOrEmpty(mtId))
                {
                    LogHelper.WriteLog("异常：获取素材类型失败");
                }
                // Filtering starts from the full _materialItemList, not from the rows currently
                // shown, so switching types never narrows an earlier result. Status is cleared on
                // the result so that no row shows as highlighted after the switch.
                var source = MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(), mtId, _materialItemList);
                //去除挂载文件时由于点击挂载文件将视图中的【文件文字变色】【椭圆框】去除掉
                source.ForEach(item => item.Status = false);
                olvList.SetObjects(source);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Shows a hand cursor whenever the pointer is over a navigation cell.
        /// </summary>
        private void olvNavigationView_CellOver(object sender, CellOverEventArgs e)
        {
            (sender as ObjectListView).Cursor = Cursors.Hand;
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While the placeholder is shown, the first keystroke clears it and switches to black
            // text before the character is inserted, so the typed character replaces the prompt.
            if ((sender as TextBox).Text == "请输入素材名称关键词")
            {
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }

            if (e.KeyChar == 8) //当按下的键为：<BackSpace>时
            {
                if ((sender as TextBox).Text.Length == 1)
                {
                    //说明：当Text中只有一个字符时清空后，会触发此事件，但实际Text并没有被清空，故才有次处理
                    //原因：当Text中只剩一个字符时，触发的KeyPress事件的e.KeyChar为：8，即等效于按下了： Backspace 键
                    (sender as TextBox).Text = "请输入素材名称关键词";
                    (sender as TextBox).ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Only Ctrl and Return trigger a search; other keys only edit the text.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl or Return runs the same filter as btnSearch_Click.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Return)
            {
                //获取素材模板类型
                try
                {
                    // If the combo has no data source, for example because InitializeData failed,
                    // SelectedItem is null. The cast then yields null, and reading id throws; the
                    // catch below logs it.
                    string mtId = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                    if (String.IsNullOrEmpty(mtId))
                    {
                        LogHelper.WriteLog("异常：获取素材类型失败");
                    }
                    List<MaterialItem> source = MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(),mtId, _materialItemList);
                    olvList.SetObjects(source);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常：", ex);
                }
            }
        }

        /// <summary>
        /// Hovering over the box clears the placeholder so the user can type. Focus moves to the
        /// search button.
        /// </summary>
        private void txtSearch_MouseHover(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "请输入素材名称关键词")
            {
                btnSearch.Focus();
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Leaving the box while it is empty restores the placeholder and grey text, undoing the
        /// hover clear when nothing was typed.
        /// </summary>
        private void txtSearch_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == string.Empty)
            {
                (sender as TextBox).Focus();
                (sender as TextBox).Text = "请输入素材名称关键词";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }

        //点击搜索按钮搜索素材模板
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //获取素材模板类型
            try
            {
                // This handler is also attached to picSearch.Click, so the icon and the button run
                // the same filter from the full list.
                string mtId = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                if (String.IsNullOrEmpty(mtId))
                {
                    LogHelper.WriteLog("异常：获取素材类型失败");
                }
                List<MaterialItem> source = MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(), mtId, _materialItemList);
                olvList.SetObjects(source);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
        }

        /// <summary>
        /// Actions are chosen by the clicked column's header text. The row comes from
        /// SelectedObject rather than from the event args, so it depends on the click having
        /// selected the row under full-row select. With no selection, the preview path throws on
        /// materialItem and the exception is logged.
        /// </summary>
        private void olvList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                ObjectListView olv = sender as ObjectListView;
                MaterialItem materialItem = (MaterialItem)olv.SelectedObject;
                if (e.Column.Text == "预览")
                {
                    // FilePath is taken as relative to Consts.MaterialsTemplatePath. Process.Start
                    // opens the combined path with whatever program is associated with the file.
                    string downloadPath = Path.Combine(Consts.MaterialsTemplatePath, materialItem.FilePath);
                    System.Diagnostics.Process.Start(downloadPath);
                    materialItem.Status = false;
                }

                if (e.Column.Text == "应用")
                {
                    selectedMaterialTemplate = (MaterialItem)olv.SelectedObject;
                    // Setting DialogResult on a form shown with ShowDialog closes it, and the
                    // caller then reads selectedMaterialTemplate.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：打开素材模板失败，详细信息", ex);
            }
        }

        private void olvList_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps exactly one row's Status true. For example, selecting the third of five rows sets
        /// four rows to false and that row to true, which switches it to the "W" icons in the
        /// status-based renderers.
        /// </summary>
        private void olvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var olv = sender as ObjectListView;
            var curItem = (MaterialItem)olv.SelectedObject;
            // The cast requires Objects to be the List<MaterialItem> handed to SetObjects. Every
            // SetObjects call in this form passes such a list.
            var model = (List<MaterialItem>)olv.Objects;
            if (model == null) return;
            foreach (var item in model)
            {
                item.Status = false;
            }
            // When the selection is cleared, curItem is null and all rows are left with Status
            // false.
            if (curItem != null)
                curItem.Status = true;
        }

        /// <summary>
        /// Shows a hand cursor over list cells, matching the clickable preview and apply columns.
        /// </summary>
        private void olvList_CellOver(object sender, CellOverEventArgs e)
        {
            (sender as ObjectListView).Cursor = Cursors.Hand;
        }
    }
}
