/*
 * Runs a project window with a tree of project nodes on the left and, on the right, either a bill
 * grid or a rich text box for explanation text. InitProject must be called first: it fills the
 * button list, binds the delegates and the hint event, then InitLoad checks both working folders,
 * stores them on the static ProjectOperation, builds the adapter and loads the tree. Selecting a
 * node picks the panel and loads its data, and nodes of kind "03" accept an Excel import that is
 * analysed on the UI thread, finished by ImportData on a worker thread and followed by a tree
 * rebuild on the UI thread. State is shared through ProjectOperation's static paths, the static
 * Consts change flags and the singleton tips box, while public methods let a host read the change
 * flag, export XML and fetch a total price.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BillProject.DataModel;
using WELRITEC.Bill.RALVOBEX.DBAdapter;
using System.IO;
using WELRITEC.BillProject.RALVOBEX.Component;
using WELRITEC.BillProject.RALVOBEX.Forms;
using WELRITEC.Bill.HB.DBUtility;
// ExcelHelper is the RALVOBEX import (056 holds the HB one)
using ExcelHelper = WELRITEC.Bill.RALVOBEX.DBUtility.ExcelHelper;
using WELRITEC.Bill.RALVOBEX.DBUtility;
using System.Xml.Serialization;
using WELRITEC.BidFileBaseData;
using ObjectListViewEx;
namespace WELRITEC.BillProject.RALVOBEX
{
    /// <summary>
    /// 项目管理界面主窗体
    /// </summary>
    public partial class ProjectMainForm : Form
    {
        /// <summary>
        /// 表格导入完成后刷新界面
        /// </summary>
        public delegate void DeleteTableErrorHandle();
        /// <summary>
        /// 刷新左侧树形菜单
        /// </summary>
        public delegate void LoadTreeViewHandle();
        /// <summary>
        /// 异步导出XML
        /// </summary>
        public delegate void ExportXmDelegatelHandle();

        /// <summary>
        /// Only the buttons in this list are switched by ChangeBtn; it stays null until InitProject
        /// runs, so ChangeBtn and AfterSelect must not run before then.
        /// </summary>
        private List<ToolStripButton> stripBtnList;
        /// <summary>
        /// After InitProject this holds ImportData; ImportExcel starts it with BeginInvoke so the
        /// data update runs off the UI thread.
        /// </summary>
        public DeleteTableErrorHandle DelegateTableErrCall;
        /// <summary>
        /// After InitProject this holds LoadTreeView; the form itself calls LoadTreeView directly.
        /// </summary>
        public LoadTreeViewHandle DelegateLoadTreeViewCall;
        /// <summary>
        /// After InitProject this holds BillExport; ExportXML invokes it and waits for it to
        /// finish.
        /// </summary>
        public ExportXmDelegatelHandle DelegateExportXML;

        /// <summary>
        /// Maps each panel kind to its panel so ChangePanel can show exactly one of them;
        /// LoadTreeView rebuilds it on every successful load.
        /// </summary>
        private Dictionary<ProjectOperation.ShowPanelEm, Panel> PaneDic = new Dictionary<ProjectOperation.ShowPanelEm, Panel>();

        /// <summary>
        /// 字段对应的类型
        /// </summary>
        Dictionary<string, string> Field_type = new Dictionary<string, string>();

        /// <summary>
        /// Shared progress box taken from CtrlTipsBox.Instance(); it is shown and hidden from both
        /// the UI thread and the import worker thread, so calls go through Invoke when required.
        /// </summary>
        private WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox tipsBox = null;

        public ProjectMainForm()
        {
            InitializeComponent();
            tipsBox = WELRITEC.BidFileBaseData.View.Control.CtrlTipsBox.Instance();
        }

        /// <summary>
        /// 初始化页面及数据装载
        /// </summary>
        /// <param name="bidEditPath"></param>
        public void InitProject(string bidEditPath, string ralvobexBillTemplateDBPath)
        {
            // Must run before ChangeBtn and before LoadTreeView, because selecting the first node
            // fires AfterSelect, which iterates this list.
            stripBtnList = new List<ToolStripButton>() { importSummaryBtn, importProjectExcel };
            // An empty name matches neither button name, so both import buttons start disabled.
            ChangeBtn("");

            DelegateTableErrCall += ImportData;
            DelegateLoadTreeViewCall += LoadTreeView;
            DelegateExportXML += BillExport;
            //注册委托，用于加载电力表格数据时显示进度
            ExcelHelper.OnHint += SetHint;
            // OnHint is a static event, so without this unsubscribe it would keep calling SetHint
            // on this form after the form has been disposed.
            this.Disposed += (s, e) => ExcelHelper.OnHint -= SetHint;

            // The editor registry is static on ObjectListView, so from here on double-typed cells
            // in every ObjectListView use FloatCellEditorEx.
            ObjectListView.EditorRegistry.Register(typeof(double), typeof(FloatCellEditorEx));

            InitLoad(bidEditPath, ralvobexBillTemplateDBPath);
        }

        private void InitLoad(string bidEditPath, string billTemplateDBPath)
        {
            bool allok = true;
            // The project folder passes only if it holds bill.mdb.
            if (!IsWork(bidEditPath, "bill.mdb"))
            {
                MessageBox.Show("该项目下找不到清单数据文件！");
                allok = false;
            }
            else
            {
                ProjectOperation.mdbWorkPath = bidEditPath;
            }

            // With no file name given, IsWork requires the full set of template files in this
            // folder.
            if (!IsWork(billTemplateDBPath))
            {
                MessageBox.Show("缺少清单展示模板文件！");
                allok = false;
            }
            else
            {
                ProjectOperation.configWorkPath = billTemplateDBPath;
            }

            // If either check failed, both paths fall back to the application base directory, so
            // the adapter and the tree are still built, from files there.
            if (!allok)
            {
                ProjectOperation.mdbWorkPath = System.AppDomain.CurrentDomain.BaseDirectory;
                ProjectOperation.configWorkPath = System.AppDomain.CurrentDomain.BaseDirectory;
            }
            ProjectOperation.ZGHZTBAdapterInstance = new ZGHZTBAdapter(Path.Combine(ProjectOperation.mdbWorkPath, "bill.mdb"), "02", ProjectOperation.configWorkPath);
            LoadTreeView();
        }

        /// <summary>
        /// Returns false for a null or empty path; otherwise checks only verifyType when it is
        /// given, or else the nine template files, and stops at the first file that is missing.
        /// </summary>
        private bool IsWork(string path, string verifyType = "")
        {
            if (string.IsNullOrEmpty(path)) return false;
            List<string> files;
            if (!string.IsNullOrEmpty(verifyType))
            {
                files = new List<string>() { verifyType };
            }
            else files = new List<string>() { "BillTable.xml", "Measure.xml","ProjectConstruct.xml","ProjectInformation.xml","ProjectSummary.xml","TreeViewInfo.xml","TreeViewInfoAddNode.xml","RALVOBEXBillExModel.txt","ExcelModel.xml"};

            bool flag = true;

            foreach (var file in files)
            {
                string filePath = Path.Combine(path, file);
                if (!File.Exists(filePath))
                {
                    flag = false;
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// 导excel到数据库后刷新界面
        /// </summary>
        private void ImportData()
        {
            //动态清单采用分析数据方法
            try
            {
                // Runs on a worker thread when started from ImportExcel; SetHint marshals the
                // display of the tips box itself.
                SetHint("正在更新数据!");
                //清单采用分析数据的方式
                ExcelHelper.UpdateData();
                ProjectOperation.StatisticsProject();//新添加项目后刷新
                // All three static change flags are set, so a host sees the import as a data
                // change and a bill change.
                Consts.isChangeData = true;
                Consts.HasDataChange = true;
                Consts.IsBillChange = true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show(ex.Message, "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // This finally block hides the tips box whether the update succeeded or failed,
                // switching to the box's thread when needed.
                if(tipsBox != null && tipsBox.InvokeRequired )
                {
                    tipsBox.Invoke(new Action(()=>{
                        tipsBox.Visible = false;
                    }));
                }
                else if(tipsBox != null )
                {
                    tipsBox.Visible = false;
                }
            }
        }

        #region 响应事件函数

        /// <summary>
        /// 重新加载树状菜单
        /// </summary>
        private void LoadTreeView()
        {
            // If the tree cannot be loaded from XML, the panel map and the current panel are left
            // as they were.
            if (!ProjectOperation.LoadTreeViewForXml(ProjectTreeView)) return;

            PaneDic.Clear();
            PaneDic.Add(ProjectOperation.ShowPanelEm.viewPanel, ViewPanel);
            PaneDic.Add(ProjectOperation.ShowPanelEm.richPanel, RichBoxPanel);

            // The grid panel is shown by default; AfterSelect switches panels again when the first
            // node is selected.
            ChangePanel(ProjectOperation.ShowPanelEm.viewPanel);

            //故意改变下在去触发AfterSelect事件，否则导入excel后，触发不了AfterSelect事件
            ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[0];
        }

        /// <summary>
        /// 根据编号切换显示的面板
        /// </summary>
        /// <param name="em"></param>
        private void ChangePanel(ProjectOperation.ShowPanelEm em)
        {
            // Exactly one panel ends up visible: the one whose key matches, and every other one is
            // hidden.
            foreach (var item in PaneDic)
            {
                if (em == item.Key) item.Value.Visible = true;
                else item.Value.Visible = false;
            }

            switch (em)
            {
                case ProjectOperation.ShowPanelEm.richPanel:
                    // The explanation text for rootId is reloaded each time the rich panel is
                    // shown, so unsaved edits in the box are replaced.
                    ProjectOperation.LoadExplain(RichBox, ProjectOperation.rootId);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 清单导出xml文件
        /// </summary>
        private void BillExport()
        {
            // Writes bill.xml into the project folder held in mdbWorkPath, which may be the base
            // directory after a failed check.
            ProjectOperation.ExportBill(Path.Combine(ProjectOperation.mdbWorkPath, "bill.xml"));
        }

        /// <summary>
        /// 动态设置提示文字
        /// </summary>
        /// <param name="hint"></param>
        public void SetHint(string hint)
        {
            // InitTip sets the text first, and SetTip then shows the box and brings it to the
            // front.
            if(tipsBox != null )
            {
                tipsBox.InitTip(hint, false, "");
                SetTip();
            }
        }

        private void SetTip()
        {
            // SetTip is reached from the import worker thread through OnHint and ImportData, so
            // the box is updated on its own thread when called from elsewhere.
            if (tipsBox.InvokeRequired)
            {
                tipsBox.Invoke(new Action(() => {
                    tipsBox.Visible = true; tipsBox.BringToFront(); tipsBox.Refresh();
                }));
            }
            else
            {
                tipsBox.Visible = true; tipsBox.BringToFront(); tipsBox.Refresh();
            }
        }

        /// <summary>
        /// 改变按钮状态
        /// </summary>
        /// <param name="name"></param>
        private void ChangeBtn(string name)
        {
            // Enables only the button whose Name equals the argument and disables the rest, so
            // "importSummaryBtn" enables just the summary import button.
            foreach (var btn in stripBtnList)
            {
                if (btn.Name.Equals(name)) btn.Enabled = true;
                else btn.Enabled = false;

            }
        }

        /// <summary>
        /// 树节点点击之后进行的相应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Buttons are disabled on every selection and re-enabled below only for nodes of kind
            // "03".
            ChangeBtn("");
            // A Tag holding a ShowPanelEm marks the explanation node; every other node is expected
            // to carry a TreeNodeTag.
            if (e.Node.Tag is ProjectOperation.ShowPanelEm)
            {
                ChangePanel(ProjectOperation.ShowPanelEm.richPanel);
            }
            else
            {
                ChangePanel(ProjectOperation.ShowPanelEm.viewPanel);
                TreeNodeTag nodeTag = (TreeNodeTag)e.Node.Tag;
                // For "03" nodes the grid is cleared rather than loaded, and only the import
                // button is enabled.
                if (nodeTag.TreeInfo.KinId != "03")
                    LoadOLV(nodeTag);
                else
                {
                    BillOLV.Clear();
                    ChangeBtn("importSummaryBtn");
                }
            }
        }

        /// <summary>
        /// 编辑完成，更新数据库：只写回投标信息一行的内容，其他行的编辑不保留
        /// </summary>
        private void BillOLV_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            object rowObject = e.RowObject;
            ProjectInformation projInfo = rowObject as ProjectInformation;
            // Edits to any row other than a ProjectInformation row of type "投标信息" are undone by
            // copying the old value back into NewValue.
            if (projInfo == null || projInfo.INFO_TYPE != "投标信息")
            {
                e.NewValue = e.Value;
                return;
            }
            // Values are compared by their string forms, so an edit that leaves the text unchanged
            // writes nothing to the database.
            if (e.NewValue.ToString().Equals(e.Value.ToString()))
            {
                return;
            }

            // The column's Name is the key into Field_type, filled when the table is loaded.
            string fieldName = BillOLV.Columns[e.SubItemIndex].Name;
            // String fields are quoted with inner single quotes doubled, so O'Neil becomes
            // 'O''Neil'; other types are passed through and turned into text.
            object newValue = Field_type[fieldName] == "string" ? "'" + e.NewValue.ToString().Replace("'", "''") + "'" : e.NewValue;
            try
            {
                // A result of zero or less means no row was updated; in that case the change flag
                // is left as it was.
                if (ProjectOperation.UpdataOperation(rowObject, fieldName, newValue.ToString()) <= 0)
                {
                    MessageBox.Show("数据更新失败！");
                }
                else
                {
                    Consts.isChangeData = true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("更新发生异常！" + "\n" + ex.Message);
                // On an exception the cell is reverted to its old value.
                e.NewValue = e.Value;
            }
        }

        /// <summary>
        /// 切换视图时重新装载ObjectListView
        /// </summary>
        /// <param name="treeNodeTag"></param>
        private void LoadOLV(TreeNodeTag treeNodeTag)
        {
            try
            {
                //获取配置类，不同的节点对应不同的配置类
                ProjectOperation.LoadOlvOpreation(treeNodeTag, BillOLV, Field_type, headerFormatStyle1);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 清单对应的计价文件进行导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导入单位工程清单计价文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The template name is the same one importSummaryBtn_Click uses, so both paths run the
            // same import.
            string ngName = "ExcelModel.xml";
            ImportExcel(ngName);
        }

        private void ImportExcel(string fileName)
        {
            // Reads the selected node's Tag; the right-click handler selects the clicked node
            // first, so the context-menu path imports into that node.
            string Id = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
            string kindId= (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).TreeInfo.KinId;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件|*.xlsx;*.xls";
            string filePath = "";
            DialogResult ofdResult = ofd.ShowDialog();
            // FileName is read before the dialog is disposed.
            filePath = ofd.FileName;
            ofd.Dispose();
            if (ofdResult == DialogResult.OK)
            {
                
                string configFile = fileName;

                if (!IsWork(ProjectOperation.configWorkPath, configFile))
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("未找到模板文件！");
                    return;
                }
                // An empty result from ImportFileCheck is treated as the file being in use, and
                // the import stops.
                if (string.IsNullOrEmpty(ExcelHelper.ImportFileCheck(filePath, configFile)))
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("文件被占用，请关闭！");
                    return;
                }

                // If the node already has data, the user must confirm, because the import deletes
                // the existing data.
                if (ProjectOperation.IsHaveData(Id))
                {
                    DialogResult dr = MessageBox.Show("已有数据，继续导入将会删除之前的数据！\n是否继续导入数据？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No) return;
                }

                // The check form is a further confirmation step; Cancel stops the import before
                // any analysis starts.
                ShowCheckExcelForm frm = new ShowCheckExcelForm();
                frm.Parent = Owner;
                frm.StartPosition = FormStartPosition.CenterParent;
                DialogResult dr2 = frm.ShowDialog();
                frm.Dispose();
                if (dr2 == DialogResult.Cancel) return;
                tipsBox.InitTip("正在导入清单相关文件...", false, "");
                SetTip();
                // The tree stays disabled until CallBackForImportExcel re-enables it on success,
                // or until the error paths below re-enable it.
                ProjectTreeView.Enabled = false;
                try
                {
                    ExcelHelper.IMPORT_RESULT result = ExcelHelper.AnalysisData(ExcelHelper.stcMatchList,Id);

                    // When analysis does not succeed, a check or connection error is reported with
                    // its message from DIC_ERROR, and any other result opens the bill error form
                    // instead.
                    if (result != ExcelHelper.IMPORT_RESULT.SUCCEEDSOP)
                    {
                        tipsBox.Visible = false;
                        ProjectTreeView.Enabled = true;
                        if (result == ExcelHelper.IMPORT_RESULT.CHECK_ERROR || result == ExcelHelper.IMPORT_RESULT.CONNECTION_ERROR)
                        {
                            MessageBox.Show(ExcelHelper.DIC_ERROR[result], "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        BillErrorForm rform = new BillErrorForm();
                        rform.Parent = Owner;
                        rform.StartPosition = FormStartPosition.CenterParent;
                        DialogResult drr = rform.ShowDialog();
                        rform.Dispose();
                        if (drr == DialogResult.Cancel) return;
                    }
                    else
                    {
                        AsyncCallback callback = new AsyncCallback(CallBackForImportExcel); ;
                        // ImportData runs on a thread-pool thread, and the callback follows it
                        // once it completes.
                        DelegateTableErrCall.BeginInvoke(callback, null);
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show(ex.Message, "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ProjectTreeView.Enabled = true;
                }
                finally
                {
                    // Hides the tips box as this method returns; ImportData shows it again through
                    // SetHint while the worker runs.
                    tipsBox.Visible = false;
                }
            }

        }

        void CallBackForImportExcel(IAsyncResult ar)
        {
            DeleteTableErrorHandle call = (DeleteTableErrorHandle)ar.AsyncState;
            // The callback runs on the worker thread, so the tree rebuild and its re-enabling are
            // marshalled to the UI thread through ProjectTreeView.Invoke.
            ProjectTreeView.Invoke(new EventHandler(delegate
            {
                ProjectOperation.ImportExcel(ProjectTreeView);
                ProjectTreeView.Enabled = true;
            }));
        }

        private void importSummaryBtn_Click(object sender, EventArgs e)
        {
            string ngName = "ExcelModel.xml";
            ImportExcel(ngName);
        }

        /// <summary>
        /// 获取项目数据是否发生变化
        /// </summary>
        /// <returns></returns>
        public bool GetIsChangeData()
        {
            return Consts.isChangeData;
        }
        /// <summary>
        /// 清单导出相关XML文件供其他形态读取
        /// </summary>
        public bool ExportXML()
        {
            bool flag = true;
            try
            {
                // EndInvoke blocks until BillExport finishes and rethrows any exception it threw,
                // so the catch below sees export errors.
                IAsyncResult ir = DelegateExportXML.BeginInvoke(null, null);
                DelegateExportXML.EndInvoke(ir);
            }
            catch (Exception ex)
            {
                flag = false;
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("导出XML文件错误！\n" + ex.Message);
            }
            finally
            {
                // The change flag is cleared only when the export succeeded.
                if (flag) Consts.isChangeData = false;
            }

            return flag;
        }


        /// <summary>
        /// 取得总价信息,传入的参数，对应  清单与计价锚固信息表  InfoCode
        /// 主要用于 概算，评标，结算处
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        public string GetTotalPriceFromRALVOBEXBill(string infoCode="GCGCZZJX")
        {
            // Defaults to the code "GCGCZZJX" when the caller passes none.
            return ProjectOperation.GetTotalPriceFromRALVOBEXBill(infoCode);
        }

        /// <summary>
        /// 保存富文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveBTN_Click(object sender, EventArgs e)
        {
            // Text, not Rtf, is saved, so any formatting in the box is lost.
            string newText = RichBox.Text;
            try
            {
                // A count greater than zero counts as success and sets all three change flags.
                int count = ProjectOperation.SavaExplain(newText, ProjectOperation.rootId);
                if (count > 0)
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存成功！");
                    Consts.isChangeData = true;
                    Consts.HasDataChange = true;
                    Consts.IsBillChange = true;
                }
                else WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存失败！");
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("保存失败！请检查是否包含特殊字符！\n" + ex.Message);
            }
        }

        private void ProjectTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks matter; the menu is enabled only over a node of kind "03" and
            // disabled over other nodes or empty space.
            if (e.Button == MouseButtons.Right)
            {
                Point ClickPoint = new Point(e.X, e.Y);
                TreeNode CurrentNode = ProjectTreeView.GetNodeAt(ClickPoint);
                TreeNodeTag tag = CurrentNode == null ? null : CurrentNode.Tag as TreeNodeTag;
                if (tag != null && tag.TreeInfo.KinId.Equals("03"))
                {
                    ProjectTreeView.ContextMenuStrip.Enabled = true;
                    // Selecting the node here matters because the menu's click handler reads
                    // SelectedNode to find where to import.
                    ProjectTreeView.SelectedNode = CurrentNode;//选中这个节点 
                }
                else ProjectTreeView.ContextMenuStrip.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by importProjectExcel, importSummaryBtn and saveBTN; it sets the cursor of the
        /// whole form, not of the button.
        /// </summary>
        private void importExcelBTN_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void importExcelBTN_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
