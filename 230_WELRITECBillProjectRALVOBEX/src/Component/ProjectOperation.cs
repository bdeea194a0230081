/*
 * Holds the shared static state and operations behind the bill-project screen. It builds the left
 * tree from XML templates plus the obe_construct_project rows, and loads and saves the explanation
 * text. It also fills an ObjectListView with headers and rows for a selected node, and exports the
 * bill. ZGHZTBAdapterInstance and configWorkPath must be set before these methods run.
 * LoadTreeViewForXml sets treeAddList and rootId for later use. The tree it builds always has the
 * base-info node at index 0, the explanation node at index 1 and the project root at index 2.
 */
using WELRITEC.Bill.RALVOBEX.DBAdapter;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.Bill.RALVOBEX.DBUtility;
using WELRITEC.BillProject.DataModel;
using Comm.Library;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using LogHelper = Comm.Library.LogHelper;

namespace WELRITEC.BillProject.RALVOBEX.Component
{
    public class ProjectOperation
    {
        public static string mdbWorkPath = string.Empty;

        /// <summary>
        /// Directory that holds TreeViewInfo.xml, TreeViewInfoAddNode.xml, RALVOBEXBillExModel.txt
        /// and each node's TempFile. While it is empty, Path.Combine yields bare file names, which
        /// resolve against the current directory.
        /// </summary>
        public static string configWorkPath = string.Empty;

        /// <summary>
        /// Every method that calls the adapter throws NullReferenceException until this is
        /// assigned.
        /// </summary>
        public static ZGHZTBAdapter ZGHZTBAdapterInstance;

        /// <summary>
        /// Makes UpdataSupplier run only on the first tree load in the process. Later reloads skip
        /// it.
        /// </summary>
        public static bool isChangeSupplier = false;

        /// <summary>
        /// Extra child templates that LoadTreeViewForXml reads. AddNode appends them under each
        /// leaf node of kind "03".
        /// </summary>
        public static List<TreeViewInfo> treeAddList;

        /// <summary>
        /// Set to the CONSTRUCT_PROJECT_ID of the first row returned for the root query.
        /// </summary>
        public static string rootId;

        /// <summary>
        /// The explanation node stores richPanel as its Tag instead of a TreeNodeTag, so handlers
        /// can tell the two panels apart by Tag type.
        /// </summary>
        public enum ShowPanelEm { viewPanel, richPanel };

        /// <summary>
        /// 统计项目
        /// </summary>
        public static void StatisticsProject()
        {
            ZGHZTBAdapterInstance.StatisticsProject();
        }

        /// <summary>
        /// 加载左侧树
        /// </summary>
        public static bool LoadTreeViewForXml(TreeView treeView)
        {
            // The tree is cleared before the rebuild. On the early false return it is left empty.
            treeView.Nodes.Clear();

            List<TreeViewInfo> XmlNodeList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ProjectOperation.configWorkPath, "TreeViewInfo.xml"), "Data")
                                    ;

            treeAddList = XmlSerializerHelper.DeserializerFromFile<List<TreeViewInfo>>(Path.Combine(ProjectOperation.configWorkPath, "TreeViewInfoAddNode.xml"), "Data");

            // Find returns null when no template has KinId "01". The base-info node then carries a
            // null TreeInfo.
            TreeViewInfo TreeViewInfoOfBill = XmlNodeList.Find(tl =>
            {
                if (tl.KinId == "01")
                    return true;
                else
                    return false;
            });

            TreeViewInfo TreeViewInfoOfRoot = XmlNodeList.Find(tl =>
            {
                if (tl.KinId == "00")
                    return true;
                else
                    return false;
            });
            if (!isChangeSupplier)
            {
                ZGHZTBAdapterInstance.UpdataSupplier();
                isChangeSupplier = true;
            }

            // Only the first row of this list is used as the project root.
            List<ObeConstructProject> listTb = ZGHZTBAdapterInstance.GetObeConstructProjectList(string.Empty, "01");
            // With no root row, the method logs and returns false before any node is added.
            if (listTb.Count == 0)
            {
                LogHelper.WriteLog(string.Format("没有根节点数据"));
                return false;
            }

            rootId = listTb[0].CONSTRUCT_PROJECT_ID;

