/*
 * Shared business layer for the bill subclasses. It builds the project tree in a WinForms TreeView
 * from XML node templates plus rows of obe_construct_project, fills an ObjectListView for the
 * selected node, and reads or writes explanation text, import flags, price totals and limit-price
 * checks through AccessHelper SQL. LoadTreeViewForXml has to run first, because it loads
 * treeAddList and sets RootId, and AddNode and AddFourthNode work from what it sets up. Each node
 * carries its state in its Tag (a TreeNodeTag holding Id and template) and in its ImageIndex, and
 * LoadOlvOpreation reads the icon back to tell the level. Subclasses supply the paths, ExcelHelper
 * and data adapter through the abstract properties.
 */
using WELRITEC.BillForm.DAL;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.Model;
using Comm.Library;
using ObjectListViewEx;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.BillForm.BLL
{
    /// <summary>
    /// 清单业务处理基类
    /// </summary>
    public abstract class BLLBase<T> : IBLL<T>, IBase
        where T : IExcelHelper
    {
        /// <summary>
        /// 需要新增的节点列表
        /// </summary>
        protected List<TreeViewInfo> treeAddList;
        /// <summary>
        /// 是否统一修改供货材料
        /// </summary>
        private bool isChangeSupplier = false;

        #region 属性
        /// <summary>
        /// Excel操作助手
        /// </summary>
        public abstract T ExcelHelper
        {
            get;
            set;
        }

        /// <summary>
        /// 工程量清单类型
        /// </summary>
        public abstract string BillType
        {
            // The shown subclasses return fixed codes: "01" (HBProjectBLL), "03" (YTProjectBLL),
            // "05" (TDProjectBLL) and "06" (SXProjectBLL).
            get;
        }

        /// <summary>
        /// 是否改变数据库数据
        /// </summary>
        public abstract bool IsChangeData
        {
            get;
            set;
        }

        /// <summary>
        /// 根节点Id
        /// </summary>
        public abstract string RootId
        {
            // Written by LoadTreeViewForXml with the CONSTRUCT_PROJECT_ID of the first "01"
            // project row.
            get;
            set;
        }

        /// <summary>
        /// Mdb工作路径
        /// </summary>
        public abstract string MdbWorkPath
        {
            get;
            set;
        }

        /// <summary>
        /// 配置文件工作路径
        /// </summary>
        public abstract string ConfigWorkPath
        {
            // Folder that holds TreeViewInfo.xml, TreeViewInfoAddNode.xml, the column template
            // files named by TreeViewInfo.TempFile, and the export config file. It must be set
            // before LoadTreeViewForXml, LoadOlvOpreation or ExportBill is called.
            get;
            set;
        }

        /// <summary>
        /// 数据库操作实例
        /// </summary>
        public abstract IBillDataAdapter<IExcelHelper> dataAdapterInstance
        {
            // None of the shown subclass constructors set this, so the caller must assign it
            // before LoadTreeViewForXml, which calls UpdataSupplier and GetObeConstructProjectList
            // on it.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        protected static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal: a'b
            // becomes a''b. A null value returns null, and concatenation then turns it into an
            // empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 让树多展开子节点 不加载子树是为了效率 但这样树就展开不了了 所以加了这个方法展开自己节点
        /// </summary>
        private void ExpandNode(TreeView tv, int expandId)
        {
            // ExpandAll opens the whole subtree, then the loops collapse every grandchild of the
            // chosen top node. The top node and its children stay open and deeper levels stay
            // shut. If there are fewer than expandId + 1 top nodes, an ArgumentOutOfRangeException
            // is thrown, which LoadTreeViewForXml catches.
            tv.Nodes[expandId].ExpandAll();
            foreach (TreeNode itemTNs in tv.Nodes[expandId].Nodes)//第4层
            {
                foreach (TreeNode item in itemTNs.Nodes)
                {
                    item.Collapse();
                }
            }
        }
        /// <summary>
        /// 加载可变节点
        /// </summary>
        private void AddNode(TreeNode treeNode, string dataId, List<TreeViewInfo> treeInfoList, List<TreeViewInfo> treeAddList)
        {
            // Reads the direct children of dataId. Recursion below walks the rest of the subtree
            // one level per call.
            string sql = "select * from obe_construct_project where PARENT_ID = '" + EscapeSql(dataId) + "'";
            DataTable dTableTZ = AccessHelper.ExecuteDatable(sql, null);
            // A node with no child rows is treated as a leaf bill node, and AddFourthNode decides
            // whether it gets the fixed sub-nodes.
            if (dTableTZ.Rows.Count == 0)//第三级节点下无数据  在第三级节点添加第四级节点
            {
                AddFourthNode(treeNode, dataId);
            }
            else
            {
                foreach (DataRow row in dTableTZ.Rows)
                {
                    TreeNodeTag nodeTag = new TreeNodeTag();
                    // Matches the row's KIND to a template. A row whose KIND has no template is
                    // logged and skipped together with its whole subtree.
                    TreeViewInfo treeViewInfo = treeInfoList.Find(tvi => { if (tvi.KinId == row["KIND"].ToString()) return true; else return false; });
                    if (treeViewInfo == null)
                    {
                        LogHelper.WriteLog(string.Format("没有{0}节点模板", row["KIND"]));
                        continue;
                    }
                    nodeTag.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                    nodeTag.ParentId = row["PARENT_ID"].ToString();
                    nodeTag.TreeInfo = treeViewInfo;
                    TreeNode tNode = new TreeNode();
                    tNode.Text = row["PROJECT_NAME"].ToString();
                    tNode.Tag = nodeTag;
                    // Kind "02" nodes get icon 2 and every other kind gets icon 3.
                    // LoadOlvOpreation later reads icon 3 on a parent to set levelIdentify to "1".
                    if (treeViewInfo.KinId == "02")
                    {
                        tNode.ImageIndex = 2;
                    }
                    else
                    {
                        tNode.ImageIndex = 3;
                    }
                    tNode.SelectedImageIndex = tNode.ImageIndex;
                    //深度添加
                    treeNode.Nodes.Add(tNode);
                    DataTable dt = AccessHelper.ExecuteDatable(sql, null);
                    if (dt.Rows.Count > 0)
                    {
                        // Builds the next level with tNode as parent. A child with no rows of its
                        // own ends in AddFourthNode.
                        AddNode(tNode, row["CONSTRUCT_PROJECT_ID"].ToString(), treeInfoList, treeAddList);
                    }
                }
            }
        }

        /// <summary>
        /// 设置清单列表配置类表头信息
        /// </summary>
        /// <param name="olv">The olv.</param>
        protected virtual void SetViewStyle(string className, ObjectListView olv)
        {

            // Turns off grouping and uses alternating WhiteSmoke rows, then sorts by a key column
            // that depends on the data class.
            olv.ShowGroups = false;
            olv.AlternateRowBackColor = Color.WhiteSmoke;
            olv.UseAlternatingBackColors = true;
            // The default sort key is SORT_NO. "ProjectInformaiton" (spelled as it stands) sorts
            // by INFO_ID and "Device" sorts by Id.
            string olvUniqueId = "SORT_NO";
            if (className == "ProjectInformaiton")
            {
                olvUniqueId = "INFO_ID";
            }
            if (className.Equals("Device"))
                olvUniqueId = "Id";
            // The lookup goes through the column collection by key. When the header template has
            // no such column, oc is null and the list stays in load order.
            OLVColumn oc = olv.Columns[olvUniqueId] as OLVColumn;
            if (oc != null)
                olv.Sort(oc);//按Sort_No排序
        }

        /// <summary>
        /// 删除有关连数据  清单有可变清单
        /// </summary>
        /// <param name="id">The id.</param>
        protected virtual void DeleteRelevancyData(string id)
        {
            // Looks only one level down: the direct children of id.
            string sql = "select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = '" + EscapeSql(id) + "'";
            DataTable dt = AccessHelper.ExecuteDatable(sql, null);
            // With no children, the Excel data is deleted for id itself. Otherwise it is deleted
            // for each child id and not for id itself.
            if (dt.Rows.Count == 0)
            {
                ExcelHelper.DeletData(id);
            }
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    ExcelHelper.DeletData(row[0].ToString());
                }
            }
        }

        /// <summary>
        /// 解析节点下新增的节点（可变节点 目前只有清单存在）
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="dataId">The node id.</param>
        protected virtual void AddFourthNode(TreeNode treeNode, string dataId)
        {
            // Only kind "03" nodes get import icons and fixed sub-nodes. Other leaf kinds are left
            // as AddNode built them.
            if ((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03") return;
            //判断树节点是否导入
            if (IsHaveData(dataId))
                treeNode.ImageIndex = 3;
            else
                treeNode.ImageIndex = 4;

            treeNode.SelectedImageIndex = treeNode.ImageIndex;

            // Adds one child per entry of treeAddList, in file order. Every child keeps the
            // parent's dataId as its Id and differs only by its template, and ParentId is left
            // unset. treeAddList is null until LoadTreeViewForXml has run.
            foreach (TreeViewInfo item in treeAddList)
            {
                TreeNodeTag tag = new TreeNodeTag();
                tag.Id = dataId;
                TreeViewInfo tvi = item;
                tag.TreeInfo = tvi;
                TreeNode tn = new TreeNode();
                tn.Text = item.ProjectName;
                tn.Tag = tag;
                tn.ImageIndex = 5;
                tn.SelectedImageIndex = 5;
                treeNode.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// 从Xml中加载树结构
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        public virtual bool LoadTreeViewForXml(TreeView treeView)
        {

            // Rebuilds from scratch on each call. The two XML files are read again every time.
            treeView.Nodes.Clear();
            List<TreeViewInfo> list = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfo.xml"), "Data");
            treeAddList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfoAddNode.xml"), "Data");

            // List.Find returns null when no template has KinId "01" or "00". That null is then
            // stored as TreeInfo in the root or project tag.
            TreeViewInfo rootInfo = list.Find(tl =>
            {
                if (tl.KinId == "01")
                    return true;
                else
                    return false;
            }
            );
            TreeViewInfo projInfo = list.Find(tl =>
            {
                if (tl.KinId == "00")
                    return true;
                else
                    return false;
            }
            );
            #region 主材库添加供应商信息操作
            // The supplier update runs at most once per BLL instance, on the first tree load.
            // Later reloads skip it.
            if (!isChangeSupplier)
            {
                this.dataAdapterInstance.UpdataSupplier();
                this.isChangeSupplier = true;
            }
            #endregion
            // If the result is empty, nothing is added to the cleared tree and the method returns
            // false. Only the first returned row is used.
            List<ObeConstructProject> obeConstructProjectList = this.dataAdapterInstance.GetObeConstructProjectList(string.Empty, "01");
            if (obeConstructProjectList.Count == 0)
            {
                //没有信息表
                LogHelper.WriteLog(string.Format("没有根节点数据"));
                return false;
            }
            else
            {
                RootId = obeConstructProjectList[0].CONSTRUCT_PROJECT_ID;
                TreeNodeTag rootTag = new TreeNodeTag();
                rootTag.Id = obeConstructProjectList[0].CONSTRUCT_PROJECT_ID;
                rootTag.ParentId = string.Empty;
                rootTag.TreeInfo = rootInfo;
                // Top-level order is fixed: index 0 is the root "基本信息", index 1 is the explanation
                // node, and index 2 is the project node. ExpandNode(treeView, 2) depends on this
                // order.
                TreeNode rootNode = new TreeNode();
                rootNode.Text = "基本信息";
                rootNode.Tag = rootTag;
                rootNode.ImageIndex = 5;
                rootNode.SelectedImageIndex = 5;

                treeView.Nodes.Add(rootNode);
                //工程量清单编制说明节点
                TreeNode explainNode = new TreeNode();
                explainNode.Text = "工程量清单报价说明";
                // This Tag is a ShowPanelEm value and not a TreeNodeTag. Code that does "Tag as
                // TreeNodeTag" gets null for this node.
                explainNode.Tag = CommonHelper.ShowPanelEm.RICH_PANEL;
                explainNode.ImageIndex = 5;
                explainNode.SelectedImageIndex = 5;
                treeView.Nodes.Add(explainNode);
                //工程节点
                TreeNodeTag valueNodeTag = new TreeNodeTag();
                // The project node's own Id is empty. Its children are keyed by the project's
                // CONSTRUCT_PROJECT_ID, which is passed to AddNode.
                valueNodeTag.Id = string.Empty;
                valueNodeTag.ParentId = string.Empty;
                valueNodeTag.TreeInfo = projInfo;
                TreeNode valueTreeNode = new TreeNode();
                valueTreeNode.Text = obeConstructProjectList[0].PROJECT_NAME;
                valueTreeNode.Tag = valueNodeTag;
                valueTreeNode.ImageIndex = 1;
                // The whole subtree is built before the node is added to the TreeView.
                AddNode(valueTreeNode, obeConstructProjectList[0].CONSTRUCT_PROJECT_ID, list, treeAddList);
                treeView.Nodes.Add(valueTreeNode);
                treeView.ShowRootLines = false;

                try
                {
                    // Index 2 is the project node added just above. A failure is logged and shown
                    // to the user, but the method still returns true.
                    ExpandNode(treeView, 2);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message, e);
                    MessageBox.Show("展开节点失败，数据库数据异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return true;
            }
        }
        /// <summary>
        /// 加载项目说明
        /// </summary>
        /// <param name="richT">The rich text panel.</param>
        /// <param name="id">The node id.</param>
        public virtual void LoadExplain(RichTextBox richT, string id)
        {
            // A missing row or a NULL value shows the placeholder prompt instead of empty text.
            string sql = "select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = '" + EscapeSql(id) + "'";
            object explainText = AccessHelper.ExecuteScalar(sql, null);
            if (explainText is DBNull || explainText == null)
                richT.Text = "点击此处填写说明";
            else
                richT.Text = explainText.ToString();
        }

        /// <summary>
        /// 获取建筑面积、钢筋含量
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="rootId">The node id.</param>
        /// <param name="projName">The project name.</param>
        public virtual void GetScale(Label label, string rootId, string projName)
        {
        }

        /// <summary>
        /// 保存项目说明
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="id">The node id.</param>
        /// <returns></returns>
        public virtual int SavaExplain(string text, string id)
        {
            // Only updates an existing row and inserts nothing. It returns the affected row count,
            // so a PROJECT_ID with no row gives 0.
            string sql = "update obe_explain_table set EXPLAIN_CONTENT = '" + EscapeSql(text) + "'  where PROJECT_ID = '" + EscapeSql(id) + "'";
            return AccessHelper.ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 加载Olv类列表显示
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="olv">The olv.</param>
        /// <param name="fieldType">Type of the field.</param>
        /// <param name="headerFormatStyle">The header format style.</param>
        /// <param name="exceedLimitedPriceCount">The exceed limited price count.</param>
        public virtual void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv,
            Dictionary<string, string> fieldType, HeaderFormatStyle headerFormatStyle, out int exceedLimitedPriceCount)
        {
            ((ListView)olv).Clear();
            // Clears the items, columns, view state and the caller's fieldType dictionary, so that
            // a rebuild for a new node starts empty. fieldType is then passed to
            // LoadTableHeaderStyle.
            olv.Columns.Clear();
            olv.Reset();
            fieldType.Clear();
            string dataId = ((TreeNodeTag)treeNode.Tag).Id;
            TreeViewInfo treeInfo = ((TreeNodeTag)treeNode.Tag).TreeInfo;
            // The column set comes from the template file named by the node's TreeInfo.TempFile in
            // ConfigWorkPath.
            List<OLVColumn> list = dataAdapterInstance.LoadTableHeaderStyle(Path.Combine(ConfigWorkPath, treeInfo.TempFile), headerFormatStyle, fieldType);
            foreach (OLVColumn oc in list)
            {
                olv.Columns.Add(oc);
            }
            string levelIdentify = "0";//是否为第四级节点
            // The level is read from the parent's icon. Icon 3 is set by AddNode for every kind
            // other than "02", and by AddFourthNode/ImportExcel only for imported nodes, so
            // children of a non-imported "03" node (icon 4) keep "0".
            if (treeNode.Parent != null && treeNode.Parent.ImageIndex == 3)
            {
                levelIdentify = "1";
            }
            dataAdapterInstance.GetBillTableByCurrentNode(treeInfo.Sql, treeInfo.TypeName, dataId, levelIdentify, olv);
            SetViewStyle(treeInfo.TypeName, olv);
            // This base version always reports 0.
            exceedLimitedPriceCount = 0;
        }

        /// <summary>
        /// 判断节点是否已导入
        /// </summary>
        /// <param name="id">The node id.</param>
        /// <returns></returns>
        public virtual bool IsHaveData(string id)
        {
            bool isHave = false;
            //查找工程导入表，并判断是否有导入的数据
            string sql = "select count(*) from obe_construct_project where IS_IMPORT = 'Y' and CONSTRUCT_PROJECT_ID = '" + EscapeSql(id) + "'";
            // count(*) is 0 or more, so a result above 0 means the row with this id is flagged
            // IS_IMPORT = 'Y'.
            int isImport = Convert.ToInt32(AccessHelper.ExecuteScalar(sql, null));
            if (!(isImport > 0))
                isHave = false;
            else
                isHave = true;
            return isHave;
        }

        /// <summary>
        /// 导出工程量Xml
        /// </summary>
        /// <param name="savePath">保存路径.</param>
        public virtual void ExportBill(string savePath)
        {
            // Reads only the first line of the export config file, using the system default
            // encoding, and splits it on ';'. An empty file throws IndexOutOfRangeException here.
            // Any count of parts other than 3 is only logged, e.g. "a;b" gives 2 parts and no
            // export.
            string[] projectArray = File.ReadAllLines(Path.Combine(ConfigWorkPath, this.ExcelHelper.ExportBillFileName), Encoding.Default)[0].Split(';');
            if (projectArray.Length == 3)
                this.dataAdapterInstance.ExportToXml(projectArray, savePath);
            else
                LogHelper.WriteLog(string.Format("导出清单" + this.ExcelHelper.ExportBillFileName + "配置文件错误"));
        }


        /// <summary>
        /// 统计工程
        /// </summary>
        /// <param name="feePath">费用文件路径.</param>
        /// <param name="projectId">工程节点Id.</param>
        public virtual void StatisticsProject(string feePath, string projectId)
        {
            // Passes straight through to the data adapter.
            this.dataAdapterInstance.StatisticsProject(feePath, projectId);
        }

        /// <summary>
        /// Excel导入
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        public virtual void ImportExcel(TreeView treeView)
        {
            // Needs a selected node with a TreeNodeTag and at least one child. The first child
            // becomes selected after the icon is refreshed from the import flag.
            TreeNode treeNode = treeView.SelectedNode;
            TreeNodeTag nodeTag = treeNode.Tag as TreeNodeTag;
            treeNode.ImageIndex = IsHaveData(nodeTag.Id) ? 3 : 4;
            treeNode.SelectedImageIndex = treeNode.ImageIndex;
            treeView.SelectedNode = treeNode.Nodes[0];
        }

        /// <summary>
        /// 获取工程信息
        /// </summary>
        /// <param name="infoCode">工程信息编号.</param>
        /// <returns></returns>
        public virtual string GetProjectInfo(string infoCode)
        {
            // Returns an empty string for a missing row or a NULL content.
            string sql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = '" + EscapeSql(infoCode) + "'";
            object explainText = AccessHelper.ExecuteScalar(sql, null);
            if (explainText is DBNull || explainText == null)
                return "";
            else
                return explainText.ToString();
        }


        /// <summary>
        /// 查询总价信息
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllPriceInfo()
        {
            Dictionary<string, string> priceDic = new Dictionary<string, string>();
            // Reads only the first KIND='01' row. Each total column is copied as text only if the
            // table has that column, so missing columns become missing keys.
            string sql = "select * from obe_construct_project where KIND='01'";
            DataTable dt = AccessHelper.ExecuteDatable(sql, null);
            if (dt == null || dt.Rows.Count <= 0)
                return priceDic;
            else
            {
                if (dt.Columns.Contains("TOTAL"))
                {
                    priceDic.Add("TOTAL", dt.Rows[0]["TOTAL"].ToString());
                }
                if (dt.Columns.Contains("GFEE"))
                {
                    priceDic.Add("GFEE", dt.Rows[0]["GFEE"].ToString());
                }
                if (dt.Columns.Contains("SAFE_FEE"))
                {
                    priceDic.Add("SAFE_FEE", dt.Rows[0]["SAFE_FEE"].ToString());
                }
                if (dt.Columns.Contains("SHUIJIN_TOTAL"))
                {
                    priceDic.Add("SHUIJIN_TOTAL", dt.Rows[0]["SHUIJIN_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("CUOSHI_TOTAL"))
                {
                    priceDic.Add("CUOSHI_TOTAL", dt.Rows[0]["CUOSHI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("SHITI_TOTAL"))
                {
                    priceDic.Add("SHITI_TOTAL", dt.Rows[0]["SHITI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("QTXM_TOTAL"))
                {
                    priceDic.Add("QTXM_TOTAL", dt.Rows[0]["QTXM_TOTAL"].ToString());
                }
                return priceDic;
            }
        }

        /// <summary>
        /// 更新数据库的数据
        /// </summary>
        /// <param name="rowObject">数据对象.</param>
        /// <param name="name">属性名称.</param>
        /// <param name="type">节点类型.</param>
        public virtual int UpdataOperation(object rowObject, string name, string type)
        {
            // Returns whatever SetData reports. This layer adds no checks.
            return dataAdapterInstance.SetData(rowObject, name, type);
        }

        /// <summary>
        /// 判断未导入Excel的工程量是否超出限价
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual bool IsExceedLimitPriceSql(string sql)
        {
            bool isExceed = false;
            try
            {
                // A null or empty query counts as not exceeded.
                if (string.IsNullOrEmpty(sql))
                {
                    return false;
                }
                DataTable dt = AccessHelper.ExecuteDatable(sql, null);
                if (dt != null)
                {
                    // The key is set only when the first column holds unique, non-null values.
                    try
                    {
                        dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (DataException)
                    {
                    }
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Tables without both PRICE and LIMITED_PRICE columns never count as
                        // exceeded. Rows where either value is NULL or empty are skipped.
                        if (dt.Columns.Contains("PRICE") && dt.Columns.Contains("LIMITED_PRICE"))
                        {
                            if (!(row["PRICE"] is DBNull) && !string.IsNullOrEmpty(row["PRICE"].ToString()) && !(row["LIMITED_PRICE"] is DBNull) && !string.IsNullOrEmpty(row["LIMITED_PRICE"].ToString()))
                            {
                                // Compares as doubles and stops at the first row over the limit,
                                // e.g. PRICE "120" against LIMITED_PRICE 100 returns true. Text
                                // that does not parse throws, is caught below, and gives false
                                // because isExceed is still unset.
                                if (Convert.ToDouble(row["PRICE"].ToString()) > Convert.ToDouble(row["LIMITED_PRICE"]))
                                {
                                    isExceed = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex);
            }
            return isExceed;
        }

        /// <summary>
        /// 判断工程量是否超出限价
        /// </summary>
        /// <param name="dataId">清单节点Id.</param>
        /// <returns></returns>
        public virtual bool IsExceedLimitPrice(string dataId)
        {
            bool isExceed = false;
            try
            {
                // Checks every bill row of one node. DataTable column lookup falls back to a
                // case-insensitive match, so "price" in the query is read as row["PRICE"].
                string sql = "select price,LIMITED_PRICE from " + "obe_bill_table" + " where PROJECT_ID = '" + EscapeSql(dataId) + "'";
                DataTable dt = AccessHelper.ExecuteDatable(sql, null);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (!(row["PRICE"] is DBNull) && !string.IsNullOrEmpty(row["PRICE"].ToString()) && !(row["LIMITED_PRICE"] is DBNull) && !string.IsNullOrEmpty(row["LIMITED_PRICE"].ToString()))
                        {
                            // The first row whose price is above its limit ends the loop with
                            // true. Parse or query errors are logged and give false.
                            if (Convert.ToDouble(row["PRICE"].ToString()) > Convert.ToDouble(row["LIMITED_PRICE"]))
                            {
                                isExceed = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex);
            }
            return isExceed;
        }

        /// <summary>
        /// 树双击删除节点
        /// </summary>
        /// <param name="treeNodeTag">节点信息.</param>
        public virtual void DeleteNode(TreeNodeTag treeNodeTag)
        {
            List<string> strList = new List<string>();
            //删除相关联数据
            this.DeleteRelevancyData(treeNodeTag.Id);
            // For a kind "02" node its child project rows are removed too. Other kinds delete only
            // their own row.
            if (treeNodeTag.TreeInfo.KinId == "02")//单位工程
            {
                //接下来删除工程节点和单位节点
                strList.Add("DELETE FROM obe_construct_project WHERE PARENT_ID = '" + EscapeSql(treeNodeTag.Id) + "'");
            }
            strList.Add("DELETE FROM obe_construct_project WHERE CONSTRUCT_PROJECT_ID= '" + EscapeSql(treeNodeTag.Id) + "'");
            // The statements run one by one, children before the node itself, and each result
            // count is ignored.
            foreach (string item in strList)
            {
                AccessHelper.ExecuteNonQuery(item, null);
            }
        }
    }
}
