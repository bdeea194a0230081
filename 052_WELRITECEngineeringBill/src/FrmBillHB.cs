/*
 * Shows a project's construction tree (project root, single projects, unit projects and fixed
 * sub-nodes under each unit) beside a report list, keeping both in step with an Access database
 * through HBZTBAdapterInstance. LoadData has to run first, because it creates the adapter, sets
 * the XML template paths, builds the tree from the database and then creates or renames the root.
 * After that, the tree handlers insert, rename or delete construct rows. tvNavigation_AfterSelect
 * rebuilds the list's columns and rows for mySelectedNode from that node's TreeViewInfo. Cell
 * edits, imported Excel bills and the three introduction texts are written back through the same
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBAdapter;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BaseLibrary;
using WELRITEC.EngineeringBill.Common;
using WELRITEC.EngineeringBill.Common.Enums;
using WELRITEC.EngineeringBill.Views;
using WELRITEC.Res;
using WELRITEC.StructuralIndicators;
using ObjectListViewEx;

namespace WELRITEC.EngineeringBill
{
    public partial class FrmBillHB : Form
    {
        #region 成员
        /// <summary>
        /// These file paths are filled by GetAllConfigFile. Most point at templates under
        /// Consts.BillDBPath, while HBBillExModel points at the copy in Consts.EditPath.
        /// </summary>
        public string treeViewInfoAddNodeXmlFile { get; set; }
        public string treeViewInfoXmlFile { get; set; }

        //工作簿文件名
        public string billFile { get; set; }

        public string projectInformation { get; set; }
        public string billTable { get; set; }
        public string excelModel { get; set; }
        public string measure { get; set; }
        public string otherProject { get; set; }
        public string projectConstruct { get; set; }
        public string projectSummary { get; set; }
        /// <summary>
        /// Set by tvNavigation_MouseDown and moved by the create and import handlers.
        /// tvNavigation_AfterSelect renders this node, not the node in its event arguments, and
        /// falls back to rootNode when it is null.
        /// </summary>
        public TreeNode mySelectedNode { get; set; }
        /// <summary>
        /// Built either by LoadTreeView from the database or by btnCreateProject_Click.
        /// InitNavigationTreeData tests it for null to choose between creating a project and
        /// renaming the existing one.
        /// </summary>
        public TreeNode rootNode { get; set; }
        public string totalMeasure { get; set; }
        public string HBBillExModel { get; set; }
        private int nodeIndex = 0;
        private bool nodeChanged = false;
        /// <summary>
        /// Per-kind node templates (KinId "01" to "04") read from TreeViewInfo.xml. The list is
        /// empty until LoadTreeView or btnCreateProject_Click deserializes it, and the create
        /// methods copy Sql, TempFile and TypeName from it.
        /// </summary>
        List<TreeViewInfo> treeInfoList;
        /// <summary>
        /// Maps column names to the type names supplied by LoadTableHeaderStyle. It is rebuilt on
        /// every tvNavigation_AfterSelect, and olvReport_CellEditFinishing reads it to decide
        /// whether to quote a value.
        /// </summary>
        Dictionary<string, string> fieldDic;
        private HBZTBAdapter HBZTBAdapterInstance;
        private TreeViewOperating _treeViewOperating;
        private AsynchLoader _asynchLoader;
        #endregion


        #region 窗体
        /// <summary>
        /// The form can be built before any data exists. Nothing here touches the adapter, which
        /// stays null until LoadData runs.
        /// </summary>
        public FrmBillHB(string editPath, string tenderName)
        {
            InitializeComponent();

            // These are static, so every later path lookup in this form, and the root name used by
            // InitNavigationTreeData, reads these values.
            Consts.EditPath = editPath;
            Consts.TenderName = tenderName;

            treeInfoList = new List<TreeViewInfo>();
            _treeViewOperating = new TreeViewOperating();
            fieldDic = new Dictionary<string, string>();

            // Cells whose value type is double are edited with FloatCellEditorEx from here on.
            ObjectListView.EditorRegistry.Register(typeof(double), typeof(FloatCellEditorEx));

            // Starts on the basic-information tab, which shows pnlReport and hides the other three
            // panels.
            DisplaySetting(TagType.BasicInfo);

            // 设置默认显示为基本信息
            FrmMainControl.Manager.EmbedControl(pnlReport, panelExRightBody);
        }

        /// <summary>
        /// Call order matters. GetAllConfigFile must set treeViewInfoXmlFile before LoadTreeView
        /// reads it, and LoadTreeView must set rootNode before InitNavigationTreeData decides
        /// whether to create a new root.
        /// </summary>
        public void LoadData(WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemList)
        {
            // InitNavigationTreeData later reads this list on the manager to find the company and
            // tender name.
            FrmMainControl.Manager.DataItemList = dataItemList;

            // Each edit folder gets its own bill.mdb. The template in BillDBPath is copied in only
            // when the file is missing, so existing data is kept.
            billFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.EditPath, "bill.mdb");
            if (!System.IO.File.Exists(billFile))
            {
                string strBill = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "bill.mdb");
                System.IO.File.Copy(strBill, billFile, true);
            }


            // The adapter is shared with FrmMainControl.Manager, so other views work on the same
            // database file.
            HBZTBAdapterInstance = new WELRITEC.Bill.HB.DBAdapter.HBZTBAdapter(billFile, WELRITEC.EngineeringBill.Common.Consts.SupplierID, WELRITEC.EngineeringBill.Common.Consts.EditPath);
            FrmMainControl.Manager.HBZTBAdapterInstance = this.HBZTBAdapterInstance;

            GetAllConfigFile();
            // This runs LoadTreeView directly, on the calling thread.
            ASyncInitialData();

            //初始化节点数据
            InitNavigationTreeData();
        }

        /// <summary>
        /// If no root was loaded, it creates a whole new project; otherwise it renames the root to
        /// the current tender name. In both cases it then writes two text rows and refreshes the
        /// tree icons. Any exception is logged and not rethrown.
        /// </summary>
        internal void InitNavigationTreeData()
        {
            try
            {
                //添加节点
                if (rootNode == null)
                {
                    // Called with null arguments. If the tree is empty, this builds a root, one
                    // single project and one unit without asking the user.
                    btnCreateProject_Click(null, null);
                }
                else
                {
                    // This also updates PROJECT_NAME in the database, not only the node text.
                    RenameTreeNode(rootNode, Consts.TenderName);
                }

                string tableName = "INFO_CONTENT";
                String type = "";
                String name = "";
                
                // The whole list is scanned, so if an id appears twice the later value wins. A
                // missing id leaves its variable empty and unquoted.
                foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (item.DataItemId == "developmentCompany")
                    {
                        type = QuoteSqlText(item.DataItemValue);
                    }
                    if (item.DataItemId == "tenderName")
                    {
                        name = QuoteSqlText(item.DataItemValue);
                    }
                }
                // The rows of INFO_CONTENT with INFO_ID 8 and 9 receive the company text and the
                // tender-name text, respectively. The returned counts are not checked.
                ProjectInformation model = new ProjectInformation() { INFO_ID = 8 };

                int result = HBZTBAdapterInstance.SetData(model, tableName, type);

                model = new ProjectInformation() { INFO_ID = 9 };

                result = HBZTBAdapterInstance.SetData(model, tableName, name);
                //填充tv数据
                BindingImages(rootNode);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void ASyncInitialData()
        {
            // Builds the tree synchronously from the database.
            LoadTreeView();
        }

        private void FrmBillHB_Shown(object sender, EventArgs e)
        {
        }
        #endregion


        #region TreeView
        /// <summary>
        /// Used both as the start-up path and as a full reset. When the tree already has nodes,
        /// confirming wipes the tree, fieldDic, the stored construct rows and the data tables
        /// before a new root, single project and unit are built.
        /// </summary>
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            try
            {
                // The warning panel is shown before the tree is built, saying the project has no
                // unit yet, with the import link hidden.
                pnlExWarning.Visible = true;
                pnlExWarning.BringToFront();
                lblWarning.Text = "此项目还没有建立任何单位工程！";
                lblOpenFileOutsite.Visible = false;
                pbWarning.Image = Resources.noticemessage;

                if (tvNavigation.Nodes.Count > 0)
                {
                    // On Yes, the tree, fieldDic and the database nodes and tables are emptied
                    // before a new root is built; on No the method returns.
                    if (FrmMessage.Show("执行此操作，将会删除所有已建立的节点，请确认?", FrmMessageType.QuestionYesNo) == DialogResult.Yes)
                    {
                        tvNavigation.Nodes.Clear();
                        fieldDic.Clear();
                        HBZTBAdapterInstance.ClearTreeNodes();
                        HBZTBAdapterInstance.ClearAccessDBTable(string.Empty, string.Empty);
                        _treeViewOperating.ExpandTree(tvNavigation);
                    }
                    else
                    {
                        return;
                    }
                }


                // Reloading replaces the template list that CreateNewItemProject and
                // CreateNewUnitProject search by KinId. Without a "01" template, rootInfo is null,
                // the copy below throws, and the catch reports the failure.
                treeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(treeViewInfoXmlFile, "Data");
                TreeViewInfo rootInfo = treeInfoList.Find(delegate(TreeViewInfo treeItem)
                {
                    if (treeItem.KinId == "01")//根目录
                    {
                        return true;
                    }
                    return false;
                });

                // The template is copied rather than used as the Tag, so the per-node id and name
                // do not change the shared template in treeInfoList.
                TreeViewInfo tempRootInfo = new TreeViewInfo()
                {
                    ConsTructId = rootInfo.ConsTructId,
                    KinId = rootInfo.KinId,
                    ProjectName = rootInfo.ProjectName,
                    Sql = rootInfo.Sql,
                    TempFile = rootInfo.TempFile,
                    TypeName = rootInfo.TypeName,
                    SortNO = 100,
                    DispNO = "001"
                };

                // Guid format "N" gives 32 hex digits without hyphens. This id becomes the file
                // name stem of any imported Excel file.
                tempRootInfo.ConsTructId = System.Guid.NewGuid().ToString("N");
                tempRootInfo.ProjectName = WELRITEC.EngineeringBill.Common.Consts.TenderName;
                rootNode = new TreeNode();
                rootNode.Text = tempRootInfo.ProjectName;
                rootNode.Tag = tempRootInfo;
                tvNavigation.Nodes.Add(rootNode);
                //往数据库插工程项目
                var construct = new ObeConstructProject()
                {
                    CONSTRUCT_PROJECT_ID = tempRootInfo.ConsTructId,
                    KIND = tempRootInfo.KinId,
                    PARENT_ID = string.Empty,
                    PROJECT_NAME = tempRootInfo.ProjectName,
                    DISP_NO = "000",
                    SORT_NO = 100
                };

                // The root row has an empty PARENT_ID, which is how LoadTreeView finds it again.
                // Its stored DISP_NO is "000", while the node's Tag has "001".
                int result = HBZTBAdapterInstance.InsertObeConstructProjectData(construct);
                if (result >= 0)
                {
                    // This adds the single project under rootNode. When it returns non-null, that
                    // project is rootNode.Nodes[0] because the root is new.
                    TreeViewInfo newProjectItem = CreateNewItemProject("新建单项工程");

                    if (newProjectItem != null)
                    {
                        //新建一个单位工程
                        if (rootNode.Nodes.Count > 0)
                        {
                            // The unit is created with the same default name string as the single
                            // project.
                            result = CreateNewUnitProject(rootNode.Nodes[0], newProjectItem, "新建单项工程");
                        }
                    }
                }
                // Blocks the UI thread for 100 ms before the report refresh.
                System.Threading.Thread.Sleep(100);
                // tvNavigation_AfterSelect ignores its arguments, so null is enough. It renders
                // mySelectedNode, or rootNode when that is null.
                tvNavigation_AfterSelect(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show(String.Format("新建项目失败，原因:{0}", ex.Message));
            }
        }

        private void btnCreateNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Yes result goes on. Any other result returns, so the default name is only
                // a placeholder.
                FrmAddNewProjectOrUnit frm = new FrmAddNewProjectOrUnit(string.Empty, ProjectTypeEnum.singleProject);
                DialogResult result = frm.ShowDialog();
                string newName = "新建单项工程";
                if (result == DialogResult.Yes)
                {
                    newName = frm.NewName;
                }
                else
                {
                    return;
                }
                // The new project is always added under rootNode, whichever node is selected.
                TreeViewInfo newProjectItem = CreateNewItemProject(newName);
                if (newProjectItem != null)
                {
                    System.Threading.Thread.Sleep(100);
                }

                tvNavigation_AfterSelect(null, null);
                FrmMessage.Show("新建单项工程成功！");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Adds a single-project node under rootNode and inserts its construct row. The tree node
        /// stays added whatever the insert returns. Only an insert count above zero makes the
        /// method return the new item instead of null.
        /// </summary>
        private TreeViewInfo CreateNewItemProject(string projectName)
        {
            TreeViewInfo newProjectItem = null;

            // Finds the "02" template. If treeInfoList has none, unitItem is null and building the
            // item below throws.
            TreeViewInfo unitItem = treeInfoList.Find(delegate(TreeViewInfo treeItem)
            {
                if (treeItem.KinId == "02")//添加单项
                {
                    return true;
                }
                return false;
            });

            TreeViewInfo currentNodeItem = (TreeViewInfo)rootNode.Tag;

            // The sort base is the root's SortNO with "100" appended. For example, SortNO 100
            // becomes "100100", which is 100100.
            int intSortorNO = Convert.ToInt32(currentNodeItem.SortNO.ToString() + 100.ToString());
            int intDispNO = 0;

            foreach (TreeNode item in rootNode.Nodes)
            {
                TreeViewInfo tempInfo = (TreeViewInfo)item.Tag;

                // Takes the largest sibling SortNO, so a new project always sorts after existing
                // ones. Convert.ToInt32 turns a null DispNO into 0 and throws on non-numeric text.
                if (tempInfo.SortNO > intSortorNO)
                {
                    intSortorNO = tempInfo.SortNO;
                }

                if (Convert.ToInt32(tempInfo.DispNO) > intDispNO)
                {
                    intDispNO = Convert.ToInt32(tempInfo.DispNO);
                }
            }
            // Trace with root SortNO 100: the first child gets 100101 and DispNO 1, and a second
            // child gets 100102 and 2.
            intSortorNO++;
            intDispNO++;

            // DispNO is stored unpadded here ("1"). Units use the "000" format.
            newProjectItem = new TreeViewInfo()
            {
                ConsTructId = System.Guid.NewGuid().ToString("N"),
                KinId = unitItem.KinId,
                ProjectName = projectName,
                Sql = unitItem.Sql,
                TempFile = unitItem.TempFile,
                TypeName = unitItem.TypeName,
                SortNO = intSortorNO,
                DispNO = intDispNO.ToString()
            };

            TreeNode childNode = new TreeNode();
            childNode.Text = newProjectItem.ProjectName;
            childNode.Tag = newProjectItem;
            // Image 1 is the single-project icon in imageListNavigation.
            childNode.ImageIndex = 1;
            rootNode.Nodes.Add(childNode);
            // The node is in the tree before the row is inserted, so an insert failure leaves it
            // visible until the next LoadTreeView.
            _treeViewOperating.ExpandTree(tvNavigation);

            var tempModel = new ObeConstructProject()
            {
                CONSTRUCT_PROJECT_ID = newProjectItem.ConsTructId,
                KIND = newProjectItem.KinId,
                PARENT_ID = currentNodeItem.ConsTructId,
                PROJECT_NAME = newProjectItem.ProjectName,
                TOTAL = 0,
                GFEE = 0,
                SAFE_FEE = 0,
                DISP_NO = intDispNO.ToString(),
                SORT_NO = intSortorNO
            };

            int result = HBZTBAdapterInstance.InsertObeConstructProjectData(tempModel);

            if (result > 0)
            {
                return newProjectItem;
            }
            return null;
        }

        /// <summary>
        /// A unit can only be added under a single project. The target is mySelectedNode, taken
        /// from the last mouse press on the tree.
        /// </summary>
        private void btnCreateNewUnit_Click(object sender, EventArgs e)
        {
            try
            {
                if (mySelectedNode == null)
                {
                    FrmMessage.Show("请选中需要添加单位的单项节点");
                    return;
                }

                TreeViewInfo current = (TreeViewInfo)mySelectedNode.Tag;
                // Units are attached only to KinId "02" nodes. The root and the units themselves
                // are rejected with the same message.
                if (current.KinId != "02")
                {
                    FrmMessage.Show("请选中需要添加单位的单项节点");
                    return;
                }

                FrmAddNewProjectOrUnit frm = new FrmAddNewProjectOrUnit(string.Empty, ProjectTypeEnum.unit);
                DialogResult result = frm.ShowDialog();
                string newName = "新建单位工程";
                if (result == DialogResult.Yes)
                {
                    newName = frm.NewName;
                }
                else
                {
                    return;
                }
                // The tree node and its Tag are passed as a pair. The node gets the child, and the
                // Tag's ConsTructId becomes PARENT_ID.
                int retult = CreateNewUnitProject(mySelectedNode, current, newName);

                if (retult >= 0)
                {
                    // Sleeps one second on the UI thread only when the insert returned zero or
                    // more.
                    System.Threading.Thread.Sleep(1000);
                }
                // Assigning SelectedNode raises AfterSelect only when the selection actually
                // changes, so the explicit call below makes sure the report is refreshed.
                tvNavigation.SelectedNode = mySelectedNode;
                tvNavigation_AfterSelect(null, null);
                FrmMessage.Show("新建单位工程成功！");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Creates a unit under parentNode from the "03" template, together with its fixed
        /// sub-nodes, and inserts one construct row for the unit only. It returns the adapter's
        /// insert result.
        /// </summary>
        private int CreateNewUnitProject(TreeNode parentNode, TreeViewInfo selectedItem, string unitName)
        {
            TreeViewInfo unitItem = treeInfoList.Find(delegate(TreeViewInfo treeItem)
            {
                if (treeItem.KinId == "03")//添加子目录
                {
                    return true;
                }
                return false;
            });

            // Example: a parent SortNO of 100101 becomes "100101100", which is 100101100, so the
            // first unit gets 100101101. A SortNO of 2147484 or more makes the concatenated text
            // exceed int range, and Convert.ToInt32 throws.
            int intSortNO = Convert.ToInt32(selectedItem.SortNO.ToString() + 100.ToString());
            int intDispNO = 0;

            if (parentNode != null)
            {
                foreach (TreeNode item in parentNode.Nodes)
                {
                    TreeViewInfo consItem = (TreeViewInfo)item.Tag;

                    if (consItem.SortNO > intSortNO)
                    {
                        intSortNO = consItem.SortNO;
                    }

                    // Unit DispNO values are stored padded, such as "003". Convert.ToInt32 reads
                    // that as 3, so the next unit gets "004".
                    if (Convert.ToInt32(consItem.DispNO) > intDispNO)
                    {
                        intDispNO = Convert.ToInt32(consItem.DispNO);
                    }
                }
            }
            intSortNO++;
            intDispNO++;

            TreeViewInfo newItem = new TreeViewInfo()
            {
                ConsTructId = System.Guid.NewGuid().ToString("N"),
                KinId = unitItem.KinId,
                ProjectName = unitName,
                Sql = unitItem.Sql,
                TempFile = unitItem.TempFile,
                TypeName = unitItem.TypeName,
                DispNO = intDispNO.ToString("000"),
                SortNO = intSortNO
            };

            TreeNode childNode = new TreeNode();
            childNode.Text = newItem.ProjectName;
            childNode.Tag = newItem;
            // Image 3 is the unit-without-data icon. BindingImages switches it to 2 once HasData
            // is true.
            childNode.ImageIndex = 3;

            parentNode.Nodes.Add(childNode);

            // The add-node XML is deserialized again for each unit, so every unit gets its own
            // TreeViewInfo objects for its sub-nodes.
            List<TreeViewInfo> addNodeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(treeViewInfoAddNodeXmlFile, "Data");

            foreach (TreeViewInfo item in addNodeInfoList)
            {
                // Sub-nodes take the unit's id, not their own. The report for a sub-node is
                // therefore queried by the unit's id together with the sub-node's Sql and
                // TypeName.
                item.ConsTructId = newItem.ConsTructId;
                TreeNode itemNode = new TreeNode();
                itemNode.Tag = item;
                itemNode.Text = item.ProjectName;
                itemNode.ImageIndex = 4;
                itemNode.SelectedImageIndex = 4;
                childNode.Nodes.Add(itemNode);
            }
            _treeViewOperating.ExpandTree(tvNavigation);

            // Only the unit is stored. Its sub-nodes are rebuilt from the XML by AddNode on every
            // load.
            var tempModel = new ObeConstructProject()
            {
                CONSTRUCT_PROJECT_ID = newItem.ConsTructId,
                KIND = newItem.KinId,
                PARENT_ID = selectedItem.ConsTructId,
                PROJECT_NAME = newItem.ProjectName,
                DISP_NO = intDispNO.ToString("000"),
                SORT_NO = intSortNO
            };

            int result = HBZTBAdapterInstance.InsertObeConstructProjectData(tempModel);

            return result;
        }

        /// <summary>
        /// Sets the normal and selected icons recursively by KinId. Kind "04" nodes show icon 5
        /// when selected. Because every recursive call has its own try, a bad Tag in one subtree is
        /// logged and its siblings are still processed.
        /// </summary>
        private void BindingImages(TreeNode tn)
        {
            try
            {
                TreeViewInfo tvInfo = (TreeViewInfo)tn.Tag;
                if (tvInfo.KinId == "01")//根节点
                {
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                }
                if (tvInfo.KinId == "02")//一级
                {
                    tn.ImageIndex = 1;
                    tn.SelectedImageIndex = 1;
                }

                if (tvInfo.KinId == "03")//二级
                {
                    // Units switch between the with-data and without-data icons. HasData is set by
                    // AddNode on load and by the import path after a successful import.
                    if (tvInfo.HasData)
                    {
                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                    }
                    else
                    {
                        tn.ImageIndex = 3;
                        tn.SelectedImageIndex = 3;
                    }
                }
                if (tvInfo.KinId == "04")//三级
                {
                    tn.ImageIndex = 4;
                    tn.SelectedImageIndex = 5;
                }

                if (tn.Nodes.Count > 0)
                {
                    foreach (TreeNode item in tn.Nodes)
                    {
                        BindingImages(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        #endregion


        #region 按钮事件
        //清除数据
        private void btnClearBillData_Click(object sender, EventArgs e)
        {
            string msg = "是否清除所有单位节点的数据...";
            if (MessageBox.Show(msg, "确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                TreeViewInfo tag = (TreeViewInfo)(mySelectedNode ?? rootNode).Tag;
                HBZTBAdapterInstance.ClearAccessDBTable(tag.ConsTructId, tag.TypeName);
                if (mySelectedNode != null)
                {
                    // Re-selecting the node raises AfterSelect only when the selection changes.
                    tvNavigation.SelectedNode = mySelectedNode;
                }
                else
                {
                    tvNavigation.SelectedNode = rootNode;
                }
            }
        }

        //工程量清单文件
        private void btnImportBill_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank Tag stands in when nothing is selected, so the KinId check below rejects
                // it. A Tag that is not a TreeViewInfo becomes null through "as", and the
                // exception is logged.
                TreeViewInfo tag = new TreeViewInfo();
                if (tvNavigation.SelectedNode != null)
                {
                    tag = tvNavigation.SelectedNode.Tag as TreeViewInfo;
                }
                // Imports only go to units. The same handler serves the toolbar button and the
                // link in the empty-state panel.
                if (tag.KinId != "03")
                {
                    FrmMessage.Show("请选择任意单位工程，再进行此操作");
                    return;
                }

                // The dialog accepts .xlsx and .xls only, and the filter is the only check made
                // before the configuration dialog.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "选择清单文件";
                ofd.Filter = "excel files|*.xlsx;*.xls";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    LoaderObject loaderObject = new LoaderObject();
                    loaderObject.Pool = LoaderPool.Private;

                    // The loader carries the pair {unit id, chosen file}. The next step replaces
                    // it with a triple that adds the copied file's name.
                    string[] strArray = new string[]{
                        tag.ConsTructId,
                        ofd.FileName
                    };
                    loaderObject.Data = strArray;

                    // Called directly, so the whole import, including its dialogs, runs on the UI
                    // thread.
                    asynchLoaderImportBillData(ref loaderObject);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Asks for the import configuration, copies the chosen file into the edit folder under the
        /// unit's id, validates it, and hands on to asynchLoaderImportBillDataDone. Cancelling the
        /// configuration dialog stops before anything is copied.
        /// </summary>
        private void asynchLoaderImportBillData(ref LoaderObject loaderObject)
        {
            string[] strArray = (string[])loaderObject.Data;
            string tconstruckID = ((string[])loaderObject.Data)[0];
            string sourceFile = ((string[])loaderObject.Data)[1];

            FrmImportExcelConfig frm = new FrmImportExcelConfig(sourceFile);
            DialogResult result = frm.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            //复制文件
            System.IO.FileInfo fi = new System.IO.FileInfo(sourceFile);
            // The copy is named after the unit. For example, unit id "abc" with source "bill.xlsx"
            // gives "abc.xlsx", so importing again replaces the earlier copy.
            string newConstructFileName = tconstruckID + fi.Extension;
            string targetFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.EditPath, newConstructFileName);



            string[] nameList = new string[] { tconstruckID, sourceFile, newConstructFileName };
            loaderObject.Data = nameList;
            // File.Copy without the overwrite flag throws when the target exists, so the old copy
            // is deleted first.
            if (System.IO.File.Exists(targetFile))
            {
                System.IO.File.Delete(targetFile);
            }

            System.IO.File.Copy(sourceFile, targetFile);

            //验证文件是否有效
            string errorMsg = string.Empty;
            // The import is blocked only when the check fails and also reports a message. A
            // failing check with an empty errorMsg still goes on to parsing.
            if (!Bill.HB.DBUtility.ExcelHelper.CheckBillFile(targetFile, ref errorMsg))
            {
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    FrmMessage.Show(errorMsg);
                    return;
                }
            }
            asynchLoaderImportBillDataDone(ref loaderObject);
        }

        /// <summary>
        /// Parses the copied file for the unit, records the copy's name on the construct row, marks
        /// the unit as having data, and moves the view to its first sub-node.
        /// </summary>
        private void asynchLoaderImportBillDataDone(ref LoaderObject loaderObject)
        {
            string errorMag = string.Empty;

            string[] strArray = (string[])loaderObject.Data;

            string construckID = strArray[0];
            string sourceFile = strArray[1];
            string newConstructName = strArray[2];

            //有无效行
            if (Bill.HB.DBUtility.ExcelHelper.inValidRow.Count > 0)
            {
                FrmInvalidRowList frmNew = new FrmInvalidRowList();

                frmNew.TopMost = true;
                frmNew.BringToFront();

                DialogResult result = frmNew.ShowDialog();
                if (result == DialogResult.OK)
                {
                    int iResult = Bill.HB.DBUtility.ExcelHelper.AnalysisExcelData(construckID, ref errorMag);
                    FrmMessage.Show(string.Format("成功导入<{0}>条数据", iResult));
                }
                else
                {
                    return;
                }
            }
            else
            {
                int iResult = Bill.HB.DBUtility.ExcelHelper.AnalysisExcelData(construckID, ref errorMag);
                FrmMessage.Show(string.Format("成功导入<{0}>条数据", iResult));
            }

            var tempConstruct = new ObeConstructProject()
            {
                CONSTRUCT_PROJECT_ID = construckID,
            };

            // The file name is wrapped in single quotes here, as QuoteSqlText would do, for the
            // EXCEL_FILE column.
            int result1 = HBZTBAdapterInstance.SetData(tempConstruct, "EXCEL_FILE", "'" + newConstructName + "'");

            if (mySelectedNode != null)
            {
                if (mySelectedNode.FirstNode != null)
                {
                    // The AfterSelect raised by this assignment still reads mySelectedNode as the
                    // unit. The explicit call at the end of the method renders the first sub-node
                    // after mySelectedNode has moved to it.
                    tvNavigation.SelectedNode = mySelectedNode.FirstNode;
                    ((TreeViewInfo)mySelectedNode.Tag).HasData = true;
                    // Image 2 marks the unit as having data, matching what BindingImages derives
                    // from HasData.
                    mySelectedNode.ImageIndex = 2;
                    mySelectedNode = mySelectedNode.FirstNode;
                }
            }

            if (result1 >= 0)
            {
                System.Threading.Thread.Sleep(1000);
            }
            tvNavigation_AfterSelect(null, null);
        }
        #endregion


        #region 加载数据
        /// <summary>
        /// 根据GXT.EngineeringBill.Bill 项目名称作为navigation根目录
        /// </summary>
        private void LoadTreeView()
        {
            // Only the first "01" row with an empty parent becomes the root. If there is none, the
            // tree and rootNode stay as they are, and InitNavigationTreeData then creates a
            // project.
            try
            {
                List<ObeConstructProject> parentList = HBZTBAdapterInstance.GetObeConstructProjectList(string.Empty, "01");

                if (parentList.Count > 0)
                {
                    // Clearing first stops the root from being added twice when this runs again.
                    if (tvNavigation.Nodes.Count > 0) //强制刷新
                    {
                        tvNavigation.Nodes.Clear();
                        fieldDic.Clear();
                    }

                    treeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(treeViewInfoXmlFile, "Data");
                    TreeViewInfo rootInfo = treeInfoList.Find(delegate(TreeViewInfo treeItem)
                    {
                        if (treeItem.KinId == "01")//根目录
                        {
                            return true;
                        }
                        return false;
                    });

                    TreeViewInfo tempRootInfo = new TreeViewInfo()
                    {
                        ConsTructId = rootInfo.ConsTructId,
                        KinId = rootInfo.KinId,
                        ProjectName = rootInfo.ProjectName,
                        Sql = rootInfo.Sql,
                        TempFile = rootInfo.TempFile,
                        TypeName = rootInfo.TypeName
                    };

                    // The template supplies Sql, TempFile and TypeName, while the id, name and
                    // ordering come from the stored row.
                    tempRootInfo.ConsTructId = parentList[0].CONSTRUCT_PROJECT_ID;
                    tempRootInfo.ProjectName = parentList[0].PROJECT_NAME;

                    tempRootInfo.SortNO = parentList[0].SORT_NO;
                    tempRootInfo.DispNO = parentList[0].DISP_NO;

                    rootNode = new TreeNode();
                    rootNode.Text = tempRootInfo.ProjectName;
                    rootNode.Tag = tempRootInfo;
                    rootNode.ImageIndex = 0;

                    // The subtree is built before the root is added to the control. The root image
                    // set here is reapplied later by BindingImages.
                    AddNode(rootNode, tempRootInfo.ConsTructId);

                    tvNavigation.Nodes.Add(rootNode);
                    _treeViewOperating.ExpandTree(tvNavigation);

                    //加载根节点
                    tvNavigation_AfterSelect(null, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 递归添加节点
        /// </summary>
        /// <param name="parentTreeNode">父节点</param>
        /// <param name="parentId">父ID</param>
        private void AddNode(TreeNode parentTreeNode, string parentId)
        {
            // Database children become nodes and are recursed into. A unit with no stored children
            // gets its fixed sub-nodes from the XML instead. The catch sits outside the loop, so
            // one failing child skips its remaining siblings at that level.
            try
            {
                List<ObeConstructProject> childNode = HBZTBAdapterInstance.GetObeConstructProjectList(parentId, string.Empty);

                if (childNode.Count == 0)
                {
                    TreeViewInfo tag = (TreeViewInfo)parentTreeNode.Tag;
                    // Only a unit gets sub-nodes. A childless single project or root stays a leaf.
                    if (tag.KinId == "03")
                    {
                        List<TreeViewInfo> addNodeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(treeViewInfoAddNodeXmlFile, "Data");
                        foreach (TreeViewInfo item in addNodeInfoList)
                        {
                            item.ConsTructId = parentId;
                            TreeNode itemNode = new TreeNode();
                            itemNode.Text = item.ProjectName;
                            itemNode.Tag = item;
                            itemNode.ImageIndex = 4;

                            parentTreeNode.Nodes.Add(itemNode);

                            //判断有无数据
                            int hasData = HBZTBAdapterInstance.JudgeHasData(item.Sql, item.TypeName, item.ConsTructId);
                            if (hasData > 0)
                            {
                                ((TreeViewInfo)parentTreeNode.Tag).HasData = true;
                                parentTreeNode.ImageIndex = 2;
                            }
                        }
                    }
                }
                else
                {
                    foreach (ObeConstructProject item in childNode)
                    {
                        // The template is matched by the row's KIND. A KIND with no template
                        // leaves treeViewInfo null, the copy below throws, and the catch logs it.
                        TreeViewInfo treeViewInfo = treeInfoList.Find(delegate(TreeViewInfo treeItem)
                        {
                            if (treeItem.KinId == item.KIND)
                            {
                                return true;
                            }
                            return false;
                        });

                        TreeViewInfo tempTreeViewInfo = new TreeViewInfo()
                        {
                            ConsTructId = treeViewInfo.ConsTructId,
                            KinId = treeViewInfo.KinId,
                            ProjectName = treeViewInfo.ProjectName,
                            Sql = treeViewInfo.Sql,
                            TempFile = treeViewInfo.TempFile,
                            TypeName = treeViewInfo.TypeName
                        };

                        tempTreeViewInfo.ConsTructId = item.CONSTRUCT_PROJECT_ID;
                        tempTreeViewInfo.DispNO = item.DISP_NO;
                        tempTreeViewInfo.SortNO = item.SORT_NO;


                        TreeNode itemTree = new TreeNode();
                        itemTree.Text = item.PROJECT_NAME;
                        itemTree.Tag = tempTreeViewInfo;
                        if (treeViewInfo.KinId == "02")
                        {
                            // tempTreeViewInfo is a fresh copy whose HasData none of these
                            // assignments sets. A unit's icon is corrected during its own
                            // recursion when a sub-node has data.
                            if (tempTreeViewInfo.HasData)
                            {
                                itemTree.ImageIndex = 2;
                            }
                            else
                            {
                                itemTree.ImageIndex = 1;
                            }
                        }
                        else if (treeViewInfo.KinId == "03")
                        {
                            if (treeViewInfo.HasData)
                            {
                                itemTree.ImageIndex = 2;
                            }
                            else
                            {
                                itemTree.ImageIndex = 3;
                            }
                        }

                        parentTreeNode.Nodes.Add(itemTree);

                        // Recursing with the row's id builds the whole stored hierarchy
                        // depth-first.
                        AddNode(itemTree, item.CONSTRUCT_PROJECT_ID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion


        #region 属性设置
        /// <summary>
        /// 初始化全局变量
        /// </summary>
        private void GetAllConfigFile()
        {
            //Excel模版匹配文件
            string targetFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.EditPath, "ExcelModel.xml");
            // ExcelModel.xml and HBBillExModel.txt are copied into the edit folder only when
            // missing, so edits to those copies survive later loads.
            if (!System.IO.File.Exists(targetFile))
            {
                this.excelModel = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "ExcelModel.xml");
                System.IO.File.Copy(this.excelModel, targetFile);
            }

            //导出配置文件
            HBBillExModel = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.EditPath, "HBBillExModel.txt");
            // HBBillExModel keeps pointing at the edit-folder copy, and SaveData reads its first
            // line.
            if (!System.IO.File.Exists(HBBillExModel))
            {
                string strFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "HBBillExModel.txt");
                System.IO.File.Copy(strFile, HBBillExModel);
            }

            // After this line, billFile names the template in BillDBPath. The adapter created in
            // LoadData was built with the EditPath copy.
            billFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "bill.mdb"); //template bill.mdb

            treeViewInfoXmlFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "TreeViewInfo.xml");
            treeViewInfoAddNodeXmlFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "TreeViewInfoAddNode.xml");
            projectInformation = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "ProjectInformation.xml");
            billTable = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "BillTable.xml");
            // excelModel is reassigned to the BillDBPath template path, replacing the value used
            // for the copy above.
            excelModel = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "ExcelModel.xml");
            measure = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "Measure.xml");
            otherProject = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "OtherProject.xml");
            projectConstruct = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "ProjectConstruct.xml");
            projectSummary = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "ProjectSummary.xml");
            totalMeasure = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "TotalMeasure.xml");
        }

        /// <summary>
        /// 更改显示的模块
        /// </summary>
        private void DisplaySetting(TagType tagType)
        {
            // Each case gives its tab button the active colours, gives the other three the
            // unselected colours, and shows one of the four right-hand panels while hiding the
            // rest. An unlisted TagType changes nothing.
            switch (tagType)
            {
                case TagType.BasicInfo:
                    {
                        //基本信息
                        btnBasicInfo.BackColor = GlobalColors.NaviActiveBackColor;
                        btnTableNotes.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnEditIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnPriceIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                        //fore
                        btnBasicInfo.ForeColor = Consts.EVALUATION_FACTORS_SELECT_FORECOLOR;
                        btnTableNotes.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnEditIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnPriceIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                        pnlReport.Visible = true;
                        pnlReport.BringToFront();
                        // Fill docking makes the visible panel cover panelExRightBody, where the
                        // panels overlap.
                        pnlReport.Dock = DockStyle.Fill;

                        pnlPrice.Visible = false;
                        pnlTable.Visible = false;
                        pnlEditIntroduce.Visible = false;
                    }
                    break;
                case TagType.EditIntroduce:
                    {
                        //编制说明
                        btnEditIntroduce.BackColor = GlobalColors.NaviActiveBackColor;
                        btnTableNotes.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnBasicInfo.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnPriceIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                        //fore
                        btnEditIntroduce.ForeColor = Consts.EVALUATION_FACTORS_SELECT_FORECOLOR;
                        btnTableNotes.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnBasicInfo.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnPriceIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                        pnlEditIntroduce.Visible = true;
                        pnlEditIntroduce.BringToFront();
                        pnlEditIntroduce.Dock = DockStyle.Fill;

                        pnlPrice.Visible = false;
                        pnlTable.Visible = false;
                        pnlReport.Visible = false;
                    }
                    break;
                case TagType.PriceIntroduce:
                    {
                        //报价说明
                        btnPriceIntroduce.BackColor = GlobalColors.NaviActiveBackColor;
                        btnTableNotes.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnBasicInfo.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnEditIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                        //fore
                        btnPriceIntroduce.ForeColor = Consts.EVALUATION_FACTORS_SELECT_FORECOLOR;
                        btnTableNotes.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnBasicInfo.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnEditIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                        pnlPrice.Visible = true;
                        pnlPrice.BringToFront();
                        pnlPrice.Dock = DockStyle.Fill;

                        pnlEditIntroduce.Visible = false;
                        pnlTable.Visible = false;
                        pnlReport.Visible = false;
                    }
                    break;
                case TagType.TableNotes:
                    {
                        //填表须知
                        btnTableNotes.BackColor = GlobalColors.NaviActiveBackColor;
                        btnPriceIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnBasicInfo.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
                        btnEditIntroduce.BackColor = Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

                        //fore
                        btnTableNotes.ForeColor = Consts.EVALUATION_FACTORS_SELECT_FORECOLOR;
                        btnPriceIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnBasicInfo.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
                        btnEditIntroduce.ForeColor = Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

                        pnlTable.Visible = true;
                        pnlTable.BringToFront();
                        pnlTable.Dock = DockStyle.Fill;


                        pnlEditIntroduce.Visible = false;
                        pnlPrice.Visible = false;
                        pnlReport.Visible = false;
                    }
                    break;
            }
        }
        #endregion


        #region ObjectListView
        private void tvNavigation_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the press misses every node. Only mouse presses update
            // this field, so selection changes made from code or the keyboard leave it as it was.
            mySelectedNode = tvNavigation.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Rebuilds the right side for mySelectedNode. It resets to the basic-information tab,
        /// clears the list and fieldDic, sets toolbar buttons and the warning panel by KinId, loads
        /// columns from the node's template file, fills rows when it has Sql, then applies
        /// grouping, sorting and icons.
        /// </summary>
        private void tvNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                DisplaySetting(TagType.BasicInfo);
                FrmMainControl.Manager.EmbedControl(pnlReport, panelExRightBody);

                if (mySelectedNode == null)
                {
                    mySelectedNode = rootNode;
                }

                TreeViewInfo tag = (TreeViewInfo)mySelectedNode.Tag;

                olvReport.UseAlternatingBackColors = true;

                //清空报表
                ((ListView)olvReport).Clear();
                olvReport.Columns.Clear();
                olvReport.Reset();
                fieldDic.Clear();

                pnlReport.Visible = false;
                pnlReport.BringToFront();
                pnlExWarning.Visible = false;

                if (tag.KinId == "01")
                {
                    pnlReport.Visible = true;
                }
                else
                {
                    pnlExEvaluationMethods.Visible = false;
                    pnlExIntervalColor.Visible = false;
                    pnlReport.Visible = true;
                }

                // Button rules: the root allows neither action, a single project allows only new
                // unit, a unit allows only import, and a sub-node allows neither.
                if (tag.KinId == "01")
                {
                    btnCreateNewUnit.Enabled = false;
                    btnImportBill.Enabled = false;
                }
                if (tag.KinId == "02")
                {
                    btnCreateNewUnit.Enabled = true;
                    btnImportBill.Enabled = false;
                }
                if (tag.KinId == "03")
                {
                    btnCreateNewUnit.Enabled = false;
                    btnImportBill.Enabled = true;

                    lblOpenFileOutsite.Visible = true;
                    if (tag.HasData)
                    {
                        pnlExWarning.Visible = true;
                        pnlExWarning.BringToFront();
                        lblWarning.Text = "已导入工程量清单文件！";
                        lblOpenFileOutsite.Text = "重新导入";
                        // Places the import link right after the warning text, whose width changes
                        // with the message.
                        lblOpenFileOutsite.Left = lblWarning.Right;
                        pbWarning.Image = Resources.changemessage;
                    }
                    else
                    {
                        pnlExWarning.Visible = true;
                        pnlExWarning.BringToFront();
                        lblWarning.Text = "请导入工程量清单文件！";
                        lblOpenFileOutsite.Text = "点击导入";
                        lblOpenFileOutsite.Left = lblWarning.Right;
                        pbWarning.Image = Resources.noticemessage;
                    }
                }
                if (tag.KinId == "04")
                {
                    btnCreateNewUnit.Enabled = false;
                    btnImportBill.Enabled = false;
                }

                List<OLVColumn> columnList = new List<OLVColumn>();

                // Column templates come from BillDBPath. When the file is missing, the list has no
                // columns and fieldDic stays empty, so later cell edits will not find their
                // column.
                string strFile = System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, tag.TempFile);

                if (System.IO.File.Exists(strFile))
                {
                    // LoadTableHeaderStyle also fills fieldDic with each column's type name, which
                    // olvReport_CellEditFinishing reads.
                    columnList.AddRange(HBZTBAdapterInstance.LoadTableHeaderStyle(strFile, headerFormatStyle1, fieldDic));
                }

                foreach (OLVColumn col in columnList)
                {
                    olvReport.Columns.Add(col);
                }
                // Nodes without Sql show columns only. The rows are selected with the node's
                // TypeName and ConsTructId, which for sub-nodes is the unit's id.
                if (!string.IsNullOrEmpty(tag.Sql))//需要数据填充
                {
                    HBZTBAdapterInstance.GetBillTableByCurrentNode(tag.Sql, tag.TypeName, tag.ConsTructId, olvReport);
                }

                SetViewStyle(tag.TypeName, olvReport);

                BindingImages(mySelectedNode);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Groups rows only for the TypeName spelled "ProjectInformaiton". Every view is then
        /// sorted by SORT_NO when that column exists.
        /// </summary>
        private static void SetViewStyle(string className, ObjectListView olv)
        {
            if (className == "ProjectInformaiton")
            {
                //分组归类
                OLVColumn catColumn = olv.Columns["INFO_TYPE"] as OLVColumn;
                OLVColumn columnSortID = olv.Columns["INFO_TYPE_ID"] as OLVColumn;
                // Rows are grouped by their INFO_TYPE text. Groups are ordered ascending by that
                // text, and rows within a group by INFO_TYPE_ID.
                catColumn.GroupKeyGetter = delegate(object rowObject)
                {
                    var brewery = (ProjectInformation)rowObject;
                    return new string(brewery.INFO_TYPE.ToCharArray());
                };

                catColumn.GroupKeyToTitleConverter = delegate(object groupKey)
                {
                    return ((string)groupKey).ToString();
                };

                olv.ShowGroups = true;
                olv.BuildGroups(catColumn, SortOrder.Ascending, columnSortID, SortOrder.Ascending, columnSortID, SortOrder.Ascending);
            }
            else
            {
                olv.ShowGroups = false;
                olv.UseAlternatingBackColors = true;
            }

            olv.UseAlternatingBackColors = true;

            // Columns are looked up by name, and "as" yields null when the column is absent, which
            // skips the sort.
            OLVColumn column = olv.Columns["SORT_NO"] as OLVColumn;
            if (column != null) olv.Sort(column);
        }
        #endregion


        #region 左侧菜单栏
        /// <summary>
        /// Reordering goes through TreeViewOperating on mySelectedNode, and nothing in these
        /// handlers writes SORT_NO to the database. The labels start hidden in the designer.
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                _treeViewOperating.TreeNodeMove(tvNavigation, this.mySelectedNode, TreeNodeMoveType.MoveUp);
                _treeViewOperating.ExpandTree(tvNavigation);
            }
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                _treeViewOperating.TreeNodeMove(tvNavigation, this.mySelectedNode, TreeNodeMoveType.MoveDown);
                _treeViewOperating.ExpandTree(tvNavigation);
            }
        }

        /// <summary>
        /// Removes tvNavigation.SelectedNode after the kind rules below and a Yes confirmation. It
        /// deletes the construct row and, for units, also clears their data tables.
        /// </summary>
        private void lblRemove_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = tvNavigation.SelectedNode;
                if (node == null)
                {
                    FrmMessage.Show("请选择需要删除的节点。");
                    return;
                }
                TreeViewInfo tag = (TreeViewInfo)node.Tag;
                // A root is refused only while it has children.
                if (tag.KinId == "01")
                {
                    if (node.Nodes.Count > 0)
                    {
                        FrmMessage.ShowModal("该节点不能删除,原因：该节点为项目节点，不能被删除。");
                        return;
                    }
                }

                // A single project or unit can be removed only while it has at least one sibling
                // of the same parent.
                if (tag.KinId == "02")
                {
                    if (node.Parent != null)
                    {
                        if (!(node.Parent.Nodes.Count > 1))
                        {
                            FrmMessage.ShowModal("该节点不能删除,原因：必须存在一个单项工程节点");
                            return;
                        }
                    }
                }
                if (tag.KinId == "03")
                {
                    if (node.Parent != null)
                    {
                        if (!(node.Parent.Nodes.Count > 1))
                        {
                            FrmMessage.ShowModal("该节点不能删除,原因：必须存在一个单位工程节点");
                            return;
                        }
                    }
                }
                // Sub-nodes of a unit are never removed on their own. They are rebuilt from the
                // XML on load anyway.
                if (tag.KinId == "04") //单位下属节点
                {
                    FrmMessage.Show("不能删除单位工程子节点。");
                    return;
                }

                if (FrmMessage.Show("您确定要执行此操作吗?", FrmMessageType.QuestionYesNo) == DialogResult.Yes)
                {
                    // The node leaves the tree before the database delete, so a failing delete is
                    // reported through the MessageBox in the catch while the node is already gone.
                    node.Remove();
                    HBZTBAdapterInstance.DeleteTreeNodeByConstrucID(tag.ConsTructId);

                    if (tag.KinId == "03")//单位工程
                    {
                        HBZTBAdapterInstance.ClearAccessDBTable(tag.ConsTructId, string.Empty);
                    }

                    _treeViewOperating.ExpandTree(tvNavigation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除节点失败，原因：" + ex.Message);
            }
        }

        //获取一级节点
        private void GetAllNodes(TreeNode tn, List<TreeViewInfo> treeViewInfoList)
        {
            // Collects the Tag objects of tn and its descendants into the caller's list, depth
            // first. A Tag that is not a TreeViewInfo is added as null.
            TreeViewInfo tg = tn.Tag as TreeViewInfo;
            treeViewInfoList.Add(tg);
            foreach (TreeNode node in tn.Nodes)
            {
                TreeViewInfo temp = node.Tag as TreeViewInfo;
                GetAllNodes(node, treeViewInfoList);
                treeViewInfoList.Add(temp);
            }
        }

        private void lblRename_Click(object sender, EventArgs e)
        {
            if (mySelectedNode != null)
            {
                tvNavigation.SelectedNode = mySelectedNode;

                // The dialog is opened with the current text and ProjectTypeEnum.project for every
                // kind of node. Only a Yes result renames.
                FrmAddNewProjectOrUnit frm = new FrmAddNewProjectOrUnit(mySelectedNode.Text, ProjectTypeEnum.project);
                DialogResult result = frm.ShowDialog();

                if (result == DialogResult.Yes)
                {
                    RenameTreeNode(mySelectedNode, frm.NewName);
                }
            }
            else
            {
                FrmMessage.Show("请先选中需要重命名的节点");
            }
        }

        /// <summary>
        /// Updates the node text and the PROJECT_NAME column of the row whose id is in the Tag.
        /// Sub-nodes of a unit carry the unit's ConsTructId, so for them this update targets the
        /// unit's row.
        /// </summary>
        private void RenameTreeNode(TreeNode treeNode, string newName)
        {
            treeNode.Text = newName;
            TreeViewInfo tag = (TreeViewInfo)treeNode.Tag;
            var item = new ObeConstructProject() { CONSTRUCT_PROJECT_ID = tag.ConsTructId };

            // The name is quoted and its single quotes doubled before it reaches the SQL text.
            HBZTBAdapterInstance.SetData(item, "PROJECT_NAME", QuoteSqlText(newName));
        }
        #endregion


        #region 右侧
        //点击单元格修改数据
        private void olvReport_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                //判断字段是否为字符串类型
                int result = 0;

                string newValue = "";
                // A column missing from fieldDic throws KeyNotFoundException, which is logged.
                // "string" columns are quoted, so a null value becomes two quotes.
                if (fieldDic[olvReport.Columns[e.SubItemIndex].Name] == "string")
                {
                    newValue = QuoteSqlText(Convert.ToString(e.NewValue));
                }
                else
                {
                    // Any boxed value is converted to invariant text for the SQL.
                    newValue = Convert.ToString(e.NewValue, System.Globalization.CultureInfo.InvariantCulture);
                }

                // The row object, column name and prepared literal go to SetData. A result of zero
                // or less counts as failure and shows a message.
                result = HBZTBAdapterInstance.SetData(e.RowObject, olvReport.Columns[e.SubItemIndex].Name, newValue);

                if (result <= 0)
                {
                    FrmMessage.Show("数据更新失败！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        //右侧按钮  填表须知，编制说明，报价说明，基本信息
        private void btnTableNotes_Click(object sender, EventArgs e)
        {
            // Each tab button pairs DisplaySetting with EmbedControl of the same panel into
            // panelExRightBody.
            DisplaySetting(TagType.TableNotes);
            FrmMainControl.Manager.EmbedControl(pnlTable, panelExRightBody);
        }

        private void btnEditIntroduce_Click(object sender, EventArgs e)
        {
            DisplaySetting(TagType.EditIntroduce);
            FrmMainControl.Manager.EmbedControl(pnlEditIntroduce, panelExRightBody);
        }

        private void btnPriceIntroduce_Click(object sender, EventArgs e)
        {
            DisplaySetting(TagType.PriceIntroduce);
            FrmMainControl.Manager.EmbedControl(pnlPrice, panelExRightBody);
        }

        private void btnBasicInfo_Click(object sender, EventArgs e)
        {
            DisplaySetting(TagType.BasicInfo);
            FrmMainControl.Manager.EmbedControl(pnlReport, panelExRightBody);
        }
        #endregion


        //保存数据
        public void SaveData()
        {
            try
            {
                //填表须知
                string infoName = lblTable.Text;
                string infoContent = rtxtTable.Text;

                this.HBZTBAdapterInstance.InsertAttachmentIntroduceData(infoName, infoContent);

                //编制说明
                infoName = lblEdit.Text;
                infoContent = rtxtEdit.Text;
                HBZTBAdapterInstance.InsertAttachmentIntroduceData(infoName, infoContent);

                //报价说明
                infoName = lblPrice.Text;
                infoContent = rtxtPrice.Text;
                HBZTBAdapterInstance.InsertAttachmentIntroduceData(infoName, infoContent);


                // Reads with the system's default code page. An empty file makes lineContent[0]
                // throw, and the catch logs it.
                string[] lineContent = System.IO.File.ReadAllLines(HBBillExModel, System.Text.Encoding.Default);
                string[] list = lineContent[0].Split(';');

                // Example: "a;b;c" gives three parts and exports, while "a;b" or "a;b;c;d" skips
                // the export without a message.
                if (list.Length == 3)
                {
                    HBZTBAdapterInstance.ExportToXml(list, System.IO.Path.Combine(WELRITEC.EngineeringBill.Common.Consts.EditPath, "bill.xml"));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void pnlExWarning_Resize(object sender, EventArgs e)
        {
            // Centers the hint with integer division. With a 768 by 633 panel and a 424 by 73
            // hint, x is 172 and y is 280. A panel smaller than the hint gives negative
            // coordinates.
            int x = (pnlExWarning.Size.Width - pnlEmptyHint.Width) / 2;
            int y = (pnlExWarning.Size.Height - pnlEmptyHint.Height) / 2;
            pnlEmptyHint.Location = new Point(x, y);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Show is modeless, so each click opens another configuration window. The button
            // itself starts hidden in the designer.
            Views.FrmConfigCheckData frmNew = new Views.FrmConfigCheckData();
            frmNew.Show();
        }

        //SQL 文本值加引号并转义单引号
        private static string QuoteSqlText(string value)
        {
            // Wraps text as a SQL literal and doubles embedded quotes. For example, a'b becomes
            // 'a''b', and null becomes ''.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