            TreeNodeTag zhGzhTmpBid = new TreeNodeTag() { Id = listTb[0].CONSTRUCT_PROJECT_ID, ParentId = string.Empty, TreeInfo = TreeViewInfoOfBill };
            TreeNode zhGzhTmpBidNode = new TreeNode
            {
                Text = "基本信息",
                Tag = zhGzhTmpBid,
                ImageIndex = 5,
                SelectedImageIndex = 5
            };
            
            // The order in which nodes are added fixes their indexes. ExpandNode below expands
            // index 2, which is the project root added third.
            treeView.Nodes.Add(zhGzhTmpBidNode);


            TreeNode explainNode = new TreeNode
            {
                Text = "工程量清单报价说明",
                Tag = ShowPanelEm.richPanel,
                ImageIndex = 5,
                SelectedImageIndex = 5
            };
            treeView.Nodes.Add(explainNode);

            // The root node's tag has an empty Id. The children are fetched with listTb[0]'s id,
            // which is passed to AddNode directly.
            TreeNodeTag tntAndTvi = new TreeNodeTag() { Id = string.Empty, ParentId = string.Empty, TreeInfo = TreeViewInfoOfRoot };

            TreeNode treeNodeOfRoot = new TreeNode
            {
                Text = listTb[0].PROJECT_NAME,
                Tag = tntAndTvi,
                ImageIndex = 1
            };
            // The subtree is built before the root joins the TreeView, so the control is not
            // redrawn for each child.
            AddNode(treeNodeOfRoot, listTb[0].CONSTRUCT_PROJECT_ID, XmlNodeList, treeAddList);
            treeView.Nodes.Add(treeNodeOfRoot);
            treeView.ShowRootLines = false;
            // A failed expand is logged and reported to the user, but the tree is kept and the
            // method still returns true.
            try
            {
                ExpandNode(treeView, 2);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("展开节点失败，数据库数据异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return true;
        }

        /// <summary>
        /// 展开节点
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="expandId">要展开的节点索引</param>
        private static void ExpandNode(TreeView tv, int expandId)
        {
            // Expands every level, then collapses the grandchildren. The node and its direct
            // children stay open. This throws if the tree has fewer than expandId + 1 top-level
            // nodes.
            // With updates held (Mono's X11 driver otherwise scrolls the tree's window for each node,
            // waiting for an X event that the splash's thread may take), the tree is drawn once.
            tv.BeginUpdate();
            tv.Nodes[expandId].ExpandAll();
            foreach (TreeNode tn in tv.Nodes[expandId].Nodes)
            {
                foreach (TreeNode tns in tn.Nodes)
                {
                    tns.Collapse();
                }
            }
            tv.EndUpdate();
        }


        /// <summary>
        /// 递归绑定树节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="dataId"></param>
        /// <param name="treeInfoList"></param>
        /// <param name="treeAddList">项目组价文件节点下配置的附加节点</param>
        private static void AddNode(TreeNode treeNode, string dataId, List<TreeViewInfo> treeInfoList, List<TreeViewInfo> treeAddList)
        {
            // OleDb binds ? placeholders by position, not by name. A null dataId is sent as an
            // empty string.
            string sql = "select * from obe_construct_project where PARENT_ID = ?";

            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PARENT_ID", dataId ?? string.Empty) });
            // A node with no child rows is a leaf. Only leaves whose template KinId is "03" get a
            // status icon and the extra nodes. Other leaves, including a root with no children,
            // return unchanged.
            if (dt.Rows.Count == 0)
            {
                if((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03")
                    return;
                // Icon 3 means the node has imported data (see IsHaveData). Icon 4 means it has
                // none.
                if (IsHaveData(dataId))
                    treeNode.ImageIndex = 3;
                else
                    treeNode.ImageIndex = 4;
                treeNode.SelectedImageIndex = treeNode.ImageIndex;
                foreach(var treeViewInfo in treeAddList)
                {
                    // Each extra node reuses the leaf's id as its own Id, so its list shows that
                    // leaf's data. Its ParentId is left unset.
                    TreeNodeTag tntAndTvi11 = new TreeNodeTag() { Id = dataId, TreeInfo = treeViewInfo };
                    TreeNode treeNode11 = new TreeNode
                    {
                        Text = treeViewInfo.ProjectName,
                        Tag = tntAndTvi11,
                        ImageIndex = 5,
                        SelectedImageIndex = 5
                    };
                    treeNode.Nodes.Add(treeNode11);
                }
            }
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    TreeNodeTag tntAndTvi = new TreeNodeTag();
                    // A row whose KIND has no template is skipped; later sibling rows are still
                    // added.
                    TreeViewInfo tvi = treeInfoList.Find(tvif => tvif.KinId == row["KIND"].ToString());
                    if (tvi == null)
                    {
                        LogHelper.WriteLog(string.Format("没有{0}节点模板", row["KIND"]));
                        continue;
                    }
                    tntAndTvi.Id = row["CONSTRUCT_PROJECT_ID"].ToString();
                    tntAndTvi.ParentId = row["PARENT_ID"].ToString();
                    tntAndTvi.TreeInfo = tvi;

                    TreeNode tn = new TreeNode
                    {
                        Text = row["PROJECT_NAME"].ToString(),
                        Tag = tntAndTvi
                    };
                    // Kind "02" nodes get icon 2. Every other kind gets icon 3, which a later leaf
                    // pass may replace with 3 or 4.
                    if (tvi.KinId == "02")
                        tn.ImageIndex = 2;
                    else
                        tn.ImageIndex = 3;
                    tn.SelectedImageIndex = tn.ImageIndex;
                    treeNode.Nodes.Add(tn);

                    string sqlo = "select * from obe_construct_project where PARENT_ID = " + row["CONSTRUCT_PROJECT_ID"].ToString();
                    // This repeats dt's query with the same dataId, so its count is above zero
                    // whenever the loop runs and every added row is recursed into. Childless rows
                    // are then handled by the empty-result branch of that call.
                    DataTable dto = AccessHelper.ExecuteDatable(sql, new OleDbParameter[] { new OleDbParameter("@PARENT_ID", dataId ?? string.Empty) });
                    if (dto.Rows.Count > 0)
                    {
                        AddNode(tn, row["CONSTRUCT_PROJECT_ID"].ToString(), treeInfoList, treeAddList);
                    }

                }
            } 
        }

        /// <summary>
        /// 是否有数据
        /// </summary>
        /// <param name="id">节点id</param>
        /// <returns></returns>
        public static bool IsHaveData(string id)
        {
            bool hava = false;

            // Counts rows with this id whose IS_IMPORT is 'Y'. Any count above zero returns true,
            // so an unknown id returns false.
            string s_sql = "select count(*) from obe_construct_project where IS_IMPORT = 'Y' and CONSTRUCT_PROJECT_ID = ?";
            int result = Convert.ToInt32(AccessHelper.ExecuteScalar(s_sql, new OleDbParameter[] { new OleDbParameter("@CONSTRUCT_PROJECT_ID", id ?? string.Empty) }));
            if (result > 0)
                hava = true;
            else
                hava = false;

            return hava;
        }

        /// <summary>
        /// 加载工程量准说明
        /// </summary>
        /// <param name="richT"></param>
        /// <param name="id"></param>
        public static void LoadExplain(RichTextBox richT, string id)
        {
            string sql = "select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = ?";
            object resu = AccessHelper.ExecuteScalar(sql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            // No row (null) and a NULL column (DBNull) both show the placeholder prompt instead of
            // stored text.
            if (resu == DBNull.Value || resu == null)
                richT.Text = "点击此处填写说明";
            else
                richT.Text = resu.ToString();
        }

        /// <summary>
        /// 同步更新界面数据
        /// </summary>
        public static int UpdataOperation(Object rowObject, string name, string value)
        {
            // Passes the edited object, field name and new text to the adapter and returns its
            // integer result unchanged.
            return ZGHZTBAdapterInstance.SetData(rowObject, name, value);
        }

        /// <summary>
        /// 导出清单
        /// </summary>
        /// <param name="savePath"></param>
        public static void ExportBill(string savePath)
        {
            // Only the first line of the file is read, with the system default encoding, and split
            // on semicolons. An empty file throws on [0]. For example, "a;b;c" gives 3 parts and
            // exports, while "a;b;c;" gives 4 parts and is only logged.
            string[] models = File.ReadAllLines(Path.Combine(ProjectOperation.configWorkPath, "RALVOBEXBillExModel.txt"), System.Text.Encoding.Default)[0].Split(';');
            if(models.Length == 3)
                ZGHZTBAdapterInstance.ExportToXml(models, savePath);
            else
                LogHelper.WriteLog(string.Format("导出清单ZGHBillExModel.txt配置文件错误"));
        }

        public static void LoadOlvOpreation(TreeNodeTag treeNodeTag, ObjectListView olv, Dictionary<string, string> Field_type, ObjectListViewEx.HeaderFormatStyle headerFormatStyle)
        {
            // The list, its columns and Field_type are emptied first, because LoadTableHeaderStyle
            // receives Field_type to fill and the new columns are added on top.
            olv.Clear();
            olv.Columns.Clear();
            olv.Reset();
            Field_type.Clear();
            string id = treeNodeTag.Id;
            TreeViewInfo tvi = treeNodeTag.TreeInfo;
            //加载表头
            List<OLVColumn> testColumns = ZGHZTBAdapterInstance.LoadTableHeaderStyle(Path.Combine(ProjectOperation.configWorkPath, tvi.TempFile), headerFormatStyle, Field_type);

            foreach (OLVColumn ll in testColumns)
            {
                olv.Columns.Add(ll);
            }

            // Columns are added before the rows are loaded, and SetViewStyle runs last because its
            // sort looks a column up by key.
            ZGHZTBAdapterInstance.GetBillTableByCurrentNode(tvi.Sql, tvi.TypeName, id, olv);
            SetViewStyle(tvi.TypeName, olv);
        }

        /// <summary>
        /// 设置清单的样式
        /// </summary>
        /// <param name="className"></param>
        /// <param name="olv"></param>
        private static void SetViewStyle(string className, ObjectListView olv)
        {
            olv.ShowGroups = false;
            olv.AlternateRowBackColor = System.Drawing.Color.WhiteSmoke;
            olv.UseAlternatingBackColors = true;
            var sortString = "SORT_NO";
            // The class-name string is compared exactly as written. A match sorts by INFO_ID, and
            // every other class sorts by SORT_NO.
            if (className == "ProjectInformaiton")
                sortString = "INFO_ID";
            // The key lookup returns null when no column has that name. In that case the list is
            // left unsorted.
            var column = olv.Columns[sortString] as OLVColumn;
            if (column != null) olv.Sort(column);
        }

        /// <summary>
        /// 导入excel数据
        /// </summary>
        public static void ImportExcel(TreeView treeView)
        {

            // The code assumes a selected node whose Tag is a TreeNodeTag and which has at least
            // one child. Otherwise the lookups below throw.
            TreeNode tn = treeView.SelectedNode;

            TreeNodeTag tag = tn.Tag as TreeNodeTag;
            if (ProjectOperation.IsHaveData(tag.Id))
                tn.ImageIndex = 3;
            else
                tn.ImageIndex = 4;
            tn.SelectedImageIndex = tn.ImageIndex;
                        
            // After the icon is refreshed, selection moves to the node's first child.
            treeView.SelectedNode = tn.Nodes[0];
        }

        internal static string GetTotalPriceFromRALVOBEXBill(string infoCode)
        {
            string sql = "select INFO_CONTENT from obe_project_Information where INFO_CODE = ?";
            // Returns an empty string when no row matches or the content is NULL.
            object resu = AccessHelper.ExecuteScalar(sql, new OleDbParameter[] { new OleDbParameter("@INFO_CODE", infoCode ?? string.Empty) });
            if (resu == DBNull.Value || resu == null)
                return "";
            else
                return resu.ToString();
        }

        /// <summary>
        /// 保存工程量清单说明
        /// </summary>
        /// <param name="text"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int SavaExplain(string text, string id)
        {
            // The parameters are added text first, then id, to match the positional ? order. This
            // only updates existing rows, so an id without a row returns 0 and saves nothing.
            string sql = "update obe_explain_table set EXPLAIN_CONTENT = ?  where PROJECT_ID = ?";
            return AccessHelper.ExecuteNonQuery(sql, new OleDbParameter[]
            {
                new OleDbParameter("@EXPLAIN_CONTENT", text ?? string.Empty),
                new OleDbParameter("@PROJECT_ID", id ?? string.Empty)
            });
        }
    }
}
