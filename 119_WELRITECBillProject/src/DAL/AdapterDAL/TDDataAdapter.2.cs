/*
 * Builds the measure section of a project part for bill type "05" and subtracts a row's cost
 * figures from a construct project record. SetProctPart fills five sections of the part from its
 * Id. SetMeasure reads obe_measure_table in SORT_NO order and groups each header row with the
 * detail rows that follow it. UpdateConstructProjectInfo subtracts the figures from one
 * obe_construct_project record in a single UPDATE.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.ExcelModel;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace WELRITEC.BillProject.DAL.AdapterDAL
{
    public class TDDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {

        public TDDataAdapter(T ttype) {
            // The helper passed in is stored in excelHelper for use by the adapter's loading
            // methods.
            this.excelHelper = ttype as IExcelHelper;
        }


        public override string BillType
        {
            get { return "05"; }
        }

        protected override WELRITEC.BillProject.ExcelModel.ProjectPartInformation SetProctPart(WELRITEC.BillProject.ExcelModel.ProjectPartInformation partInfo)
        {

            // Each of the five sections is loaded by the part's Id and stored on the same object,
            // which is then returned.
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            return partInfo;

        }

        protected override MeasureProjectEx SetMeasure(string id)
        {

            // Rows come back in SORT_NO order, and the grouping below depends on this: each detail
            // row is attached to the last header read before it.
            string strSql = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(strSql, new OleDbParameter[] { new OleDbParameter("@PROJECT_ID", id ?? string.Empty) });
            WELRITEC.BillProject.ExcelModel.MeasureProjectEx measure = new WELRITEC.BillProject.ExcelModel.MeasureProjectEx();
            WELRITEC.BillProject.ExcelModel.PriceMeasure priceMeasure = new ExcelModel.PriceMeasure();
            WELRITEC.BillProject.ExcelModel.TotalMeasure totalMeasure = new ExcelModel.TotalMeasure();
            List<ExcelModel.PriceMeasureBill> priceList = new List<PriceMeasureBill>();
            List<ExcelModel.TotalMeasureBill> totalList = new List<TotalMeasureBill>();
            // These start as empty objects that are in neither list, so a detail row seen before
            // any header is attached to them and is not returned.
            ExcelModel.TotalMeasureBill totalmea = new ExcelModel.TotalMeasureBill();
            ExcelModel.PriceMeasureBill pricemea = new ExcelModel.PriceMeasureBill();
            foreach (DataRow row in dt.Rows)
            {
                // Rows whose CSHZMLB is 总价项目 are total-price items; all other rows are unit-price
                // items.
                if (dt.Columns.Contains("CSHZMLB") && row["CSHZMLB"].ToString().Trim() == "总价项目")//总价
                {
                    // A code without '-' starts a new total item, and a code with '-' is a detail
                    // row of the current one. For example, "041101" followed by "041101-1" puts
                    // the second row under the first.
                    if (dt.Columns.Contains("MEASURE_CODE") && row["MEASURE_CODE"].ToString().Contains("-") == false)
                    {

                        totalmea = new ExcelModel.TotalMeasureBill();
                        totalmea.Code = dt.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        totalmea.MoneyAmount = dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        totalmea.Name = dt.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        totalmea.OrderNumber = dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        totalmea.Rate = dt.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                        totalmea.Labour = dt.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        totalmea.Material = dt.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        totalmea.Equiment = dt.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        totalmea.TotalDEList = new List<TotalDEBill>();
                        totalList.Add(totalmea);
                    }
                    else
                    {
                        TotalDeBill(totalmea, row);
                    }
                }
                else
                {
                    // A unit-price row is a composition line when its code contains '-', its
                    // DISP_NO is empty, or its DISP_NO contains a dot such as "1.1". Otherwise the
                    // row starts a new unit-price item.
                    if (row["MEASURE_CODE"].ToString().Contains("-") || string.IsNullOrEmpty(row["DISP_NO"].ToString()) || row["DISP_NO"].ToString().Contains(".")) //判断是否组价
                    {
                        PriceDeBill(pricemea, row);
                    }
                    else
                    {
                        pricemea = new ExcelModel.PriceMeasureBill();
                        pricemea.Code = dt.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        pricemea.Content = dt.Columns.Contains("CONTENT") ? row["CONTENT"].ToString() : string.Empty;
                        pricemea.Equiment = dt.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        pricemea.Estimate = dt.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty;
                        pricemea.Feature = dt.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                        pricemea.Labour = dt.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        pricemea.Manage = dt.Columns.Contains("MANAGER_FEE") ? row["MANAGER_FEE"].ToString() : string.Empty;
                        pricemea.Material = dt.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        pricemea.Name = dt.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        pricemea.OrderNumber = dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        // Other has no source column and is always left empty.
                        pricemea.Other = "";
                        pricemea.Price = dt.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                        pricemea.Profit = dt.Columns.Contains("PROFIT_FEE") ? row["PROFIT_FEE"].ToString() : string.Empty;
                        pricemea.Quantity = dt.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                        pricemea.Total = dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        pricemea.Unit = dt.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                        pricemea.PriceDEList = new List<PriceDEBill>();
                        priceList.Add(pricemea);
                    }



                }
            }

            // Both lists are attached even when they are empty.
            priceMeasure.PriceMsureBillList = priceList;
            totalMeasure.TotalMsureBillList = totalList;
            measure.PriceMsure = priceMeasure;
            measure.TotalMsure = totalMeasure;
            return measure;
        }

        /// <summary>
        /// 更新汇总表
        /// </summary>
        /// <param name="row"></param>
        /// <param name="constructProjectId"></param>
        protected override void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            // One UPDATE subtracts eleven of the row's figures from the project's current totals.
            // double.TryParse leaves 0 for empty or unparsable text, so that column is reduced by
            // 0; e.g. an empty ZGJ gives "ZGJ=ZGJ-0". Every column named below has to exist in
            // row, because the indexer throws otherwise.
            string strSql = @"update obe_construct_project set ";
            double qty = 0;
            double.TryParse(row["TOTAL"].ToString(), out qty);//工程造价 总额
            // The value goes into the SQL as text produced by double.ToString() under the invariant
            // culture, so the decimal separator is always a point. Example: TOTAL 1200.5 gives "TOTAL=TOTAL-1200.5".
            strSql += @"TOTAL=TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["ZGJ"].ToString(), out qty);
            strSql += @",ZGJ=ZGJ-" + qty.ToString(CultureInfo.InvariantCulture);

            double.TryParse(row["SHITI_TOTAL"].ToString(), out qty);// 实体 合价
            strSql += @",SHITI_TOTAL=SHITI_TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out qty); // 措施 合价
            strSql += @",CUOSHI_TOTAL=CUOSHI_TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["TOTAL_MEASURE"].ToString(), out qty); // 措施总价项目 合价
            strSql += @",TOTAL_MEASURE=TOTAL_MEASURE-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SINGLE_MEASURE"].ToString(), out qty); // 措施单价项目 合价
            strSql += @",SINGLE_MEASURE=SINGLE_MEASURE-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["QTXM_TOTAL"].ToString(), out qty); // 其它项目 合价
            strSql += @",QTXM_TOTAL=QTXM_TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["GFEE"].ToString(), out qty);// 规贷费
            strSql += @",GFEE=GFEE-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SAFE_FEE"].ToString(), out qty); // 安全文明施工
            strSql += @",SAFE_FEE=SAFE_FEE-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out qty); // 税金
            strSql += @",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out qty); // 设备费
            strSql += @",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + qty.ToString(CultureInfo.InvariantCulture);
            strSql += @" where CONSTRUCT_PROJECT_ID=?";

            // Only the project id is passed as a parameter; the amounts are already written into
            // the SQL text.
            AccessHelper.ExecuteNonQuery(strSql, new OleDbParameter[] { new OleDbParameter("@CONSTRUCT_PROJECT_ID", constructProjectId ?? string.Empty) });
        }
    }
}
