/*
 * Hosts the editor for a priced bill of quantities. InitInterface uses reflection to pick one
 * Excel helper, one business object and one data adapter for a bill type. It stores them in static
 * fields, so every instance of the form shares them. InitProject must then run, because it reads
 * those fields: it wires delegates and hint events, checks the project and template folders,
 * builds the tree, and shows the bid and control totals. Selecting a tree node switches between
 * the explanation text panel and the list view. An Excel import is validated and parsed on the UI
 * thread, then finished by ImportData through an asynchronous delegate whose callback reloads the
 * tree. The public methods at the end let the hosting program read prices, check data before
 * saving, export bill.xml and resync the price file.
 */
using static WELRITEC.BillProject.BillCommonHelper;
using Comm.Library.Log;
using WELRITEC.Bill.HB.DBUtility;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BillProject.BLL;
using WELRITEC.BillProject.Controls;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.BillProject.Properties;
using WELRITEC.EditorPlugins;
using WELRITEC.FrmMessageBox;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using WELRITEC.BillProject.Froms;
using WELRITEC.BillProject.RALVOBEX.Component;
using WELRITEC.PriceModels;
using WELRITEC.SinglePrice.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BillProject
{
    public partial class Frm_BillMainNew : Form
    {
        #region ==================字段、属性和构造函数==================

        /// <summary>
        /// 【核心对象】
        /// </summary>
        public IExcelHelper ExcelHelper
        {
            get
            {
                // Returns the static helper assigned by InitInterface, so it is null until that
                // call and is the same object for every instance of this form.
                return excelHelper;
            }
        }

        /// <summary>
        /// The three static fields below are replaced on each InitInterface call, and every method
        /// in the form reaches the helper, business layer and adapter through them.
        /// </summary>
        private static IExcelHelper excelHelper;
        private static IBLL<IExcelHelper> bll;
        private static IBillDataAdapter<IExcelHelper> dataAdapter;
        /// <summary>
        /// Lazily built caches of every discovered implementation; once filled they are never
        /// rebuilt.
        /// </summary>
        private static List<IExcelHelper> excelHelperLsList;
        private static List<IBLL<IExcelHelper>> bllList;
        private static List<IBillDataAdapter<IExcelHelper>> dataAdapterList;

        /// <summary>
        /// 用于展示配置中文属性
        /// </summary>
        private static List<IExcelHelper> ExcelHelperList
        {
            get
            {
                // Built on first access only; later calls return the same list, so instances are
                // created once per process.
                if (excelHelperLsList == null)
                {
                    // Keeps each non-abstract type in this assembly that has an interface whose
                    // simple name equals IExcelHelper's, and creates one instance through its
                    // parameterless constructor. The match is by name, not by type identity.
                    excelHelperLsList = new List<IExcelHelper>();
                    // 获取 当前继承了 IExcelHelper 的所有的具体类
                    foreach (var item in Assembly.GetExecutingAssembly().GetTypes().Where(item => !item.IsAbstract).SelectMany(item =>
                     item.GetInterfaces().Where(inter => inter.Name == typeof(IExcelHelper).Name).Select(inter => (IExcelHelper)Activator.CreateInstance(item))))
                    {
                        excelHelperLsList.Add(item);
                    }
                }
                // BaseFactory.CreateHelper picks the instance for a bill type from this list.
                return excelHelperLsList;
            }
        }

        /// <summary>
        /// 获取所有的 IBLL 对象，TmpDal 更换后，所有的IBLL实现类都需要该变量都动态低创建
        /// </summary>
        private static List<IBLL<IExcelHelper>> BllList
        {
            get
            {
                // The generic interface name compared here is IBLL`1, so any type with a
                // one-parameter generic interface of that name is closed over IExcelHelper with
                // MakeGenericType and constructed with the current excelHelper.
                if (bllList == null)
                {
                    // The constructor receives whatever excelHelper holds at the first access.
                    // Because the list is cached afterwards, later reassignments of excelHelper
                    // are not passed into these objects.
                    bllList = new List<IBLL<IExcelHelper>>();
                    // 获取实现了 IBLL<>泛型类
                    foreach (var item in Assembly.GetExecutingAssembly().GetTypes().Where(item => !item.IsAbstract).SelectMany(item =>
                    item.GetInterfaces(), (item, inter) => new { item, inter }).Where(c => c.inter.Name == typeof(IBLL<IExcelHelper>).Name).Select(c => c.item.MakeGenericType(typeof(IExcelHelper))).Select(genericType =>
                     (IBLL<IExcelHelper>)Activator.CreateInstance(genericType, excelHelper)))
                    {
                        bllList.Add(item);
                    }
                }
                // InitInterface assigns excelHelper before first touching this property, so the
                // first build sees a non-null helper.
                return bllList;
            }
        }

        /// <summary>
        /// 动态泛型类对象
        /// </summary>
        private static List<IBillDataAdapter<IExcelHelper>> DataAdapterList
        {
            get
            {
                // Same discovery as BllList, but for one-parameter generic interfaces named like
                // IBillDataAdapter`1, each built with the excelHelper current at first access.
                if (dataAdapterList == null)
                {
                    dataAdapterList = new List<IBillDataAdapter<IExcelHelper>>();

                    foreach (var item in Assembly.GetExecutingAssembly().GetTypes().Where(item => !item.IsAbstract).SelectMany(item =>
                     item.GetInterfaces(), (item, inter) => new { item, inter }).Where(c => c.inter.Name == typeof(IBillDataAdapter<IExcelHelper>).Name).Select(c => c.item.MakeGenericType(typeof(IExcelHelper))).Select(genericType =>
                      (IBillDataAdapter<IExcelHelper>)Activator.CreateInstance(genericType, excelHelper)))
                    {
                        dataAdapterList.Add(item);
                    }
                }
                // Cached for the life of the process, like the other two lists.
                return dataAdapterList;
            }
        }

        /// <summary>
        /// Folder set by InitProject; DeleteData builds the bill.xml and bill.pdf paths inside it.
        /// </summary>
        string bidEditPath = string.Empty;

        // 标识导入数据是否有超过限价的数据，避免TreeNode.ImgaeKey 重复赋值
        bool hasExceedLimitPrice = false;

        /// <summary>
        /// Maps each panel kind to its panel. LoadTreeView fills it and ChangePanel makes exactly
        /// one entry visible.
        /// </summary>
        readonly Dictionary<ShowPanelEm, Panel> paneDic = new Dictionary<ShowPanelEm, Panel>();

        /// <summary>
        /// 【属性：字段和字段类型】
        /// </summary>
        readonly Dictionary<string, string> fieldType = new Dictionary<string, string>();

        /// <summary>
        /// 工具条按钮集合，主要用于按钮是否可用和不可用使用
        /// </summary>
        List<ToolStripButton> stripBtnList;

        /// <summary>
        /// 可编辑的列名集合
        /// </summary>
        List<string> olvEditColumnsNameList;

        /// <summary>
        /// 【属性：当前选中的树结点】-- 用于判断超限
        /// </summary>
        TreeNode selectedNode = null;

        /// <summary>
        /// 【属性】当前窗体是否有数据变动 - 主要用于判断IProcess的IsModified
        /// </summary>
        public bool isFillData { get; set; }

        /// <summary>
        /// 【委托】
        /// </summary> 
        DelegateHelper.DeleteTableError delegateTableErrCall;
        /// <summary>
        /// This delegate and the other two are bound in InitProject: the table one to ImportData,
        /// this one to RefreshView, and the export one to BillExport.
        /// </summary>
        DelegateHelper.LoadTreeView delegateLoadTreeViewCall;
        /// <summary>
        /// ExportXml runs this delegate through BeginInvoke and EndInvoke.
        /// </summary>
        DelegateHelper.ExportXmDelegatel delegateExportXml;

        /// <summary>
        /// 事件：通知主程序更改状态
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessageHandle;

        /// <summary>
        /// 显示进度的 遮罩层
        /// </summary>
        public DelegateHelper.ShowLoadingEvent ShowLoading { get; set; }
        /// <summary>
        /// Both loading callbacks are called without null checks throughout the form, so the host
        /// must set them before any load, edit or import.
        /// </summary>
        public DelegateHelper.HideLoadingEvent HideLoading { get; set; }

        public Frm_BillMainNew()
        {
            // The grid styling must follow InitializeComponent, because BillOLV and
            // headerFormatStyle1 are only created there.
            InitializeComponent();

            BillCommonHelper.SetOLVGridSttyle(BillOLV, headerFormatStyle1);
        }

        #endregion

        #region ==================窗体事件==================

        private void Frm_BillMainNew_Activated(object sender, EventArgs e)
        {
        }

        #endregion

        #region ==================窗体控件事件==================

        /// <summary>
        /// 功能：导入Excel
        /// </summary>
        void importExcelBTN_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the save and import buttons: the hand cursor shows while the pointer is
            // over either one.
            Cursor = System.Windows.Forms.Cursors.Hand;
        }

        void importExcelBTN_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal cursor when the pointer leaves either button.
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 功能：[保存] 当前编辑区的内容；
        /// </summary>
        void saveBTN_Click(object sender, EventArgs e)
        {
            // The text is read before the try block; it is saved against the root id in one piece.
            string RichBoxStr = RichBox.Text;
            try
            {
                string errStr;
                // Any existing signed PDF and exported XML are removed first, so a failure to
                // delete stops the save before the database changes.
                if (!DeleteData(out errStr))
                {
                    FrmMessageBox.FrmMessage.Show("数据文件删除错误：" + errStr);
                    return;
                }

                // A positive affected-row count counts as success. Zero or less shows the failure
                // message without throwing.
                if (bll.SavaExplain(RichBoxStr, bll.RootId) > 0)
                {
                    FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存成功！");
                    // Marks the main file as changed so the host knows bill.xml must be produced
                    // again.
                    bll.MainFileItem.IsChangeData = true;
                }
                else
                    FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存失败！");
            }
            catch (Exception ex)
            {
                // An exception, for example from characters the store rejects, is logged and
                // shown. No retry is made.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存失败！请检查是否包含特殊字符！\n" + ex.Message);
            }
        }

        private void ProjectTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks decide whether the context menu is usable; left clicks go through
            // AfterSelect.
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                // GetNodeAt returns null over empty space, which leaves the tag null and disables
                // the menu.
                TreeNode node = ProjectTreeView.GetNodeAt(p);
                TreeNodeTag treeNodeTag = node == null ? null : node.Tag as TreeNodeTag;
                // Only nodes whose kind code is "03" may import a unit-project bill, the same rule
                // AfterSelect uses to enable the import button.
                if (treeNodeTag != null && treeNodeTag.TreeInfo.KinId.Equals("03"))
                {
                    // A right click does not select a node by itself, so the node is selected
                    // here; ImportExcel then works on the node under the mouse.
                    ProjectTreeView.ContextMenuStrip.Enabled = true;
                    // 使用右键无法选中树结点，所以需先选中树结点，当前明选中的树节点才能使用导入清单功能
                    ProjectTreeView.SelectedNode = node;
                }
                else
                    ProjectTreeView.ContextMenuStrip.Enabled = false;
            }
        }

        private void importSummaryBtn_Click(object sender, EventArgs e)
        {
            // The button and the context menu item take the same path, with the same template name
            // and the currently selected node.
            ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
        }

        private void InputToolStrip_Click(object sender, EventArgs e)
        {
            // Same call as the toolbar button.
            ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
        }

        /// <summary>
        /// 功能：【编辑】[启动] OLV 单元格编辑；可用于基本信息和费率信息修改；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BillOLV_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Any exception while preparing the editor cancels the edit instead of leaving a
            // half-built control.
            try
            {
                object eobj = e.RowObject;
                // With no row object the event is left untouched, so the list view's default
                // handling applies.
                if (eobj != null)
                {
                    // 设置可以编辑的列数组
                    if (olvEditColumnsNameList != null && olvEditColumnsNameList.Count > 0)
                    {
                        // 如果该列可编辑，则设置编辑框，否则取消编辑
                        if (olvEditColumnsNameList.Contains(e.Column.AspectName))
                        {
                            // Editable cells get a plain TextBox 30 px high at the cell's
                            // position, prefilled with the current value or empty when the value
                            // is null.
                            TextBox tb = new TextBox();
                            tb.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, 30);
                            tb.Text = e.Value != null ? e.Value.ToString() : "";
                            e.Control = tb;
                        }//if(olvEditColumnsNameList.Contains(e.Column.AspectName))
                        else
                        {
                            // Columns missing from the list produced by LoadOlvOpreation are
                            // read-only.
                            e.Cancel = true;
                        }//else(olvEditColumnsNameList.Contains(e.Column.AspectName))
                    }//if(olvEditColumnsNameList != null && olvEditColumnsNameList.Count > 0)
                    else
                    {
                        // A null or empty column list makes every cell read-only, which is the
                        // case until a node has been loaded.
                        e.Cancel = true;
                    }//else(olvEditColumnsNameList != null && olvEditColumnsNameList.Count > 0)
                }
            }//try
            catch
            {
                // Editing is refused on any error.
                e.Cancel = true;
            }//catch
        }

        /// <summary>
        /// 功能：【编辑】[终止] OLV 单元格编辑；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objectListView1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // The overlay shown here is hidden in the finally block, including on the early
            // returns inside the try block.
            ShowLoading("正在生成报价文件...", this);
            try
            {
                // 删除签章，xml
                string errStr;
                // The deletion runs before the value comparison below, so an edit that leaves the
                // value unchanged still removes bill.pdf and bill.xml when both exist.
                if (!DeleteData(out errStr))
                {
                    FrmMessageBox.FrmMessage.Show("数据文件删除错误：" + errStr);
                    return;
                }

                if (e.Value != null)
                {
                    // An unchanged value ends the edit without touching the database.
                    if (string.Equals(e.NewValue.ToString(), e.Value.ToString())) return;
                }
                object value;
                object eobj = e.RowObject;
                // The handling below is chosen by the row's runtime class name.
                string typeName = eobj.GetType().Name;
                // Rows of any other type are reverted to the old value and never written.
                if (typeName != "ProjectInformation" && typeName != "GFee" && typeName != "SafeFee" && typeName != "ObeConstructProject")
                {
                    e.NewValue = e.Value;
                    return;
                }
                // The column name is the key into fieldType, which LoadOlvOpreation fills. A
                // missing key throws and lands in the catch block, which reverts the cell.
                string columnName = this.BillOLV.Columns[e.SubItemIndex].Name;
                if (fieldType[columnName] == "string")//如果是文本类型
                {
                    // Text fields become a quoted SQL literal with inner single quotes doubled:
                    // a'b becomes 'a''b', and a null value becomes ''.
                    value = "'" + e.NewValue?.ToString().Replace("'", "''") + "'";
                }
                else
                {
                    // Non-text values are passed through and converted to a string only at the
                    // update call.
                    value = e.NewValue;
                }
                switch (typeName)
                {
                    case "ProjectInformation":
                        ProjectInformation project = (ProjectInformation)eobj;
                        // Only project information rows of the bid-information type are editable;
                        // any other type reverts.
                        if (project.INFO_TYPE != "投标信息")
                        {
                            e.NewValue = e.Value;
                            return;
                        }
                        break;
                    case "GFee":
                        GFee gfe = (GFee)eobj;
                        // Before the edited column is written, the row's current TotalAmount is
                        // stored. The code then falls through to the general update.
                        if (columnName != "TotalAmount" && !columnName.Contains("TotalAmount"))
                        {
                            if (bll.UpdataOperation(eobj, "TotalAmount", gfe.TotalAmount.ToString()) <= 0)
                            {
                                MessageBox.Show("数据更新失败！");
                            }
                        }
                        break;//管理费
                    case "SafeFee":
                        SafeFee sfe = (SafeFee)eobj;
                        // Same two-step write as the management fee case.
                        if (columnName != "TotalAmount" && !columnName.Contains("TotalAmount"))
                        {
                            if (bll.UpdataOperation(eobj, "TotalAmount", sfe.TotalAmount.ToString()) <= 0)
                            {
                                MessageBox.Show("数据更新失败！");
                            }
                        }
                        break;
                    case "ObeConstructProject":
                        double d_SHEBEIFEI;
                        // A value that does not parse leaves d_SHEBEIFEI at 0, so 0 is stored.
                        double.TryParse(e.NewValue.ToString(), out d_SHEBEIFEI);
                        ObeConstructProject ocp = (ObeConstructProject)eobj;
                        // Any edited column whose name does not contain TotalAmount is stored as
                        // the equipment-fee total rather than under its own name.
                        if (columnName != "TotalAmount" && !columnName.Contains("TotalAmount"))
                        {
                            if (bll.UpdataOperation(eobj, "SHEBEIFEI_TOTAL", d_SHEBEIFEI.ToString()) <= 0)
                            {
                                MessageBox.Show("数据更新失败！");
                            }
                            // Then the adapter recalculates from the new total, the header totals
                            // are refreshed and the row is redrawn. The method returns early, so
                            // the general update below is skipped.
                            dataAdapter.UpdateSingleInfo(ocp, ocp.SHEBEIFEI_TOTAL);
                            GetAndSetPriceInfo();
                            this.BillOLV.RefreshObject(e.RowObject);
                            Application.DoEvents();
                            bll.MainFileItem.IsChangeData = true;
                            return;
                        }
                        break;
                }
                // Common path for all the cases above except the equipment-fee return. A result of
                // zero or less means no row was updated.
                int i = bll.UpdataOperation(eobj, columnName, value.ToString());
                if (i <= 0)
                {
                    MessageBox.Show("数据更新失败！");
                }
                else
                    bll.MainFileItem.IsChangeData = true; // - 性能考虑；
            }
            catch (Exception ex)
            {
                // On an exception the cell is rolled back to its old value after the message is
                // shown.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("更新发生异常！\n" + ex.Message);
                e.NewValue = e.Value;
            }
            finally
            {
                // Lets pending UI messages run before the overlay is removed.
                Application.DoEvents();
                HideLoading(this);
            }
        }

        /// <summary>
        /// Static, so all instances share one signal between LoadOlv and WaitLoading.
        /// </summary>
        static readonly AutoResetEvent autoReset = new AutoResetEvent(false);
        /// <summary>
        /// Runs on its own thread: it shows the overlay, blocks until LoadOlv signals, then hides
        /// the overlay again.
        /// </summary>
        void WaitLoading(object state)
        {
            ShowLoading("正在加载数据，请稍后...", this);

            // Released by the Set call at the end of LoadOlv's try block.
            autoReset.WaitOne();
            autoReset.Reset();
            HideLoading(this);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Image index 2 marks the nodes that show the scale strip. ChangePanel and
            // toolStrip2_VisibleChanged read this flag.
            isShowScale = e.Node.ImageIndex == 2;

            // Hides the over-limit count and the legend, and always hides the explanation panel
            // before the new choice is shown.
            SetControlVisible(false);

            // An empty name disables every toolbar button; only the "03" branch below enables the
            // import button again.
            ChangeBtn("");
            // 根结点
            if (e.Node.Tag is ShowPanelEm)
            {
                // Only the root node carries a ShowPanelEm tag; every other node carries a
                // TreeNodeTag.
                ChangePanel(ShowPanelEm.RICH_PANEL, e.Node.Text);
            }
            else
            {
                ChangePanel(ShowPanelEm.VIEW_PANEL, e.Node.Text);

                TreeNode node = e.Node;
                // Kind "03" nodes have no list of their own; they only offer the import, so the
                // list is cleared and the import button enabled.
                if ((node.Tag as TreeNodeTag).TreeInfo.KinId != "03")
                {
                    LoadOlv(node);
                }
                else
                {
                    // 清除之前的数据
                    BillOLV.Clear();

                    ChangeBtn("importSummaryBtn");
                }
            }
        }

        private void LoadOlv(TreeNode treeNodeTag)
        {
            try
            {
                SynchronizationContext uiContext = SynchronizationContext.Current;
                // 开启一个线程等待数据加载
                Thread thd = new Thread(WaitLoading);
                thd.Start(uiContext);

                // 模拟多线程处理
                new Thread(() =>
                {
                    // The second thread at once marshals the load back onto the UI thread with
                    // Invoke. LoadOlvOpreation therefore runs on the UI thread and fills fieldType
                    // and olvEditColumnsNameList, which the edit handlers read.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        int cnt;

                        bll.LoadOlvOpreation(treeNodeTag, BillOLV, fieldType, headerFormatStyle1, out olvEditColumnsNameList, out cnt);
                    }));
                }).Start();

                // 通知线程，读取数据
                autoReset.Set();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("加载投标文件错误！\n" + ex.Message);
            }
            finally
            {
                // Runs on the UI thread right after both threads have been started.
                HideLoading(this);
            }
        }

        private void toolStrip2_VisibleChanged(object sender, EventArgs e)
        {
            // The scale label and the save button are never visible together; the flag set in
            // AfterSelect decides which one shows.
            lbl_Scale.Visible = isShowScale;
            saveBTN.Visible = !isShowScale;
        }

        #endregion

        #region ==================初始化操作相关==================

        /// <summary>
        /// Draws a one-pixel light grey border on each side. The designer attaches this handler to
        /// four panels.
        /// </summary>
        private void ViewPanel_Paint(object sender, PaintEventArgs e)
        {
            //在客户区画一个灰色的边框   
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
            Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,  //左边
            Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,//上边
            Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,//右边
            Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid);//下边
        }

        private void InitLoad(string path)
        {
            bool isAllWork = true;
            // Template folder holding the display config and the files it lists.
            string path2 = excelHelper.BillTemplateDbPath;

            // The project folder must contain bill.mdb; otherwise the business layer keeps its
            // earlier database path until the fallback below.
            if (!IsWork(path, "bill.mdb"))
            {
                MessageBox.Show("该项目下找不到清单数据文件！");
                isAllWork = false;
            }
            else
            {
                bll.MdbWorkPath = path;
            }
            // GetConfigs fills ConfigFilesName, which the template check below reads, so this call
            // must come first.
            if (!GetConfigs(path2, "TotalExcelConfig.xml"))
            {
                MessageBox.Show("缺少清单展示配置文件！");
                isAllWork = false;
            }

            // Checks every file named in ConfigFilesName inside the template folder.
            if (!IsWork(path2))
            {
                MessageBox.Show("缺少清单展示模板文件！");
                isAllWork = false;
            }
            else
            {
                bll.ConfigWorkPath = path2;
            }

            // If any check failed, both paths fall back to the program folder instead of mixing
            // good and bad locations.
            if (!isAllWork)
            {
                bll.MdbWorkPath = AppDomain.CurrentDomain.BaseDirectory;
                bll.ConfigWorkPath = AppDomain.CurrentDomain.BaseDirectory;
            }
            // The adapter is opened on bill.mdb in the chosen folder, with project category code
            // "02" and the config folder.
            bll.DataAdapterInstance = dataAdapter.Init(Path.Combine(bll.MdbWorkPath, "bill.mdb"), ("02" /*工程类别代码<工程项目>*/), bll.ConfigWorkPath);

            LoadTreeView();

            // The totals are read after the adapter and tree are ready.
            GetAndSetPriceInfo();
        }

        /// <summary>
        /// 文件及文件目录
        /// </summary>
        /// <param name="path"></param>
        /// 文件完整程度
        //程度1：文件+文件目录文件 ; 程度2 ：只要文件
        bool IsWork(string path, string verifyType = "")
        {
            //默认只验证 "程度1：文件+文件目录文件"
            if (string.IsNullOrEmpty(path)) return false;
            // With verifyType set, only that one file is checked; otherwise the comma-separated
            // ConfigFilesName list is. For example, "a.xml,b.xml" requires both files to exist in
            // the folder.
            var configList = new List<string>();
            if (!string.IsNullOrEmpty(verifyType))
            {
                configList.Add(verifyType);
            }
            else
            {
                configList = excelHelper.ConfigFilesName.Split(',').ToList();
            }
            // Each name is joined to the folder, and the result is true only when every file
            // exists.
            return configList.Select(item => Path.Combine(path, item)).All(File.Exists);
        }

        /// <summary>
        /// 获取配置文件的配置信息，设置 ConfigFilesName
        /// </summary>
        /// <param name="path"></param>
        /// <param name="configXmlName">eg:TotalExcelConfig.xml</param>
        /// <returns></returns>
        bool GetConfigs(string path, string configXmlName)
        {
            try
            {
                // An empty path is treated as missing configuration.
                if (string.IsNullOrEmpty(path)) return false;

                var Either_File = Path.Combine(path, configXmlName);
                if (!File.Exists(Either_File))
                {
                    LogHelper.WriteLog("文件不存在：" + Either_File);
                    return false;
                }

                // Reads a list of file entries under a "Data" root element.
                var configList = XmlSerializerHelper
                    .DeserializerFromFile<List<FileConfig>>(Either_File, "Data");

                var fileNameList = configList.Select(c => c.FileName).ToList();

                // Stores the names comma-joined, the form IsWork splits again.
                excelHelper.ConfigFilesName = string.Join(",", fileNameList.ToArray());

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                // Any parse or I/O error is logged and reported as a missing configuration.
                return false;
            }
        }

        private void LoadTreeView()
        {
            // On failure the panel map and the selection are left untouched.
            bool isSuccess = bll.LoadTreeViewForXml(ProjectTreeView);
            if (isSuccess == false)
                return;

            #region ===对其他的控件赋值==
            // Cleared first so repeated calls through RefreshView do not add duplicate keys.
            paneDic.Clear();
            paneDic.Add(ShowPanelEm.VIEW_PANEL, ViewPanel);
            paneDic.Add(ShowPanelEm.RICH_PANEL, RichBoxPanel);

            ChangePanel(ShowPanelEm.VIEW_PANEL, string.Empty);

            // Selecting the first node raises AfterSelect, which loads that node's view and sets
            // the buttons.
            ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[0];

            #endregion
        }

        private void SetControlVisible(bool isVisible)
        {
            label1.Visible = isVisible;
            label2.Visible = isVisible;
            lblExceedCount.Visible = isVisible;
            lblRed.Visible = isVisible;

            panel1.Visible = isVisible;

            // The explanation panel is hidden here whatever is passed; ChangePanel shows it again
            // when the root is chosen.
            RichBoxPanel.Visible = false;
        }

        /// <summary>
        ///  设置可用按钮 和 不可用按钮
        /// </summary>
        /// <param name="name"></param>
        private void ChangeBtn(string name)
        {
            // Enables only the button whose Name matches; an empty name disables all. The list is
            // set in InitProject, so this needs InitProject to have run.
            foreach (ToolStripButton item in stripBtnList)
            {
                item.Enabled = item.Name.Equals(name);
            }
        }

        /// <summary>
        /// 控制展示哪个panel
        /// </summary>
        /// <param name="em"></param>
        private void ChangePanel(ShowPanelEm em, string selectedText)
        {
            // Exactly one panel in the map becomes visible.
            foreach (KeyValuePair<ShowPanelEm, Panel> item in paneDic)
            {
                item.Value.Visible = em == item.Key;
            }
            switch (em)
            {
                case ShowPanelEm.RICH_PANEL:
                    // The root's explanation text is loaded into the editor box.
                    bll.LoadExplain(RichBox, bll.RootId);
                    break;
                case ShowPanelEm.VIEW_PANEL:
                    pnl_Scale.Visible = isShowScale;
                    lbl_Scale.Visible = isShowScale;

                    if (isShowScale)
                    {
                        // The scale for the selected node's id is written into the label, together
                        // with the node text.
                        bll.GetScale(lbl_Scale, (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id, selectedText);
                    }
                    break;
            }
        }

        #endregion

        #region ==================Excel导入操作==================

        /// <summary>
        /// True while the selected node uses image index 2.
        /// </summary>
        private bool isShowScale = false;
        private void ImportExcel(string fileName, TreeNode selectedNode)
        {
            // Both config paths are built by plain concatenation, so BillTemplateDbPath must end
            // with a path separator.
            dataAdapter.Statictics = XmlSerializerHelper.DeserializerFromFile<List<StaticticsResfreshModel>>(excelHelper.BillTemplateDbPath + "StatisticsConfig.xml", "Data");
            excelHelper.TotalCheckConfigList = XmlSerializerHelper.DeserializerFromFile<List<ReportTotalCheckConfigModel>>(excelHelper.BillTemplateDbPath + "TotalCheckConfig.xml", "Total");

            // Reset before each import; AnalysisData sets it by reference when it finds prices
            // above the limit.
            hasExceedLimitPrice = false;

            // Kept for ImportData and JudgeUpLimit, which run later on a worker thread.
            this.selectedNode = selectedNode;

            // 当前工程的 数据ID
            // 当前选中的树结点
            string currID = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
            OpenFileDialog selectFile = new OpenFileDialog();
            selectFile.Filter = "Excel文件|*.xlsx;*.xls";
            DialogResult fileRes = selectFile.ShowDialog();
            string selectedFileName = selectFile.FileName;
            // The dialog is disposed once the file name has been read.
            selectFile.Dispose();
            if (fileRes == DialogResult.OK)
            {
                // 文件路径
                string fl = selectedFileName;

                // 读取XML文档获取XML配置文件的内容，与解析后的Excel数据进行匹配
                string configFile = fileName;
                // The template named by fileName must sit in the config folder.
                if (IsWork(bll.ConfigWorkPath, configFile) == false)
                {
                    FrmMessage.ShowModal("未找到模板文件！");
                    return;
                }

                // 文件验证
                int flag = excelHelper.ImportFileCheck(fl, configFile, out string msg);
                // Any non-zero check result stops the import and shows the helper's message.
                if (!flag.Equals(0))
                {
                    FrmMessage.ShowModal(msg);
                    return;
                }

                // 如果 当前工程在数据库中数据项目至少有一条，提醒用户
                if (bll.IsHaveData(currID))
                {
                    // Only a Yes answer lets the import overwrite data already stored for this
                    // project.
                    DialogResult dr = MessageBox.Show("已有数据，继续导入将会删除之前的数据！\n是否继续导入数据？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                        return;
                }
                ShowCheckExcelForm showExcelsForm = new ShowCheckExcelForm();
                showExcelsForm.InitView(excelHelper);
                showExcelsForm.Parent = Owner;
                showExcelsForm.StartPosition = FormStartPosition.CenterParent;
                DialogResult dRes = showExcelsForm.ShowDialog();
                showExcelsForm.Dispose();
                // Cancel in the preview dialog aborts with nothing changed.
                if (dRes == DialogResult.Cancel)
                    return; // 用户取消，不进行任何操作；

                ShowLoading("正在导入清单相关文件...", this);
                // 导入过程中可能会发生需要等待的操作，所以需要控制导入过程中不能操作当前树
                ProjectTreeView.Enabled = false;

                try
                {
                    // The parse reads the matches chosen in the preview dialog for the current
                    // project id.
                    var result = excelHelper.AnalysisData(excelHelper.MatchList, currID, ref hasExceedLimitPrice);

                    if (result != IMPORT_RESULT.SUCCESS/*  0成功 1配置文件中为找到 2'xx'未匹配*/)
                    {
                        HideLoading(this);
                        ProjectTreeView.Enabled = true;
                        // These two results only have a text message; every other failure opens
                        // the error list form built from the helper.
                        if (result == IMPORT_RESULT.MATCH_FAIL_OTHER || result == IMPORT_RESULT.ANALYSIS_ERROR)
                        {
                            System.Windows.Forms.MessageBox.Show(excelHelper.DicError[result], "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        BillErrorForm bef = new BillErrorForm();
                        bef.LoadOlView(excelHelper);
                        bef.Parent = Owner;
                        bef.StartPosition = FormStartPosition.CenterParent;
                        bef.ShowDialog();
                        bef.Dispose();
                    }
                    else
                    {
                        AsyncCallback callback = new AsyncCallback(CallBackForImportExcel);
                        // On success the rest of the import runs asynchronously. ImportData
                        // performs the recalculation, and when it finishes CallBackForImportExcel
                        // rebuilds the tree on the UI thread.
                        delegateTableErrCall.BeginInvoke(callback, null);

                        // Tells the host that the form now holds changed data.
                        isFillData = true;
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The exception branch restores the tree and the overlay itself, because no
                    // callback will follow.
                    ProjectTreeView.Enabled = true;
                    HideLoading(this);
                }

            }
        }

        void CallBackForImportExcel(IAsyncResult ar)
        {
            // Runs on a worker thread after ImportData. Invoke moves the tree reload and
            // re-enabling onto the tree's UI thread.
            ProjectTreeView.Invoke(new EventHandler((c, d) =>
            {
                bll.ImportExcel(ProjectTreeView);
                ProjectTreeView.Enabled = true;
            }));
        }

        #endregion

        #region ==================其他方法==================
        /// <summary>
        /// 从单位工程清单计价文件中找  控制价计算书
        /// </summary>
        /// <returns></returns>
        private string GetControlPriceFromDb()
        {
            // Reads the control-price total stored under code ZBKZJSUM in the project information
            // table.
            object ds = AccessHelper.ExecuteScalar("select INFO_CONTENT from obe_project_Information where INFO_CODE = 'ZBKZJSUM'", null);

            // A missing row or a database null both give an empty string, which GetAndSetPriceInfo
            // treats as no control price.
            if (ds is DBNull || ds == null)
                return "";

            return ds.ToString();
        }

        private void ImportData()
        {
            try
            {
                // 删除签章，xml
                string errStr;
                // Runs off the UI thread; a failed deletion stops the import after the parse has
                // already been stored.
                if (!DeleteData(out errStr))
                {
                    FrmMessageBox.FrmMessage.Show("数据文件删除错误：" + errStr);
                    return;
                }

                // 对所有TmpData的数据进行 UpdateOp整理，其中 AccessHelper.IdNodeDic 也会被刷新；eg：41对于的id很容易变化。
                excelHelper.UpdateData();
                // 使用公式计算
                string modelPath = Path.Combine(bll.ConfigWorkPath, "feeModel.xml");
                // Totals are recalculated from the fee model in the config folder for the imported
                // id.
                bll.StatisticsProject(modelPath, excelHelper.ImportId);

                bll.MainFileItem.IsChangeData = true;
                GetAndSetPriceInfo();

                // Only the flag from the parse decides whether the limit markers are set.
                if (hasExceedLimitPrice)
                {
                    if (selectedNode != null)
                    {
                        // Node properties are UI state, so they are changed through ControlInvoke
                        // from this worker thread.
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { selectedNode.StateImageKey = "exceeded.png"; }), false);
                    }
                    JudgeUpLimit();
                }

                InputMessageReminder();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("更新数据异常！\n" + ex.Message);
            }
            finally
            {
                // Hides the overlay that ImportExcel showed before the asynchronous call.
                HideLoading(this);
            }
        }

        private void ModifyValue(Dictionary<string, string> valueDic)
        {
            //检查打开的这份报价文件是否和主service编辑窗体index xml里登记是属于同一份
            //如果不相同则，自动重建报价文件....

            string priceModelFilepath = Path.Combine(BillCommonHelper.BidEditPath, "BidPrice_" + BillCommonHelper.PricePackId + ".xml");
            // If the price model file for this pack is missing, it is copied again from the
            // opening-list folder using the entry from the index file.
            if (!File.Exists(priceModelFilepath))
            {
                string xmlFileIndex = BillCommonHelper.BidEditPath + "\\BidPriceTableIndex.xml";
                var priceTables = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(xmlFileIndex, "BidPriceTableInfoList");
                // An index file that is missing or empty shows error BP002 and ends the process.
                if (priceTables == null || priceTables.Count == 0)
                {
                    FrmErrorMessage.ShowDataNotCreateErrorModal("BP002");
                    string errMsgRiver = "初始化报价表失败：" + xmlFileIndex + "文件中数据有误";
                    LogHelper.WriteLog(errMsgRiver);
                    Environment.Exit(0);
                }
                foreach (var item in priceTables)
                {
                    // The first entry with the matching pack id is copied. A copy that fails ends
                    // the process instead of continuing with no file.
                    if (item.PackId == BillCommonHelper.PricePackId)
                    {
                        if (BidPriceModelHelper.CopyBidPriceFile(Path.Combine(BillCommonHelper.BidEditDirectory, "BidOpeningList"), BillCommonHelper.BidEditPath, item))
                        {
                            break;
                        }
                        else
                        {
                            Environment.Exit(0);
                        }
                    }
                }
            }
            // Loads the price model that the code below edits.
            var bidPricelist = XmlSerializerHelper.DeserializerFromFile<bidPriceList>(priceModelFilepath, "bidPriceList");
            if (valueDic != null)
            {
                foreach (var dic in valueDic)
                {
                    switch (dic.Key)
                    {
                        // The bid total keeps the raw value, and its display value follows the
                        // unit.
                        case "TOTAL":
                            bidPricelist.BidPrice.priceItem.Value = dic.Value;
                            string unit = bidPricelist.BidPrice.priceItem.Unit;
                            // With a unit in ten-thousands the value is divided by 10000 and
                            // formatted with N2: 1234567 becomes 123.46. A value that does not
                            // parse becomes 0.00.
                            if (!string.IsNullOrEmpty(unit) && unit.Contains("万"))
                            {
                                float tmp;
                                float.TryParse(dic.Value, out tmp);
                                bidPricelist.BidPrice.priceItem.contentValue = (tmp / 10000).ToString("N2");
                            }
                            else
                            {
                                bidPricelist.BidPrice.priceItem.contentValue = dic.Value;
                            }
                            break;
                        case "GFEE":
                        case "SAFE_FEE":
                        case "SHUIJIN_TOTAL":
                        case "CUOSHI_TOTAL":
                        case "SHITI_TOTAL":
                        case "QTXM_TOTAL":
                            // These codes update the matching other item by Code; a code with no
                            // item is skipped.
                            var item = bidPricelist.BidPrice.OtherItems.Find(c => !string.IsNullOrEmpty(c.Code) && c.Code.Equals(dic.Key));
                            if (item != null)
                            {
                                item.Value = dic.Value;
                                if (!string.IsNullOrEmpty(item.Unit) && item.Unit.Contains("万"))
                                {
                                    float tmp;
                                    float.TryParse(dic.Value, out tmp);
                                    item.contentValue = (tmp / 10000).ToString("N2");
                                }
                                else
                                {
                                    item.contentValue = dic.Value;
                                }
                            }
                            break;
                    }
                }
            }
            // The whole model is written back to the same file.
            XmlSerializerHelper.SerializerToFile<bidPriceList>(bidPricelist, priceModelFilepath);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        bool DeleteData(out string msg)
        {
            // An empty message means success.
            msg = string.Empty;
            string bidEditpath = bidEditPath + "\\bill.xml";
            string billpdfpath = bidEditPath + "\\bill.pdf";
            try
            {
                // Both files are deleted only when both exist. If only one exists, nothing is
                // deleted and the result is still true.
                if (File.Exists(billpdfpath) && File.Exists(bidEditpath))
                {
                    // 删除签章内容；
                    File.Delete(billpdfpath);

                    // 如果数据发生改动，bill.xml 要重新生成
                    File.Delete(bidEditpath);
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Each exception type is turned into its own message; the caller shows it and
                // stops.
                msg = "调用方没有所要求的权限";
                LogHelper.WriteLog("异常：调用方没有所要求的权限");
            }
            catch (System.IO.IOException)
            {
                msg = "指定的文件正在使用";
                LogHelper.WriteLog("异常：指定的文件正在使用");
            }
            catch (Exception e)
            {
                msg = e.ToString();
                LogHelper.WriteLog("异常：" + e);
            }
            // Reached only through one of the catch blocks.
            return false;
        }

        private void JudgeUpLimit()
        {
            /***
             * limitPriceTableList存在&&节点有超出限价的数据
             */

            List<LimitPriceTable> limitTable = null;
            // The limit table sits in the config folder and may be absent, in which case no node
            // is marked.
            var lifile = Path.Combine(bll.ConfigWorkPath, "BQZBLimitPriceTable.xml");
            // 限价文件可有可无
            if (File.Exists(lifile))
            {
                limitTable = XmlSerializerHelper.DeserializerFromFile<List<LimitPriceTable>>(lifile, "limitPriceTableList");
            }

            if (limitTable != null && limitTable.Count > 0)
            {
                // Keeps the children of the import node whose text matches a limit-table project
                // name, whose tag and tree info exist and match that same name, and for which the
                // node's SQL with its id appended in quotes reports an exceeded limit. The query
                // runs lazily, once per candidate, inside the loop below.
                var expressionList = (from TreeNode item in selectedNode.Nodes
                                      where
                                      (from lpt in limitTable where !string.IsNullOrEmpty(item.Text) && !string.IsNullOrEmpty(lpt.ProjectName) && item.Text == lpt.ProjectName select new { lpt, tnt = item.Tag as TreeNodeTag })
                                            .Where(c => c.tnt != null)
                                            .Select(c => new { c, tvi = c.tnt.TreeInfo })
                                            .Where(c => c.tvi != null)
                                            .Where(c => !string.IsNullOrEmpty(c.c.lpt.ProjectName) && !string.IsNullOrEmpty(c.tvi.ProjectName) && c.c.lpt.ProjectName == c.tvi.ProjectName)
                                            .Where(c => bll.IsExceedLimitPriceSql(c.tvi.Sql + "'" + c.c.tnt.Id + "'")).Select(c => c.c.tnt).Any()
                                      select item);

                foreach (var item in expressionList)
                {
                    // Marshalled because this runs from ImportData's worker thread.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { item.StateImageKey = "exceeded.png"; }), false);

                }
            }
        }

        /// <summary>
        ///  计算 工程造价
        /// </summary>
        private void GetAndSetPriceInfo()
        {
            //控制红旗的显示，默认不显示
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { this.pictureBox2.Visible = false; lblBidTotalPrice.ForeColor = System.Drawing.Color.Black; }), false);
            // Starts from the default state of a black total and a hidden warning icon, then reads
            // the bid total.
            string totalPrice = GetTotalPriceFromBill("GCGCZZJX");
            // An empty total shows "0".
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { lblBidTotalPrice.Text = !string.IsNullOrEmpty(totalPrice) ? totalPrice : "0"; }), false);

            string controlTotalPrice = GetControlPriceFromDb();
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                if (!string.IsNullOrEmpty(controlTotalPrice) && Convert.ToDouble(controlTotalPrice) != 0d)
                {
                    lblControlTotalPrice.Text = controlTotalPrice;
                    lblControlTotalPrice.Visible = true;
                    label5.Visible = true;
                    // A bid total above the control price turns red and shows the warning icon.
                    if (!string.IsNullOrEmpty(totalPrice) && Convert.ToDouble(totalPrice) > Convert.ToDouble(controlTotalPrice))
                    {

                        this.pictureBox2.Visible = true;
                        lblBidTotalPrice.ForeColor = System.Drawing.Color.Red;
                        // The control-price caption moves 6 px right of the bid total's current
                        // width: with the bid label at X 385 and width 15, label5 moves to X 406.
                        label5.Location = new Point(lblBidTotalPrice.Location.X + lblBidTotalPrice.Width + 6, label5.Location.Y);
                        lblControlTotalPrice.Location = new Point(label5.Location.X + label5.Width + 6, lblControlTotalPrice.Location.Y);

                    }
                    else
                    {

                        // The same repositioning applies when the bid stays within the limit.
                        label5.Location = new Point(lblBidTotalPrice.Location.X + lblBidTotalPrice.Width + 6, label5.Location.Y);
                        lblControlTotalPrice.Location = new Point(label5.Location.X + label5.Width + 6, lblControlTotalPrice.Location.Y);
                    }
                }
                else
                {

                    // With no control price, the caption and value are both hidden.
                    lblControlTotalPrice.Visible = false;
                    label5.Visible = false;
                }
            }), false);

        }

        private void RefreshView()
        {
            // Bound to the tree reload delegate in InitProject.
            LoadTreeView();
        }

        private void BillExport()
        {
            // Writes bill.xml next to bill.mdb; ExportXml runs this through its delegate.
            bll.ExportBill(Path.Combine(bll.MdbWorkPath, "bill.xml"));
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="hint"></param>
        private void SetHint(string hint)
        {
            // Handles the hint events of the helper and the adapter by reusing the loading overlay
            // text.
            ShowLoading(hint, this);
        }

        /// <summary>
        /// 从清单中获取投标总价
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        private string GetTotalPriceFromBill(string infoCode = "GCGCZZJX")
        {
            // Code GCGCZZJX is the bid total that GetAndSetPriceInfo compares with the control
            // price.
            return bll.GetProjectInfo(infoCode);
        }

        /// <summary>
        /// 【导入后】 - 未填写信息提示；
        /// </summary>
        private void InputMessageReminder()
        {
            // Marshalled because ImportData calls this from a worker thread and the selected node
            // must be read on the UI thread.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                string currID = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
                string warnMsg = dataAdapter.GetInputInfoForReminder(currID);
                if (!string.IsNullOrEmpty(warnMsg))
                {
                    // The reminder is shown only when the adapter reports blank fields for the
                    // selected project.
                    warnMsg += "注意：不填写可能会对您的评标结果产生影响！";
                    FrmMessage.Show(warnMsg, FrmMessageType.Ok);
                }
            }), false);
        }
        #endregion

        #region ============接口实现===========

        /// <summary>
        /// 初始化接口
        /// </summary>
        /// <param name="billType">清单类型</param>
        /// <param name="fileItem">编辑器索引对象</param>
        public void InitInterface(string billType, BidFileIndexItem fileItem)
        {
            // The helper is chosen first, because the first build of the other two lists passes
            // the current excelHelper to each constructor.
            excelHelper = BaseFactory<IExcelHelper>.CreateHelper(billType, ExcelHelperList);
            bll = BaseFactory<IBLL<IExcelHelper>>.CreateHelper(billType, BllList);
            dataAdapter = BaseFactory<IBillDataAdapter<IExcelHelper>>.CreateHelper(billType, DataAdapterList);

            // The helper is initialised before the business layer receives the file index item.
            excelHelper.ExcelHelperInit();
            // 目前没有涉及其他编辑器
            bll.MainFileItem = fileItem;
        }

        /// <summary>
        /// 初始话项目
        /// </summary>
        /// <param name="path"></param>
        public void InitProject(string path)
        {
            // DeleteData builds its file paths under this folder.
            bidEditPath = path;

            //用于保存按钮的集合，用于窗体是否能点击的使用
            stripBtnList = new List<ToolStripButton>() { importSummaryBtn };

            // stripBtnList now holds the import button, so this leaves it disabled until a kind
            // "03" node is selected.
            ChangeBtn("");

            // 委托初始化：
            delegateTableErrCall += new DelegateHelper.DeleteTableError(ImportData);
            // The three delegates are added with +=, so each InitProject call adds one more
            // target.
            delegateLoadTreeViewCall += new DelegateHelper.LoadTreeView(RefreshView);
            delegateExportXml += new DelegateHelper.ExportXmDelegatel(BillExport);
            // 事件初始化
            excelHelper.OnHint += SetHint;
            // Both hint sources drive the same overlay.
            dataAdapter.OnHint += SetHint;
            IExcelHelper hintHelper = excelHelper;
            IBillDataAdapter<IExcelHelper> hintAdapter = dataAdapter;
            // The handlers are removed from the instances captured above, even if another
            // InitInterface has since replaced the static fields.
            this.Disposed += (s, ev) =>
            {
                hintHelper.OnHint -= SetHint;
                hintAdapter.OnHint -= SetHint;
            };

            // The registry is static, so doubles are edited with FloatCellEditorEx in every
            // ObjectListView of the process.
            ObjectListViewEx.ObjectListView.EditorRegistry.Register(typeof(double), typeof(FloatCellEditorEx));

            // Runs last because LoadTreeView selects a node, and the resulting AfterSelect needs
            // stripBtnList and the delegates set above.
            InitLoad(path);
        }

        /// <summary>
        /// 存储最后之前的数据
        /// </summary>
        public bool ExportXml()
        {
            bool flag = true;
            try
            {
                // EndInvoke waits for BillExport and rethrows any exception from it into the catch
                // block below.
                IAsyncResult result = delegateExportXml.BeginInvoke(null, null);
                delegateExportXml.EndInvoke(result);
            }
            catch (Exception ex)
            {
                flag = false;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("导出XML文件错误！\n" + ex.Message);
            }
            finally
            {
                // The change flag is cleared after the attempt, whether the export succeeded or
                // not.
                bll.MainFileItem.IsChangeData = false;
            }
            return flag;
        }

        /// <summary>
        /// 提供统一方法获取相关数据
        /// </summary>
        /// <param name="infoCode">infoCode = 'GCGCZZJX' 更新投标总价state</param>
        /// <returns></returns>
        public string GetProjectInfo(string infoCode = "GCGCZZJX")
        {
            // Same lookup as GetTotalPriceFromBill, exposed to the host.
            return bll.GetProjectInfo(infoCode);
        }

        /// <summary>
        /// 【指标项结果-key-值】 
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllValue()
        {
            // SendPriceSyncMsg writes these code-value pairs into the price model.
            return bll.GetAllPriceInfo();
        }

        /// <summary>
        /// 【保存前】 - 消息提示；
        /// </summary>
        /// <returns></returns>
        public bool IsMessageReminderPass()
        {
            // Blank required inputs are reported under the root id. The user may still continue by
            // answering Yes.
            string warnMsg = dataAdapter.GetInputInfo(bll.RootId);
            if (!string.IsNullOrEmpty(warnMsg))
            {
                warnMsg += " 对您的评标结果产生影响,是否继续?";
                return FrmMessage.Show(warnMsg, FrmMessageType.OkCancel) == DialogResult.Yes;
            }
            return true;
        }

        /// <summary>
        /// 【保存前】 - 最终检测 （只要有错误则不）
        /// </summary>
        /// <returns></returns>
        public bool IsFinalDataCheckPass()
        {
            // Run for its effect; the outcome is judged from MatchErrorList, which is read
            // afterwards.
            dataAdapter.GetFinalDataCheckInfo(bll.RootId);


            // A null or empty error list passes.
            if (excelHelper.MatchErrorList == null || excelHelper.MatchErrorList.Count == 0)
            {
                return true;
            }
            else
            {
                BillErrorForm bef = new BillErrorForm();

                bef.LoadOlView(excelHelper.MatchErrorList);
                bef.Parent = Owner;
                bef.StartPosition = FormStartPosition.CenterParent;


                // With errors present, the check passes only when the user closes the error form
                // with Ignore.
                return bef.ShowDialog().Equals(DialogResult.Ignore);
            }
        }

        /// <summary>
        /// 保存前发送消息（更改报价表中的数据）
        /// </summary>
        public void SendPriceSyncMsg()
        {
            //获取签章关联需要的数据.....
            //此处获取最新的标段编制数据,注意关联的标段类型(更改主service编辑表)
            Dictionary<string, string> valueDic = GetAllValue();
            //删除模板里原有的报价表(SM3报价文件),让起去主service编辑窗体重新生成一份带最新数据的报价文件

            //报价文件路径
            string file = Path.Combine(BillCommonHelper.BidEditPath, BillCommonHelper.PriceFileItem.FileNameWithExt); //获取报价表的文件路径，含报价表的文件名 
            //如果存在报价文件，则删除掉
            if (File.Exists(file))
            {
                // The old price file is removed, ModifyValue writes the current values into the
                // price model, and subscribers receive a changed-price-file message carrying the
                // same values.
                File.Delete(file);

            }


            //将数据覆盖新生成的报价文件上
            ModifyValue(valueDic);
            //发送删除更改消息（触发主service编辑器生成新的报价文件）
            if (ReceiveMessageHandle != null)
                ReceiveMessageHandle(new BroadcastMsg
                {
                    Action = ActionTypeEnum.Send_Changed_PriceFile_BD,
                    ObjectData = valueDic
                });
        }
        #endregion
    }
}
