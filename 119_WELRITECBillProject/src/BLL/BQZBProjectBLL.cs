/*
 * Specialises the shared bill logic for bill type "04". When a tree node is selected, it rebuilds
 * an ObjectListView's columns and rows for that node and highlights rows whose price is above
 * their limit price. It also fills the next tree level under nodes of kind "03". LoadOlvOpreation
 * reads the column layout from ConfigWorkPath plus the node's template file, then asks
 * DataAdapterInstance for rows, so the columns exist before rows are bound. AddFourthNode reads
 * BQZBLimitPriceTable.xml once and checks each configured child entry against it.
 */
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BillProject.BLL
{
    /// <summary>
    /// 暂估价表BLL
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BQZBProjectBLL<T> : BLLBase<T> where T : IExcelHelper
    {
        public override T ExcelHelper { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="excelHelper"></param>
        public BQZBProjectBLL(T excelHelper)
        {
            ExcelHelper = excelHelper;
        }

        public override string BillType
        {
            get { return "04"; }
        }

        /// <summary>
        /// Maps a missing value to 0 so price and limit can be compared directly; for example,
        /// PRICE 12.5 with a null LIMITED_PRICE compares as 12.5 &gt; 0 and counts as exceeding.
        /// </summary>
        private static double ChangeDbData(double? nullable)
        {
            return !nullable.HasValue ? 0 : Convert.ToDouble(nullable);
        }

        public override void LoadOlvOpreation(TreeNode treeNode, ObjectListView olv,
    Dictionary<string, string> fieldType, HeaderFormatStyle headerFormatStyle, out List<string> editColumns,
    out int exceedLimitedPriceCount)
        {
            #region 加载表格标题样式
            ((ListView)olv).Clear();
            // The list view, its columns and fieldType are emptied first because
            // LoadTableHeaderStyle fills fieldType in place; otherwise entries from a previously
            // shown node would remain.
            olv.Columns.Clear();
            olv.Reset();
            fieldType.Clear();
            TreeViewInfo treeViewInfo = ((TreeNodeTag)treeNode.Tag).TreeInfo;
            var columsList = DataAdapterInstance.LoadTableHeaderStyle(Path.Combine(ConfigWorkPath, treeViewInfo.TempFile), fieldType, out editColumns);
            foreach (OLVColumn colum in columsList)
            {
                olv.Columns.Add(colum);//添加标题
            }
            // The node's rows are loaded as in BLLBase: "1" when the parent node has image 3 (imported data).
            string treeParentNode = treeNode.Parent != null && treeNode.Parent.ImageIndex == 3 ? "1" : "0";
            DataAdapterInstance.GetBillTableByCurrentNode(treeViewInfo.Sql, treeViewInfo.TypeName, ((TreeNodeTag)treeNode.Tag).Id, treeParentNode, olv);
            SetViewStyle(treeViewInfo.TypeName, olv, headerFormatStyle);
            #endregion
            // The out count must be assigned on every path; it stays 0 unless the node uses the
            // BillTableJJB.xml template.
            exceedLimitedPriceCount = 0;
            if (!string.IsNullOrEmpty(treeViewInfo.TempFile) && treeViewInfo.TempFile == "BillTableJJB.xml")
            {
                for (int i = 0; i < olv.GetItemCount(); i++)
                {
                    if (olv.GetItem(i).RowObject != null)
                    {
                        // Rows whose object is not a BillTable are skipped without being counted.
                        BillTable m = olv.GetItem(i).RowObject as BillTable;
                        if (m != null)
                        {
                            // The comparison is strict, so a price equal to its limit (100 against
                            // 100) is neither counted nor tinted.
                            if (ChangeDbData(m.PRICE) > ChangeDbData(m.LIMITED_PRICE))
                            {
                                exceedLimitedPriceCount++;
                                // Each exceeding row gets a fixed background colour, and the count
                                // is returned to the caller.
                                olv.GetItem(i).BackColor = Color.FromArgb(252, 223, 215);
                            }
                        }
                    }
                }
            }
        }

        protected override void AddFourthNode(TreeNode treeNode, string dataId)
        {
            // Only nodes whose TreeInfo.KinId is "03" get children and images; any other node is
            // returned unchanged.
            if ((treeNode.Tag as TreeNodeTag).TreeInfo.KinId != "03") return;
            #region 判断是否含有数据

            // Image 3 marks a node that has data and 4 one that does not; its children later read
            // image 3 on their parent in LoadOlvOpreation to choose "1".
            if (IsHaveData(dataId)) treeNode.ImageIndex = 3;
            else treeNode.ImageIndex = 4;

            #endregion
            if (IsExceedLimitPrice(dataId))
            {
                treeNode.StateImageKey = "exceeded.png";
            }
            // The selected image is kept equal to the normal image so the icon does not change
            // when the node is clicked.
            treeNode.SelectedImageIndex = treeNode.ImageIndex;
            List<LimitPriceTable> limitPriceTableList = null;

            // If the limit-price file is absent, the list stays null and no child node is given
            // the exceeded mark.
            string filePath = Path.Combine(ConfigWorkPath, "BQZBLimitPriceTable.xml");
            if (File.Exists(filePath))
            {
                limitPriceTableList = XmlSerializerHelper.DeserializerFromFile<List<LimitPriceTable>>(filePath, "limitPriceTableList");
            }



            foreach (var item in treeAddList)
            {
                TreeNodeTag tag = new TreeNodeTag { Id = dataId, TreeInfo = item };

                TreeNode treeNodeAdd = new TreeNode { Text = item.ProjectName, Tag = tag };
                if (limitPriceTableList != null && limitPriceTableList.Count > 0)
                {
                    foreach (LimitPriceTable limitPriceTable in limitPriceTableList)
                    {
                        // A child matches a limit-price entry only when both TypeName and
                        // ProjectName are non-empty on both sides and equal.
                        if (!string.IsNullOrEmpty(limitPriceTable.TypeName) && !string.IsNullOrEmpty(limitPriceTable.ProjectName) && !string.IsNullOrEmpty(item.TypeName) && !string.IsNullOrEmpty(item.ProjectName) && limitPriceTable.TypeName == item.TypeName && limitPriceTable.ProjectName == item.ProjectName)
                        {
                            // The child's query is completed by appending dataId in single quotes,
                            // so item.Sql has to end right where a quoted value belongs. The loop
                            // does not stop at the first match, so each duplicate matching entry
                            // runs the query again.
                            if (IsExceedLimitPriceSql(item.Sql + "'" + dataId + "'"))
                            {
                                treeNodeAdd.StateImageKey = "exceeded.png";
                            }
                        }
                    }
                }

                // Every child uses image 5, whether or not it has data.
                treeNodeAdd.ImageIndex = 5;
                treeNodeAdd.SelectedImageIndex = 5;
                treeNode.Nodes.Add(treeNodeAdd);
            }
        }
    }
}
