/*
 * Loads a project's bill data and shows it as a tree on the left, with either an editable grid or
 * a rich-text explanation panel on the right. The constructor wires three delegates and a hint
 * event, then InitLoad stores the data and template folders in ProjectOperation's static state,
 * builds the adapter and fills the tree. Selecting a tree node swaps panels and either loads the
 * grid or enables the import button. Import runs in stages: file dialog, template check, overwrite
 * confirmation, a check form, then AnalysisData on the UI thread and ImportData on a worker, whose
 * callback refreshes the tree through Invoke. Grid edits, imports and explanation saves set
 * ProjectOperation.isChangeData, and only a successful export clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WELRITEC.Bill.HB.DBUtility;
using Comm.Library;
using System.Xml.Serialization;
using WELRITEC.BillProject.DataModel;
using WELRITEC.Bill.HB.DBAdapter;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.BillProject;
using WELRITEC.BillProject.Froms;
using WELRITEC.BillProject.RALVOBEX.Component;
using BillForm.Component;
using ObjectListViewEx;
using static WELRITEC.BillProject.DelegateHelper;

namespace BillForm
{
    public partial class ProjectMainForm : Form
    {
        /// <summary>
        /// 页面显示Dic
        /// </summary>
        Dictionary<ProjectOperation.ShowPanelEm, Panel> PaneDic = new Dictionary<ProjectOperation.ShowPanelEm, Panel>();

        /// <summary>
        /// 字段类型
        /// </summary>
        Dictionary<string, string> Field_type = new Dictionary<string, string>();

        /// <summary>
        /// 错误信息处理委托
        /// </summary>
        public DeleteTableError DelegateTableErrCall;


        /// <summary>
        /// 加载treeview委托
        /// </summary>
        public LoadTreeView DelegateLoadTreeViewCall;
        /// <summary>
        /// 导出Xml文件委托
        /// </summary>
        public ExportXmDelegatel DelegateExportXML;

        /// <summary>
        /// The buttons whose Enabled state ChangeBtn controls; other toolbar buttons are not
        /// touched by it.
        /// </summary>
        List<ToolStripButton> stripBtnList;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path"></param>
        /// <param name="tempPath"></param>
        public ProjectMainForm(string path, string tempPath)
        {
            InitializeComponent();
            // This list must be built after InitializeComponent, because the button fields are
            // null until then.
            stripBtnList = new List<ToolStripButton>() { importSummaryBtn, importProjectExcel };
            // No button is named "", so this disables both import buttons.
            ChangeBtn("");

            // The first and third delegates are started with BeginInvoke by importExcel and
            // ExportXML, so the bound handlers run on a thread-pool thread.
            this.DelegateTableErrCall += new DeleteTableError(ImportData);
            this.DelegateLoadTreeViewCall += new LoadTreeView(RefreshView);
            this.DelegateExportXML += new ExportXmDelegatel(BillExport);
            // The handler is kept in a local so the same instance can be removed later. OnHint is
            // reached through the type, so it outlives the form, and unsubscribing on Disposed
            // stops hints reaching a disposed form.
            WELRITEC.Bill.HB.DBUtility.ExcelHelper.OnHintEvent onHint = SetHint;
            ExcelHelper.OnHint += onHint;
            this.Disposed += (s, e) => ExcelHelper.OnHint -= onHint;

            // EditorRegistry is reached statically, so every ObjectListView uses FloatCellEditorEx
            // for double cells from here on.
            ObjectListView.EditorRegistry.Register(typeof(double), typeof(FloatCellEditorEx));
            // This runs last because LoadTreeView selects the first node, which raises
            // AfterSelect, which calls ChangeBtn over stripBtnList.
            InitLoad(path, tempPath);
        }

        /// <summary>
        /// 记载工程清单
        /// </summary>
        /// <param name="path"></param>
        /// <param name="configPath"></param>
        public void InitLoad(string path, string configPath)
        {
            // Both folders are checked before returning, so both warnings can appear in one call.
            bool isLoad = true;
            if (!IsWork(path, "bill.mdb"))
            {
                MessageBox.Show("该项目下找不到清单数据文件！");
                isLoad = false;
            }
            else
            {
                ProjectOperation.mdbWorkPath = path;
            }

            // With no file name, IsWork checks for the whole template set in configPath.
            if (!IsWork(configPath))
            {
                MessageBox.Show("缺少清单展示模板文件！");
                isLoad = false;
            }
            else
            {
                ProjectOperation.configWorkPath = configPath;
            }
            if (!isLoad)
            {
                // If either check fails, both paths are reset to the application folder, including
                // the one that passed. Example: bill.mdb is found but ExcelModel.xml is missing,
                // so mdbWorkPath is reset too.
                ProjectOperation.mdbWorkPath = AppDomain.CurrentDomain.BaseDirectory;
                ProjectOperation.configWorkPath = AppDomain.CurrentDomain.BaseDirectory;
            }

            // The adapter is rebuilt from whichever paths were chosen above. Later reads and
            // writes go through ProjectOperation.
            ProjectOperation.HBZTBAdapterInstance = new HBZTBAdapter(Path.Combine(ProjectOperation.mdbWorkPath, "bill.mdb"), "02", ProjectOperation.configWorkPath);
            LoadTreeView();
        }

        /// <summary>
        /// 文件夹验证
        /// </summary>
        /// <returns>true:符合,false:不符合</returns>
        private bool IsWork(string path, string verifyType = "")
        {

            // A null or empty path returns false without touching the disk.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            List<string> fileList;

            if (!string.IsNullOrEmpty(verifyType))
            {
                // A single named file is checked on its own. Callers pass "bill.mdb" or the import
                // template name.
                fileList = new List<string>() { verifyType };
            }
            else
            {
                // With no file given, all eleven of these files must exist for the folder to count
                // as valid.
                fileList = new List<string>() 
                { 
                    "BillTable.xml", 
                    "Material.xml",
                    "Measure.xml", 
                    "OtherProject.xml", 
                    "ProjectConstruct.xml",
                    "ProjectInformation.xml",
                    "ProjectSummary.xml", 
                    "TreeViewInfo.xml",
                    "TreeViewInfoAddNode.xml",
                    "HBBillExModel.txt",
                    "ExcelModel.xml",
                };
            }

            bool isSuccess = true;
            foreach (var filename in fileList)
            {
                string beVerifyPath = Path.Combine(path, filename);
                // The loop stops at the first missing file. The result is true only if every
                // listed file exists.
                if (!File.Exists(beVerifyPath))
                {
                    isSuccess = false;
                    break;
                }
            }

            return isSuccess;
        }
        /// <summary>
        /// 加载OLV
        /// </summary>
        /// <param name="treeNodeTag"></param>
        private void LoadOLV(TreeNodeTag treeNodeTag)
        {
            try
            {
                // Field_type is passed in to be filled, because the edit handler later looks up
                // each column's type in it by the column Name. Errors are logged and shown, and
                // the grid keeps whatever state the call left.
                ProjectOperation.LoadOlvOpreation(treeNodeTag, BillOLV, Field_type, headerFormatStyle1);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                FrmMessage.ShowAutoHideMessageBox("加载投标文件错误！" + "\n" + e.Message);
            }
        }

        /// <summary>
        ///加载TreeView
        /// </summary>
        private void LoadTreeView()
        {
            //加载treeview
            if (!ProjectOperation.LoadTreeViewForXml(ProjectTreeView))
            {
                // If the tree fails to load, the panels and the selection are left as they were.
                return;
            }
            // The dictionary is cleared first because Dictionary.Add throws on a duplicate key,
            // and this method runs again after deletes and refreshes.
            PaneDic.Clear();
            PaneDic.Add(ProjectOperation.ShowPanelEm.viewPanel, ViewPanel);
            PaneDic.Add(ProjectOperation.ShowPanelEm.richPanel, RichBoxPanel);
            ChangePanel(ProjectOperation.ShowPanelEm.viewPanel);
            // Selecting the first node raises AfterSelect, which picks the panel and content for
            // that node.
            ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[0];
        }

        /// <summary>
        /// 编辑完成
        /// 更新数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            object newValue = "";

            object rowObject = e.RowObject;
            // Rows of any other type are reverted by copying the old Value back into NewValue, so
            // their cells cannot be changed.
            if (rowObject.GetType().Name != "ProjectInformation")
            {
                e.NewValue = e.Value;
                return;
            }

            if (rowObject.GetType().Name == "ProjectInformation")
            {
                ProjectInformation projInfo = (ProjectInformation)rowObject;
                // Only ProjectInformation rows whose INFO_TYPE is "投标信息" go on to be written to
                // the database.
                if (projInfo.INFO_TYPE != "投标信息")
                {
                    e.NewValue = e.Value;
                    return;
                }
            }

            // Values are compared as strings, so an unchanged cell makes no database call. For
            // example, 12 and "12" count as equal.
            if (e.NewValue.ToString().Equals(e.Value.ToString()))
            {
                return;
            }

            // The column Name doubles as the database field name and as the key into Field_type,
            // so each editable column needs an entry there.
            string fieldName = BillOLV.Columns[e.SubItemIndex].Name;

            if (Field_type[fieldName] == "string")
            {
                // String values are quoted and embedded quotes are doubled. For example, ab'c
                // becomes 'ab''c'. Other types are passed on unquoted through ToString.
                newValue = "'" + e.NewValue.ToString().Replace("'", "''") + "'";
            }
            else
            {
                newValue = e.NewValue;
            }

            try
            {
                // A result of zero or less is shown as a failure. Only a positive result marks the
                // project as changed.
                int result = ProjectOperation.UpdataOperation(rowObject, fieldName, newValue.ToString());
                if (result <= 0)
                {
                    MessageBox.Show("数据更新失败！");
                }
                else
                {
                    ProjectOperation.isChangeData = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowAutoHideMessageBox("更新发生异常！" + "\n" + ex.Message);
                // If the update throws, the cell is set back to its old value.
                e.NewValue = e.Value;
            }
        }

        /// <summary>
        /// 选择节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both import buttons are disabled first. Only the "03" branch below enables one
            // again.
            ChangeBtn("");
            //查看说明
            if (e.Node.Tag is ProjectOperation.ShowPanelEm)
            {
                // A node whose Tag is a ShowPanelEm value opens the explanation panel instead of
                // the grid.
                ChangePanel(ProjectOperation.ShowPanelEm.richPanel);
                return;
            }
            ChangePanel(ProjectOperation.ShowPanelEm.viewPanel);
            // Every other node is expected to carry a TreeNodeTag. A Tag of any other type makes
            // this cast throw.
            TreeNodeTag nodeTag = (TreeNodeTag)e.Node.Tag;

            if (nodeTag.TreeInfo.KinId != "03")
            {
                LoadOLV(nodeTag);
            }
            else
            {
                // "03" nodes have no grid of their own. The grid is emptied and only the list
                // import button is enabled.
                BillOLV.Clear();
                ChangeBtn("importSummaryBtn");
            }
        }

        /// <summary>
        /// 改变按钮事件
        /// </summary>
        /// <param name="name"></param>
        private void ChangeBtn(string name)
        {
            foreach (var btn in stripBtnList)
            {
                // Names are matched exactly, so at most the matching button stays enabled and
                // every other one is disabled.
                if (btn.Name.Equals(name))
                {
                    btn.Enabled = true;
                }
                else
                {
                    btn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 改变展示面板
        /// </summary>
        /// <param name="em"></param>
        private void ChangePanel(ProjectOperation.ShowPanelEm em)
        {

            // Only the panel keyed by em is shown and all others are hidden. If PaneDic is empty,
            // nothing changes.
            foreach (KeyValuePair<ProjectOperation.ShowPanelEm, Panel> pan in PaneDic)
            {
                if (em == pan.Key)
                {
                    pan.Value.Visible = true;
                }
                else
                {
                    pan.Value.Visible = false;
                }
            }

            switch (em)
            {
                case ProjectOperation.ShowPanelEm.richPanel:
                    // The explanation for ProjectOperation.rootId is loaded into RichBox each time
                    // that panel is shown.
                    ProjectOperation.LoadExplain(RichBox, ProjectOperation.rootId);
                    break;

                default:
                    break;
            }

        }


        /// <summary>
        /// 导入EXCEL
        /// </summary>
        /// <param name="ar"></param>
        private void CallBackForImportExcel(IAsyncResult ar)
        {

            DeleteTableError callback = (DeleteTableError)ar.AsyncState;
            // EndInvoke completes the ImportData call. This callback runs off the UI thread, so
            // the tree is updated through Invoke.
            DelegateTableErrCall.EndInvoke(ar);
            ProjectTreeView.Invoke(new EventHandler(delegate
            {

                // The tree is re-enabled only after ImportExcel has refreshed it. The loading
                // panel was already hidden by ImportData.
                ProjectOperation.ImportExcel(ProjectTreeView);

                ProjectTreeView.Enabled = true;

            }));
        }

        private void importExcel(string fileName)
        {
            // A node with a TreeNodeTag must be selected. Its id and kind are read before any
            // dialog is shown.
            string currentId = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
            string currentKindId = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).TreeInfo.KinId;

            OpenFileDialog dg = new OpenFileDialog();
            dg.Filter = "Excel文件|*.xlsx;*.xls";
            string FileName = "";
            DialogResult dgResult = dg.ShowDialog();
            // The user's Excel path goes into FileName, while the parameter fileName is the
            // template name. The path is copied out before the dialog is disposed.
            FileName = dg.FileName;
            dg.Dispose();
            if (dgResult == DialogResult.OK)
            {
                string excelModel = fileName;
                // The template must exist in the configuration folder before the Excel file is
                // read.
                if (!IsWork(ProjectOperation.configWorkPath, excelModel))
                {
                    FrmMessage.ShowAutoHideMessageBox("未找到模板文件！");
                    return;
                }
                // An empty result from ImportFileCheck is treated as the file being held open by
                // another program.
                if (string.IsNullOrEmpty(WELRITEC.Bill.HB.DBUtility.ExcelHelper.ImportFileCheck(FileName, excelModel)))
                {
                    FrmMessage.ShowAutoHideMessageBox("文件被占用，请关闭！");
                    return;
                }

                // If the node already has data, the user must agree to it being replaced before
                // the import goes on.
                if (ProjectOperation.IsHaveData(currentId))
                {
                    DialogResult dialogResult = MessageBox.Show("已有数据，继续导入将会删除之前的数据！" + "\n" + "是否继续导入数据？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.No)
                    {
                        return;
                    }
                }

                ShowCheckExcelForm sfrm = new ShowCheckExcelForm() { Parent = this.Owner, StartPosition = FormStartPosition.CenterParent };
                DialogResult Showresult = sfrm.ShowDialog();
                sfrm.Dispose();
                // Cancelling the check form stops the import before any UI state is changed.
                if (Showresult == DialogResult.Cancel) { return; }

                // The loading panel is shown and the tree locked so the selected node stays fixed
                // while parsing runs.
                panelLoading.Visible = true;
                ProjectTreeView.Enabled = false;
                try
                {
                    //开始解析EXCEL
                    WELRITEC.Bill.HB.DBUtility.ExcelHelper.IMPORT_RESULT result = WELRITEC.Bill.HB.DBUtility.ExcelHelper.AnalysisData(ExcelHelper.stcMatchList, currentId);
                    if (result != WELRITEC.Bill.HB.DBUtility.ExcelHelper.IMPORT_RESULT.SUCCESS)
                    {
                        panelLoading.Visible = false;
                        ProjectTreeView.Enabled = true;
                        // These two results show the text from DIC_ERROR and stop. Any other
                        // failure opens BillErrorForm instead.
                        if (result == WELRITEC.Bill.HB.DBUtility.ExcelHelper.IMPORT_RESULT.EXCEL_CELL_EXCEPTION ||
                            result == WELRITEC.Bill.HB.DBUtility.ExcelHelper.IMPORT_RESULT.CHECK_FAILURE)
                        {

                            MessageBox.Show(WELRITEC.Bill.HB.DBUtility.ExcelHelper.DIC_ERROR[result], "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {

                            BillErrorForm frmError = new BillErrorForm() { Parent = this.Owner, StartPosition = FormStartPosition.CenterParent };

                            DialogResult showresult = frmError.ShowDialog();
                            frmError.Dispose();
                            // If the error form is not cancelled, control leaves this branch
                            // without starting ImportData.
                            if (showresult == DialogResult.Cancel) { return; }
                        }
                    }
                    else
                    {
                        AsyncCallback importciallback = new AsyncCallback(CallBackForImportExcel);
                        // On success, ImportData runs on a worker thread. The loading panel stays
                        // visible and the tree stays locked until CallBackForImportExcel runs.
                        DelegateTableErrCall.BeginInvoke(importciallback, null);

                    }
                }
                catch (Exception ex)
                {
                    // Any exception during parsing is logged and the UI is unlocked again.
                    LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show(ex.Message, "导入错误！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ProjectTreeView.Enabled = true;
                    panelLoading.Visible = false;
                }
            }


        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void ImportData()
        {
            // This runs on the worker thread started by importExcel. The data is completed before
            // the totals are computed from it, and the change flag is set only if both steps
            // succeed.
            try
            {

                //数据填充完善
                ExcelHelper.UpdateData();

                //统计工程项目总表数据
                ProjectOperation.StatisticsProject();
                ProjectOperation.isChangeData = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowAutoHideMessageBox("更新数据异常！" + "\n" + ex.Message);
            }

            finally
            {
                // The finally block hides the loading panel on success and on failure, marshalled
                // to the UI thread because this code runs on a worker.
                panelLoading.Invoke(new EventHandler(delegate
                {
                    panelLoading.Visible = false;

                }));
            }
        }
        /// <summary>
        /// Called through ExcelHelper.OnHint, possibly from the worker thread. panelLoading and
        /// loadText share the UI thread, so either control can be used to check and invoke.
        /// </summary>
        public void SetHint(string hint)
        {            
            if (panelLoading.InvokeRequired)
            {
                loadText.Invoke(new EventHandler(delegate
                {
                    loadText.Text = hint;

                }));
            }
            else
            {
                loadText.Text = hint;
            }
        }

        /// <summary>
        /// This is the target of DelegateLoadTreeViewCall. It rebuilds the tree and reselects the
        /// first node.
        /// </summary>
        private void RefreshView()
        {
            LoadTreeView();
        }


        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void nodeAdd_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nodeDelete_Click(object sender, EventArgs e)
        {
            if (ProjectTreeView.SelectedNode == null)
            {
                MessageBox.Show("先选择节点！");
                return;
            }
            TreeNodeTag seletTag = (TreeNodeTag)(ProjectTreeView.SelectedNode.Tag);
            // Only nodes of kind "02" or "03" may be deleted. Other kinds stop here with a
            // message.
            if (seletTag.TreeInfo.KinId != "02" && seletTag.TreeInfo.KinId != "03")
            {
                MessageBox.Show("只能删除单项和单位节点！");
                return;
            }
            // After the delete, the tree is rebuilt and the selection returns to the first node.
            ProjectOperation.DeleteNode(seletTag);
            //刷新View
            LoadTreeView();
        }

        /// <summary>
        /// 导出清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportBillBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml files(*.xml)|*.xml";
            saveFileDialog.Title = "选择导出路径";
            saveFileDialog.FileName = "投标文件.xml";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is kept in fpath, but ExportXML writes through BillExport to
                // bill.xml in mdbWorkPath.
                string fpath = saveFileDialog.FileName;
                //生成xml
                if (ExportXML())
                {
                    MessageBox.Show("导出完成");
                }
            }
        }

        //导出xml
        public bool ExportXML()
        {
            bool IsSuccess = true;
            try
            {
                // EndInvoke right after BeginInvoke blocks the UI thread until BillExport
                // finishes. Any exception it threw is raised again here and caught below.
                IAsyncResult ayncResult = DelegateExportXML.BeginInvoke(null, null);
                DelegateExportXML.EndInvoke(ayncResult);
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowAutoHideMessageBox("导出XML文件错误！" + "\n" + ex.Message);
            }
            finally
            {
                // The change flag is cleared only when the export succeeded.
                if (IsSuccess) ProjectOperation.isChangeData = false;
            }
            // Callers get false if the export threw; the message has already been shown.
            return IsSuccess;
        }

        private void BillExport()
        {
            // The export file is always named bill.xml and placed next to bill.mdb.
            ProjectOperation.ExportBill(Path.Combine(ProjectOperation.mdbWorkPath, "bill.xml"));
        }
        public bool GetIsChangeData()
        {
            // Reports whether anything has changed since the last successful export.
            return ProjectOperation.isChangeData;
        }

        /// <summary>
        /// 获取工程信息
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        public string GetProjectInfo(string infoCode = "GCGCZZJX")
        {
            // Passes the code straight on; "GCGCZZJX" is used when none is given.
            return ProjectOperation.GetProjectInfo(infoCode);
        }


        private void ProjectMainForm_Activated(object sender, EventArgs e)
        {
            splitContainer1.Focus();
        }

        private void importExcelBTN_MouseEnter(object sender, EventArgs e)
        {
            // This handler is shared by the save button and both import buttons.
            this.Cursor = Cursors.Hand;
        }

        private void importExcelBTN_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("统计完成");
        }

        private void saveBTN_Click(object sender, EventArgs e)
        {
            string str = RichBox.Text;
            try
            {
                // The explanation text is saved under rootId, the same key ChangePanel loads from.
                // Any count above zero counts as saved and marks the project changed.
                if (ProjectOperation.SavaExplain(str, ProjectOperation.rootId) > 0)
                {
                    FrmMessage.ShowAutoHideMessageBox("保存成功！");
                    ProjectOperation.isChangeData = true;
                }
                else
                {
                    FrmMessage.ShowAutoHideMessageBox("保存失败！");
                }
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog(e1.Message, e1);
                // The exception is logged and its message is shown after a hint to check the text
                // for special characters.
                FrmMessage.ShowAutoHideMessageBox("保存失败！" + "请检查是否包含特殊字符！" + "\n" + e1.Message);
            }
        }

        private void ProjectTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right-click, a node of kind "03" under the pointer is selected and the context
            // menu enabled. This lets the menu's import act on that node, because importExcel
            // reads SelectedNode.
            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                TreeNode selectNode = ProjectTreeView.GetNodeAt(point);
                TreeNodeTag tag = selectNode == null ? null : selectNode.Tag as TreeNodeTag;
                if (tag != null && tag.TreeInfo.KinId.Equals("03"))
                {
                    ProjectTreeView.ContextMenuStrip.Enabled = true;
                    ProjectTreeView.SelectedNode = selectNode;
                    return;
                }
                // A right-click on another kind of node, or on empty space, disables the context
                // menu.
                ProjectTreeView.ContextMenuStrip.Enabled = false;
            }
        }

        private void importSummaryBtn_Click(object sender, EventArgs e)
        {
            //清单文件
            string excelModel = "ExcelModel.xml";
            // The toolbar button and the context menu item both import with the ExcelModel.xml
            // template.
            importExcel(excelModel);
        }

        private void 导入单位工程清单计价文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //清单文件
            string excelModel = "ExcelModel.xml";
            importExcel(excelModel);
        }


    }
}
