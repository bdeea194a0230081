/*
 * Shows a picker dialog of material templates. A type tree on the left and a search bar (name
 * keyword plus type combo) on the right filter one cached material list into the grid. The grid
 * has per-row preview and apply icon columns. Each constructor builds the grid columns first, then
 * loads the type list and material list through MaterialsTemplateController, then sets
 * Consts.EditPath. Clicking an apply cell stores the row in selectedMaterialTemplate and ends the
 * dialog with OK. The row's Status flag chooses which icon variant each operator column draws, and
 * selection changes keep exactly one row flagged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.Membership;
using WELRITEC.MaterialsManager.Controllers;


using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager.Views
{
    public partial class FrmMaterialsTemplate : SkinForm.FormUI.FrmSkin
    {
        #region 变量定义
        /// <summary>
        /// Types loaded once in InitializeData; they feed both the navigation tree and, behind a
        /// leading "全部" entry, the type combo box.
        /// </summary>
        private List<MaterialsTypeItem> _navigationItemList;//导航数据列表
        /// <summary>
        /// Full material list loaded once; every search and navigation click filters this cached
        /// list rather than reloading it.
        /// </summary>
        private List<MaterialItem> _materialItemList;//模板数据列表
        private string _editPath;//编辑路径

        /// <summary>
        /// Set only by an apply-cell click, just before DialogResult becomes OK, so callers can
        /// read it after the dialog returns OK.
        /// </summary>
        public MaterialItem selectedMaterialTemplate = null;//选中的模板
        #endregion

        #region 构造

        /// <summary>
        /// The grid columns must exist before InitializeData calls SetObjects. CreateEditPath then
        /// replaces Consts.EditPath with a freshly created working folder.
        /// </summary>
        public FrmMaterialsTemplate(string editPath="")
        {
            InitializeComponent();
            InitOlvStructure();
            InitializeData();
            CreateEditPath();
          
        }
        
        /// <summary>
        /// Each call clears the shared OffLineBidding folder and gives this session an empty
        /// GUID-named folder.
        /// </summary>
        private void CreateEditPath()
        {
             #region 处理磁盘文件
            string path = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath() + Path.DirectorySeparatorChar +
                          Consts.ApplicationID;
            path = Path.Combine(path, "OffLineBidding");

            // The folder must exist before DirectoryInfo.GetDirectories is called on it.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            
            try
            {
                var dirInfo = new DirectoryInfo(path);
                var fls = dirInfo.GetDirectories();
                // Only subdirectories are removed, each recursively; loose files in the folder
                // stay. A failure on any one folder lands in the catch, so the remaining folders
                // are left and the new edit folder is still created.
                for (int i = fls.Length - 1; i >= 0; i--)
                {
                    fls[i].Delete(true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            // The "N" format gives 32 hex digits without hyphens, so each session's folder name is
            // unique and path-friendly.
            Consts.EditPath = Path.Combine(path, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Consts.EditPath);

            #endregion
        }
        /// <summary>
        /// 嵌入式处理
        /// </summary>
        /// <param name="editPath"></param>
        public FrmMaterialsTemplate(string editPath, bool isEmbed)
        {
            InitializeComponent();

            InitOlvStructure();
            InitializeData();

            // Unlike the other constructor, this one does no folder cleanup or creation; the
            // caller's path is used as given.
            Consts.EditPath = editPath;
            if (isEmbed)
            {
                // Embedded mode strips window chrome: top strip hidden, no control box, zero-size
                // tools box.
                pnlNavigation.Visible = false;//隐藏导航菜单
                ControlBox = false;
                this.TitleTextAlign = TextFormatFlags.TextBoxControl;
                ToolsBoxSize = new Size(0, 0);

            }

        }
        #endregion
        #region 初始化

        #region 初始化Olv控件结构
        private void InitOlvStructure()
        {
            #region Set Style
            // Turns off the tree's connecting lines in the navigation view.
            olvNavigationView.TreeColumnRenderer.IsShowLines = false;

            olvList.UseHotItem = true;
            olvList.HotItemStyle = hotItemStyle1;

            // Both image lists are replaced in code, so the designer's imageList1 no longer feeds
            // the grid.
            olvList.SmallImageList = new ImageList();
            olvList.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.SmallImageList.ImageSize = new Size(25, 25);
            olvList.SmallImageList.Images.Add(Properties.Resources.nEvalutionBlue);
          

            olvList.LargeImageList=new ImageList();
            olvList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            olvList.LargeImageList.ImageSize = new Size(24, 24);
            olvList.LargeImageList.Images.Add(Properties.Resources.nEvalutionBlue);

            #endregion

            #region 导航栏结构

            #endregion

            #region 素材结构
            //素材名称
            OLVColumn olvColumn = new OLVColumn();
            olvColumn.Text = "素材名称";
            olvColumn.AspectName = "Name";
            olvColumn.Width = 300;
            olvColumn.FillsFreeSpace = true;//自动填充整行
            olvColumn.Hyperlink = false;//超链接

            olvColumn.TextAlign = HorizontalAlignment.Left;//列文字居左
            olvColumn.HeaderTextAlign = HorizontalAlignment.Left;//列头文字居左
            // Rows are grouped by type name, and this column is the fixed grouping column.
            olvColumn.GroupKeyGetter = delegate(object row) { return ((MaterialItem)row).MaterialTypeName; };
            olvList.Columns.Add(olvColumn);
            //按名称分组
            olvList.AlwaysGroupByColumn = olvColumn;

            //素材类型
            olvColumn = new OLVColumn();
      
            olvColumn.Text = "素材类型";
            olvColumn.TextAlign = HorizontalAlignment.Center;
            olvColumn.AspectName = "MaterialTypeName";
            olvColumn.Width = 200;
            olvColumn.MinimumWidth = 200;
            olvList.Columns.Add(olvColumn);

            //修改时间
            olvColumn = new OLVColumn();
            olvColumn.Text = "修改时间";
            olvColumn.TextAlign = HorizontalAlignment.Center;
            olvColumn.AspectName = "ModificationDate";
            olvColumn.Width = 200;
            olvColumn.MinimumWidth = 200;
            olvList.Columns.Add(olvColumn);

            //预览
            olvColumnOperator.CellPadding = null;
            olvColumnOperator.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumnOperator.MaximumWidth = 100;
            olvColumnOperator.MinimumWidth = 100;
            olvColumnOperator.Text = "预览";
            olvColumnOperator.TextAlign = HorizontalAlignment.Center;
            olvColumnOperator.Width = 100;
            // Returns a key rather than text; the MappedImageRenderer below turns it into an
            // image. Example: a row with Status false yields "EyesB", drawn as nEvalutionBlue; the
            // selected row (Status true) yields "EyesW", drawn as nEvalutionWhite.
            olvColumnOperator.AspectGetter = delegate(Object obj)
                {
                    var mi = (MaterialItem) obj;
                    if (!mi.Status)
                    {
                        return "EyesB";
                    }
                    else
                    {
                        return "EyesW";
                    }
                };

            // Keys must match the strings returned by the AspectGetter exactly, or no image is
            // drawn for that cell.
            olvColumnOperator.Renderer = new MappedImageRenderer("EyesB",Properties.Resources.nEvalutionBlue,"EyesW",Properties.Resources.nEvalutionWhite);

            // The designer column is added as the preview column; the field is then reassigned to
            // a new column, so afterwards olvColumnOperator refers to the apply column.
            olvList.Columns.Add(olvColumnOperator);

            //选择
            olvColumnOperator = new OLVColumn();
            olvColumnOperator.CellPadding = null;
            olvColumnOperator.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumnOperator.MaximumWidth = 100;
            olvColumnOperator.MinimumWidth = 100;
            olvColumnOperator.Text = "应用";
            olvColumnOperator.TextAlign = HorizontalAlignment.Center;
            olvColumnOperator.Width = 100;
            olvColumnOperator.AspectGetter = delegate(Object obj)
            {
                var mi = (MaterialItem)obj;
                if (!mi.Status)
                {
                    return "ApplyB";
                }
                else
                {
                    return "ApplyW";
                }
            };

            // Status false maps to "ApplyB" (down image), Status true maps to "ApplyW" (downW2
            // image).
            olvColumnOperator.Renderer = new MappedImageRenderer("ApplyW", Properties.Resources.downW2, "ApplyB", Properties.Resources.down);
            olvList.Columns.Add(olvColumnOperator);
            #endregion
        }
        #endregion
        #region 初始Olv控件数据
        private void InitializeData()
        {
            try
            {

                // Any exception in these loads is only logged, leaving the lists and combo box as
                // they were when it occurred.
                _navigationItemList = MaterialsTemplateController.Manager.GetMaterialsTypeItemListAsBiddingMaker();
                olvNavigationView.SetObjects(_navigationItemList);

                _materialItemList = MaterialsTemplateController.Manager.GetMaterialItemListAsBiddingMaker();
                olvList.SetObjects(_materialItemList);

                var source = new List<MaterialsTypeItem>();
                // The synthetic "全部" entry carries id "-1" and comes first, so it is the default
                // combo selection.
                source.Add(new MaterialsTypeItem(){id="-1",Name="全部"});
                source.AddRange(_navigationItemList);
                cbxMaterialsType.DataSource = source;
              
                // ValueMember and DisplayMember are set after DataSource; the id and Name
                // properties drive filtering and display.
                cbxMaterialsType.ValueMember = "id";
                cbxMaterialsType.DisplayMember = "Name";

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: 加载导航数据失败，详细信息",ex.ToString()),ex);
            }
        }
        #endregion
        #endregion
        #region 事件
        private void olvNavigationView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection also raises this event; with nothing selected the grid is
                // left unchanged.
                if (olvNavigationView.SelectedItem == null) return;
                var navi = (MaterialsTypeItem)olvNavigationView.SelectedItem.RowObject;
                // Resets the keyword box to its grey placeholder, since a tree click filters by
                // type alone.
                txtMaterialName.Text = "请输入素材名称关键词";
                txtMaterialName.ForeColor = Color.LightGray;
                // Assigning Text selects the combo entry whose display name matches the clicked
                // node. The SelectedItem read next then yields that type's id.
                cbxMaterialsType.Text = navi.Name;
                 var path = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                    // An empty id is only logged; the filter still runs with it.
                    if (string.IsNullOrEmpty(path))
                    {
                        LogHelper.WriteLog("异常：获取素材类型失败");
                    }
                var list=MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(),path, _materialItemList);
                // Clears every row's Status so no row keeps the highlighted icon variant after the
                // list changes.
                list.ForEach(item => { item.Status = false; });
                olvList.SetObjects(list);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ",ex.Message),ex);
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The placeholder string acts as a sentinel here and in the mouse and navigation
            // handlers; all copies must match the designer text exactly. The first key typed over
            // it clears it.
            if ((sender as TextBox).Text == "请输入素材名称关键词")
            {
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }
            // Character 8 is Backspace. With one character left, the box goes back to the
            // placeholder instead of becoming empty.
            if (e.KeyChar == 8 && (sender as TextBox).Text.Length == 1)
            {
                (sender as TextBox).Text = "请输入素材名称关键词";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl or Enter runs the same filter as the search button and the search icon.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode==Keys.Return)
            {
                try
                {
                    // Throws if no combo item is selected; the catch only logs it.
                    var path = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                    if (string.IsNullOrEmpty(path))
                    {
                        LogHelper.WriteLog("异常：获取素材类型失败");
                    }
                    var list = MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(), path,_materialItemList);


                    olvList.SetObjects(list);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常：",ex);
                }
            }
        }

        private void txtSearch_MouseHover(object sender, EventArgs e)
        {
            // Hovering clears the placeholder. Focus first moves to the search button, so the box
            // itself does not take focus here.
            if ((sender as TextBox).Text == "请输入素材名称关键词")
            {
                this.btnSearch.Focus();
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;

            }
        }

        private void txtSearch_MouseLeave(object sender, EventArgs e)
        {
            // Restores the placeholder when the mouse leaves an empty box.
            if ((sender as TextBox).Text == string.Empty)
            {
                (sender as TextBox).Focus();
                (sender as TextBox).Text = "请输入素材名称关键词";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Shared by the search button and the search icon, both wired in the designer.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                var path = ((MaterialsTypeItem)cbxMaterialsType.SelectedItem).id;
                if (string.IsNullOrEmpty(path))
                {
                    LogHelper.WriteLog("异常：获取素材类型失败");
                }
                // The keyword is the trimmed box text and the type is the selected combo id.
                // Filtering runs over the cached _materialItemList.
                var list = MaterialsTemplateController.Manager.getMaterialsListByConditon(txtMaterialName.Text.Trim(), path, _materialItemList);


                olvList.SetObjects(list);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
        }

        private void olvList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                var oll=sender as ObjectListView;
                // Uses the selected row rather than the clicked cell's row, and dispatches on the
                // column header text.
                var model = (MaterialItem)oll.SelectedObject;
                if (e.Column.Text == "预览")
                {
                    // FilePath is relative to Consts.MaterialsTemplatePath. If the file is
                    // missing, nothing happens.
                    var filePath = Path.Combine(Consts.MaterialsTemplatePath, model.FilePath);
                    if (File.Exists(filePath))
                    {
                        // Opens the file with the shell's default application for its type, then
                        // clears Status so the row shows the non-selected icons.
                        Process.Start(filePath);
                        model.Status = false;
                    }

                }
                if (e.Column.Text == "应用")
                {
                    selectedMaterialTemplate = (MaterialItem)oll.SelectedObject;
                    // Setting DialogResult on a form shown with ShowDialog closes it; the caller
                    // then reads selectedMaterialTemplate.
                    DialogResult = DialogResult.OK;    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：打开素材模板失败，详细信息",ex);
            }
        }

        private void olvList_DoubleClick(object sender, EventArgs e)
        {
          
        }

        private void olvList_SelectedIndexChanged(object sender, EventArgs e)
        {
             var oll = sender as ObjectListView;
             var model = (MaterialItem)oll.SelectedObject;
             // The cast expects Objects to hold the same List<MaterialItem> instance passed to
             // SetObjects.
             var list = (List<MaterialItem>)oll.Objects;
             if (list == null)
             {
                 return;
             }
             // Clears every flag and then sets only the selected row's, so at most one row draws
             // the alternate icons.
             foreach (var materialItem in list)
             {
                 materialItem.Status = false;
             }
             if (model!=null)
             {
                 
                 model.Status = true;
             }
       
        }
        /// <summary>
        /// Both lists show the hand cursor over any cell.
        /// </summary>
        private void olvNavigationView_CellOver(object sender, CellOverEventArgs e)
        {
            ((ObjectListView)sender).Cursor = Cursors.Hand;
        }

        private void olvList_CellOver(object sender, CellOverEventArgs e)
        {
            ((ObjectListView)sender).Cursor = Cursors.Hand;
        }
        #endregion
    }
}
