/*
 * Builds the project tree for a bill of quantities stored in an Access database, and loads, saves,
 * deletes and exports the data behind its nodes. LoadTreeViewForXml reads node templates from XML
 * in configWorkPath. AddNode then walks obe_construct_project by PARENT_ID, giving each node a
 * TreeNodeTag that holds the row id and its template. Other methods take that tag back:
 * LoadOlvOpreation fills the list view from it, DeleteNode removes its rows, and ImportExcel
 * refreshes its icon. All state is static and shared, so configWorkPath and HBZTBAdapterInstance
 * must be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WELRITEC.Bill.HB;
using WELRITEC.Bill.HB.DBAdapter;
using System.Windows.Forms;
using Comm.Library;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BillProject.DataModel;
using ObjectListViewEx;
using WELRITEC.Bill.HB.DBUtility;
using System.Data;
using System.Data.OleDb;

namespace BillForm.Component
{
    public class ProjectOperation
    {
        public static string mdbWorkPath = string.Empty;
        /// <summary>
        /// Folder holding TreeViewInfo.xml, TreeViewInfoAddNode.xml, the header templates named by
        /// TempFile and HBBillExModel.txt.
        /// </summary>
        public static string configWorkPath = string.Empty;

        //供应商数据是否已经更新标识
        public static bool isChangeSupplier = false;
        public static bool isChangeData = false;
        /// <summary>
        /// Shared adapter used for supplier updates, project lists, headers, grid data, cell
        /// updates, export and totals; every method that calls it needs it assigned first.
        /// </summary>
        public static HBZTBAdapter HBZTBAdapterInstance;
        /// <summary>
        /// Set by LoadTreeViewForXml to the id of the first project returned.
        /// </summary>
        public static string rootId;
        public static bool checkOFF;
        /// <summary>
        /// 加载树 
        /// </summary>
        /// <param name="treeView"></param>
        public static bool LoadTreeViewForXml(TreeView treeView)
        {
            // Clearing first lets the method be called again to rebuild the tree from scratch.
            treeView.Nodes.Clear();
            List<TreeViewInfo> treeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(configWorkPath, "TreeViewInfo.xml"), "Data");
            treeAddList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(configWorkPath, "TreeViewInfoAddNode.xml"), "Data");
            // Find returns null when no template has this KinId, and the root tag then carries a
            // null TreeInfo.
            TreeViewInfo infomationInfo = treeInfoList.Find(tl => { if (tl.KinId == "01") { return true; } else { return false; } });
            TreeViewInfo rootInfo = treeInfoList.Find(tl => { if (tl.KinId == "00") { return true; } else { return false; } });//根节点
            //更新供应商数据
            if (isChangeSupplier == false)
            {
                // Guarded by isChangeSupplier, so the supplier update runs once per process, not
                // on every reload.
                HBZTBAdapterInstance.UpdataSupplier();
                isChangeSupplier = true;
            }
            List<ObeConstructProject> projectList = HBZTBAdapterInstance.GetObeConstructProjectList(string.Empty,"01");
            if (projectList.Count == 0)
            {
                LogHelper.WriteLog(string.Format("没有根节点数据"));
                return false;
            }
            // Only the first returned project is used; any others are ignored.
            rootId = projectList[0].CONSTRUCT_PROJECT_ID; //根节点的ID
            TreeNodeTag rootTag = new TreeNodeTag();
            rootTag.Id = projectList[0].CONSTRUCT_PROJECT_ID;
            rootTag.ParentId = string.Empty;
            rootTag.TreeInfo = infomationInfo;
            TreeNode root = new TreeNode();
            root.Text = "基本信息";
            root.Tag = rootTag;
            root.ImageIndex = 5;
            root.SelectedImageIndex = 5;
            treeView.Nodes.Add(root);

            // Its tag is the ShowPanelEm.richPanel value rather than a TreeNodeTag, so code
            // reading tags can tell this node apart by type.
            TreeNode rootExplain = new TreeNode();
            rootExplain.Text = "工程量清单报价说明";
            rootExplain.Tag = ShowPanelEm.richPanel;
            rootExplain.ImageIndex = 5;
            rootExplain.SelectedImageIndex = 5;
            treeView.Nodes.Add(rootExplain);

            // The project node's tag keeps an empty Id, while its children are looked up with the
            // real project id passed to AddNode.
            TreeNodeTag HBZTBTag = new TreeNodeTag();
            HBZTBTag.Id = string.Empty;
            HBZTBTag.ParentId = string.Empty;
            HBZTBTag.TreeInfo = rootInfo;
            TreeNode projectNode = new TreeNode();
            projectNode.Text = projectList[0].PROJECT_NAME;
            projectNode.Tag = HBZTBTag;
            projectNode.ImageIndex = 1;
            AddNode(projectNode, projectList[0].CONSTRUCT_PROJECT_ID, treeInfoList, treeAddList);
            treeView.Nodes.Add(projectNode);
            treeView.ShowRootLines = false;
            try
            {
                // Index 2 is the project node, after the two fixed nodes at 0 and 1.
                ExpandNode(treeView, 2);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                MessageBox.Show("展开节点失败，数据库数据异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The tree is already built at this point, so a failed expand still reports
                // success to the caller.
                return true;
            }

            return true;
        }

        /// <summary>
        /// 展开树的第二级节点
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="expandId"></param>
        private static void ExpandNode(TreeView tv, int expandId)
        {
            // ExpandAll opens every level, then the loop collapses the grandchildren, so the
            // project node and its direct children stay open.
            // With updates held (Mono's X11 driver otherwise scrolls the tree's window for each node,
            // waiting for an X event that the splash's thread may take), the tree is drawn once.
            tv.BeginUpdate();
            // expandId is an index into the top-level nodes, not a record id.
            tv.Nodes[expandId].ExpandAll();
            foreach (TreeNode tn in tv.Nodes[expandId].Nodes)
            {
                foreach(TreeNode ttn in tn.Nodes)
                {
                   

                    ttn.Collapse();

                }

            }
            tv.EndUpdate();
        }

        /// <summary>
        /// 递归添加子节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="dataId"></param>
        /// <param name="treeInfoList"></param>
        /// <param name="treeAddList"></param>
        private static void AddNode(TreeNode treeNode, string dataId, List<TreeViewInfo> treeInfoList,List<TreeViewInfo> treeAddList)
        {
            // The ? placeholder is filled by position from CreateParameters.
            string sql = "select * from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(sql, CreateParameters(dataId));
            if(dt.Rows.Count == 0)
            {
                //计取添加业务节点
                if((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03")
                {
                    return;
                }
                // Icon 3 marks an imported node and icon 4 a node without imported data;
                // ImportExcel applies the same rule after an import.
                if (IsHaveData(dataId))
                {
                    treeNode.ImageIndex = 3;
                }
                else
                {
                    treeNode.ImageIndex = 4;
                }
                treeNode.SelectedImageIndex = treeNode.ImageIndex;
                // Every added child keeps the parent's dataId, so the data it shows belongs to
                // that parent row.
                foreach (TreeViewInfo treeInfo in treeAddList)
                {
                    TreeNodeTag ntAdd = new TreeNodeTag();
                    ntAdd.Id = dataId;
                    ntAdd.TreeInfo = treeInfo;
                    TreeNode tnAdd = new TreeNode();
                    tnAdd.Text = treeInfo.ProjectName;
                    tnAdd.Tag = ntAdd;
                    tnAdd.ImageIndex = 5;
                    tnAdd.SelectedImageIndex = 5;
                    treeNode.Nodes.Add(tnAdd);
                }
                return;
            }
            foreach(DataRow row in dt.Rows)
            {
                TreeNodeTag nt = new TreeNodeTag();
                // Each row's KIND picks its template; the first template whose KinId matches wins.
                TreeViewInfo tInfo = treeInfoList.Find(tvi => { if (tvi.KinId == row["KIND"].ToString()) { return true; } else { return false; } });
                if(tInfo == null)
                {
                    LogHelper.WriteLog(string.Format("没有{0}节点模板",row["KIND"]));
                    // This row is skipped; later sibling rows are still added.
                    continue;
                }
                nt.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                nt.ParentId = row["PARENT_ID"].ToString();
                nt.TreeInfo = tInfo;
                TreeNode tn = new TreeNode();
                tn.Text = row["PROJECT_NAME"].ToString();
                tn.Tag = nt;
                // Icon 2 marks "02" nodes; rows of every other kind get icon 3.
                if (tInfo.KinId == "02") //部门节点调整图标
                {
                    tn.ImageIndex = 2;
                }
                else
                {
                    tn.ImageIndex = 3;
                }
                tn.SelectedImageIndex = tn.ImageIndex;
                treeNode.Nodes.Add(tn);
                DataTable dt1 = AccessHelper.ExecuteDatable(sql, CreateParameters(dataId));
                if(dt1.Rows.Count>0)//迭代子节点，添加节点
                {
                    // Recursion continues with the row's own CONSTRUCT_PROJECT_ID; a row without
                    // children ends in the empty-result branch above.
                    AddNode(tn, row["CONSTRUCT_PROJECT_ID"].ToString(), treeInfoList, treeAddList);
                }
            }
        }

        /// <summary>
        /// 按顺序创建查询参数
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static OleDbParameter[] CreateParameters(params object[] values)
        {
            // OleDb binds parameters by position, not by name, so the order of values must match
            // the order of ? in the SQL. For example, (text, id) gives @p0 = text and @p1 = id for
            // SavaExplain's two placeholders.
            OleDbParameter[] parameters = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // A null value is sent as an empty string.
                parameters[i] = new OleDbParameter("@p" + i, values[i] ?? string.Empty);
            }
            return parameters;
        }

        /// <summary>
        /// 加载说明
        /// </summary>
        /// <param name="richT"></param>
        /// <param name="id"></param>
        public static void LoadExplain(RichTextBox richT, string id)
        {
            string sql = "select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = ?";
            object obj = AccessHelper.ExecuteScalar(sql, CreateParameters(id));
            // A missing row and a NULL column both show the same placeholder text.
            if(obj is DBNull || obj == null)
            {
                richT.Text = "点击此处填写说明";
                return;
            }
            richT.Text = obj.ToString();
        }

        /// <summary>
        /// 保存清单说明
        /// </summary>
        /// <param name="text"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int SavaExplain(string text, string id)
        {
            string sql = "update obe_explain_table set EXPLAIN_CONTENT = ?  where PROJECT_ID = ?";
            // This is an UPDATE only, so a project with no obe_explain_table row stores nothing;
            // the result is whatever AccessHelper.ExecuteNonQuery returns.
            return AccessHelper.ExecuteNonQuery(sql, CreateParameters(text, id));
        }

        /// <summary>
        /// 加载当前树节点数据
        /// </summary>
        /// <param name="treeNodeTag"></param>
        /// <param name="olv"></param>
        /// <param name="Field_type"></param>
        /// <param name="headerFormatStyle"></param>
        public static void LoadOlvOpreation(TreeNodeTag treeNodeTag, ObjectListView olv, Dictionary<string, string> Field_type, HeaderFormatStyle headerFormatStyle)
        {
            //清除olv的列
            olv.Clear();
            // Columns, rows and the caller's Field_type map are all reset here, so the header
            // loader below starts empty.
            olv.Columns.Clear();
            olv.Reset();
            Field_type.Clear();
            string id = treeNodeTag.Id;
            TreeViewInfo info = treeNodeTag.TreeInfo;
            // Columns must be added before the data is loaded and before SetViewStyle looks up its
            // sort column by name.
            List<OLVColumn> columns = HBZTBAdapterInstance.LoadTableHeaderStyle(Path.Combine(configWorkPath,info.TempFile), headerFormatStyle, Field_type);
            foreach (OLVColumn column in columns )
            {
                olv.Columns.Add(column);
            }
            HBZTBAdapterInstance.GetBillTableByCurrentNode(info.Sql, info.TypeName, id, olv);
            SetViewStyle(info.TypeName, olv);
        }

        /// <summary>
        /// 设置olv样式
        /// </summary>
        /// <param name="className"></param>
        /// <param name="olv"></param>
        private static void SetViewStyle(string className,ObjectListView olv)
        {
            olv.ShowGroups = false;
            olv.AlternateRowBackColor = System.Drawing.Color.WhiteSmoke;
            olv.UseAlternatingBackColors = true;
            string sortColumnName = "SORT_NO";
            // The class name is compared exactly as spelled here.
            if(className =="ProjectInformaiton")
            {
                sortColumnName = "INFO_ID";
            }
            // The lookup is by column name; if no column has that name the result is null and the
            // list stays unsorted.
            OLVColumn sortCol = olv.Columns[sortColumnName] as OLVColumn;
            if(sortCol !=null)
            {
                olv.Sort(sortCol); 
            }
        }

        /// <summary>
        /// 添加树节点模板 LIST
        /// </summary>
        public static List<TreeViewInfo> treeAddList;

        /// <summary>
        /// 同步更新界面数据
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public static int UpdataOperation(Object rowObject, string name, string type)
        {
            // Returns the adapter's result unchanged.
            return HBZTBAdapterInstance.SetData(rowObject, name, type);
        }

        /// <summary>
        /// 删除树节点响应事件
        /// </summary>
        /// <param name="treeNodeTag"></param>
        public static void DeleteNode(TreeNodeTag treeNodeTag)
        {
            List<string> sql = new List<string>();
            // Business data goes first, because DeleteRelevancyData finds children through
            // PARENT_ID rows that the statements below remove.
            DeleteRelevancyData(treeNodeTag.Id);
            if (treeNodeTag.TreeInfo.KinId == "02")
            {
                // Only "02" nodes also drop their direct child rows; the node's own row is deleted
                // in every case.
                sql.Add("DELETE FROM obe_construct_project WHERE PARENT_ID = ?");
            }
            sql.Add("DELETE FROM obe_construct_project WHERE CONSTRUCT_PROJECT_ID= ?");
            foreach (string s in sql)
            {
                AccessHelper.ExecuteNonQuery(s, CreateParameters(treeNodeTag.Id));
            }
        }

        /// <summary>
        /// 删除树节点，相关数据也会自动删除
        /// </summary>
        /// <param name="id"></param>
        private static void DeleteRelevancyData(string id)
        {
            string sql = "select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(sql, CreateParameters(id));
            // A node with children passes only its children's ids to DeletData, not its own.
            if (dt.Rows.Count == 0)//叶子节点删除其业务数据
            {
                ExcelHelper.DeletData(id);
                return;
            }
            foreach (DataRow row in dt.Rows)//删除子节点的相关业务数据
            {
                ExcelHelper.DeletData(row[0].ToString());
            }
        }

        /// <summary>
        /// 查询工程项目树结点是否导入数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsHaveData(string id)
        {
            bool flag = false;
            string sql = "select count(*) from obe_construct_project where IS_IMPORT = 'Y' and CONSTRUCT_PROJECT_ID = ?";
            // Any count above zero means at least one row with this id is marked IS_IMPORT = 'Y'.
            int i = Convert.ToInt32(AccessHelper.ExecuteScalar(sql, CreateParameters(id)));
            if (i <= 0)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 导出清单
        /// </summary>
        /// <param name="savePath"></param>
        public static void ExportBill(string savePath)
        {
            // Only the first line is read, in the system's default ANSI code page, and split on
            // ';'. For example, "a;b;c" gives three fields and the export runs.
            string[] fields = File.ReadAllLines(Path.Combine(configWorkPath, "HBBillExModel.txt"), Encoding.Default)[0].Split(';');
            if (fields.Length == 3)
            {
                HBZTBAdapterInstance.ExportToXml(fields, savePath);
            }
            else
            {
                // Any other field count only logs, and no file is written.
                LogHelper.WriteLog(string.Format("导出清单HBBillExModel.txt配置文件错误"));
            }
        }

        /// <summary>
        /// 统计金额
        /// </summary>
        public static void StatisticsProject()
        {
            HBZTBAdapterInstance.StatisticsProject();
        }

        /// <summary>
        /// 从树节点导入excel，定位到下一个节点
        /// </summary>
        /// <param name="treeView"></param>
        public static void ImportExcel(TreeView treeView)
        {
            TreeNode tn = treeView.SelectedNode;
            TreeNodeTag ntt = tn.Tag as TreeNodeTag;
            // Expects a selected node tagged with a TreeNodeTag that has at least one child;
            // Nodes[0] then moves the selection to its first child.
            if (IsHaveData(ntt.Id))
            {
                tn.ImageIndex = 3;
            }
            else
            {
                tn.ImageIndex = 4;
            }
            tn.SelectedImageIndex = tn.ImageIndex;
            treeView.SelectedNode = tn.Nodes[0];
        }

        /// <summary>
        /// 获取工程量清单基本信息
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        public static string GetProjectInfo(string infoCode)
        {
            string sql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = ?";
            object o =  AccessHelper.ExecuteScalar(sql, CreateParameters(infoCode));
            if (o is DBNull || o == null)
            {
                // A missing code and a NULL content both return an empty string.
                return "";
            }
            return o.ToString();
        }

        /// <summary>
        /// 界面显示格式
        /// </summary>
        public enum ShowPanelEm
        {
            viewPanel = 0,
            richPanel = 1
        }
    }
}
