/*
 * Reads bill data from an Access database through AccessHelper, passing positional OleDb
 * parameters. GetBillTableByCurrentNode shapes one query according to the selected node's type
 * name, runs it, converts the rows with the base class's FormatModelData and loads the result into
 * an ObjectListView. SetProctPart fills a project part with its bill items and unit sums.
 * SetBqItem reads obe_bill_table in SORT_NO order and groups the rows: each KIND "01" row opens a
 * new bill, and each other row is attached to the most recent bill through SetDeBill, so the row
 * order decides the grouping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.Bill.HB.DBUtility;
using System.Data;
using System.Data.OleDb;
using WELRITEC.BillProject.ExcelModel;
using ObjectListViewEx;
using Comm.Library;
namespace WELRITEC.BillProject.DAL
{
    public class HNDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public HNDataAdapter(T ttype)
        {
            excelHelper = (IExcelHelper)ttype;
        }

        public override string BillType
        {
            get { return "10"; }
        }

        #region 加载工作台数据
        /// <summary>
        /// ProjectInformation queries run unchanged and without parameters. Measure queries are
        /// format strings whose {0} and {1} receive the construct id and the measure data source.
        /// Other node types get a construct id parameter only when one is given.
        /// </summary>
        public override void GetBillTableByCurrentNode(string sqlStr, string typeName, string consTructId, string measureDatasource, ObjectListView olv)
        {
            OleDbParameter[] parameters = null;
            if (typeName != "ProjectInformation")
            {
                if (typeName == "Measure")
                {
                    sqlStr = string.Format(sqlStr, consTructId, measureDatasource);
                }
                else
                {
                    if (!string.IsNullOrEmpty(consTructId))
                    {
                        // OleDb binds parameters by position, so the "?" placeholder matters and
                        // the "@ConstructId" name does not. An empty construct id leaves
                        // parameters null and the query unfiltered.
                        sqlStr += "?";
                        parameters = new[] { new OleDbParameter("@ConstructId", consTructId) };
                    }
                }

            }
            if (typeName == "BillTable")
            {
                // The ordering is appended after the "?" placeholder, so the filter and then the
                // sort are both kept for BillTable.
                sqlStr += " order by SORT_NO asc ";
            }
            DataTable source = AccessHelper.ExecuteDatable(sqlStr, parameters);
            olv.SetObjects(FormatModelData(source, typeName));
        }
        #endregion

        /// <summary>
        /// Costs two queries per part: one for the bill items and one for the unit sums.
        /// </summary>
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            return partInfo;
        }

        protected override BQItem SetBqItem(string id)
        {
            string sqlStr = "select * from obe_bill_table where PROJECT_ID = ? ORDER BY SORT_NO";
            // The null-coalescing binds a null id as an empty string instead of a null value.
            OleDbParameter[] parameters = { new OleDbParameter("@PROJECT_ID", (object)id ?? string.Empty) };
            DataTable dataTable = AccessHelper.ExecuteDatable(sqlStr, parameters);
            BQItem bqItem = new BQItem();
            List<BQItemBill> bqItemBillList = new List<BQItemBill>();
            // This placeholder receives any non-"01" rows that come before the first KIND "01"
            // row. It is never added to bqItemBillList, so those rows do not reach the result.
            BQItemBill bqBill = new BQItemBill();
            foreach (DataRow row in dataTable.Rows)
            {
                    // Each field read checks the column first, so a column missing from the table
                    // gives an empty string instead of throwing.
                    string kind = dataTable.Columns.Contains("KIND") ? row["KIND"].ToString() : string.Empty;
                    if (!string.IsNullOrEmpty(kind) && kind.Equals("01"))
                    {
                        // Each new bill starts with an empty DeBillList. The rows that follow it
                        // in SORT_NO order are added to that list until the next "01" row replaces
                        // bqBill.
                        bqBill = new BQItemBill
                        {
                            OrderNumber =
                                dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty,
                            Code = dataTable.Columns.Contains("BILL_CODE") ? row["BILL_CODE"].ToString() : string.Empty,
                            Name = dataTable.Columns.Contains("BILL_NAME") ? row["BILL_NAME"].ToString() : string.Empty,
                            Feature =
                                dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty,
                            Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty,
                            Quantity =
                                dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty,
                            Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty,
                            Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty,
                            Zgj = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty,
                            ZgjTotal =
                                dataTable.Columns.Contains("ZGJ_Total") ? row["ZGJ_Total"].ToString() : string.Empty,
                            ZjgcfPrice =
                                dataTable.Columns.Contains("ZJGCF_Price") ? row["ZJGCF_Price"].ToString() : string.Empty,
                            ZjgcfTotal =
                                dataTable.Columns.Contains("ZJGCF_Total") ? row["ZJGCF_Total"].ToString() : string.Empty,
                            Kind = kind,
                            DeBillList = new List<BQDEBill>()
                        };
                                 
                        bqItemBillList.Add(bqBill);
                    }
                    else
                    {
                        // Because rows come in SORT_NO order, a row sorted ahead of its "01" row
                        // is attached to the previous bill or to the placeholder.
                        SetDeBill(dataTable, bqBill, row);
                    }
            }
            bqItem.BQitemBillList = bqItemBillList;
            return bqItem;
        }

        /// <summary>
        /// Copies the same columns as a bill row, including KIND, into a BQDEBill and appends it to
        /// bq.
        /// </summary>
        private void SetDeBill(DataTable dataTable, BQItemBill bq, DataRow row)
        {
            BQDEBill deBill = new BQDEBill()
            {
                OrderNumber = dataTable.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty,
                Code = dataTable.Columns.Contains("BILL_CODE") ? row["BILL_CODE"].ToString() : string.Empty,
                Name = dataTable.Columns.Contains("BILL_NAME") ? row["BILL_NAME"].ToString() : string.Empty,
                Feature = dataTable.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty,
                Unit = dataTable.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty,
                Quantity = dataTable.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty,
                Price = dataTable.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty,
                Total = dataTable.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty,
                Zgj = dataTable.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty,
                ZgjTotal = dataTable.Columns.Contains("ZGJ_Total") ? row["ZGJ_Total"].ToString() : string.Empty,
                ZjgcfPrice =
                    dataTable.Columns.Contains("ZJGCF_Price") ? row["ZJGCF_Price"].ToString() : string.Empty,
                ZjgcfTotal =
                    dataTable.Columns.Contains("ZJGCF_Total") ? row["ZJGCF_Total"].ToString() : string.Empty,
                Kind = dataTable.Columns.Contains("KIND") ? row["KIND"].ToString() : string.Empty,
               
            };
            // Bills built in SetBqItem already have a list. This guard covers the placeholder
            // created with the default constructor, which receives rows before any "01" row.
            if (bq.DeBillList == null)
            {
                bq.DeBillList = new List<BQDEBill>();
            }
            bq.DeBillList.Add(deBill);
        }
    }
}
