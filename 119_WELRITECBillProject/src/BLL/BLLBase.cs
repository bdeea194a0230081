/*
 * Builds and drives the bill-project tree view and list view over an Access database.
 * LoadTreeViewForXml reads node templates from XML under ConfigWorkPath and adds three top-level
 * nodes. It grows the project branch by querying obe_construct_project for the children of each
 * id, and AddFourthNode hangs the configured extra nodes under kind "03" leaves. LoadOlvOpreation
 * asks DataAdapterInstance for a node's column headers and rows and then sorts them. The other
 * members read or write explanation text, project info, price totals and limit checks through
 * AccessHelper with positional parameters, or delete a node and its related data. ConfigWorkPath,
 * DataAdapterInstance and ExcelHelper must be set before use, and LoadTreeViewForXml must run
 * before AddFourthNode because it fills treeAddList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BillProject.DataModel;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DAL;
using ObjectListViewEx;
using System.Data;
using System.Data.OleDb;
using WELRITEC.BillProject.Model;
using Comm.Library.Log;
using WELRITEC.BillProject.DAL.AdapterDAL;
using WELRITEC.BaseModel;
using System.IO;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BillProject.BLL
{
    /// <summary>
    /// Base for bill business logic bound to one Excel helper type; subclasses supply ExcelHelper
    /// and BillType and may override the virtual tree, list, save and delete steps.
    /// </summary>
    public abstract class BLLBase<T> : IBLL<T>, IBase where T : IExcelHelper
    {
        /// <summary>
        /// 初始化树时，统一添加的节点
        /// </summary>
        protected List<TreeViewInfo> treeAddList;
        /// <summary>
        /// 是否替换供应商标示
        /// </summary>
        private bool isChangeSupplier = false;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        protected BLLBase() { }
        #endregion

        #region IBLL<T> 成员
        /// <summary>
        /// 当前BLL所使用的excelhelper
        /// </summary>
        public abstract T ExcelHelper { get; set; }
        #endregion

        #region IBLLLogic<T> 成员

        /// <summary>
        /// 清单类型
        /// </summary>
        public abstract string BillType { get; }
        public BidFileIndexItem MainFileItem { get; set; }
        /// <summary>
        /// Assigned by LoadTreeViewForXml from the first kind "01" project; null until a tree has
        /// loaded.
        /// </summary>
        public virtual string RootId { get; set; }
        #region
        /// <summary>
        /// 展开节点到指定级数
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="expandId"></param>
        private void ExpandNode(TreeView tv, int expandId)
        {
            // Expands every level under the node at index expandId, then collapses each
            // grandchild, so the node, its children and its grandchildren stay visible while
            // deeper levels are hidden. An index past the root count throws, which
            // LoadTreeViewForXml catches.
            tv.Nodes[expandId].ExpandAll();
            foreach (TreeNode parentNode in tv.Nodes[expandId].Nodes)//子节点
            {
                foreach (TreeNode childrenNode in parentNode.Nodes)//孙子节点
                    childrenNode.Collapse();
            }
        }
        /// <summary>
        /// Recursively adds the child projects of dataId under treeNode, matching each row's KIND
        /// to a template in treeInfoList. When dataId has no children the node is a leaf and goes
        /// to AddFourthNode. The treeAddList parameter is only passed down; AddFourthNode reads the
        /// field of the same name.
        /// </summary>
        private void AddNode(TreeNode treeNode, string dataId, List<TreeViewInfo> treeInfoList, List<TreeViewInfo> treeAddList)
        {
            string sql = "select * from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@PARENT_ID", dataId ?? string.Empty));
            if (dt.Rows.Count == 0)
                AddFourthNode(treeNode, dataId);
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    TreeNodeTag ttag = new TreeNodeTag();
                    // The template decides the node's kind and later the header file and query
                    // used when the node is selected.
                    TreeViewInfo tviTemp = treeInfoList.Find(c => c.KinId == row["KIND"].ToString());
                    // A row whose KIND has no template is skipped; its siblings are still added.
                    if (tviTemp == null)
                    {
                        LogHelper.WriteLog(string.Format("没有{0}节点模板", row["KIND"]));
                        continue;
                    }
                    ttag.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                    ttag.ParentId = row["PARENT_ID"].ToString();
                    ttag.TreeInfo = tviTemp;

                    TreeNode node = new TreeNode();
                    node.Text = row["PROJECT_NAME"].ToString();
                    node.Tag = ttag;
                    // Kind "02" rows get image 2 and all other kinds get image 3; AddFourthNode
                    // may later switch a kind "03" leaf to 3 or 4.
                    node.ImageIndex = tviTemp.KinId == "02" ? 2 : 3;
                    node.SelectedImageIndex = node.ImageIndex;
                    treeNode.Nodes.Add(node);

                    DataTable dts = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@PARENT_ID", dataId ?? string.Empty));
                    if (dts.Rows.Count > 0)
                    {
                        // Descends with this row's id as the new parent id, so building the tree
                        // costs at least one query per node.
                        AddNode(node, row["CONSTRUCT_PROJECT_ID"].ToString(), treeInfoList, treeAddList);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 设置视图风格
        /// </summary>
        /// <param name="olv"></param>
        protected virtual void SetViewStyle(string className, ObjectListView olv, HeaderFormatStyle headerFormatStyle)
        {
            // The sort column defaults to SORT_NO; ProjectInformaiton sorts by INFO_ID and Device
            // by Id. If the list has no column with that name, the cast yields null and no sort is
            // applied.
            string sortTemp = "SORT_NO";
            if (className == "ProjectInformaiton")
                sortTemp = "INFO_ID";
            if (className.Equals("Device"))
                sortTemp = "Id";
            OLVColumn sortColumn = olv.Columns[sortTemp] as OLVColumn;
            if (sortColumn != null)
                olv.Sort(sortColumn);
        }
        /// <summary>
        /// 删除相关联的数据
        /// </summary>
        /// <param name="id"></param>
        protected virtual void DeleteRelevancyData(string id)
        {
            // Deletes Excel-helper data only one level deep. With no child projects, the data of
            // id itself is deleted; otherwise each direct child's data is deleted and id's own is
            // not. For example, a section with children A and B calls DeletData for A and B only.
            string sql = "select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@PARENT_ID", id ?? string.Empty));
            if (dt.Rows.Count == 0)
                ExcelHelper.DeletData(id);
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    ExcelHelper.DeletData(row[0].ToString());
                }
            }
        }

        #region 加载树，可能需要继承时修改

        /// <summary>
        /// 加载树添加四级节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="dataId"></param>
        protected virtual void AddFourthNode(TreeNode treeNode, string dataId)
        {
            // Only kind "03" nodes get the extra children; the tag must be a TreeNodeTag with
            // TreeInfo set, or this line throws. Image 3 marks a node with imported data and image
            // 4 one without, as decided by IsHaveData.
            if ((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03")
                return;
            treeNode.ImageIndex = IsHaveData(dataId) ? 3 : 4;
            treeNode.SelectedImageIndex = treeNode.ImageIndex;

            // Adds one child per entry of treeAddList, each carrying the parent's id and the
            // entry's template, so every such child loads data for the same project.
            foreach (TreeViewInfo item in treeAddList)
            {
                TreeNodeTag tnt = new TreeNodeTag();
                tnt.Id = dataId;
                TreeViewInfo tviTemp = item;
                tnt.TreeInfo = tviTemp;

                TreeNode tnc = new TreeNode();
                tnc.Text = item.ProjectName;
                tnc.Tag = tnt;
                tnc.ImageIndex = 5;
                tnc.SelectedImageIndex = 5;
                treeNode.Nodes.Add(tnc);
            }
        }
        #endregion
        /// <summary>
        /// 当前清单配置Mdb路径
        /// </summary>
        public string MdbWorkPath
        {
            get;
            set;
        }

        /// <summary>
        /// 当前清单配置路径
        /// </summary>
        public string ConfigWorkPath
        {
            // Folder holding TreeViewInfo.xml, TreeViewInfoAddNode.xml, the table header templates
            // and the export config; Path.Combine throws if it is null.
            get;
            set;
        }
        /// <summary>
        /// 当前清单数据适配器
        /// </summary>
        public IBillDataAdapter<IExcelHelper> DataAdapterInstance
        {
            // Used for the supplier update, project lists, headers, table rows, export, statistics
            // and cell edits, so it must be set before any of those calls.
            get;
            set;
        }


        /// <summary>
        /// 从Xml文件加载树结构
        /// </summary>
        /// <param name="treeView">待填充的树</param>
        /// <returns>成功返回true,没有节点返回false</returns>
        public virtual bool LoadTreeViewForXml(TreeView treeView)
        {
            // Clearing first lets the method be called again to rebuild the tree from current
            // data.
            treeView.Nodes.Clear();
            // TreeViewInfo.xml holds one template per KinId; kind "01" backs the basic-information
            // node and kind "00" backs the project root node.
            List<TreeViewInfo> tviList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfo.xml"), "Data");
            treeAddList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfoAddNode.xml"), "Data");
            TreeViewInfo tviTemp = tviList.Find(tl => tl.KinId == "01");
            TreeViewInfo tviSpTemp = tviList.Find(tl => tl.KinId == "00");
            // The supplier update runs once per instance, on the first tree load; later reloads
            // skip it.
            if (!isChangeSupplier)
            {
                DataAdapterInstance.UpdataSupplier();
                isChangeSupplier = true;
            }
            List<ObeConstructProject> list = DataAdapterInstance.GetObeConstructProjectList(string.Empty, "01");
            // With no root project the tree stays empty and false is returned.
            if (list.Count == 0)
            {
                LogHelper.WriteLog("没有根节点数据");
                return false;
            }
            else
            {
                //RootId只能在这赋值
                RootId = list[0].CONSTRUCT_PROJECT_ID;

                // The basic-information node reuses the root project id, so its list shows that
                // project's data.
                TreeNodeTag tagTemp = new TreeNodeTag();
                tagTemp.Id = list[0].CONSTRUCT_PROJECT_ID;
                tagTemp.ParentId = string.Empty;
                tagTemp.TreeInfo = tviTemp;
                TreeNode nodeTemp = new TreeNode();
                nodeTemp.Text = "基本信息";
                nodeTemp.Tag = tagTemp;
                nodeTemp.ImageIndex = 5;
                nodeTemp.SelectedImageIndex = 5;
                treeView.Nodes.Add(nodeTemp);

                TreeNode nodeTempToBill = new TreeNode();
                nodeTempToBill.Text = "工程量清单报价说明";
                // This node's Tag is a panel enum rather than a TreeNodeTag, so a code path that
                // casts its tag with "as TreeNodeTag" gets null.
                nodeTempToBill.Tag = BillCommonHelper.ShowPanelEm.RICH_PANEL;
                nodeTempToBill.ImageIndex = 5;
                nodeTempToBill.SelectedImageIndex = 5;
                treeView.Nodes.Add(nodeTempToBill);

                TreeNodeTag tagNameTemp = new TreeNodeTag();
                tagNameTemp.Id = string.Empty;
                tagNameTemp.ParentId = string.Empty;
                tagNameTemp.TreeInfo = tviSpTemp;
                TreeNode nodeTemp1 = new TreeNode();
                nodeTemp1.Text = list[0].PROJECT_NAME;
                nodeTemp1.Tag = tagNameTemp;
                nodeTemp1.ImageIndex = 1;

                // Children are built before the root node is added to the view.
                AddNode(nodeTemp1, list[0].CONSTRUCT_PROJECT_ID, tviList, treeAddList);
                treeView.Nodes.Add(nodeTemp1);
                treeView.ShowRootLines = false;

                try
                {
                    // Index 2 is the project node, the third node added, after the
                    // basic-information and explanation nodes.
                    ExpandNode(treeView, 2);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show("展开节点失败，数据库数据异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return true;
            }
        }

        /// <summary>
        /// 加载说明富文本输入框
        /// </summary>
        public virtual void LoadExplain(RichTextBox richT, string id)
        {
            string sql = "select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = ?";
            // A missing row (null) and a NULL column both show the placeholder prompt text.
            object value = AccessHelper.ExecuteScalar(sql, new OleDbParameter("@PROJECT_ID", id ?? string.Empty));
            if (value is System.DBNull)
                richT.Text = "点击此处填写说明";
            else if (value == null)
                richT.Text = "点击此处填写说明";
            else
                richT.Text = value.ToString();
        }
        public virtual void GetScale(Label label, string rootId, string projName)
        {
        }
        /// <summary>
        /// 保存富文本输入框内容
        /// </summary>
        /// <param name="text"></param>
        /// <param name="id"></param>
        /// <returns>成功更新的行数</returns>
        public virtual int SavaExplain(string text, string id)
        {
            string sql = "update obe_explain_table set EXPLAIN_CONTENT = ?  where PROJECT_ID = ?";
            // OleDb binds ? markers by position, so the content parameter must come before the id.
            // Only an existing row is updated; if none matches, 0 is returned and nothing is
            // inserted.
            return AccessHelper.ExecuteNonQuery(sql, new OleDbParameter("@EXPLAIN_CONTENT", text ?? string.Empty), new OleDbParameter("@PROJECT_ID", id ?? string.Empty));
        }
        /// <summary>
        /// 加载olv数据
        /// </summary>
        public virtual void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv, Dictionary<string, string> fieldType, HeaderFormatStyle headerFormatStyle, out List<string> editColumns, out int exceedLimitedPriceCount)
        {
            ((System.Windows.Forms.ListView)olv).Clear();
            // The list is fully reset and fieldType emptied so that the adapter can refill both
            // for the new node.
            olv.Columns.Clear();
            olv.Reset();
            fieldType.Clear();
            string rootId = (treeNode.Tag as TreeNodeTag).Id;
            TreeViewInfo tinTemp = (treeNode.Tag as TreeNodeTag).TreeInfo;
            // Headers come from the template file named by the node's TreeInfo; the adapter also
            // fills fieldType and returns the editable column names through editColumns.
            IEnumerable<OLVColumn> olvArray = DataAdapterInstance.LoadTableHeaderStyle(Path.Combine(ConfigWorkPath, tinTemp.TempFile), fieldType, out editColumns);
            foreach (OLVColumn column in olvArray)
            {
                olv.Columns.Add(column);
            }
            // The adapter receives "1" when the parent node shows image 3 and "0" otherwise.
            string treeParentNode = "0";
            if (treeNode.Parent != null && treeNode.Parent.ImageIndex == 3)
                treeParentNode = "1";

            DataAdapterInstance.GetBillTableByCurrentNode(tinTemp.Sql, tinTemp.TypeName, rootId, treeParentNode, olv);
            SetViewStyle(tinTemp.TypeName, olv, headerFormatStyle);
            // This base version does no limit-price counting and always reports 0.
            exceedLimitedPriceCount = 0;
        }
        /// <summary>
        /// 该节点下是否含有清单子项
        /// </summary>
        /// <param name="id">节点ID</param>
        /// <returns>true：含有 false：没有</returns>
        public virtual bool IsHaveData(string id)
        {
            // True only when the project row exists with IS_IMPORT = 'Y'.
            string sql = "select count(*) from obe_construct_project where IS_IMPORT = 'Y' and CONSTRUCT_PROJECT_ID = ?";
            int count = Convert.ToInt32(AccessHelper.ExecuteScalar(sql, new OleDbParameter("@CONSTRUCT_PROJECT_ID", id ?? string.Empty)));
            return count > 0 ? true : false;
        }
        /// <summary>
        /// 导出工程量清单
        /// </summary>
        /// <param name="savePath"></param>
        public virtual void ExportBill(string savePath)
        {
            // Only the first line of the export config is read and split on ';'. It must give
            // exactly three parts, such as "a;b;c", or only a log entry is written. An empty file
            // makes the [0] index throw.
            string[] inforTempSaveCode = File.ReadAllLines(Path.Combine(ConfigWorkPath, ExcelHelper.ExportBillFileName), System.Text.Encoding.Default)[0].Split(';');
            if (inforTempSaveCode.Length == 3)
                DataAdapterInstance.ExportToXml(inforTempSaveCode, savePath);
            else
                LogHelper.WriteLog(string.Format("导出清单" + ExcelHelper.ExportBillFileName + "配置文件错误"));
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="feePath"></param>
        public virtual void StatisticsProject(string feePath, string projectId)
        {
            DataAdapterInstance.StatisticsProject(feePath, projectId);
        }
        public virtual void ImportExcel(TreeView treeView)
        {
            // Requires a selected node with a TreeNodeTag and at least one child. Its image is
            // refreshed to 3 or 4, and the selection moves to its first child.
            TreeNode node = treeView.SelectedNode;
            TreeNodeTag tag = node.Tag as TreeNodeTag;
            node.ImageIndex = IsHaveData(tag.Id) ? 3 : 4;
            node.SelectedImageIndex = node.ImageIndex;
            treeView.SelectedNode = node.Nodes[0];
        }
        public virtual string GetProjectInfo(string infoCode)
        {
            string sql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = ?";
            object value = AccessHelper.ExecuteScalar(sql, new OleDbParameter("@INFO_CODE", infoCode ?? string.Empty));
            // No row (null) and a NULL column both yield an empty string.
            if (value is DBNull)
                return "";
            return value == null ? "" : value.ToString();
        }
        /// <summary>
        /// 获取所有根节点下的，总造价，规费，安措费，税金，措施费，暂列金额，其他项目费用
        /// </summary>
        /// <returns>key:列的名称，value：列的值</returns>
        public Dictionary<string, string> GetAllPriceInfo()
        {
            Dictionary<string, string> moneyInfoDic = new Dictionary<string, string>();
            // Every kind "01" row is read, but only the first row's values are used. A key is
            // added only if its column exists, and no rows gives an empty dictionary.
            string sql = "select * from obe_construct_project where KIND='01'";
            DataTable dt = AccessHelper.ExecuteDatable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Columns.Contains("TOTAL"))
                {
                    moneyInfoDic.Add("TOTAL", dt.Rows[0]["TOTAL"].ToString());
                }
                if (dt.Columns.Contains("GFEE"))
                {
                    moneyInfoDic.Add("GFEE", dt.Rows[0]["GFEE"].ToString());
                }
                if (dt.Columns.Contains("SAFE_FEE"))
                {
                    moneyInfoDic.Add("SAFE_FEE", dt.Rows[0]["SAFE_FEE"].ToString());
                }
                if (dt.Columns.Contains("SHUIJIN_TOTAL"))
                {
                    moneyInfoDic.Add("SHUIJIN_TOTAL", dt.Rows[0]["SHUIJIN_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("CUOSHI_TOTAL"))
                {
                    moneyInfoDic.Add("CUOSHI_TOTAL", dt.Rows[0]["CUOSHI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("SHITI_TOTAL"))
                {
                    moneyInfoDic.Add("SHITI_TOTAL", dt.Rows[0]["SHITI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("QTXM_TOTAL"))
                {
                    moneyInfoDic.Add("QTXM_TOTAL", dt.Rows[0]["QTXM_TOTAL"].ToString());
                }
                return moneyInfoDic;
            }
            return moneyInfoDic;
        }
        /// <summary>
        /// 更新条目信息
        /// </summary>
       public virtual int UpdataOperation(object rowObject, string name, string type)
        {
            // The adapter writes the edited value named by name and type from rowObject and
            // returns its count.
            return DataAdapterInstance.SetData(rowObject, name, type);
        }
       public virtual bool IsExceedLimitPriceSql(string sql)
       {
           bool IsExceedLimited = false;
           try
           {
               // An empty query means no check, so the result is false.
               if (string.IsNullOrEmpty(sql))
                   return false;
               DataTable dt = AccessHelper.ExecuteDatable(sql);
               if (dt.Rows.Count > 0)
               {
                   // A row counts only when both PRICE and LIMITED_PRICE are non-empty; if either
                   // column is missing, no row passes. Example: PRICE 120 with LIMITED_PRICE 100
                   // gives true, and 100 with 100 gives false. A value that does not parse throws,
                   // which is logged and leaves the result false.
                   if (dt.Rows.Cast<DataRow>().Where(dr => dt.Columns.Contains("PRICE") && dt.Columns.Contains("LIMITED_PRICE"))
                       .Where(dr => !(dr["PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["PRICE"].ToString())
                           && !(dr["LIMITED_PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["LIMITED_PRICE"].ToString()))
                       .Any(dr => Convert.ToDouble(dr["PRICE"].ToString()) > Convert.ToDouble(dr["LIMITED_PRICE"])))
                   {
                       //超过了限价
                       IsExceedLimited = true;
                   }
               }
           }
           catch (Exception ex) { LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex); }
           return IsExceedLimited;
       }
       public virtual bool IsExceedLimitPrice(string dataId)
       {
           bool IsExceedLimited = false;
           try
           {
               // Applies the same test as IsExceedLimitPriceSql to one project's bill rows;
               // DataTable column lookups ignore case, so the "price" column is found as PRICE.
               string sql = "select price,LIMITED_PRICE from obe_bill_table where PROJECT_ID = ?";
               DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@PROJECT_ID", dataId ?? string.Empty));
               if (dt != null && dt.Rows.Count > 0)
               {
                   if (dt.Rows.Cast<DataRow>().Where(dr => !(dr["PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["PRICE"].ToString())
                           && !(dr["LIMITED_PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["LIMITED_PRICE"].ToString()))
                       .Any(dr => Convert.ToDouble(dr["PRICE"].ToString()) > Convert.ToDouble(dr["LIMITED_PRICE"])))
                   {
                       //超过了限价
                       IsExceedLimited = true;
                   }
               }
           }
           catch (Exception ex) { LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex); }
           return IsExceedLimited;
       }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="treeNodeTag"></param>
       public virtual void DeleteNode(TreeNodeTag treeNodeTag)
       {
           List<string> sqlList = new List<string>();
           // Related data goes first because DeleteRelevancyData finds the children by PARENT_ID,
           // and the statements below remove those rows.
           DeleteRelevancyData(treeNodeTag.Id);
           // For kind "02" nodes the direct child rows are removed too; deeper rows are not.
           if (treeNodeTag.TreeInfo.KinId == "02")
           {
               sqlList.Add("DELETE FROM obe_construct_project WHERE PARENT_ID = ?");
           }
           sqlList.Add("DELETE FROM obe_construct_project WHERE CONSTRUCT_PROJECT_ID= ?");
           foreach (string sql in sqlList)
           {
               // Each statement takes one positional parameter, the node id.
               AccessHelper.ExecuteNonQuery(sql, new OleDbParameter("@ID", treeNodeTag.Id ?? string.Empty));
           }
       }
        #endregion
    }
}
