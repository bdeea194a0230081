/*
 * Provides the shared cost-management logic for a WinForms bill editor that keeps its data in an
 * Access database reached through AccessHelper. LoadTreeViewForXml reads node templates from XML
 * files under ConfigWorkPath. AddNode then walks obe_construct_project by PARENT_ID to build the
 * tree, and AddFourthNode hangs template child nodes under KinId "03" leaves. Each node carries a
 * TreeNodeTag whose Id and TreeInfo later drive LoadOlvOpreation, which fills an ObjectListView
 * through DataAdapterInstance. The treeAddList field is set by LoadTreeViewForXml and read by
 * AddFourthNode, so the tree has to be built through that method. Deletion, explanation text,
 * limit-price checks and cost totals work directly on the Access tables.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.BillProject.ExcelModel;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.BillProject.BLL
{

    /// <summary>
    /// 描述：造价管理基类，所有关于造价的数据操作均需要继承此类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BLLBase<T> : IBLL<T>, IBase where T : IExcelHelper
    {
        /// <summary>
        /// 添加树节点 
        /// </summary>
        protected List<TreeViewInfo> treeAddList = null;

        /// <summary>
        /// 标记是否已经更新了供应商
        /// </summary>
        private bool isChangeSupplier = false;

        /// <summary>
        ///业务接口实例化属性
        /// </summary>
        public BidFileIndexItem MainFileItem
        {
            get;
            set;
        }

        /// <summary>
        /// Set by LoadTreeViewForXml to the CONSTRUCT_PROJECT_ID of the first root record, which
        /// has an empty parent and KIND "01".
        /// </summary>
        public virtual string RootId
        {
            get;
            set;
        }

        /// <summary>
        /// Excel实例化属性
        /// </summary>
        public abstract T ExcelHelper
        {
            get;
            set;
        }

        /// <summary>
        /// 造价类型
        /// </summary>
        public abstract string BillType { get; }

        /// <summary>
        ///展开指定节点，并折叠其第三层节点
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="expandId"></param>
        private void ExpandNode(TreeView tv, int expandId)
        {
            // Expands the whole subtree of the top-level node at expandId, then collapses each
            // grandchild, so only the node, its children and its grandchildren stay visible.
            // expandId comes from IndexOf, which gives -1 for a node not in the tree; the indexer
            // then throws, and LoadTreeViewForXml catches that.
            tv.Nodes[expandId].ExpandAll();
            foreach (TreeNode item in tv.Nodes[expandId].Nodes)
            {
                foreach (TreeNode item1 in item.Nodes)
                {
                    item1.Collapse();
                }
            }
        }

        /// <summary>
        /// 构建树
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="dataId"></param>
        private void AddNode(TreeNode treeNode, string dataId, List<TreeViewInfo> treeInfoList, List<TreeViewInfo> treeAddList)
        {
            // OleDb binds each '?' marker by position, so the parameter name only labels the
            // value. A null dataId is sent as an empty string.
            string strSql = "select * from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(strSql, new OleDbParameter[] { new OleDbParameter("@PARENT_ID", dataId ?? string.Empty) });
            // With no child rows, dataId is a leaf, and AddFourthNode decides whether it gets
            // template child nodes.
            if (dt.Rows.Count == 0)
            {
                AddFourthNode(treeNode, dataId);
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                TreeNodeTag treeTag = new TreeNodeTag();
                // The row's KIND picks its node template, by KinId, from the list read from
                // TreeViewInfo.xml.
                TreeViewInfo info = treeInfoList.Find(c => c.KinId == row["KIND"].ToString());
                if (info == null)
                {
                    LogHelper.WriteLog(string.Format("没有{0}节点模板", row["KIND"]));
                    // If a KIND has no template, only this row is logged and skipped, and the
                    // remaining siblings of this parent are still added.
                    continue;
                }

                treeTag.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                treeTag.ParentId = row["PARENT_ID"].ToString();
                treeTag.TreeInfo = info;
                TreeNode childNode = new TreeNode();
                childNode.Text = row["PROJECT_NAME"].ToString();
                childNode.Tag = treeTag;
                // KIND "02" rows get image 2 and all others get image 3; AddFourthNode may later
                // set a KinId "03" leaf to 3 or 4.
                childNode.ImageIndex = info.KinId == "02" ? 2 : 3;
                childNode.SelectedImageIndex = childNode.ImageIndex;
                treeNode.Nodes.Add(childNode);

                DataTable dtEx = AccessHelper.ExecuteDatable(strSql, new OleDbParameter[] { new OleDbParameter("@PARENT_ID", dataId ?? string.Empty) });
                if (dtEx.Rows.Count > 0)
                {
                    // Recurses with this row's CONSTRUCT_PROJECT_ID as the next parent, so the
                    // tree grows depth first in the order the rows are returned.
                    this.AddNode(childNode, row["CONSTRUCT_PROJECT_ID"].ToString(), treeInfoList, treeAddList);
                }
            }

        }

        /// <summary>
        /// 按主序号列对列表控件排序
        /// </summary>
        /// <param name="className">当前构建树选中的说明</param>
        /// <param name="olv"></param>
        protected virtual void SetViewStyle(string className, ObjectListView olv, HeaderFormatStyle headerFormatStyle)
        {
            // SORT_NO is the default sort column, and the two type names below switch it to
            // INFO_ID or Id. The name has to match a column key set when the headers were loaded;
            // if none matches, the lookup and cast give null and the list stays unsorted.
            string column = "SORT_NO";
            if (className == "ProjectInformaiton")
                column = "INFO_ID";

            if (className.Equals("Device"))
                column = "Id";

            OLVColumn colForPrimaryIndex = olv.Columns[column] as OLVColumn;
            if (colForPrimaryIndex != null)
                olv.Sort(colForPrimaryIndex);
        }
        /// <summary>
        /// 删除关联表数据
        /// </summary>
        /// <returns></returns>
        protected virtual void DeleteRelevancyData(string id)
        {

            // Only one level of children is read. With no children the node's own id is passed to
            // DeletData; otherwise each direct child id is passed instead, and grandchildren are
            // not looked up.
            string strSql = "select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(strSql, new OleDbParameter[] { new OleDbParameter("@PARENT_ID", id ?? string.Empty) });
            if (dt.Rows.Count == 0)
            {
                ExcelHelper.DeletData(id);
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                ExcelHelper.DeletData(row[0].ToString());
            }

        }
        /// <summary>
        /// 添加文件子节点
        /// </summary>
        /// <param name="treeNode">第三节节点</param>
        /// <param name="dataId">第三节点数据的ID</param>
        protected virtual void AddFourthNode(TreeNode treeNode, string dataId)
        {
            // Only KinId "03" nodes get template children, and any other leaf is left unchanged.
            // The node's Tag has to be a TreeNodeTag here.
            if ((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03")
                return;

            // Image 3 marks a node whose record has IS_IMPORT = 'Y' and image 4 one without.
            // LoadOlvOpreation checks for image 3 on a parent to decide whether to load matched
            // rows.
            treeNode.ImageIndex = IsHaveData(dataId) ? 3 : 4;
            treeNode.SelectedImageIndex = treeNode.ImageIndex;

            // Adds one child for each entry of treeAddList. Each child's Tag keeps the parent's
            // dataId as its Id and only the template differs, so the children show different
            // tables for the same project record. ParentId is left unset.
            foreach (TreeViewInfo item in treeAddList)
            {
                TreeNodeTag treeTag = new TreeNodeTag();
                treeTag.Id = dataId;
                TreeViewInfo treeInfo = item;
                treeTag.TreeInfo = treeInfo;
                TreeNode childNode = new TreeNode();
                childNode.Text = item.ProjectName;
                childNode.Tag = treeTag;

                childNode.ImageIndex = 5;
                childNode.SelectedImageIndex = 5;

                treeNode.Nodes.Add(childNode);
            }
        }

        /// <summary>
        /// 造价Xml目录
        /// </summary>
        public string MdbWorkPath
        {
            get;
            set;
        }

        /// <summary>
        /// 配置文件根目录
        /// </summary>
        public string ConfigWorkPath
        {
            get;
            set;
        }

        /// <summary>
        /// 计价Xml适配器实例
        /// </summary>
        public IBillDataAdapter<IExcelHelper> DataAdapterInstance
        {
            get;
            set;
        }
        #region IBill 成员

        /// <summary>
        ///加载树
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public virtual bool LoadTreeViewForXml(TreeView treeView)
        {
            treeView.Nodes.Clear();
            // treeAddList has to be loaded before AddNode runs below, because AddFourthNode
            // iterates it.
            List<TreeViewInfo> treeInfoList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfo.xml"), "Data");
            treeAddList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ConfigWorkPath, "TreeViewInfoAddNode.xml"), "Data");
            // The KinId "01" template is used for the root node and the "00" template for the cost
            // node.
            TreeViewInfo infoRoot = treeInfoList.Find(tl => tl.KinId == "01");

            TreeViewInfo headInfo = treeInfoList.Find(tl => tl.KinId == "00");
            // The supplier update runs once per instance; the flag stops later reloads from
            // repeating it.
            if (!isChangeSupplier)
            {
                DataAdapterInstance.UpdataSupplier();
                isChangeSupplier = true; ;
            }
            // 根节点
            List<ObeConstructProject> listRootData = DataAdapterInstance.GetObeConstructProjectList(string.Empty, "01");
            // Only the first root record is used. With none, false is returned and the tree is
            // left empty, since it was cleared above.
            if (listRootData.Count == 0)
            {
                LogHelper.WriteLog("没有根节点数据");
                return false;
            }
            RootId = listRootData[0].CONSTRUCT_PROJECT_ID;

            TreeNodeTag rootTag = new TreeNodeTag();
            rootTag.Id = listRootData[0].CONSTRUCT_PROJECT_ID;
            rootTag.ParentId = string.Empty;
            rootTag.TreeInfo = infoRoot;

            // The setting picks between an untitled node with image 12 and a basic-information
            // node with image 5; both carry the root tag.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetListBasicInformation())
            {
                TreeNode jobNode = new TreeNode();
                jobNode.Text = "";
                jobNode.Tag = rootTag;
                jobNode.ImageIndex = 12;
                jobNode.SelectedImageIndex = 12;
                treeView.Nodes.Add(jobNode);
            }
            else
            {
                TreeNode treeRoot = new TreeNode();
                treeRoot.Text = "基本信息";
                treeRoot.Tag = rootTag;
                treeRoot.ImageIndex = 5;
                treeRoot.SelectedImageIndex = 5;
                treeView.Nodes.Add(treeRoot);
            }

            #region 增加工程量清单报价说明节点
            TreeNode treeQD = new TreeNode();
            treeQD.Text = "工程量清单报价说明";
            // This node's Tag is a panel enum value, not a TreeNodeTag, so any code that casts Tag
            // with 'as TreeNodeTag' gets null for this node.
            treeQD.Tag = BillCommonHelper.ShowPanelEm.RICH_PANEL;
            treeQD.ImageIndex = 5;
            treeQD.SelectedImageIndex = 5;

            treeView.Nodes.Add(treeQD);
            #endregion

            #region 造价节点
            TreeNodeTag treeTag = new TreeNodeTag();
            // The cost node's own tag has an empty Id, and its children are built from the root
            // record's id.
            treeTag.Id = string.Empty;
            treeTag.ParentId = string.Empty;
            treeTag.TreeInfo = headInfo;
            TreeNode treeNodeEX = new TreeNode();
            treeNodeEX.Text = listRootData[0].PROJECT_NAME;
            treeNodeEX.Tag = treeTag;
            treeNodeEX.ImageIndex = 1;
            // AddNode fills the subtree from the root record's CONSTRUCT_PROJECT_ID before the
            // node is added to the view.
            this.AddNode(treeNodeEX, listRootData[0].CONSTRUCT_PROJECT_ID, treeInfoList, treeAddList);
            treeView.Nodes.Add(treeNodeEX);

            #endregion

            treeView.ShowRootLines = false;
            // A failure while expanding is logged and shown to the user, but the method still
            // returns true because the tree itself is built.
            try
            {
                ExpandNode(treeView, treeView.Nodes.IndexOf(treeNodeEX));
            }

            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("展开节点失败，数据库数据异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return true;

        }

        /// <summary>
        /// 加载说明
        /// </summary>
        /// <param name="richT"></param>
        /// <param name="id"></param>
        public virtual void LoadExplain(RichTextBox richT, string id)
        {
            #region 造价介绍加载
            string strSql = "select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = ?";

            object obj = AccessHelper.ExecuteScalar(strSql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            // A missing row (null) and a NULL content both show the placeholder prompt instead of
            // text.
            if (obj is DBNull)
                richT.Text = "点击此处填写说明";
            else if (obj == null)
                richT.Text = "点击此处填写说明";
            else
                richT.Text = obj.ToString();
            #endregion
        }

        /// <summary>
        /// 项目招标范围及内容
        /// </summary>
        /// <param name="label"></param>
        public virtual void GetScale(Label label, string rootId, string projName)
        {
        }

        /// <summary>
        /// 更新说明
        /// </summary>
        /// <param name="text"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual int SavaExplain(string text, string id)
        {
            // This only updates an existing row: with no row for id nothing is inserted and 0 is
            // returned. The parameters bind by position, so the content has to come before the id.
            string strSql = "update obe_explain_table set EXPLAIN_CONTENT = ?  where PROJECT_ID = ?";
            OleDbParameter contentParam = new OleDbParameter("@EXPLAIN_CONTENT", OleDbType.LongVarWChar);
            contentParam.Value = text ?? string.Empty;
            return AccessHelper.ExecuteNonQuery(strSql, new OleDbParameter[] { contentParam, new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
        }

        /// <summary>
        /// 加载Olv数据
        /// </summary>
        /// <param name="treeNode">当前树节点</param>
        /// <param name="olv"></param>
        /// <param name="fieldType"></param>
        /// <param name="headerFormatStyle"></param>
        public virtual void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv, Dictionary<string, string> fieldType, HeaderFormatStyle headerFormatStyle, out List<string> editColumns, out int exceedLimitedPriceCount)
        {
            // The list, its columns and the caller's fieldType map are emptied first, so nothing
            // from the previously selected node remains. LoadTableHeaderStyle then refills
            // fieldType and sets editColumns.
            olv.Clear();
            olv.Columns.Clear();
            olv.Reset();
            fieldType.Clear();
            string treeNodeId = (treeNode.Tag as TreeNodeTag).Id;
            TreeViewInfo treeInfo = (treeNode.Tag as TreeNodeTag).TreeInfo;

            #region 列头及model类型
            IEnumerable<OLVColumn> headerColumns = DataAdapterInstance.LoadTableHeaderStyle(Path.Combine(ConfigWorkPath, treeInfo.TempFile), fieldType, out editColumns);
            foreach (OLVColumn item in headerColumns)
            {
                olv.Columns.Add(item);
            }
            #endregion

            #region olv数据加载
            string isImportType = "0";
            // A parent with image 3 is an imported KinId "03" node (see AddFourthNode and
            // ImportExcel), so its template children load matched rows with isImportType "1".
            if (treeNode.Parent != null && treeNode.Parent.ImageIndex == 3)
            {
                isImportType = "1";//匹配项
            }
            DataAdapterInstance.GetBillTableByCurrentNode(treeInfo.Sql, treeInfo.TypeName, treeNodeId, isImportType, olv);
            #endregion

            #region 设置排序列
            // Sorting runs after the rows are loaded, using the column that SetViewStyle picks for
            // the template's TypeName.
            SetViewStyle(treeInfo.TypeName, olv, headerFormatStyle);

            #endregion

            // This version counts nothing and always reports 0.
            exceedLimitedPriceCount = 0;

        }


        /// <summary>
        /// 判断节点下有无数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual bool IsHaveData(string id)
        {
            // Returns true only when the record is marked IS_IMPORT = 'Y'. An unknown id or any
            // other flag gives a count of 0 and false.
            string strSql = "select count(*) from obe_construct_project where IS_IMPORT = 'Y' and CONSTRUCT_PROJECT_ID = ?";
            int count = Convert.ToInt32(AccessHelper.ExecuteScalar(strSql, new OleDbParameter[] { new OleDbParameter("@CONSTRUCT_PROJECT_ID", id ?? string.Empty) }));

            return count > 0;
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="savePath"></param>
        public virtual void ExportBill(string savePath)
        {
            // Only the first line of the config file named by ExcelHelper.ExportBillFileName is
            // read, using Encoding.Default. That line has to split on ';' into exactly three
            // parts, e.g. "a;b;c"; any other count is logged and nothing is exported.
            string strFile = File.ReadAllLines(Path.Combine(ConfigWorkPath, ExcelHelper.ExportBillFileName), Encoding.Default)[0];
            string[] strArr = strFile.Split(';');
            if (strArr.Length == 3)
                DataAdapterInstance.ExportToXml(strArr, savePath);
            else
                LogHelper.WriteLog(string.Format("导出清单" + ExcelHelper.ExportBillFileName + "配置文件错误"));
        }

        /// <summary>
        /// 统计工程费用
        /// </summary>
        public virtual void StatisticsProject(string feePath, string projectId)
        {
            DataAdapterInstance.StatisticsProject(feePath, projectId);
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="treeView"></param>
        public virtual void ImportExcel(TreeView treeView)
        {
            // Refreshes the selected node's image from IS_IMPORT (3 with data, 4 without) and then
            // selects its first child. The node therefore needs at least one child, which KinId
            // "03" nodes get from AddFourthNode.
            TreeNode treeNode = treeView.SelectedNode;
            TreeNodeTag treeNodeTag = treeNode.Tag as TreeNodeTag;
            treeNode.ImageIndex = IsHaveData(treeNodeTag.Id) ? 3 : 4;
            treeNode.SelectedImageIndex = treeNode.ImageIndex;
            treeView.SelectedNode = treeNode.Nodes[0];
        }
        #endregion

        #region ExcelBLl 成员

        /// <summary>
        /// 从基本信息表中获取数据
        /// </summary>
        /// <param name="infoCode"></param>
        /// <returns></returns>
        public virtual string GetProjectInfo(string infoCode)
        {
            string strSql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = ?";
            object obj = AccessHelper.ExecuteScalar(strSql, new OleDbParameter[] { new OleDbParameter("@INFO_CODE", infoCode ?? string.Empty) });
            // A NULL content gives "". Otherwise the text is parsed as a number in the current
            // culture and formatted with two decimals: "3.5" gives "3.50", while a missing row or
            // non-numeric text parses to 0 and gives "0.00".
            if (obj is DBNull) return "";
            double result = 0;
            double.TryParse((obj == null ? "" : obj.ToString()), out result);
            return result.ToString("F2");
        }

        /// <summary>
        /// 获取造价的所有信息
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllPriceInfo()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Only the first KIND '01' row is read. Each figure is added only when its column
            // exists, so callers have to check for keys; with no rows the dictionary comes back
            // empty.
            string strSql = "select * from obe_construct_project where KIND='01'";
            DataTable dt = AccessHelper.ExecuteDatable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Columns.Contains("TOTAL")) //工程造价
                {
                    dic.Add("TOTAL", dt.Rows[0]["TOTAL"].ToString());
                }
                if (dt.Columns.Contains("GFEE")) //规贷费
                {
                    dic.Add("GFEE", dt.Rows[0]["GFEE"].ToString());
                }
                if (dt.Columns.Contains("SAFE_FEE")) //安全文明施工
                {
                    dic.Add("SAFE_FEE", dt.Rows[0]["SAFE_FEE"].ToString());
                }
                if (dt.Columns.Contains("SHUIJIN_TOTAL")) //税金
                {
                    dic.Add("SHUIJIN_TOTAL", dt.Rows[0]["SHUIJIN_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("CUOSHI_TOTAL")) //措实
                {
                    dic.Add("CUOSHI_TOTAL", dt.Rows[0]["CUOSHI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("SHITI_TOTAL")) //实体
                {
                    dic.Add("SHITI_TOTAL", dt.Rows[0]["SHITI_TOTAL"].ToString());
                }
                if (dt.Columns.Contains("QTXM_TOTAL")) //其它系
                {
                    dic.Add("QTXM_TOTAL", dt.Rows[0]["QTXM_TOTAL"].ToString());
                }
                return dic;
            }
            else
                return dic;
        }

        /// <summary>
        /// 更新表格数据
        /// </summary>
        /// <param name="rowObject"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual int UpdataOperation(object rowObject, string name, string type)
        {
            // Passes the edited row object, property name and type to the data adapter and returns
            // its result unchanged.
            return DataAdapterInstance.SetData(rowObject, name, type);
        }

        /// <summary>
        /// 通过查询语句判断是否有汇总清单超过了限价
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual bool IsExceedLimitPriceSql(string sql)
        {
            bool isIgnorePrice = false;
            try
            {
                // An empty query counts as no price over its limit.
                if (string.IsNullOrEmpty(sql))
                    return isIgnorePrice;
                DataTable dt = AccessHelper.ExecuteDatable(sql);
                // Setting the first column as the primary key throws on duplicate or null values
                // in it; the catch below logs this and false is returned.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                if (dt.Rows.Count > 0)
                {
                    // A row counts only when the table has both PRICE and LIMITED_PRICE and both
                    // values are non-empty. The result is true if any such row has PRICE above
                    // LIMITED_PRICE, e.g. 120 against 100. Non-numeric text throws, is logged, and
                    // gives false.
                    if (dt.Rows.Cast<DataRow>()
                                          .Where(dr => dt.Columns.Contains("PRICE") && dt.Columns.Contains("LIMITED_PRICE"))
                                          .Where(dr => !(dr["PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["PRICE"].ToString()) && !(dr["LIMITED_PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["LIMITED_PRICE"].ToString()))
                                          .Any(dr => Convert.ToDouble(dr["PRICE"].ToString()) > Convert.ToDouble(dr["LIMITED_PRICE"])))
                    {
                        isIgnorePrice = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex);
            }
            return isIgnorePrice;
        }


        /// <summary>
        /// 通过节点Id判断该节中点是否有清单超过了限价
        /// </summary>
        /// <param name="dataId"></param>
        /// <returns></returns>
        public virtual bool IsExceedLimitPrice(string dataId)
        {
            bool isIgnorePrice = false;
            try
            {
                // Does the same check as IsExceedLimitPriceSql for the bill rows of one project.
                // DataTable column lookup ignores case, so 'price' in the query matches "PRICE"
                // below.
                string strSql = "select price,LIMITED_PRICE from obe_bill_table where PROJECT_ID = ?";
                DataTable dt = AccessHelper.ExecuteDatable(strSql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", dataId ?? string.Empty) });
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows.Cast<DataRow>()
                    .Where(dr => !(dr["PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["PRICE"].ToString()) && !(dr["LIMITED_PRICE"] is System.DBNull) && !string.IsNullOrEmpty(dr["LIMITED_PRICE"].ToString()))
                    .Any(dr => Convert.ToDouble(dr["PRICE"].ToString()) > Convert.ToDouble(dr["LIMITED_PRICE"])))
                    {
                        isIgnorePrice = true;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("在加载树时判断清单是否超过了限价失败", ex);
            }
            return isIgnorePrice;
        }

        /// <summary>
        /// 删除树节点
        /// </summary>
        /// <param name="treeNodeTag"></param>
        public virtual void DeleteNode(TreeNodeTag treeNodeTag)
        {
            // Related data is removed first because DeleteRelevancyData finds children through
            // PARENT_ID, and the deletes below remove those rows.
            List<string> strSql = new List<string>();
            //删除关联表数据
            DeleteRelevancyData(treeNodeTag.Id);
            // For a KinId "02" node, its direct child records are deleted before the node itself.
            // Each statement gets the node's Id as its single positional parameter.
            if (treeNodeTag.TreeInfo.KinId == "02")
            {
                strSql.Add("DELETE FROM obe_construct_project WHERE PARENT_ID = ?");
            }
            strSql.Add("DELETE FROM obe_construct_project WHERE CONSTRUCT_PROJECT_ID= ?");
            foreach (string item in strSql)
            {
                AccessHelper.ExecuteNonQuery(item, new OleDbParameter[] { new OleDbParameter("@ID", treeNodeTag.Id ?? string.Empty) });
            }

        }

        #endregion
    }
}
