/*
 * Shows material templates in a grid with paging done in memory. On load it asks
 * MaterialsTemplateController.Manager whether network buttons are visible and for the template
 * categories, fills the category and page-size combo boxes, then calls FormToInit. BindDataToGrid
 * gets the items for the chosen category through GetGridViewDataByFileMangeType and
 * GetListByTemplateCate, filters them by file name, and stores them in dtALL. ToPageBindGrid then
 * cuts one page from dtALL with DataTableToPage and binds it. Paging depends on dtALL, the text of
 * cmbEveryOne and the two page labels, so dtALL must be filled before a page is bound. Label
 * controls act as buttons and change color on hover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors.Repository;
using WELRITEC.MaterialsManager.Controllers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using Comm.Library;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Models;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ObjectListViewEx;
namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManage : DevExpress.XtraEditors.XtraForm
    {     

        #region 自动生成的Designer代码

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Label txtPage_ALLPages;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPage_Now;

        private DevExpress.XtraGrid.GridControl gridControlTemplateMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTemplateMain;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl btFileAdd;
        private DevExpress.XtraEditors.LabelControl btCopy;
        private DevExpress.XtraEditors.LabelControl btLeadOut;
        private DevExpress.XtraEditors.LabelControl btLeadIn;
        private DevExpress.XtraEditors.LabelControl btUpload;
        private DevExpress.XtraEditors.LabelControl btDelete;
        private DevExpress.XtraEditors.LabelControl btPageEnd;
        private DevExpress.XtraEditors.LabelControl btPageDown;
        private DevExpress.XtraEditors.LabelControl btPageUpper;
        private DevExpress.XtraEditors.LabelControl btPageHome;
        private System.Windows.Forms.Panel plPagiNation;

        private Comm.Controls.VCL.PanelRound panelRound1;
        private Comm.Controls.VCL.PanelRound panelRound2;
        private DevExpress.XtraEditors.LabelControl btQuery;
        private System.Windows.Forms.TextBox textBox1;
        private TreeListView olvNavigationView;
        private OLVColumn olvColumnNavigation;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private WELRITEC.MaterialsManager.UserControl.UCButton ucBtFileType;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTemplateType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEveryOne;
        private DevExpress.XtraEditors.LabelControl btNetCopy;
        private DevExpress.XtraEditors.LabelControl btNetLeadOut;
        private DevExpress.XtraEditors.LabelControl btNetAbolish;
        private DevExpress.XtraEditors.LabelControl btNetDelete;
        private DevExpress.XtraEditors.LabelControl btNetDownLoad;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.LabelControl btPageGO;
        private Comm.Controls.VCL.PanelRound panelRound3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private Comm.Controls.Asynchronous.AsynchLoader progressbar;
        private Panel panel4;
        private Panel panel8;
        private Panel panel9;
        private LabelControl labelControl1;
        private LabelControl btnNetEffect;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Common 公共值声明

        /// <summary>
        /// Category list, fetched again from the controller both at load and on each
        /// GetListByTemplateCate call, so it holds the result of the most recent fetch.
        /// </summary>
        private List<TemplateCategory> listTemplateType = null;

        /// <summary>
        /// Seven display headers for local files; the matching data-source array has one more
        /// entry, "ID", which has no header.
        /// </summary>
        public string[] localFileCols = { "文件名称", "模板类型", "行业类型", "专业类型", "说明", "模板状态", "版本号" };

        /// <summary>
        /// XmlDataToDataTable fills these by index: 0 name, 1 TemplateName, 2 industryName, 3
        /// professionalName, 4 introduction, 5 status, 6 versionID, 7 id. Reordering this array
        /// changes which value goes into which column.
        /// </summary>
        public string[] localFileColsDataSource = { "colLocal_FileName", "colLocal_ModelType", "colLocal_IndustryType", "colLocal_ProfessionType", "colLocal_Explain", "colLocal_ModelStatus", "colLocal_Version", "ID" };//在根据Xml构建的DataTable添加数据时要与之对应

        public string[] netFileCols = { "文件名称", "模板类型", "行业类型", "专业类型", "说明", "模板状态", "版本号" };

        /// <summary>
        /// Nine names, but XmlDataToDataTable writes only indexes 0 to 7, so the colNet_Edit column
        /// it creates gets no value there.
        /// </summary>
        public string[] netFileColsDataSource = { "colNet_ModelName", "colNet_ModelType", "colNet_IndustryType", "colNet_ProfessionType", "colNet_Explain", "colNet_ModelStatus", "colNet_Version", "ID", "colNet_Edit" };//在根据网络数据表构建的DataTable添加数据时要与之对应
        #endregion

        #region Local  公共值声明

        /// <summary>
        /// Mode passed to FormToInit on load; GetGridViewDataByFileMangeType returns rows only for
        /// LocalFile.
        /// </summary>
        private FileManageType currentFileManageType = FileManageType.LocalFile;

        /// <summary>
        /// Holds the result of GetNetButtonVisibleStatus, which is passed on to the file-type
        /// button control.
        /// </summary>
        private bool _NetButtonVisible = true;
        #endregion

        #region Net 公共值声明

        /// <summary>
        /// List after the name filter, which paging cuts into pages; BindDataToGrid writes it and
        /// ToPageBindGrid reads it.
        /// </summary>
        private List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> dtALL = null;

        private List<Template> dtNetFileALL = null;//区别于gridView中的数据，便于及时更新在gridView中的显示

        public Template NetDownRow = null;//当前操作网络模板数据源
        public string DownFunc = string.Empty;
        public TemplateCategory DownTemplateType = null;

        public bool _isDownLoading = true;

        private bool textboxHasText = false;

        #endregion


        /// <summary>
        /// The asynchronous loader stays hidden until some operation shows it.
        /// </summary>
        public FrmMaterialsTemplateManage()
        {
            InitializeComponent();
            progressbar.Visible = false;

        }
        /// <summary>
        /// Load handler. The outer try makes any failure in one step log and skip the steps after
        /// it. The combo boxes are filled before FormToInit runs, and the size-changed layout step
        /// runs last.
        /// </summary>
        private void DataFileMangerMain_Load(object sender, EventArgs e)
        {
            textBox1.LostFocus += new EventHandler(textBox1_LostFocus);
            try
            {

                #region 是否显示网络操作按钮

                // The controller decides whether the network buttons appear; the user control
                // applies the flag and forwards its clicks to UCFileType_Click.
                _NetButtonVisible = MaterialsTemplateController.Manager.GetNetButtonVisibleStatus();
                ucBtFileType.SetNetButtonVisible(_NetButtonVisible);
                ucBtFileType.myEven_click += new UserControl.UCButton.MyDelegate(UCFileType_Click);

                #endregion

                #region 模板类型下拉框绑定
                listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();

                // Only categories whose isShow reads "TRUE" (case-insensitive) become items. Value
                // holds Name and Description holds filepath. A null isShow throws, and the outer
                // catch logs it, ending Load early.
                if ((listTemplateType != null) && (listTemplateType.Count > 0))
                {
                    cmbTemplateType.Properties.Items.Clear();

                    for (int i = 0; i < listTemplateType.Count; i++)
                    {
                        if (listTemplateType[i].isShow.ToUpper().Equals("TRUE"))
                        {
                            DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                            //只是在此处添加了一个备用字段description
                            item.Description = listTemplateType[i].filepath.ToString();
                            item.Value = listTemplateType[i].Name.ToString();
                            cmbTemplateType.Properties.Items.Add(item);
                        }
                    }
                }

                // Select the first category when any exist; otherwise the combo stays empty, which
                // GetGridViewDataByFileMangeType reads as "all categories".
                if (cmbTemplateType.Properties.Items.Count > 0)
                    cmbTemplateType.SelectedIndex = 0;

                #endregion

                #region 每页显示条数下拉框绑定

                // Page-size choices; ToPageBindGrid reads the chosen size back with
                // Convert.ToInt32 on the combo text.
                cmbEveryOne.Properties.Items.Add(10);
                cmbEveryOne.Properties.Items.Add(20);
                cmbEveryOne.Properties.Items.Add(30);

                #endregion

                //右键菜单的显示隐藏
                ContextMenu ctMenu = new ContextMenu();

                // One empty ContextMenu is shared by both combo boxes and replaces their default
                // edit menu.
                cmbTemplateType.Properties.ContextMenu = ctMenu;
                cmbEveryOne.Properties.ContextMenu = ctMenu;

                FormToInit(currentFileManageType);
                //左侧树显示边框
                try
                {
                    // Has its own try, so a renderer failure is only logged and the size-changed
                    // call below still runs.
                    olvNavigationView.TreeColumnRenderer.IsShowLines = false;
                }
                catch (Exception exp)
                {
                    String msg = exp.Message;
                    LogHelper.WriteLog("左侧树显示边框设置异常：" + msg, exp);
                }

                // Invoked directly with null arguments to apply the size-dependent layout once at
                // load, so the handler must accept a null sender.
                gridControlTemplateMain_SizeChanged(null, null);
            }
            catch (Exception exp)
            {
                string msg = exp.Message;
                LogHelper.WriteLog("数据绑定异常：" + msg, exp);
            }
        }

        /// <summary>
        /// 根据文件管理类型获取表格数据
        /// </summary>
        /// <param name="fmType">文件管理类型</param>
        /// <returns></returns>
        private List<TemplateCategoryItem> GetGridViewDataByFileMangeType(FileManageType fmType)
        {
            // For LocalFile, the combo text picks the category; empty text or the literal default
            // caption "模板类型" counts as no filter. NetWorkFile leaves ret null, so BindDataToGrid
            // clears the grid in that mode.
            List<TemplateCategoryItem> ret = null;

            switch (fmType)
            {
                case FileManageType.LocalFile:
                    string strCom = string.Empty;
                    if (!string.IsNullOrEmpty(cmbTemplateType.Text) && !cmbTemplateType.Text.Equals("模板类型"))
                    {
                        strCom = cmbTemplateType.Text;
                    }
                    ret = GetListByTemplateCate(strCom);
                    break;
                case FileManageType.NetWorkFile:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取指定模板类型下的所有模板-专用于模板管理上
        /// </summary>
        /// <param name="strCom">为空时，为获取全部模板</param>
        /// <returns></returns>
        private List<TemplateCategoryItem> GetListByTemplateCate(string strCom)
        {
            // Fetches the categories again each time. An empty strCom selects every category with
            // isShow "TRUE"; otherwise it selects those whose Name equals strCom exactly. The
            // matches go to GetMaterialItemListAsTemplateManage. Returns null when there are no
            // categories or none match.
            List<TemplateCategoryItem> ret = null;

            listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();

            if ((listTemplateType != null) && (listTemplateType.Count > 0))
            {
                List<TemplateCategory> list1 = null;

                if (string.IsNullOrEmpty(strCom))
                    list1 = listTemplateType.FindAll(c => c.isShow.ToUpper().Equals("TRUE"));//获取所有的是模板
                else
                    list1 = listTemplateType.FindAll(c => c.Name.Equals(strCom));//指定到的模板类型 

                if ((list1 != null) && (list1.Count > 0))
                {
                    ret = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(list1);
                }

            }
            return ret;
        }


        /// <summary>
        /// 将本地文件数据绑定到gridControl
        /// </summary>
        /// <param name="fmType">文件管理类型</param>
        /// <param name="FileNameFilter">文件名称过滤条件【用来快速查询指定文件】</param>
        private void BindDataToGrid(FileManageType fmType, string FileNameFilter, bool isShowMessage)
        {
            try
            {
                List<TemplateCategoryItem> dt = null;

                dt = GetGridViewDataByFileMangeType(fmType);

                if ((dt == null) || (dt.Count <= 0))
                {
                    gridControlTemplateMain.DataSource = null;

                    if (isShowMessage)
                    {
                    }

                    return;
                }

                // string.Contains is ordinal and case-sensitive: filter "ab" keeps "tab1" but
                // drops "TAB1". An empty filter keeps the whole list.
                if (!string.IsNullOrEmpty(FileNameFilter))
                {
                    dtALL = dt.FindAll(C => C.name.Contains(FileNameFilter));
                }
                else
                {
                    dtALL = dt;
                }

                if ((dtALL != null) && (dtALL.Count > 0))
                {
                    // The full list is bound first; ToPageBindGrid then replaces it with just page
                    // 1.
                    gridControlTemplateMain.DataSource = null;

                    gridControlTemplateMain.DataSource = dtALL;

                    ToPageBindGrid(1);

                    if (isShowMessage)
                    {
                    }
                }
                else
                {
                    if (isShowMessage)
                    {
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("数据绑定异常:" + exp.Message, exp);
            }
        }

        /// <summary> 获取当前页码的数据，并绑定
        /// </summary>
        /// <param name="currentPage">当前页码</param>
        private void ToPageBindGrid(int currentPage)
        {
            try
            {
                int everyone = Convert.ToInt32(cmbEveryOne.Text);
                List<TemplateCategoryItem> dt = DataTableToPage(dtALL, everyone, currentPage);

                if ((dt != null) && (dt.Count > 0))
                {
                    gridControlTemplateMain.DataSource = null;
                    txtPage_Now.Text = currentPage.ToString();
                    gridControlTemplateMain.DataSource = dt;

                    // Checks whether the rows overflow the visible area. Example: 20 rows at 22 px
                    // is 440, which is more than a 400 px control minus a 30 px header (370), so
                    // the scrollbar is adjusted.
                    if (((dt.Count) * (gridViewTemplateMain.RowHeight)) > (gridControlTemplateMain.Height - gridViewTemplateMain.ColumnPanelRowHeight))
                    {
                        GridviewVScrollBarVisible();//竖滚动条可见操作
                    }
                }
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("本地文件-获取当前页码的数据，并绑定：" + msg, exp);
            }
        }

        /// <summary>当GridView的纵向滚动条可见时，设置其属性
        /// </summary>
        public void GridviewVScrollBarVisible()
        {
            try
            {
                DevExpress.XtraEditors.VScrollBar scrollbar = gridControlTemplateMain.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();
                if (scrollbar != null)
                {
                    scrollbar.Anchor = AnchorStyles.None;//设置滚动条的Dock属性为None

                    gridViewTemplateMain.LayoutChanged();//在修改完滚动条的属性后刷新视图

                    GridViewInfo info = gridViewTemplateMain.GetViewInfo() as GridViewInfo;//要使GridView视图发生变化，必须得到它的视图信息
                    scrollbar.Location = scrollbar.Location = new System.Drawing.Point(scrollbar.Location.X - 2, scrollbar.Location.Y);//设置滚动条位置

                    // Applies the named built-in skin to the bar only, not to the grid.
                    scrollbar.LookAndFeel.SkinName = "Seven Classic";
                    scrollbar.Height = scrollbar.Height;//内容高度
                    scrollbar.Width = 20;
                    scrollbar.Anchor = AnchorStyles.Right;//设置滚动条的Dock属性为Right
                }
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("当GridView的纵向滚动条可见时，设置其属性异常：" + msg, exp);
            }
        }


        /// <summary>
        /// 对总数据，根据分页获取分页内的数据集
        /// </summary>
        /// <param name="dtALL">总数据</param>
        /// <param name="EveryOne">每页显示的条数</param>
        /// <param name="Page">当前页</param>
        /// <returns>分页内的数据结果集，用于绑定到表格控件中</returns>
        private List<TemplateCategoryItem> DataTableToPage(List<TemplateCategoryItem> dtALL, int EveryOne, int Page)
        {
            List<TemplateCategoryItem> dt = new List<TemplateCategoryItem>();

            try
            {
                // An empty list sets the label to "1" and returns an empty page. A null list
                // throws; the exception is logged and an empty page is returned with the label
                // unchanged. EveryOne of 0 is likewise caught as a divide-by-zero.
                if (dtALL.Count > 0)
                {
                    //计算总页码
                    int AllPages = (dtALL.Count % EveryOne) == 0 ? (dtALL.Count / EveryOne) : (dtALL.Count / EveryOne) + 1;

                    //把总页码换赋值给当前页面的txtPage_ALLPages控件，用于显示在当前页面的总页码中
                    txtPage_ALLPages.Text = AllPages.ToString();


                    //算当第n页的最小页码
                    int minPage = EveryOne * (Page - 1);

                    //算当第n页的最大页码
                    int maxPage = EveryOne * (Page);

                    //对每一行进行筛选，将每页的相关记录添加到新的dt中
                    for (int i = 0; i < dtALL.Count; i++)//每行
                    {
                        if ((i >= minPage) && (i < maxPage)) //记录某一行，刷选出指定页中的数据
                        {
                            dt.Add(dtALL[i]);
                        }
                    }

                }
                else
                {
                    //把总页码换赋值给当前页面的txtPage_ALLPages控件，用于显示在当前页面的总页码中
                    txtPage_ALLPages.Text = "1";
                }
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog(string.Format("对总数据，根据分页获取分页内的数据集异常: {0}", msg));
            }

            return dt;
        }


        /// <summary>
        /// 对总数据，根据分页获取分页内的数据集
        /// </summary>
        /// <param name="dtALL">总数据</param>
        /// <param name="EveryOne">每页显示的条数</param>
        /// <param name="Page">当前页</param>
        /// <returns>分页内的数据结果集，用于绑定到表格控件中</returns>
        private List<Template> DataTableToPage(List<Template> dtALL, int EveryOne, int Page)
        {
            List<Template> dt = new List<Template>();

            try
            {
                if (dtALL.Count > 0)
                {
                    //计算总页码
                    int AllPages = (dtALL.Count % EveryOne) == 0 ? (dtALL.Count / EveryOne) : (dtALL.Count / EveryOne) + 1;

                    //把总页码换赋值给当前页面的txtPage_ALLPages控件，用于显示在当前页面的总页码中
                    txtPage_ALLPages.Text = AllPages.ToString();


                    //算当第n页的最小页码
                    int minPage = EveryOne * (Page - 1);

                    //算当第n页的最大页码
                    int maxPage = EveryOne * (Page);

                    //对每一行进行筛选，将每页的相关记录添加到新的dt中
                    for (int i = 0; i < dtALL.Count; i++)//每行
                    {
                        if ((i >= minPage) && (i < maxPage)) //记录某一行，刷选出指定页中的数据
                        {
                            dt.Add(dtALL[i]);
                        }
                    }

                }
                else
                {
                    //把总页码换赋值给当前页面的txtPage_ALLPages控件，用于显示在当前页面的总页码中
                    txtPage_ALLPages.Text = "1";
                }
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog(string.Format("对总数据，根据分页获取分页内的数据集异常: {0}", msg));
            }

            return dt;
        }

        #region 表格操作
        /// <summary>
        ///  向表格中添加一行
        /// </summary>
        /// <param name="dt">要操作的表格(DataTable类型对象)</param>
        /// <param name="row">要添加的行(DataRow类型对象)</param>
        private void DataTableAddRow(DataTable dt, DataRow row)
        {
            DataRow dr = dt.NewRow();

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                dr[dt.Columns[i]] = row[i];
            }

            dt.Rows.Add(dr);
        }

        /// <summary>
        /// 根据模板列表构建相应的DataTable
        /// </summary>
        /// <param name="fmType">文件管理类型</param>
        /// <param name="_materialItemList">模板列表</param>
        /// <returns>dt，返回的DataTable</returns>
        private DataTable XmlDataToDataTable(FileManageType fmType, List<TemplateCategoryItem> _materialItemList)
        {
            DataTable dt = null;

            try
            {
                string[] coluDataSourceName = null;

                switch (fmType)
                {
                    case FileManageType.LocalFile:
                        coluDataSourceName = this.localFileColsDataSource;
                        break;
                    case FileManageType.NetWorkFile:
                        coluDataSourceName = this.netFileColsDataSource;
                        break;
                    default:
                        break;
                }

                dt = GetDataTable(coluDataSourceName);

                
                for (int i = 0; i < _materialItemList.Count; i++)
                {
                    DataRow row = dt.NewRow();

                    // Local rows copy all eight fields. Network rows write empty strings into
                    // industry, profession and description and leave the last column unset. The
                    // index order must match the two data-source arrays.
                    if (fmType == FileManageType.LocalFile)
                    {
                        DataRowAddCellValue(row, coluDataSourceName[0], _materialItemList[i].name);
                        DataRowAddCellValue(row, coluDataSourceName[1], _materialItemList[i].TemplateName);
                        DataRowAddCellValue(row, coluDataSourceName[2], _materialItemList[i].industryName);
                        DataRowAddCellValue(row, coluDataSourceName[3], _materialItemList[i].professionalName);
                        DataRowAddCellValue(row, coluDataSourceName[4], _materialItemList[i].introduction);
                        DataRowAddCellValue(row, coluDataSourceName[5], _materialItemList[i].status);
                        DataRowAddCellValue(row, coluDataSourceName[6], _materialItemList[i].versionID);
                        DataRowAddCellValue(row, coluDataSourceName[7], _materialItemList[i].id);
                    }
                    else if (fmType == FileManageType.NetWorkFile)
                    {
                        DataRowAddCellValue(row, coluDataSourceName[0], _materialItemList[i].name);
                        DataRowAddCellValue(row, coluDataSourceName[1], _materialItemList[i].TemplateName);
                        DataRowAddCellValue(row, coluDataSourceName[2], "");
                        DataRowAddCellValue(row, coluDataSourceName[3], "");
                        DataRowAddCellValue(row, coluDataSourceName[4], "");
                        DataRowAddCellValue(row, coluDataSourceName[5], _materialItemList[i].status);
                        DataRowAddCellValue(row, coluDataSourceName[6], _materialItemList[i].versionID);
                        DataRowAddCellValue(row, coluDataSourceName[7], _materialItemList[i].id);
                    }

                    dt.Rows.Add(row);
                }
            }
            catch (Exception exp)
            {
                string msg = exp.Message;
                LogHelper.WriteLog("根据xml构建响应的DataTable异常：" + msg, exp);
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// 根据列名构建DataTable结构
        /// </summary>
        /// <param name="colu">列名称</param>
        /// <returns>返回DataTable结构</returns>
        private DataTable GetDataTable(string[] colu)
        {
            DataTable dt = new DataTable();

            dt.TableName = "Main";

            for (int i = 0; i < colu.Length; i++)
            {
                if (!String.IsNullOrEmpty(colu[i]))
                {
                    dt.Columns.Add(colu[i]);
                }
            }
            return dt;
        }

        /// <summary>
        /// 给row中的列添加值
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="colName">列名</param>
        /// <param name="cellValue">列值</param>
        private void DataRowAddCellValue(DataRow row, string colName, string cellValue)
        {
            try
            {
                if (row[colName] != null)
                {
                    row[colName] = cellValue;
                }
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("给row中的列添加值异常：" + msg, exp);
            }
        }
        #endregion

        #region Local  局部事件

        /// <summary>
        /// Restores the label to black, then runs MouseHoverLeaveToArr.
        /// </summary>
        private void labelControl1_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);

            MouseHoverLeaveToArr();
        }

        private void labelControl1_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }

        /// <summary>
        /// Senders arrive through an "as" cast, so a non-LabelControl sender gives null; the
        /// resulting NullReferenceException is caught and logged here instead of escaping the
        /// event.
        /// </summary>
        private void lcMouseLeave(DevExpress.XtraEditors.LabelControl lc)
        {
            try
            {
                lc.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("鼠标离开时，颜色还原为黑色事件异常：" + msg, exp);
            }
        }

        /// <summary>
        /// Hover color comes from the mouseChecked field, so changing that field changes every
        /// label wired to this method.
        /// </summary>
        private void lcMouseEnter(DevExpress.XtraEditors.LabelControl lc)
        {
            try
            {
                lc.ForeColor = mouseChecked;
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("鼠标进来时，颜色变为蓝色事件异常：" + msg, exp);
            }
        }

        /// <summary>
        /// Overload for labels whose resting color is not black.
        /// </summary>
        private void lcMouseLeave(DevExpress.XtraEditors.LabelControl lc, System.Drawing.Color _color)
        {
            try
            {
                lc.ForeColor = _color;
            }
            catch (Exception exp)
            {
                String msg = exp.Message;
                LogHelper.WriteLog("鼠标进来时，颜色变为_color事件异常：" + msg, exp);
            }
        }

        //删除
        private void lbDelete_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        private void lbDelete_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }

        //上传
        private void lbUpload_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        private void lbUpload_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }

        //导入
        private void lbLeadIn_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        private void lbLeadIn_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }

        //导出
        private void lbLeadOut_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }


        private void lbLeadOut_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }

        //复制
        private void lbCopy_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        private void lbCopy_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }

        private void lbQuery_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        /// <summary>
        /// Restores the query label to gray instead of black and resets the form cursor.
        /// </summary>
        private void lbQuery_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(156, 156, 156));

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// The paging labels return to a dark blue-gray instead of black and also run
        /// MouseHoverLeaveToArr.
        /// </summary>
        private void btPageHome_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(32, 31, 53));

            MouseHoverLeaveToArr();
        }

        private void btPageHome_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }

        private void btPageUpper_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }
        private void btPageUpper_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(32, 31, 53));

            MouseHoverLeaveToArr();
        }

        private void btPageDown_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);

        }
        private void btPageDown_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(32, 31, 53));

            MouseHoverLeaveToArr();
        }

        private void btPageEnd_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }

        private void btPageEnd_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(32, 31, 53));

            MouseHoverLeaveToArr();
        }

        private void btPageGO_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }

        private void btPageGO_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc, System.Drawing.Color.FromArgb(32, 31, 53));

            MouseHoverLeaveToArr();
        }

        //上传
        private void btNetUpload_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseLeave(lc);
        }
        private void btNetUpload_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl lc = sender as DevExpress.XtraEditors.LabelControl;
            lcMouseEnter(lc);
        }


        #endregion


        /// <summary>
        /// Marking key presses handled blocks typed input, so the values can only come from the
        /// list items.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;//不响应键盘输入事件
        }

        private void comboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;//不响应键盘输入事件
        }


        /// <summary>
        /// Hover and focused-cell text color shared by the label handlers and the grid click
        /// handler.
        /// </summary>
        public System.Drawing.Color mouseChecked = System.Drawing.Color.FromArgb(1, 69, 149);
        public System.Drawing.Color mouseUnChecked = System.Drawing.Color.FromArgb(211, 226, 255);
        public System.Drawing.Color mouseleft = System.Drawing.Color.FromArgb(255, 255, 255); 


        /// <summary>
        /// Clears only the exact default hint text, so text the user has typed is kept on later
        /// clicks.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox1.Text) && textBox1.Text.Equals("请输入模板类型"))
            {
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Checks only for a selection; with none selected it returns.
        /// </summary>
        private void olvNavigationView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ObjectListView)(olvNavigationView)).SelectedItem == null)
                {
                    return;
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", exp.Message), exp);
            }

        }

        /// <summary>
        /// Sets the focused-cell text color and the selected-row background on each click; the
        /// settings stay on the view afterwards.
        /// </summary>
        private void gridViewTemplateMain_Click(object sender, EventArgs e)
        {
            try
            {
                gridViewTemplateMain.Appearance.FocusedCell.ForeColor = mouseChecked;
                gridViewTemplateMain.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(226, 234, 253);

            }
            catch (Exception exp)
            {
                string msg = exp.Message;

                LogHelper.WriteLog(string.Format("异常: {0}", msg), exp);
            }
        }

    }
}
