/*
 * Supplies the data adapter for bill type "05" on top of BillDataAdapterBase, reading the Access
 * tables through AccessHelper. SetProctPart fills one project part's unit summary, bill items,
 * measures, other items and material summary by project id. SetMeasure turns ordered measure rows
 * into total-price and unit-price measure bills, attaching detail rows to the header bill before
 * them. UpdateConstructProjectInfo subtracts one row's amounts from a construct project's stored
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using WELRITEC.BillProject.DataModel;
using WELRITEC.Bill.HB.DBUtility;
using ObjectListViewEx;
using WELRITEC.BillProject.Model;
using Comm.Library.Log;
using WELRITEC.BillProject.ExcelModel;
using WELRITEC.PriceModels;

namespace WELRITEC.BillProject.DAL.AdapterDAL
{
    public class TDDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public TDDataAdapter(T ttype)
        {
            // Keeps the helper in the base's excelHelper field for later use by the base.
            this.excelHelper = ttype;
        }
        public override string BillType
        {
            get { return "05"; }
        }
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            // Each Set call queries by the part's id and fills the same instance, which is then
            // returned.
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            return partInfo;
        }

        protected override MeasureProjectEx SetMeasure(string id)
        {
            // Rows are ordered by SORT_NO because a detail row is attached to the last header bill
            // seen before it.
            string sql = "select * from obe_measure_table where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@PROJECT_ID", id ?? string.Empty));
            MeasureProjectEx me = new MeasureProjectEx();
            PriceMeasure pm = new PriceMeasure();
            TotalMeasure tm = new TotalMeasure();
            List<PriceMeasureBill> pmList = new List<PriceMeasureBill>();
            List<TotalMeasureBill> tmBillList = new List<TotalMeasureBill>();
            // tmBill and pmBill hold the current header bill across iterations, so details after
            // it are added to it.
            TotalMeasureBill tmBill = new TotalMeasureBill();
            PriceMeasureBill pmBill = new PriceMeasureBill();
            foreach (DataRow row in dt.Rows)
            {
                // Rows whose CSHZMLB is "总价项目" go to the total-price list; every other row,
                // including any row when the column is absent, goes to the unit-price list.
                if (dt.Columns.Contains("CSHZMLB") && row["CSHZMLB"].ToString().Trim() == "总价项目")
                {
                    // A code without '-' starts a new total-price bill, and a code containing '-'
                    // is a detail that TotalDeBill adds to the current bill.
                    if (dt.Columns.Contains("MEASURE_CODE") && !row["MEASURE_CODE"].ToString().Contains("-"))
                    {
                        tmBill = new TotalMeasureBill();
                        tmBill.Code = dt.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        tmBill.MoneyAmount = dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        tmBill.Name = dt.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        tmBill.OrderNumber = dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        tmBill.Rate = dt.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                        tmBill.Labour = dt.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        tmBill.Material = dt.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        tmBill.Equiment = dt.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        tmBill.TotalDEList = new List<TotalDEBill>();
                        tmBillList.Add(tmBill);
                    }
                    else
                        TotalDeBill(tmBill, row);
                }
                else
                {
                    // A unit-price row is a detail when its code contains '-', its DISP_NO is
                    // empty, or its DISP_NO contains '.'. For example, DISP_NO "2" starts a bill
                    // and "2.1" becomes a detail of it.
                    if (row["MEASURE_CODE"].ToString().Contains("-") || string.IsNullOrEmpty(row["DISP_NO"].ToString()) || row["DISP_NO"].ToString().Contains("."))
                    {
                        PriceDeBill(pmBill, row);
                    }
                    else
                    {
                        pmBill = new PriceMeasureBill();
                        pmBill.Code = dt.Columns.Contains("MEASURE_CODE") ? row["MEASURE_CODE"].ToString() : string.Empty;
                        pmBill.Content = dt.Columns.Contains("CONTENT") ? row["CONTENT"].ToString() : string.Empty;
                        pmBill.Equiment = dt.Columns.Contains("JFEE") ? row["JFEE"].ToString() : string.Empty;
                        pmBill.Estimate = dt.Columns.Contains("ZGJ") ? row["ZGJ"].ToString() : string.Empty;
                        pmBill.Feature = dt.Columns.Contains("PROJECT_ATTR") ? row["PROJECT_ATTR"].ToString() : string.Empty;
                        pmBill.Labour = dt.Columns.Contains("RFEE") ? row["RFEE"].ToString() : string.Empty;
                        pmBill.Manage = dt.Columns.Contains("MANAGER_FEE") ? row["MANAGER_FEE"].ToString() : string.Empty;
                        pmBill.Material = dt.Columns.Contains("CFEE") ? row["CFEE"].ToString() : string.Empty;
                        pmBill.Name = dt.Columns.Contains("MEASURE_NAME") ? row["MEASURE_NAME"].ToString() : string.Empty;
                        pmBill.OrderNumber = dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                        pmBill.Other = "";
                        pmBill.Price = dt.Columns.Contains("PRICE") ? row["PRICE"].ToString() : string.Empty;
                        pmBill.Profit = dt.Columns.Contains("PROFIT_FEE") ? row["PROFIT_FEE"].ToString() : string.Empty;
                        pmBill.Quantity = dt.Columns.Contains("QUANTITY") ? row["QUANTITY"].ToString() : string.Empty;
                        pmBill.Total = dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                        pmBill.Unit = dt.Columns.Contains("UNIT") ? row["UNIT"].ToString() : string.Empty;
                        pmBill.PriceDEList = new List<PriceDEBill>();
                        pmList.Add(pmBill);
                    }
                }
            }
            // The two lists are wrapped in their containers only after all rows are read, so later
            // details still reach bills already in the lists.
            pm.PriceMsureBillList = pmList;
            tm.TotalMsureBillList = tmBillList;
            me.PriceMsure = pm;
            me.TotalMsure = tm;
            return me;
        }
        protected override void UpdateConstructProjectInfo(DataRow row, string constructProjectId)
        {
            // Builds one UPDATE that subtracts each amount of the row from the matching column;
            // for example, TOTAL "1500.5" yields "TOTAL=TOTAL-1500.5". A value that does not parse
            // leaves money at 0, so that column is unchanged. Invariant culture keeps '.' as the
            // decimal mark in the SQL text on any machine.
            string sql = "update obe_construct_project set ";
            double money;
            // Every listed column must exist in row, or the indexer throws before any SQL runs.
            double.TryParse(row["TOTAL"].ToString(), out money);
            sql += ("TOTAL=TOTAL-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["ZGJ"].ToString(), out money);
            sql += ",ZGJ=ZGJ-" + money.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["SHITI_TOTAL"].ToString(), out money);
            sql += ",SHITI_TOTAL=SHITI_TOTAL-" + money.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["CUOSHI_TOTAL"].ToString(), out money);
            sql += ",CUOSHI_TOTAL=CUOSHI_TOTAL-" + money.ToString(CultureInfo.InvariantCulture);
            double.TryParse(row["TOTAL_MEASURE"].ToString(), out money);
            sql += (",TOTAL_MEASURE=TOTAL_MEASURE-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["SINGLE_MEASURE"].ToString(), out money);
            sql += (",SINGLE_MEASURE=SINGLE_MEASURE-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["QTXM_TOTAL"].ToString(), out money);
            sql += (",QTXM_TOTAL=QTXM_TOTAL-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["GFEE"].ToString(), out money);
            sql += (",GFEE=GFEE-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["SAFE_FEE"].ToString(), out money);
            sql += (",SAFE_FEE=SAFE_FEE-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["SHUIJIN_TOTAL"].ToString(), out money);
            sql += (",SHUIJIN_TOTAL=SHUIJIN_TOTAL-" + money.ToString(CultureInfo.InvariantCulture));
            double.TryParse(row["SHEBEIFEI_TOTAL"].ToString(), out money);
            sql += (",SHEBEIFEI_TOTAL=SHEBEIFEI_TOTAL-" + money.ToString(CultureInfo.InvariantCulture));
            sql += (" where CONSTRUCT_PROJECT_ID=?");
            // Only the project id is passed as a parameter; the amounts are already part of the
            // SQL text.
            AccessHelper.ExecuteNonQuery(sql, new OleDbParameter("@CONSTRUCT_PROJECT_ID", constructProjectId ?? string.Empty));
        }
    }
}
